#!/bin/bash
# Starts a local PostgreSQL cluster named chinook (port 5433, trust for connections from this
# machine) and creates the database chinook afresh from chinook.sql. Run as root; can be run again.
set -euo pipefail
version=$(ls /usr/lib/postgresql | sort -n | tail -1)
pg_lsclusters -h | grep -q "^$version chinook " || pg_createcluster "$version" chinook --port 5433 -- --auth=trust
pg_ctlcluster "$version" chinook status >/dev/null || pg_ctlcluster "$version" chinook start
psql="psql -h localhost -p 5433 -U postgres -v ON_ERROR_STOP=1 -q"
$psql -d postgres -c 'DROP DATABASE IF EXISTS chinook' -c 'CREATE DATABASE chinook'
$psql -d chinook -f "$(dirname "$0")/chinook.sql"

// Stand-in: a small store provider for Entity Framework 4 (System.Data.Entity) over PostgreSQL,
// written for this project on Npgsql's ADO.NET classes, since no served package gives one.
// It knows only the store types and the command trees that the Chinook programs produce: the
// reports' queries and lazy loads, and the inserts of new customers and invoices. Every value
// goes to the server as a parameter.
namespace PgEntityProvider
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.Common.CommandTrees;
    using System.Data.Metadata.Edm;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml;
    using Npgsql;

    /// <summary>
    /// Registered under the invariant name PgEntityProvider in each App.config; Entity Framework
    /// asks it for its DbProviderServices through IServiceProvider.
    /// </summary>
    public sealed class PgProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly PgProviderFactory Instance = new PgProviderFactory();

        private static readonly Lazy<Assembly> Schemas = new Lazy<Assembly>(
            () => Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EntityFramework.dll")));

        static PgProviderFactory()
        {
            // Mono's System.Data.Entity lacks the schema files (System.Data.Resources.*.xsd) that it
            // checks metadata with; EntityFramework.dll of the EF 6.4.4 package holds the same
            // names. The factory loads before any metadata is read, so the hook is in time.
            AppDomain.CurrentDomain.ResourceResolve += (sender, args) =>
                args.Name.StartsWith("System.Data.Resources.") ? Schemas.Value : null;
        }

        public override DbConnection CreateConnection()
        {
            return new NpgsqlConnection();
        }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? PgProviderServices.Instance : null;
        }
    }

    sealed class PgProviderServices : DbProviderServices
    {
        internal static readonly PgProviderServices Instance = new PgProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The connection is neither opened nor read: the token is always "15", whereas
            // Npgsql's own Entity Framework provider takes it from the server's version;
            // GetDbProviderManifest ignores the token and builds the same manifest for any value.
            return "15";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new PgManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            command.CommandText = new SqlGenerator(command).Generate(commandTree);
            return CreateCommandDefinition(new PgCommand(command));
        }
    }

    sealed class PgManifest : DbXmlEnabledProviderManifest
    {
        public PgManifest()
            : base(XmlReader.Create(typeof(PgManifest).Assembly.GetManifestResourceStream("PgEntityProvider.Manifest.xml")))
        {
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Every request throws, where a full provider returns readers for the store schema
            // definition and mapping, so tools that read the database's schema through Entity
            // Framework cannot use this manifest.
            throw new NotSupportedException(informationType);
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var edmType = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            switch (edmType.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    return TypeUsage.CreateStringTypeUsage(edmType, true, false);
                case PrimitiveTypeKind.Decimal:
                    return TypeUsage.CreateDecimalTypeUsage(edmType);
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDateTimeTypeUsage(edmType, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edmType);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            // Every EDM type throws, where a full provider maps each EDM primitive to a PostgreSQL
            // type; only the store-to-EDM direction, in GetEdmType, is available here.
            throw new NotSupportedException(edmType.EdmType.Name);
        }
    }

    /// <summary>
    /// Turns the command trees that the programs produce into PostgreSQL, adding a parameter to the
    /// command for each of the tree's parameters and for each constant.
    /// </summary>
    sealed class SqlGenerator
    {
        private readonly NpgsqlCommand _command;

        public SqlGenerator(NpgsqlCommand command)
        {
            _command = command;
        }

        public string Generate(DbCommandTree commandTree)
        {
            foreach (var parameter in commandTree.Parameters)
            {
                _command.Parameters.Add(new NpgsqlParameter { ParameterName = parameter.Key });
            }
            var query = commandTree as DbQueryCommandTree;
            if (query != null)
            {
                return Sql(query.Query);
            }
            var insert = commandTree as DbInsertCommandTree;
            // An insert that must read values back, as for store-generated keys, carries a
            // Returning expression and is refused here, where a full PostgreSQL provider appends a
            // RETURNING clause.
            if (insert == null || insert.Returning != null)
            {
                throw new NotSupportedException(commandTree.GetType().Name);
            }
            var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
            return "INSERT INTO " + Sql(insert.Target.Expression)
                + " (" + string.Join(", ", clauses.Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name))) + ")"
                + " VALUES (" + string.Join(", ", clauses.Select(c => Sql(c.Value))) + ")";
        }

        private string Sql(DbExpression expression)
        {
            switch (expression.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return Quote(((DbScanExpression)expression).Target.Name);
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)expression;
                    var row = (DbNewInstanceExpression)project.Projection;
                    var columns = ((RowType)row.ResultType.EdmType).Properties;
                    return "SELECT " + string.Join(", ", row.Arguments.Select((argument, i) => Sql(argument) + " AS " + Quote(columns[i].Name)))
                        + " FROM " + From(project.Input);
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)expression;
                    return "SELECT * FROM " + From(filter.Input) + " WHERE " + Sql(filter.Predicate);
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)expression;
                    return Sql(property.Instance) + "." + Quote(property.Property.Name);
                case DbExpressionKind.VariableReference:
                    return Quote(((DbVariableReferenceExpression)expression).VariableName);
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)expression).ParameterName;
                case DbExpressionKind.Constant:
                    var name = "c" + _command.Parameters.Count;
                    _command.Parameters.AddWithValue(name, ((DbConstantExpression)expression).Value);
                    return "@" + name;
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.IsNull:
                    return "(" + Sql(((DbIsNullExpression)expression).Argument) + " IS NULL)";
                case DbExpressionKind.Not:
                    return "(NOT " + Sql(((DbNotExpression)expression).Argument) + ")";
                case DbExpressionKind.And:
                    return Binary((DbBinaryExpression)expression, " AND ");
                case DbExpressionKind.Or:
                    return Binary((DbBinaryExpression)expression, " OR ");
                case DbExpressionKind.Equals:
                    return Binary((DbBinaryExpression)expression, " = ");
                case DbExpressionKind.Function:
                    var function = (DbFunctionExpression)expression;
                    if (function.Function.NamespaceName == "Edm" && function.Function.Name == "Length")
                    {
                        return "char_length(" + Sql(function.Arguments[0]) + ")";
                    }
                    throw new NotSupportedException(function.Function.FullName);
            }
            throw new NotSupportedException(expression.ExpressionKind.ToString());
        }

        private string Binary(DbBinaryExpression expression, string op)
        {
            return "(" + Sql(expression.Left) + op + Sql(expression.Right) + ")";
        }

        private string From(DbExpressionBinding input)
        {
            var source = Sql(input.Expression);
            return (input.Expression.ExpressionKind == DbExpressionKind.Scan ? source : "(" + source + ")") + " AS " + Quote(input.VariableName);
        }

        private static string Quote(string identifier)
        {
            return "\"" + identifier.Replace("\"", "\"\"") + "\"";
        }
    }

    /// <summary>
    /// Wraps an NpgsqlCommand, which Entity Framework clones for each use. PostgreSQL has no
    /// multiple active result sets, and a lazy load runs while a query's result is still being
    /// read: so a result is read in full before it is handed back.
    /// </summary>
    sealed class PgCommand : DbCommand, ICloneable
    {
        private readonly NpgsqlCommand _inner;

        public PgCommand(NpgsqlCommand inner)
        {
            _inner = inner;
        }

        public object Clone()
        {
            return new PgCommand(_inner.Clone());
        }

        public override string CommandText { get { return _inner.CommandText; } set { _inner.CommandText = value; } }
        public override int CommandTimeout { get { return _inner.CommandTimeout; } set { _inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return _inner.CommandType; } set { _inner.CommandType = value; } }
        public override bool DesignTimeVisible { get { return false; } set { } }
        public override UpdateRowSource UpdatedRowSource { get { return _inner.UpdatedRowSource; } set { _inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection { get { return _inner.Connection; } set { _inner.Connection = (NpgsqlConnection)value; } }
        protected override DbTransaction DbTransaction { get { return _inner.Transaction; } set { _inner.Transaction = (NpgsqlTransaction)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return _inner.Parameters; } }

        public override void Cancel()
        {
            _inner.Cancel();
        }

        public override void Prepare()
        {
            _inner.Prepare();
        }

        protected override DbParameter CreateDbParameter()
        {
            return _inner.CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            return _inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return _inner.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // The behavior argument is ignored, where NpgsqlCommand.ExecuteReader(behavior)
            // applies flags such as CloseConnection and SequentialAccess; every row is copied into
            // a DataTable before the first is handed back, so the result is a DataTableReader over
            // memory rather than a stream from the server.
            var table = new DataTable();
            using (var reader = _inner.ExecuteReader())
            {
                for (var i = 0; i < reader.FieldCount; i++)
                {
                    table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                }
                while (reader.Read())
                {
                    var values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
            }
            return table.CreateDataReader();
        }
    }
}

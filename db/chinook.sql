-- Schema and sample rows of the chinook database that both programs read. The rows are loaded as
-- data (COPY, tab-separated, \N for NULL); customer 3 has a null Company, customer 4 an empty one,
-- and customer 5 has no invoice.
CREATE TABLE "Customer" (
    "CustomerId" integer PRIMARY KEY,
    "FirstName" text NOT NULL,
    "LastName" text NOT NULL,
    "Company" text,
    "City" text,
    "State" text,
    "Country" text,
    "Email" text NOT NULL
);

CREATE TABLE "Invoice" (
    "InvoiceId" integer PRIMARY KEY,
    "CustomerId" integer NOT NULL CONSTRAINT "FK__Invoice__Custome__2D27B809" REFERENCES "Customer" ("CustomerId"),
    "InvoiceDate" timestamp NOT NULL,
    "BillingCity" text,
    "BillingCountry" text,
    "Total" numeric(10,2) NOT NULL
);

COPY "Customer" FROM stdin;
1	Ana	Costa	Tempo Discos	Lisboa	\N	Portugal	ana@tempodiscos.example
2	Jonas	Berg	Nordlyd AS	Oslo	\N	Norway	jonas@nordlyd.example
3	Marie	Dubois	\N	Paris	\N	France	marie@mail.example
4	Tom	Reed		Boston	MA	USA	tom@mail.example
5	Lena	Vogel	Klangwerk GmbH	Berlin	\N	Germany	lena@klangwerk.example
\.

COPY "Invoice" FROM stdin;
1	1	2024-01-05 00:00:00	Lisboa	Portugal	3.96
2	1	2024-02-10 00:00:00	Lisboa	Portugal	8.91
3	2	2024-01-12 00:00:00	Oslo	Norway	1.98
4	3	2024-03-01 00:00:00	Paris	France	5.94
5	4	2024-03-15 00:00:00	Boston	USA	13.86
\.

/*
 * Runs the two report programs as mono child processes and compares what they print with a fixed
 * report, then saves a new customer and invoice through ChinookEntities and reads them back along
 * both navigation directions. The second test deletes its rows in finally, Invoice before
 * Customer, so that the shared database again holds only the seeded rows the report test expects.
 */
using System;
using System.Data;
using System.Data.EntityClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using NoPoco;
using Xunit;

namespace Chinook.Tests
{
    // One class, so that xunit runs these tests one after another on the shared database.
    public class ReportAndSaveTests
    {
        // The report of db/chinook.sql's rows: customers 3 and 4 (null and empty Company) are left
        // out, and customer 5 has no invoice.
        private const string Report =
            "Company : Tempo Discos City : Lisboa\n" +
            "\tInvoice Date : 01/05/2024 00:00:00 ,Total : ¤3.96\n" +
            "\tInvoice Date : 02/10/2024 00:00:00 ,Total : ¤8.91\n" +
            "Company : Nordlyd AS City : Oslo\n" +
            "\tInvoice Date : 01/12/2024 00:00:00 ,Total : ¤1.98\n" +
            "Company : Klangwerk GmbH City : Berlin\n";

        // Runs a program as a user does, under the invariant culture (LANG=C), and returns what it printed.
        private static string Run(string program)
        {
            var start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            // Mono takes its culture from these variables, and C gives the invariant culture,
            // whose ¤ sign and month-first dates the expected text holds: new DateTime(2024, 4, 2)
            // prints as 04/02/2024 00:00:00.
            start.EnvironmentVariables["LANG"] = start.EnvironmentVariables["LC_ALL"] = "C.UTF-8";
            using (var process = Process.Start(start))
            {
                // Output is read to its end before waiting, because a child that fills the pipe's
                // buffer would block and never exit.
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }

        [Theory]
        [InlineData("NoPoco.exe")]
        [InlineData("ZalveTia.exe")]
        public void ReportListsCustomersWithCompanyAndTheirInvoices(string program)
        {
            Assert.Equal(Report, Run(program));
        }

        [Fact]
        public void AddedCustomerAndInvoiceAreSavedAndReadBackBothWays()
        {
            try
            {
                using (var entities = new ChinookEntities())
                {
                    // Each of first name, last name and email must be non-null; the later query
                    // for id 91 confirms that none of these failed customers reached the database.
                    Assert.Throws<ConstraintException>(() => Customer.CreateCustomer(91, null, "Lund", "ola@sonar.example"));
                    Assert.Throws<ConstraintException>(() => Customer.CreateCustomer(91, "Ola", null, "ola@sonar.example"));
                    Assert.Throws<ConstraintException>(() => Customer.CreateCustomer(91, "Ola", "Lund", null));
                    var customer = Customer.CreateCustomer(90, "Iris", "Lund", "iris@sonar.example");
                    customer.Company = "Sonar AB";
                    customer.City = "Malmo";
                    entities.AddToCustomers(customer);
                    entities.AddToInvoices(Invoice.CreateInvoice(90, 90, new DateTime(2024, 4, 2), 4.95m));
                    entities.SaveChanges();
                }
                using (var entities = new ChinookEntities("name=ChinookEntities"))
                {
                    // ToList runs the filter on the server, and Single then checks in memory that
                    // exactly one row came back.
                    var invoice = entities.Invoices.Where(i => i.InvoiceId == 90).ToList().Single();
                    Assert.Equal(4.95m, invoice.Total);
                    Assert.Equal("iris@sonar.example", invoice.Customer.Email);
                    // Lazy loading the customer's invoices must resolve to the already tracked
                    // invoice object, not a second copy.
                    Assert.Same(invoice, invoice.Customer.Invoices.Single());
                    Assert.Empty(entities.Customers.Where(c => c.CustomerId == 91).ToList());
                }
                Assert.Contains("Company : Sonar AB City : Malmo\n\tInvoice Date : 04/02/2024 00:00:00 ,Total : ¤4.95\n", Run("NoPoco.exe"));
            }
            finally
            {
                using (var entities = new ChinookEntities(new EntityConnection("name=ChinookEntities")))
                {
                    // ExecuteStoreCommand sends {0} as a parameter rather than inlining 90 into
                    // the SQL text.
                    entities.ExecuteStoreCommand("DELETE FROM \"Invoice\" WHERE \"CustomerId\" = {0}", 90);
                    entities.ExecuteStoreCommand("DELETE FROM \"Customer\" WHERE \"CustomerId\" = {0}", 90);
                }
            }
        }
    }
}

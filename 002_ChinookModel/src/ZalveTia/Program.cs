/*
 * Prints every customer whose company is set, then each of that customer's invoices with its date
 * and total.
 */
using ChinookModel;
using System;
using System.Linq;

namespace ZalveTia
{
    class Program
    {
        static void Main(string[] args)
        {
            using (var ctx = new ChinookEntities())
            {
                var query = ctx.Customers.Where(c => !String.IsNullOrEmpty(c.Company));

                foreach (var c in query)
                {
                    Console.WriteLine("Company : {0} City : {1}", c.Company, c.City);

                    foreach (var inv in c.Invoices)
                    {
                        // C2 formats Total as currency in the current culture with two decimals;
                        // for example, 3.96 under en-US prints $3.96.
                        Console.WriteLine("\tInvoice Date : {0} ,Total : {1}", inv.InvoiceDate, inv.Total.ToString("C2"));
                    }
                }
            }
        }
    }
}

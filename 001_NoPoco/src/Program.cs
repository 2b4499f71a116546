/*
 * Prints every customer whose Company is neither null nor empty, with its city, then each of its
 * invoices' date and currency-formatted total.
 */
using System;
using System.Linq;

namespace NoPoco
{
    class Program
    {
        static void Main(string[] args)
        {

            using (var entities = new ChinookEntities())
            {
                var customersWithCompany = from c in entities.Customers
                                           where !string.IsNullOrEmpty(c.Company)
                                           select c;

                foreach(var c in customersWithCompany)
                {
                    Console.WriteLine("Company : {0} City : {1}",c.Company,c.City);
                    // Enumerating Invoices lazily loads each customer's invoices, as the context
                    // enables lazy loading.
                    foreach(var i in c.Invoices)
                    {
                        Console.WriteLine("\tInvoice Date : {0} ,Total : {1}",i.InvoiceDate,i.Total.ToString("C2"));
                    }
                }
            }

        }
    }
}

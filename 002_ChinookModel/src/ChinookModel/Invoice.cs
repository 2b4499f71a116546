/*
 * Plain entity for an invoice row, tied to its customer through CustomerId and the Customer
 * reference, with Total held as decimal money.
 */
namespace ChinookModel
{
    using System;
    
    public class Invoice
    {

        public int InvoiceId { get; set; }

        public int CustomerId { get; set; }

        public System.DateTime InvoiceDate { get; set; }

        public string BillingCity { get; set; }

        public string BillingCountry { get; set; }

        public decimal Total { get; set; }

        public Customer Customer { get; set; }
    }
}

/*
 * Plain entity for a customer row with its invoices; because Invoices is virtual, a context proxy
 * can fill the list when it is first read.
 */
namespace ChinookModel
{
    using System.Collections.Generic;
    
    public class Customer
    {
        public int CustomerId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Company { get; set; }

        public string City { get; set; }

        public string Country { get; set; }

        public string Email { get; set; }

        private List<Invoice> _invoices = new List<Invoice>();
        public virtual List<Invoice> Invoices
        {
            get { return _invoices; }
            set { _invoices = value; }
        }
    }
}

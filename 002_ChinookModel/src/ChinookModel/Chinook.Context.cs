/*
 * Gives typed query access to customers and invoices through the ChinookEntities connection
 * string. Each set is built on its first read and then kept in a field for the life of the
 * context.
 */
namespace ChinookModel
{
    using System.Data.Objects;

    public class ChinookEntities : ObjectContext
    {

        public ChinookEntities()
            : base("name=ChinookEntities")
        {
            
            // Lazy loading runs through these proxies, which override virtual navigation
            // properties such as Customer.Invoices so they query on first read.
            this.ContextOptions.ProxyCreationEnabled = true;
            this.ContextOptions.LazyLoadingEnabled = true;
            
        }

        private ObjectSet<Customer> _customers;
    
        public ObjectSet<Customer> Customers
        {
            get
            {
                if ((_customers == null))
                {
                    _customers = base.CreateObjectSet<Customer>();
                }
                return _customers;
            }
        }

        private ObjectSet<Invoice> _invoices;
    
        public ObjectSet<Invoice> Invoices
        {
            get
            {
                if ((_invoices == null))
                {
                    _invoices = base.CreateObjectSet<Invoice>();
                }
                return _invoices;
            }
        }
    }
}

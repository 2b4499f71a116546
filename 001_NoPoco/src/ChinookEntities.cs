[assembly: global::System.Data.Objects.DataClasses.EdmSchemaAttribute()]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("ChinookModel", "FK__Invoice__Custome__2D27B809", "Customer", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(NoPoco.Customer), "Invoice", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(NoPoco.Invoice), true)]

namespace NoPoco
{
    #region Contexts
    
    /// <summary>
    /// No Metadoc comments were found for this Entity Container.
    /// </summary>
    public class ChinookEntities : global::System.Data.Objects.ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new ChinookEntities object using the connection string found in the 'ChinookEntities' section of the application configuration file.
        /// </summary>
        public ChinookEntities() : 
                base("name=ChinookEntities", "ChinookEntities")
        {
            // Lazy loading lets Program read c.Invoices without an explicit Include or Load;
            // turning it off would leave each customer's invoice collection empty in the report.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new ChinookEntities object.
        /// </summary>
        public ChinookEntities(string connectionString) : 
                base(connectionString, "ChinookEntities")
        {
            // Same lazy-loading setting as the default constructor, so every way of building the
            // context behaves alike for navigation properties.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new ChinookEntities object.
        /// </summary>
        public ChinookEntities(global::System.Data.EntityClient.EntityConnection connection) : 
                base(connection, "ChinookEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion

        #region ObjectSet Properties
        #region Customers
        private global::System.Data.Objects.ObjectSet<Customer> _Customers;
    
        /// <summary>
        /// No Metadoc comments were found for Customers EntitySet.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<Customer> Customers
        {
            get
            {
                // The ObjectSet is created on first access and then reused for the life of the
                // context; "Customers" must match the entity set name in the model.
                if ((this._Customers == null))
                {
                    this._Customers = base.CreateObjectSet<Customer>("Customers");
                }
                return this._Customers;
            }
        }
        #endregion
        #region Invoices
        private global::System.Data.Objects.ObjectSet<Invoice> _Invoices;
    
        /// <summary>
        /// No Metadoc comments were found for Invoices EntitySet.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<Invoice> Invoices
        {
            get
            {
                // Same first-use caching as Customers; "Invoices" must match the model's entity
                // set name or CreateObjectSet throws.
                if ((this._Invoices == null))
                {
                    this._Invoices = base.CreateObjectSet<Invoice>("Invoices");
                }
                return this._Invoices;
            }
        }
        #endregion
        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Customers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCustomers(Customer customer)
        {
            // The set name string is checked only at run time, so a typo here fails when the
            // method is called, not at compile time.
            base.AddObject("Customers", customer);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Invoices EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToInvoices(Invoice invoice)
        {
            base.AddObject("Invoices", invoice);
        }

        #endregion
    }

    #endregion
}

/*
 * Defines the tracked Invoice entity, with a factory for the four required fields. Scalar setters
 * follow the same pattern as Customer: report the change, validate through SetValidValue, store,
 * then report again. CustomerId is the foreign-key column of the relationship that the
 * assembly-level attribute declares between one Customer and many Invoices with its foreign-key
 * flag set. The Customer and CustomerReference properties read and write that same relationship
 * through the RelationshipManager rather than through any field on this class.
 */
namespace NoPoco
{
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ChinookModel", Name="Invoice")]
    public class Invoice : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Invoice object.
        /// </summary>
        /// <param name="invoiceId">Initial value of the InvoiceId property.</param>
        /// <param name="customerId">Initial value of the CustomerId property.</param>
        /// <param name="invoiceDate">Initial value of the InvoiceDate property.</param>
        /// <param name="total">Initial value of the Total property.</param>
        public static Invoice CreateInvoice(global::System.Int32 invoiceId, global::System.Int32 customerId, global::System.DateTime invoiceDate, global::System.Decimal total)
        {
            // All four arguments are value types, so none can be null; BillingCity and
            // BillingCountry stay null and the Customer reference stays unset until assigned.
            Invoice invoice = new Invoice();
            invoice.InvoiceId = invoiceId;
            invoice.CustomerId = customerId;
            invoice.InvoiceDate = invoiceDate;
            invoice.Total = total;
            return invoice;
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc comments were found for the InvoiceId property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 InvoiceId
        {
            get
            {
                return this._InvoiceId;
            }
            set
            {
                // The key setter skips notifications when the value is unchanged, so an invoiceId
                // of 0 passed to the factory leaves the new object untouched.
                if (this._InvoiceId != value)
                {
                    this.ReportPropertyChanging("InvoiceId");
                    this._InvoiceId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("InvoiceId");
                }
            }
        }
        /// <summary>
        /// Backing field for the invoice key; it starts at 0, which is why the factory's assignment
        /// of 0 reports nothing.
        /// </summary>
        private global::System.Int32 _InvoiceId;
    
        /// <summary>
        /// No Metadoc comments were found for the CustomerId property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 CustomerId
        {
            get
            {
                return this._CustomerId;
            }
            set
            {
                // Unlike the key, this setter reports every assignment; because the relationship
                // is a foreign-key association, this number and the Customer navigation property
                // describe the same link, so change one with the other in mind.
                this.ReportPropertyChanging("CustomerId");
                this._CustomerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CustomerId");
            }
        }
        /// <summary>
        /// Holds the related customer's key; 0 until assigned.
        /// </summary>
        private global::System.Int32 _CustomerId;
    
        /// <summary>
        /// No Metadoc comments were found for the InvoiceDate property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime InvoiceDate
        {
            get
            {
                return this._InvoiceDate;
            }
            set
            {
                this.ReportPropertyChanging("InvoiceDate");
                // SetValidValue accepts any DateTime, including default(DateTime), so a missing
                // date is not caught here.
                this._InvoiceDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("InvoiceDate");
            }
        }
        private global::System.DateTime _InvoiceDate;
    
        /// <summary>
        /// No Metadoc comments were found for the BillingCity property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String BillingCity
        {
            get
            {
                return this._BillingCity;
            }
            set
            {
                this.ReportPropertyChanging("BillingCity");
                // True allows null, matching the nullable billing columns; an empty string also
                // passes.
                this._BillingCity = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("BillingCity");
            }
        }
        private global::System.String _BillingCity;
    
        /// <summary>
        /// No Metadoc comments were found for the BillingCountry property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String BillingCountry
        {
            get
            {
                return this._BillingCountry;
            }
            set
            {
                this.ReportPropertyChanging("BillingCountry");
                this._BillingCountry = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("BillingCountry");
            }
        }
        private global::System.String _BillingCountry;
    
        /// <summary>
        /// No Metadoc comments were found for the Total property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal Total
        {
            get
            {
                return this._Total;
            }
            set
            {
                this.ReportPropertyChanging("Total");
                // No range check is made, so a negative or zero Total is stored as given; Program
                // formats it with the C2 currency format.
                this._Total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Total");
            }
        }
        private global::System.Decimal _Total;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc comments were found for the Customer navigation property.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ChinookModel", "FK__Invoice__Custome__2D27B809", "Customer")]
        public Customer Customer
        {
            get
            {
                // Value is null when no customer is attached or the reference has not been loaded;
                // with the context's lazy loading on, reading it on a tracked invoice loads it
                // first.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Customer>("ChinookModel.FK__Invoice__Custome__2D27B809", "Customer").Value;
            }
            // Assigning a customer goes through the EntityReference, which updates both ends of
            // the relationship, so the invoice also appears in that customer's Invoices
            // collection; assigning null removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Customer>("ChinookModel.FK__Invoice__Custome__2D27B809", "Customer").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc comments were found for the Customer navigation property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Customer> CustomerReference
        {
            // Exposes the EntityReference itself, for calls such as Load and IsLoaded that the
            // Customer property hides; Browsable(false) keeps it out of designer property grids.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Customer>("ChinookModel.FK__Invoice__Custome__2D27B809", "Customer");
            }
            set
            {
                // As with Customer.Invoices, null is ignored and a non-null reference is installed
                // through InitializeRelatedReference, letting the DataMember attribute round-trip
                // it through serialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Customer>("ChinookModel.FK__Invoice__Custome__2D27B809", "Customer", value);
                }
            }
        }

        #endregion

    }
}

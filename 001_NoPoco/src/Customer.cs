/*
 * Defines the tracked Customer entity mapped to the model's Customer type, with a factory that
 * fills the four required fields. Every scalar setter wraps its store in ReportPropertyChanging
 * and ReportPropertyChanged so the owning context can record the old and new value. Each setter
 * passes the value through SetValidValue, which for strings enforces the nullability declared on
 * the property's attribute. The Invoices collection is not stored on the object at all: it is
 * fetched from the entity's RelationshipManager by relationship and role name, and
 * Invoice.Customer reaches the same relationship from the other end.
 */
namespace NoPoco
{
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ChinookModel", Name="Customer")]
    public class Customer : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Customer object.
        /// </summary>
        /// <param name="customerId">Initial value of the CustomerId property.</param>
        /// <param name="firstName">Initial value of the FirstName property.</param>
        /// <param name="lastName">Initial value of the LastName property.</param>
        /// <param name="email">Initial value of the Email property.</param>
        public static Customer CreateCustomer(global::System.Int32 customerId, global::System.String firstName, global::System.String lastName, global::System.String email)
        {
            // Assigning through the properties rather than the backing fields runs each setter's
            // validation, so a null firstName, lastName or email throws here; Company, City, State
            // and Country stay null until set.
            Customer customer = new Customer();
            customer.CustomerId = customerId;
            customer.FirstName = firstName;
            customer.LastName = lastName;
            customer.Email = email;
            return customer;
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc comments were found for the CustomerId property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 CustomerId
        {
            get
            {
                return this._CustomerId;
            }
            set
            {
                // Only a real change is reported, so assigning the key its current value raises no
                // notifications; on a new object the field is 0, so a customerId of 0 passed to
                // the factory reports nothing.
                if (this._CustomerId != value)
                {
                    // Changing must be reported before the field is overwritten so the tracking
                    // context can capture the old value, and Changed after so it sees the new one;
                    // swapping the order would record the wrong original.
                    this.ReportPropertyChanging("CustomerId");
                    // For an Int32 there is no null to reject, so the value passes through
                    // unchanged.
                    this._CustomerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CustomerId");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; its default is 0 until assigned.
        /// </summary>
        private global::System.Int32 _CustomerId;
    
        /// <summary>
        /// No Metadoc comments were found for the FirstName property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String FirstName
        {
            get
            {
                return this._FirstName;
            }
            set
            {
                // There is no equality guard here, unlike CustomerId, so assigning the same name
                // again still sends both notifications to the context.
                this.ReportPropertyChanging("FirstName");
                // The false argument marks the value as required, matching IsNullable=false on the
                // attribute: a null throws instead of being stored, while an empty string is
                // accepted.
                this._FirstName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("FirstName");
            }
        }
        private global::System.String _FirstName;
    
        /// <summary>
        /// No Metadoc comments were found for the LastName property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String LastName
        {
            get
            {
                return this._LastName;
            }
            set
            {
                this.ReportPropertyChanging("LastName");
                this._LastName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("LastName");
            }
        }
        private global::System.String _LastName;
    
        /// <summary>
        /// No Metadoc comments were found for the Company property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Company
        {
            get
            {
                return this._Company;
            }
            set
            {
                this.ReportPropertyChanging("Company");
                // Passing true lets null through, so Company may be null or empty; Program filters
                // on both with string.IsNullOrEmpty.
                this._Company = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Company");
            }
        }
        private global::System.String _Company;
    
        /// <summary>
        /// No Metadoc comments were found for the City property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String City
        {
            get
            {
                return this._City;
            }
            set
            {
                this.ReportPropertyChanging("City");
                // City follows the same nullable pattern; Program prints it as is, so a null shows
                // as an empty field.
                this._City = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("City");
            }
        }
        private global::System.String _City;
    
        /// <summary>
        /// No Metadoc comments were found for the State property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String State
        {
            get
            {
                return this._State;
            }
            set
            {
                this.ReportPropertyChanging("State");
                this._State = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("State");
            }
        }
        private global::System.String _State;
    
        /// <summary>
        /// No Metadoc comments were found for the Country property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Country
        {
            get
            {
                return this._Country;
            }
            set
            {
                this.ReportPropertyChanging("Country");
                this._Country = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Country");
            }
        }
        private global::System.String _Country;
    
        /// <summary>
        /// No Metadoc comments were found for the Email property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Email
        {
            get
            {
                return this._Email;
            }
            set
            {
                this.ReportPropertyChanging("Email");
                // Email is required like the names, so null is rejected here as well.
                this._Email = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Email");
            }
        }
        private global::System.String _Email;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc comments were found for the Invoice navigation property.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ChinookModel", "FK__Invoice__Custome__2D27B809", "Invoice")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Invoice> Invoices
        {
            get
            {
                // Nothing is cached on the entity: each read asks the RelationshipManager for the
                // collection at the "Invoice" end of the relationship, which, with lazy loading on
                // as the context constructors set it, is filled from the store on first
                // enumeration.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Invoice>("ChinookModel.FK__Invoice__Custome__2D27B809", "Invoice");
            }
            set
            {
                // A null assignment is silently ignored, so the collection cannot be cleared this
                // way; a non-null collection is handed to InitializeRelatedCollection, which lets
                // a DataContract serializer, enabled by the DataMember attribute, restore it.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Invoice>("ChinookModel.FK__Invoice__Custome__2D27B809", "Invoice", value);
                }
            }
        }

        #endregion

    }
}

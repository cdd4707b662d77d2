/*
 * Maps one row of the Callator ContactTaxExemption entity set using the StructuralObject
 * change-tracking pattern. Each scalar property keeps its value in a private field, and every
 * write is wrapped in ReportPropertyChanging and ReportPropertyChanged so the tracker sees it. Two
 * navigation pairs, SalesTax with SalesTaxReference and Contact with ContactReference, do not use
 * fields. They reach the related entity through the relationship manager, by association name and
 * role name. The first factory builds a keyed instance and adds it to a CallatorContainer, while
 * the second only fills fields and leaves attaching to the caller. The CallatorObject hooks do no
 * work and always report success.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// Entity for the Callator ContactTaxExemption type, linking one contact to one sales tax.
    /// IsReference on the data contract keeps object identity when it is serialized, so the same
    /// entity reached twice along its navigation properties is written only once.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Callator", Name="ContactTaxExemption")]
    public class ContactTaxExemption : CallatorObject, ICallatorObject
    {
        #region Private members

        /// <summary>
        /// Backing field for the entity key; it stays Guid.Empty until a factory or the ID setter
        /// assigns a value.
        /// </summary>
        private global::System.Guid _ID;
        private global::System.DateTime _Modified;
        /// <summary>
        /// Null when no modifier is recorded, which matches IsNullable=true on ModifiedByID.
        /// </summary>
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
        /// <summary>
        /// Required links: ContactID and SalesTaxID are non-nullable Guids, so an exemption always
        /// names both a contact and a sales tax, even if only as Guid.Empty.
        /// </summary>
        private global::System.Guid _ContactID;
        private global::System.Guid _SalesTaxID;
        /// <summary>
        /// Both text fields may hold null, because their setters pass true as the nullable flag to
        /// SetValidValue.
        /// </summary>
        private global::System.String _Description;
        private global::System.String _ExemptionNumber;

        #endregion

        #region CallatorObject overrides

        /// <summary>
        /// Empty body, so refreshing this entity changes none of its state.
        /// </summary>
        public override void Refresh()
        {
            
        }

        /// <summary>
        /// Performs no checks, so every save of this entity is reported as valid whatever its field
        /// values are.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Nothing runs after a save here, and the result is always success.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        #endregion

        #region Factory method

        /// <summary>
        /// Create a new ContactTaxExemption object.
        /// </summary>
        /// <param name="Context">The context object the new object is to belong to.</param>
        /// <param name="ContactID">Initial value of the ContactID property.</param>
        /// <param name="SalesTaxID">Initial value of the SalesTaxID property.</param>
        /// <param name="ExemptionNumber">Initial value of the ExemptionNumber property.</param>
        public static ContactTaxExemption CreateContactTaxExemption(CallatorContainer Context, global::System.Guid ContactID, global::System.Guid SalesTaxID, global::System.String ExemptionNumber)
        {
            // The order matters: the key and both foreign keys are set before the object is handed
            // to the context, so it enters the container already keyed.
            ContactTaxExemption contacttaxexemption = new ContactTaxExemption();
            // The key comes from Database.NewGuid rather than from the caller, unlike the other
            // overload.
            contacttaxexemption.ID = Database.NewGuid();
            contacttaxexemption.ContactID = ContactID;
            contacttaxexemption.SalesTaxID = SalesTaxID;
            // Modified, ModifiedByID and Description are not set here and keep their type
            // defaults.
            contacttaxexemption.ExemptionNumber = ExemptionNumber;
            // Registers the new object with the container the caller passed in; a null Context
            // fails at this call after the fields are already set.
            Context.AddToContactTaxExemptions(contacttaxexemption);
            // _Updating is cleared as the last step, after the object is already in the context.
            contacttaxexemption._Updating = false;
            return contacttaxexemption;
        }

        /// <summary>
        /// Create a new ContactTaxExemption object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="contactID">Initial value of the ContactID property.</param>
        /// <param name="salesTaxID">Initial value of the SalesTaxID property.</param>
        public static ContactTaxExemption CreateContactTaxExemption(global::System.Guid id, global::System.DateTime modified, global::System.Guid contactID, global::System.Guid salesTaxID)
        {
            // Unlike the overload above, this one takes the key from the caller, adds nothing to a
            // context and leaves ExemptionNumber null. For example, passing Guid.Empty as id
            // leaves _ID unchanged and raises no change events, because the ID setter skips equal
            // values.
            return new ContactTaxExemption
            {
                ID = id,
                Modified = modified,
                ContactID = contactID,
                SalesTaxID = salesTaxID,
            };
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only a different key reports a change, so assigning the current value raises no
                // events; the other setters do not make this check.
                if (_ID != value)
                {
                    // Changing and Changed must bracket the write in this order so the tracker can
                    // see both the old and the new value.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // There is no equality test here, so assigning the same timestamp still reports a
                // change.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                // A null assignment is accepted here, since the field is a nullable Guid.
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ContactID
        {
            get
            {
                return _ContactID;
            }
            set
            {
                ReportPropertyChanging("ContactID");
                _ContactID = StructuralObject.SetValidValue(value, "ContactID");
                ReportPropertyChanged("ContactID");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid SalesTaxID
        {
            get
            {
                return _SalesTaxID;
            }
            set
            {
                ReportPropertyChanging("SalesTaxID");
                _SalesTaxID = StructuralObject.SetValidValue(value, "SalesTaxID");
                ReportPropertyChanged("SalesTaxID");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // The true argument lets null through, in line with IsNullable=true on
                // Description.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ExemptionNumber
        {
            get
            {
                return _ExemptionNumber;
            }
            set
            {
                ReportPropertyChanging("ExemptionNumber");
                _ExemptionNumber = StructuralObject.SetValidValue(value, true, "ExemptionNumber");
                ReportPropertyChanged("ExemptionNumber");
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberTaxExemptions_CompanyDivisionTaxes", "CompanyDivisionSalesTax")]
        [XmlIgnore(), SoapIgnore()]
        [DataMember()]
        public CompanyDivisionSalesTax SalesTax
        {
            get
            {
                // Reads the related sales tax through the relationship manager by association
                // name; Value is null when none is loaded or linked.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.FK_MemberTaxExemptions_CompanyDivisionTaxes", "CompanyDivisionSalesTax").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.FK_MemberTaxExemptions_CompanyDivisionTaxes", "CompanyDivisionSalesTax").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<CompanyDivisionSalesTax> SalesTaxReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.FK_MemberTaxExemptions_CompanyDivisionTaxes", "CompanyDivisionSalesTax");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place; only a
                // non-null reference is passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionSalesTax>("Callator.FK_MemberTaxExemptions_CompanyDivisionTaxes", "CompanyDivisionSalesTax", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberTaxExemptions_Members", "Contact")]
        [XmlIgnore(), SoapIgnore()]
        [DataMember()]
        public Contact Contact
        {
            get
            {
                // Same lookup as SalesTax but on the FK_MemberTaxExemptions_Members association;
                // this returns null while the contact is not loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberTaxExemptions_Members", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberTaxExemptions_Members", "Contact").Value = value;
            }

        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Contact> ContactReference
        {
            get
            {
                // Returns the EntityReference itself, which callers can use to load or inspect the
                // link, instead of only its Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberTaxExemptions_Members", "Contact");
            }
            set
            {
                // As with SalesTaxReference, null is ignored rather than clearing the link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_MemberTaxExemptions_Members", "Contact", value);
                }
            }
        }

        #endregion

    }
}

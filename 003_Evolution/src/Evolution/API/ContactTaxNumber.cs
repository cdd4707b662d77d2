/*
 * Maps one row of the Callator ContactTaxNumber entity set in the same tracked-property pattern as
 * ContactTaxExemption. Its scalar properties are backed by private fields, and its Contact and
 * SalesTax navigation pairs are resolved through the relationship manager by association name. A
 * contact is required, while the sales tax link, the ValidUntil date and the TaxNo text may each
 * be null. The single factory fills only the key, the timestamp and the contact, and it attaches
 * nothing to a context. The CallatorObject hooks do no work and always report success.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// Entity for the Callator ContactTaxNumber type, holding a contact's tax registration
    /// number. Unlike ContactTaxExemption, its sales tax link is optional, because SalesTaxID is
    /// nullable.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Callator", Name="ContactTaxNumber")]
    public class ContactTaxNumber : CallatorObject, ICallatorObject
    {
        #region Private members

        private global::System.Guid _ID;
        private global::System.DateTime _Modified;
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
        private global::System.Guid _ContactID;
        /// <summary>
        /// Nullable, so a tax number need not point at a sales tax.
        /// </summary>
        private global::System.Nullable<global::System.Guid> _SalesTaxID;
        /// <summary>
        /// Nullable date; null means that no date is stored for this number.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _ValidUntil;
        private global::System.String _TaxNo;

        #endregion

        #region CallatorObject overrides

        /// <summary>
        /// Empty body, so refreshing changes nothing.
        /// </summary>
        public override void Refresh()
        {
            
        }

        /// <summary>
        /// Performs no validation, so every save is accepted as valid.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// No work is done after a save, and the result is always success.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        #endregion

        #region Factory method

        /// <summary>
        /// Create a new ContactTaxNumber object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="contactID">Initial value of the ContactID property.</param>
        public static ContactTaxNumber CreateContactTaxNumber(global::System.Guid id, global::System.DateTime modified, global::System.Guid contactID)
        {
            // No key is generated and no context is involved, so the caller must supply the ID and
            // attach the object. SalesTaxID, ValidUntil, TaxNo and ModifiedByID stay null.
            return new ContactTaxNumber
            {
                ID = id,
                Modified = modified,
                ContactID = contactID,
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
                // As in ContactTaxExemption, an unchanged key raises no change notifications.
                if (_ID != value)
                {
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
                // Every assignment reports a change, even when the value is the same as before.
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> SalesTaxID
        {
            get
            {
                return _SalesTaxID;
            }
            set
            {
                // Null is a legal value here, which leaves the number without a sales tax.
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
        public global::System.Nullable<global::System.DateTime> ValidUntil
        {
            get
            {
                return _ValidUntil;
            }
            set
            {
                ReportPropertyChanging("ValidUntil");
                // Change reporting wraps the write, so the tracker records the old date before the
                // new one.
                _ValidUntil = StructuralObject.SetValidValue(value, "ValidUntil");
                ReportPropertyChanged("ValidUntil");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String TaxNo
        {
            get
            {
                return _TaxNo;
            }
            set
            {
                ReportPropertyChanging("TaxNo");
                // Passing true lets TaxNo be cleared to null without an exception from
                // SetValidValue.
                _TaxNo = StructuralObject.SetValidValue(value, true, "TaxNo");
                ReportPropertyChanged("TaxNo");
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberTaxNumbers_CompanyDivisionTaxes", "CompanyDivisionSalesTax")]
        [XmlIgnore(), SoapIgnore()]
        [DataMember()]
        public CompanyDivisionSalesTax SalesTax
        {
            get
            {
                // Uses the FK_MemberTaxNumbers_CompanyDivisionTaxes association; the result is
                // null when SalesTaxID is null or the related row is not loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.FK_MemberTaxNumbers_CompanyDivisionTaxes", "CompanyDivisionSalesTax").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.FK_MemberTaxNumbers_CompanyDivisionTaxes", "CompanyDivisionSalesTax").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<CompanyDivisionSalesTax> SalesTaxReference
        {
            get
            {
                // Exposes the EntityReference for the same association, so its name string must
                // stay identical to the one in the SalesTax property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.FK_MemberTaxNumbers_CompanyDivisionTaxes", "CompanyDivisionSalesTax");
            }
            set
            {
                // A null value is ignored, so this setter cannot remove an existing reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionSalesTax>("Callator.FK_MemberTaxNumbers_CompanyDivisionTaxes", "CompanyDivisionSalesTax", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore(), SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberTaxNumbers_Members", "Contact")]
        public Contact Contact
        {
            get
            {
                // Returns the related contact through FK_MemberTaxNumbers_Members, or null while
                // it is not loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberTaxNumbers_Members", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberTaxNumbers_Members", "Contact").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberTaxNumbers_Members", "Contact");
            }
            set
            {
                // Only a non-null reference is initialized, and assigning null leaves things as
                // they were.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_MemberTaxNumbers_Members", "Contact", value);
                }
            }
        }

        #endregion

    }
}

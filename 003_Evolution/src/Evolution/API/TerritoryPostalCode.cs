/*
 * Assigns a country and postal code pair to a territory as an Entity Framework entity. New records
 * come from one of two factories: the one taking a container builds a record with a fresh ID, a
 * country parsed from the current user's division address and an empty postal code, then adds it
 * to that container; the other sets the required members through the setters and attaches nothing.
 * Before a save, Saving checks the country, the postal code and the territory and records an error
 * for each one that fails. ToString formats the pair for display.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="TerritoryPostalCode")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public class TerritoryPostalCode : CallatorObject, ICallatorObject
    {
        private System.Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private System.Guid _TerritoryID;
        private string _Country;
        private string _PostalCode;
        /// <summary>
        /// Reloads nothing; the object keeps its current values.
        /// </summary>
        public override void Refresh()
        {
          
        }

        /// <summary>
        /// All three checks always run, even after one fails, so every problem is reported at once:
        /// for example, a missing country alone yields one Country error and Invalid, and a missing
        /// country plus an unset territory yields two errors.
        /// </summary>
        public override ValidationResults Saving()
        {
            ValidationResults ret = ValidationResults.Valid;
            if (Caltanex.Validation.Empty(Country))
              {
                AddError("Country", "Please enter a country");
                ret = ValidationResults.Invalid;
            }
            if (Caltanex.Validation.Empty(PostalCode))
            {
                AddError("PostalCode", "Please enter a Postal/ZIP Code.");
                ret = ValidationResults.Invalid;
            }
            // Guid fields start at Guid.Empty, so this catches a TerritoryID that was never
            // assigned.
            if (TerritoryID == Guid.Empty)
            {
                AddError("TerritoryID", "Please select a valid Territory.");
                ret = ValidationResults.Invalid;
            }
            return ret;             
        
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
        /// <summary>
        /// With Country "US" and PostalCode "12345" this returns "US: 12345"; a null Country drops
        /// the prefix, and a null PostalCode concatenates as nothing, giving "US: ".
        /// </summary>
        public override string ToString()
        {
            return (Country == null ? "" : Country + ": ") + (PostalCode) ?? "Not Entered";
        }
        /// <summary>
        /// Builds a record already registered with the given container and returns it, so the
        /// caller only fills in the postal code before saving.
        /// </summary>
        public static TerritoryPostalCode CreateTerritoryPostalCode(CallatorContainer DataContext,Guid TerritoryID)
        {
            
             TerritoryPostalCode code = new TerritoryPostalCode();
            // Fields are written directly, bypassing the setters, so no change notifications and
            // no SetValidValue null checks run before the object joins the context; TerritoryID
            // alone goes through its setter.
            code._ID = Guid.NewGuid();
            code.TerritoryID = TerritoryID;

            // CurrentUser.Division may be null; in that case Country starts as an empty string
            // rather than null, which keeps the field non-null to match its IsNullable=false
            // mapping.
            if (CurrentUser.Division != null)
            {
                code._Country = Caltanex.Text.Parse.Address(CurrentUser.Division.Address,
                    Caltanex.Text.AddressParts.Country);
            }
            else
            {
                code._Country = String.Empty;
            }
            code._PostalCode = String.Empty;
            // Adds the object to the container's TerritoryPostalCodes set, so it is inserted on
            // that container's next SaveChanges.
            DataContext.AddToTerritoryPostalCodes(code);
            // _Updating is inherited from the base class and is cleared only after the object has
            // been added.
            code._Updating = false;
            return code;
            
        }

        /// <summary>
        /// Unlike the container overload, this one uses the setters, so a null country or
        /// postalCode throws from SetValidValue, and the result is added to no context.
        /// </summary>
        public static TerritoryPostalCode CreateTerritoryPostalCode(System.Guid id, global::System.DateTime modified, global::System.Guid territoryID, global::System.String country, global::System.String postalCode)
        {
            TerritoryPostalCode territoryPostalCode = new TerritoryPostalCode();
            territoryPostalCode.ID = id;
            territoryPostalCode.Modified = modified;
            territoryPostalCode.TerritoryID = territoryID;
            territoryPostalCode.Country = country;
            territoryPostalCode.PostalCode = postalCode;
            return territoryPostalCode;
        }

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // ID is the only key on this entity; assigning the value already held raises no
                // notification.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Modified is not a key here, so every write is reported, even a repeat of the
                // same time.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ModifiedByID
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.Guid TerritoryID
        {
            get
            {
                return _TerritoryID;
            }
            set
            {
                ReportPropertyChanging("TerritoryID");
                _TerritoryID = StructuralObject.SetValidValue(value, "TerritoryID");
                ReportPropertyChanged("TerritoryID");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Country
        {
            get
            {
                return _Country;
            }
            set
            {
                ReportPropertyChanging("Country");
                // False marks the string as non-nullable, so assigning null makes SetValidValue
                // throw a ConstraintException; an empty string is stored and left for Saving to
                // judge.
                _Country = StructuralObject.SetValidValue(value, false, "Country");
                ReportPropertyChanged("Country");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String PostalCode
        {
            get
            {
                return _PostalCode;
            }
            set
            {
                ReportPropertyChanging("PostalCode");
                // Same non-nullable rule as Country: null throws, while any other string,
                // including an empty one, is stored.
                _PostalCode = StructuralObject.SetValidValue(value, false, "PostalCode");
                ReportPropertyChanged("PostalCode");
            }
        }

        #endregion

        #region Navigation Properties
    
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_TerritoryPostalCodes_Territories", "Territory")]
        [DataMember()]
        public Territory Territory
        {
            get
            {
                // Reads the Territory held by the FK_TerritoryPostalCodes_Territories reference,
                // or null when none is held; this is separate from the TerritoryID scalar that
                // Saving checks.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Territory>("Callator.FK_TerritoryPostalCodes_Territories", "Territory").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Territory>("Callator.FK_TerritoryPostalCodes_Territories", "Territory").Value = value;
            }
        }
        [DataMember()]
        [Browsable(false)]
        public EntityReference<Territory> TerritoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Territory>("Callator.FK_TerritoryPostalCodes_Territories", "Territory");
            }
            set
            {
                // A null assignment is ignored and the current reference stays in place; only a
                // non-null EntityReference is attached through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Territory>("Callator.FK_TerritoryPostalCodes_Territories", "Territory", value);
                }
            }
        }

        #endregion

    }
}

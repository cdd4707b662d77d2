/*
 * Holds one stage of an opportunity as an Entity Framework entity that can also be sent through
 * WCF data contracts. Each scalar property keeps its value in a private field and wraps every
 * write between ReportPropertyChanging and ReportPropertyChanged, so change tracking sees the old
 * value before the new one. The revisions collection and the category reference have no fields of
 * their own and are reached only through the relationship manager. The save hooks overridden from
 * CallatorObject do no work and report success.
 */
using System;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Transactions;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Web;
using System.Data.Objects.DataClasses;
using System.Security.Permissions;
using System.ServiceModel;

namespace Evolution.API
{
    #region Entity OpportunityStage
    /// <summary>
    /// IsReference = true makes the data contract serializer write each stage once and refer back
    /// to it afterwards, so graphs that lead back to the same stage serialize without endless
    /// recursion.
    /// </summary>
    [DataContract(
        IsReference = true)]
    [EdmEntityType(NamespaceName=@"Callator", Name=@"OpportunityStage")]
    [Serializable()]
    public class OpportunityStage : CallatorObject, ICallatorObject
    {
        
        /// <summary>
        /// The object initializer runs each public setter, so every value passes SetValidValue; a
        /// null description or name throws a ConstraintException. ModifiedByID stays null and no
        /// relationship is attached.
        /// </summary>
        public static OpportunityStage CreateOpportunityStage( System.Guid id, System.DateTime modified, System.Guid categoryID, float closeRatio, string description, string name, int step)
        {
            return new OpportunityStage(){ID = id, Modified = modified, CategoryID = categoryID, CloseRatio = closeRatio, Description = description, Name = name, Step = step};
        }private global::System.Guid _ID;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The equality guard skips notifications when the same key is assigned again; the
                // other setters notify on every write, even an equal one.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.DateTime _Modified;

        /// <summary>
        /// Modified holds whatever the caller assigns; no code in this class stamps it on save.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private global::System.Guid _CategoryID;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                this.ReportPropertyChanging("CategoryID");
                _CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
                this.ReportPropertyChanged("CategoryID");
            }
        }
        /// <summary>
        /// No range check is made in this setter, so any float value is stored as given.
        /// </summary>
        private global::System.Single _CloseRatio;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Single CloseRatio
        {
            get
            {
                return _CloseRatio;
            }
            set
            {
                this.ReportPropertyChanging("CloseRatio");
                _CloseRatio = StructuralObject.SetValidValue(value, "CloseRatio");
                this.ReportPropertyChanged("CloseRatio");
            }
        }
        private global::System.String _Description;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                // The false argument marks the string as non-nullable, so null throws a
                // ConstraintException. ReportPropertyChanging has already run by then, but the
                // field keeps its old value and ReportPropertyChanged is not raised.
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Name;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.Int32 _Step;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Step
        {
            get
            {
                return _Step;
            }
            set
            {
                this.ReportPropertyChanging("Step");
                _Step = StructuralObject.SetValidValue(value, "Step");
                this.ReportPropertyChanged("Step");
            }
        }
    
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the revisions out of XML and SOAP output, while DataMember
        /// keeps them in data contract serialization. The getter asks the relationship manager for
        /// the collection on each call.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "OpportunityStatusOpportunityRevision", "OpportunityRevision")]
        public EntityCollection<OpportunityRevision> Revisions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OpportunityRevision>("Callator.OpportunityStatusOpportunityRevision", "OpportunityRevision");
            }
            set
            {
                // A null assignment is ignored and leaves the current collection in place; a
                // non-null collection is bound to this stage through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OpportunityRevision>("Callator.OpportunityStatusOpportunityRevision", "OpportunityRevision", value);
                }
            }
        }

        /// <summary>
        /// Reads and writes the Value of the category reference end; assigning null here clears the
        /// relationship, whereas a null given to CategoryReference is ignored.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CategoryOpportunityStage", "Category")]
        public Category Category
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryOpportunityStage", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryOpportunityStage", "Category").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself so callers can load or inspect the link;
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryOpportunityStage", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryOpportunityStage", "Category", value);
                }
            }
        }    

        #endregion
		
		/// <summary>
		/// The empty body means refreshing a stage changes nothing.
		/// </summary>
		public override void Refresh()
		{
		}
        
        /// <summary>
        /// Returns Valid without reading any property, so a stage passes this check whatever its
        /// fields hold.
        /// </summary>
        public override ValidationResults Saving()
        {
			 return ValidationResults.Valid; 
        }
        
        /// <summary>
        /// Reports Successfull for every save and does no follow-up work.
        /// </summary>
        public override UpdateResults Saved()
        {
			 return UpdateResults.Successfull; 
        }

    }

    #endregion
    
}

/*
 * Maps one web statistic record for a contact person as an Entity Framework entity: a typed event
 * with its own date and optional details. Scalar properties keep values in private fields and wrap
 * each write in change notifications. The ContactPerson property and its reference are served by
 * the relationship manager under the ContactPersonWebStatistic association. Refresh, Saving and
 * Saved add no behaviour, so every record is accepted as it stands.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Callator", Name = "WebStatistic")]
    public class WebStatistic : CallatorObject, ICallatorObject
    {
        private Guid _ID;
        private DateTime _Modified;
        private Guid? _ModifiedByID;
        private Guid _ContactPersonID;
        private string _Details;
        /// <summary>
        /// Holds the enum directly; the Type setter passes it through SetValidValue as an int and
        /// casts it back.
        /// </summary>
        private WebStatisticTypes _Type;
        /// <summary>
        /// The statistic's own timestamp, kept apart from Modified; the factory takes the two as
        /// separate arguments.
        /// </summary>
        private DateTime _Date;

        public static WebStatistic CreateWebStatistic(Guid id, DateTime modified, Guid contactPersonID, WebStatisticTypes type, DateTime date)
        {
            // Sets each non-nullable scalar through its setter, raising notifications for each;
            // Details and ModifiedByID stay null, and the instance is not added to a context.
            return new WebStatistic { ID = id, Modified = modified, ContactPersonID = contactPersonID, Type = type, Date = date };
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public Guid ID
        {
            get { return _ID; }
            set
            {
                // Only the key setter compares first; the other setters report a change on every
                // write.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public DateTime Modified
        {
            get { return _Modified; }
            set
            {
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Guid? ModifiedByID
        {
            get { return _ModifiedByID; }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public Guid ContactPersonID
        {
            get { return _ContactPersonID; }
            set
            {
                ReportPropertyChanging("ContactPersonID");
                _ContactPersonID = StructuralObject.SetValidValue(value, "ContactPersonID");
                ReportPropertyChanged("ContactPersonID");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Details
        {
            get { return _Details; }
            set
            {
                ReportPropertyChanging("Details");
                // The true argument lets SetValidValue accept a null Details, matching IsNullable
                // = true.
                _Details = StructuralObject.SetValidValue(value, true, "Details");
                ReportPropertyChanged("Details");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public WebStatisticTypes Type
        {
            get { return _Type; }
            set
            {
                ReportPropertyChanging("Type");
                _Type = (WebStatisticTypes)StructuralObject.SetValidValue((int)value, "Type");
                ReportPropertyChanged("Type");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public DateTime Date
        {
            get { return _Date; }
            set
            {
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value, "Date");
                ReportPropertyChanged("Date");
            }
        }

        /// <summary>
        /// Serialized by data contract but excluded from XML and SOAP serialization.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "ContactPersonWebStatistic", "ContactPerson")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public ContactPerson ContactPerson
        {
            // The navigation is read and written through the relationship manager; ContactPersonID
            // is a separate scalar field, and this class never copies one into the other.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonWebStatistic", "ContactPerson").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonWebStatistic", "ContactPerson").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<ContactPerson> ContactPersonReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonWebStatistic", "ContactPerson"); }
            set
            {
                // A null assignment is ignored; a non-null reference is bound to this entity under
                // the ContactPersonWebStatistic association and ContactPerson role.
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactPerson>("Callator.ContactPersonWebStatistic", "ContactPerson", value);
            }
        }

        #region "Methods"
        /// <summary>
        /// This method is called every time the object is added to or restored in an System.Data.Objects.ObjectContext.
        /// </summary>
        public override void Refresh()
        {
        }


        /// <summary>
        /// This method allows you to Run Code after item is saved
        /// </summary>
        public override UpdateResults Saved()
        {
            // No post-save work exists here; the result is always Successfull.
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// This method allows you to Validate Item before it saves to database
        /// </summary>
        public override ValidationResults Saving()
        {
            // ContactPersonID is not checked, so a record whose ID is Guid.Empty passes, unlike
            // TaskEmployee, which rejects an empty EmployeeID.
            return ValidationResults.Valid;
        }
        #endregion
    }
}

/*
 * Links one contact to one employee as an Entity Framework entity, with ID as its only key and an
 * optional note. Scalar setters report every write to the change tracker, with only ID skipping an
 * unchanged value. ContactID and EmployeeID are plain Guid properties, separate from the Contact
 * and Employee navigation properties, which reach the related entities through the
 * RelationshipManager; each navigation property shares one relationship name and role with its
 * matching Reference property. The validation and post-save hooks accept every state.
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
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ContactAssignedEmployee")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public class ContactAssignedEmployee : CallatorObject, ICallatorObject
    {
    
        private System.Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private System.Guid _ContactID;
        private System.Guid _EmployeeID;
        private string _Note;


        /// <summary>
        /// Fills the four non-nullable members through their setters; ModifiedByID and Note stay
        /// null until assigned.
        /// </summary>
        public static ContactAssignedEmployee CreateContactAssignedEmployee(System.Guid id, global::System.DateTime modified, global::System.Guid contactID, global::System.Guid employeeID)
        {
            ContactAssignedEmployee ContactAssignedEmployee = new ContactAssignedEmployee();
            ContactAssignedEmployee.ID = id;
            ContactAssignedEmployee.Modified = modified;
            ContactAssignedEmployee.ContactID = contactID;
            ContactAssignedEmployee.EmployeeID = employeeID;
            return ContactAssignedEmployee;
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
                // Only the key property skips an unchanged value; every other setter here notifies
                // on each write.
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
                // Modified is not part of the key on this entity, so unlike the collaboration
                // listing it has no equality guard.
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
        public System.Guid ContactID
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.Guid EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                ReportPropertyChanging("EmployeeID");
                _EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                ReportPropertyChanged("EmployeeID");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                ReportPropertyChanging("Note");
                // True allows a null note to be stored.
                _Note = StructuralObject.SetValidValue(value, true, "Note");
                ReportPropertyChanged("Note");
            }
        }

        #endregion
        /// <summary>
        /// Reloads nothing; the object keeps its current values.
        /// </summary>
        public override void Refresh()
        {


        }

        /// <summary>
        /// Reports success unconditionally.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Accepts any state, including ContactID or EmployeeID left at their default value.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
        #region Navigation Properties
    
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberAssignedStaff_Members", "Contact")]
        [DataMember()]
        public Contact Contact
        {
            get
            {
                // Reads the Value of the EntityReference for the FK_MemberAssignedStaff_Members
                // relationship; it is null when the reference holds no Contact.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberAssignedStaff_Members", "Contact").Value;
            }
            // Assigning goes through the same EntityReference, so the related Contact is replaced,
            // and assigning null clears it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberAssignedStaff_Members", "Contact").Value = value;
            }
        }
        /// <summary>
        /// Exposes the underlying EntityReference so callers can work with the relationship itself
        /// rather than only the related Contact.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<Contact> ContactReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberAssignedStaff_Members", "Contact");
            }
            set
            {
                // A null assignment is ignored and the current reference stays in place; a
                // non-null reference, such as one set when a serialized object is read back
                // through its DataMember, is attached with InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_MemberAssignedStaff_Members", "Contact", value);
                }
            }
        }
    
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberAssignedStaff_Users", "Employee")]
        [DataMember()]
        public Employee Employee
        {
            get
            {
                // Same pattern as Contact, over the FK_MemberAssignedStaff_Users relationship;
                // null when no Employee is held.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_MemberAssignedStaff_Users", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_MemberAssignedStaff_Users", "Employee").Value = value;
            }
        }
        [DataMember()]
        [Browsable(false)]
        public EntityReference<Employee> EmployeeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_MemberAssignedStaff_Users", "Employee");
            }
            set
            {
                // As with ContactReference, null is ignored and only a non-null EntityReference is
                // attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_MemberAssignedStaff_Users", "Employee", value);
                }
            }
        }

        #endregion

    }
}

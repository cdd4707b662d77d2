/*
 * Defines the Entity Framework entity for a forum in the "Callator" model, with scalar properties,
 * a link to its Category and a collection of its posts. Each scalar setter validates the value
 * with StructuralObject.SetValidValue between ReportPropertyChanging and ReportPropertyChanged, so
 * the object context sees every change. Navigation properties read and write through the entity's
 * RelationshipManager, using relationship and role names that must match the model. The refresh
 * and save hooks do no work.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName = "Callator", Name = "Forum")]
    [DataContract(IsReference = true), Serializable()]
    public class Forum : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Create a new Forum object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static Forum CreateForum(global::System.Guid id, global::System.DateTime modified, string description, string name)
        {
            // Sets every non-nullable scalar through its setter. Description and Name must not be
            // null, and ModifiedByID and Category are left unset.
            Forum forum = new Forum();
            forum.ID = id;
            forum.Modified = modified;
            forum.Description = description;
            forum.Name = name;
            return forum;
        }
        #region

        private global::System.Guid _ID;
        private global::System.DateTime _Modified;
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
        private string _Description;
        private string _Name;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get { return _ID; }
            set
            {
                // As with Event.ID, assigning the current key does nothing. The other setters
                // always report a change.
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
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get { return _Modified; }
            set
            {
                ReportPropertyChanging("Modified");
                // Reports a modification on every assignment, even when the value is the same.
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get { return _ModifiedByID; }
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
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public string Description
        {
            get { return _Description; }
            set
            {
                ReportPropertyChanging("Description");
                // The false argument makes null invalid, so a null Description is rejected. Name
                // below follows the same rule.
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public string Name
        {
            get { return _Name; }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
            }
        }

        #endregion
        #region

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_Forums_Categories", "Category")]
        public Category Category
        {
            get
            {
                // Reads the Value of the EntityReference behind the Category relationship. It is
                // null when no category is attached or when the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.FK_Forums_Categories", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.FK_Forums_Categories", "Category").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                // Exposes the EntityReference itself rather than its Value, so callers can work
                // with the reference directly. Category above reads and writes through this same
                // reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.FK_Forums_Categories", "Category");
            }
            set
            {
                // A null assignment is ignored. Only a non-null reference is attached with
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.FK_Forums_Categories", "Category", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ForumPosts_Forums", "ForumPosts")]
        public EntityCollection<ForumPost> Posts
        {
            get
            {
                // Posts come from the FK_ForumPosts_Forums relationship with the role ForumPosts.
                // Its setter, like the reference setter, ignores null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ForumPost>("Callator.FK_ForumPosts_Forums", "ForumPosts");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ForumPost>("Callator.FK_ForumPosts_Forums", "ForumPosts", value);
                }
            }
        }

        #endregion

        #region Refresh()

        /// <summary>
        /// Refreshes the Entity.
        /// </summary>
        public override void Refresh()
        {
        }

        #endregion

        #region Save()

        /// <summary>
        /// Performs any Post Actions when the entity has been saved successfully.
        /// </summary>
        /// <returns>Returns the UpdateResult.</returns>
        public override UpdateResults Saved()
        {
            // No post-save actions are carried out; success is always returned.
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Checks the Entity for validation errors before saving.
        /// </summary>
        /// <returns>Returns the ValidationResult.</returns>
        public override ValidationResults Saving()
        {
            // No validation is done, so every Forum is reported as valid.
            return ValidationResults.Valid;
        }
        #endregion

    }
}

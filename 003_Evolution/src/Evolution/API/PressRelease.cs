/*
 * Defines the PressRelease entity, which Entity Framework materializes, tracks and saves under the
 * Callator model, and adds a merged HTML view of its body. Every scalar setter brackets a
 * backing-field write with ReportPropertyChanging and ReportPropertyChanged so the context's
 * change tracker sees it. Navigation properties read and write related rows through the
 * RelationshipManager by relationship and role name. The CategoryID setter also raises
 * CategoryChanged once the inherited _Updating flag is false, and the context-bound factory clears
 * that flag after attaching the new row. ReleaseMerged reads Release and Subject and returns HTML
 * with cid: image sources rewritten, leaving stored data unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using Caltanex;
using Caltanex.Text;
using System.Text.RegularExpressions;
namespace Evolution.API
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "PressRelease")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class PressRelease : CallatorObject, ICallatorObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new PressRelease object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="addToWelcomeRotation">Initial value of the AddToWelcomeRotation property.</param>
        /// <param name="addToPressRelationRotation">Initial value of the AddToPressRelationRotation property.</param>
        /// <param name="addToMemberServicesRotation">Initial value of the AddToMemberServicesRotation property.</param>
        /// <param name="addToEvolutionUserTodayPage">Initial value of the AddToEvolutionUserTodayPage property.</param>
        /// <param name="allowUnregisteredUsers">Initial value of the AllowUnregisteredUsers property.</param>
        /// <param name="shortRelease">Initial value of the ShortRelease property.</param>
        /// <param name="release">Initial value of the Release property.</param>
        /// <param name="categoryID">Initial value of the CategoryID property.</param>
        public static PressRelease CreatePressRelease(global::System.Guid id, global::System.DateTime modified, global::System.DateTime date, global::System.Boolean addToWelcomeRotation, global::System.Boolean addToPressRelationRotation, global::System.Boolean addToMemberServicesRotation, global::System.Boolean addToEvolutionUserTodayPage, global::System.Boolean allowUnregisteredUsers, global::System.String shortRelease, global::System.String release, global::System.Guid categoryID)
        {
            // Goes through the public setters rather than the fields, so each value passes
            // SetValidValue: a null shortRelease or release is rejected as non-nullable, and
            // assigning CategoryID runs OnCategoryIDChanged. The result is not added to any
            // context here; the caller must attach it.
            PressRelease pressRelease = new PressRelease();
            pressRelease.ID = id;
            pressRelease.Modified = modified;
            pressRelease.Date = date;
            pressRelease.AddToWelcomeRotation = addToWelcomeRotation;
            pressRelease.AddToPressRelationRotation = addToPressRelationRotation;
            pressRelease.AddToMemberServicesRotation = addToMemberServicesRotation;
            pressRelease.AddToEvolutionUserTodayPage = addToEvolutionUserTodayPage;
            pressRelease.AllowUnregisteredUsers = allowUnregisteredUsers;
            pressRelease.ShortRelease = shortRelease;
            pressRelease.Release = release;
            pressRelease.CategoryID = categoryID;
            return pressRelease;
        }


        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Assigning the current Guid again skips both notifications. Every other scalar
                // setter in this class reports even when the value is unchanged.
                if (this._ID != value)
                {
                    // The changing/changed pair must surround the write so the change tracker
                    // records it. Writing _ID directly, as the context-bound factory does for
                    // other fields, would bypass that.
                    this.ReportPropertyChanging("ID");
                    this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key. The context-bound factory fills it from
        /// Database.NewGuid before the entity is attached.
        /// </summary>
        private global::System.Guid _ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return this._ModifiedByID;
            }
            set
            {
                // Nullable, so assigning null is accepted and clears the stored ID.
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.DateTime Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                this.ReportPropertyChanging("Date");
                this._Date = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Date");
                this.ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public global::System.String Subject
        {
            get
            {
                return this._Subject;
            }
            set
            {
                // The true flag marks Subject as nullable, so null passes. ReleaseMerged
                // substitutes this value for the encoded subject placeholder in Release.
                this.ReportPropertyChanging("Subject");
                this._Subject = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Subject");
                this.ReportPropertyChanged("Subject");
            }
        }
        private global::System.String _Subject;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Boolean AddToWelcomeRotation
        {
            get
            {
                return this._AddToWelcomeRotation;
            }
            set
            {
                // Like the other four flags, this non-nullable Boolean is written with change
                // notification. The context-bound factory instead clears all five directly on
                // their fields.
                this.ReportPropertyChanging("AddToWelcomeRotation");
                this._AddToWelcomeRotation = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "AddToWelcomeRotation");
                this.ReportPropertyChanged("AddToWelcomeRotation");
            }
        }
        private global::System.Boolean _AddToWelcomeRotation;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Boolean AddToPressRelationRotation
        {
            get
            {
                return this._AddToPressRelationRotation;
            }
            set
            {
                this.ReportPropertyChanging("AddToPressRelationRotation");
                this._AddToPressRelationRotation = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "AddToPressRelationRotation");
                this.ReportPropertyChanged("AddToPressRelationRotation");
            }
        }
        private global::System.Boolean _AddToPressRelationRotation;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Boolean AddToMemberServicesRotation
        {
            get
            {
                return this._AddToMemberServicesRotation;
            }
            set
            {
                this.ReportPropertyChanging("AddToMemberServicesRotation");
                this._AddToMemberServicesRotation = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "AddToMemberServicesRotation");
                this.ReportPropertyChanged("AddToMemberServicesRotation");
            }
        }
        private global::System.Boolean _AddToMemberServicesRotation;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Boolean AddToEvolutionUserTodayPage
        {
            get
            {
                return this._AddToEvolutionUserTodayPage;
            }
            set
            {
                this.ReportPropertyChanging("AddToEvolutionUserTodayPage");
                this._AddToEvolutionUserTodayPage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "AddToEvolutionUserTodayPage");
                this.ReportPropertyChanged("AddToEvolutionUserTodayPage");
            }
        }
        private global::System.Boolean _AddToEvolutionUserTodayPage;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Boolean AllowUnregisteredUsers
        {
            get
            {
                return this._AllowUnregisteredUsers;
            }
            set
            {
                this.ReportPropertyChanging("AllowUnregisteredUsers");
                this._AllowUnregisteredUsers = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "AllowUnregisteredUsers");
                this.ReportPropertyChanged("AllowUnregisteredUsers");
            }
        }
        private global::System.Boolean _AllowUnregisteredUsers;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.String ShortRelease
        {
            get
            {
                return this._ShortRelease;
            }
            set
            {
                this.ReportPropertyChanging("ShortRelease");
                // The false flag marks the string as non-nullable: SetValidValue throws a
                // ConstraintException for null, so empty text must be stored as string.Empty.
                this._ShortRelease = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "ShortRelease");
                this.ReportPropertyChanged("ShortRelease");
            }
        }
        private global::System.String _ShortRelease;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.String Release
        {
            get
            {
                return this._Release;
            }
            set
            {
                this.ReportPropertyChanging("Release");
                // Same non-nullable rule as ShortRelease. ReleaseMerged reads this raw text but
                // never writes back to it.
                this._Release = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Release");
                this.ReportPropertyChanged("Release");
            }
        }
        private global::System.String _Release;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public byte[] Photo
        {
            get
            {
                // In Entity Framework, GetValidValue returns a copy of the array, so editing the
                // returned bytes leaves the entity unchanged. Assign a new array through the
                // setter to record a change.
                return StructuralObject.GetValidValue(this._Photo);
            }
            set
            {
                this.ReportPropertyChanging("Photo");
                this._Photo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Photo");
                this.ReportPropertyChanged("Photo");
            }
        }
        private byte[] _Photo;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public global::System.String Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                this.ReportPropertyChanging("Code");
                // Nullable, like Keywords and WebDescription. The context-bound factory seeds
                // those two with string.Empty but leaves Code null.
                this._Code = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Code");
                this.ReportPropertyChanged("Code");
            }
        }
        private global::System.String _Code;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public global::System.String Keywords
        {
            get
            {
                return this._Keywords;
            }
            set
            {
                this.ReportPropertyChanging("Keywords");
                this._Keywords = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Keywords");
                this.ReportPropertyChanged("Keywords");
            }
        }
        private global::System.String _Keywords;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public global::System.String WebDescription
        {
            get
            {
                return this._WebDescription;
            }
            set
            {
                this.ReportPropertyChanging("WebDescription");
                this._WebDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "WebDescription");
                this.ReportPropertyChanged("WebDescription");
            }
        }
        private global::System.String _WebDescription;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseImages_PressReleases", "PressReleaseImages")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute]
        public global::System.Data.Objects.DataClasses.EntityCollection<PressReleaseImages> Images
        {
            get
            {
                // The collection is looked up from the RelationshipManager on each read by
                // relationship name and target role. These strings must match the Callator model,
                // or the lookup fails at run time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PressReleaseImages>("Callator.FK_PressReleaseImages_PressReleases", "PressReleaseImages");
            }
            set
            {
                // A null assignment is ignored. A non-null collection goes to
                // InitializeRelatedCollection, which binds a collection built apart from the
                // context, such as during deserialization, to this entity.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PressReleaseImages>("Callator.FK_PressReleaseImages_PressReleases", "PressReleaseImages", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseLocalized_PressReleases", "PressReleaseLocalized")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute]
        public global::System.Data.Objects.DataClasses.EntityCollection<PressReleaseLocalized> Localizations
        {
            get
            {
                // Same lookup pattern as Images, over FK_PressReleaseLocalized_PressReleases.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PressReleaseLocalized>("Callator.FK_PressReleaseLocalized_PressReleases", "PressReleaseLocalized");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PressReleaseLocalized>("Callator.FK_PressReleaseLocalized_PressReleases", "PressReleaseLocalized", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseRelated_PressReleases", "PressReleaseRelated")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute]
        public global::System.Data.Objects.DataClasses.EntityCollection<PressReleaseRelated> RelatedArticles
        {
            get
            {
                // RelatedArticles and RelatedToArticles both hold PressReleaseRelated rows, but
                // over different associations. This one uses FK_PressReleaseRelated_PressReleases
                // and the other uses PressReleasePressReleaseRelated, so they are separate
                // collections and are not interchangeable.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PressReleaseRelated>("Callator.FK_PressReleaseRelated_PressReleases", "PressReleaseRelated");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PressReleaseRelated>("Callator.FK_PressReleaseRelated_PressReleases", "PressReleaseRelated", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseRelatedProducts_PressReleases", "PressReleaseRelatedProducts")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute]
        public global::System.Data.Objects.DataClasses.EntityCollection<PressReleaseRelatedProducts> Products
        {
            get
            {
                // Same lookup pattern over FK_PressReleaseRelatedProducts_PressReleases.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PressReleaseRelatedProducts>("Callator.FK_PressReleaseRelatedProducts_PressReleases", "PressReleaseRelatedProducts");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PressReleaseRelatedProducts>("Callator.FK_PressReleaseRelatedProducts_PressReleases", "PressReleaseRelatedProducts", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.Xml.Serialization.SoapIgnoreAttribute]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleases_Users", "Employee")]
        public Employee Employee
        {
            get
            {
                // Returns the Value of the FK_PressReleases_Users reference, which is null when no
                // Employee is loaded or attached. EmployeeReference exposes the same end with
                // IsLoaded and Load for explicit fetching.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_PressReleases_Users", "Employee").Value;
            }
            // Assigning Value re-points the relationship to another Employee; assigning null
            // clears it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_PressReleases_Users", "Employee").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Employee> EmployeeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_PressReleases_Users", "Employee");
            }
            set
            {
                // Null is ignored, so the relationship cannot be cleared through this property;
                // assigning null to Employee does that.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_PressReleases_Users", "Employee", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseWebAccess_PressReleases", "PressReleaseWebAccess")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute]
        public global::System.Data.Objects.DataClasses.EntityCollection<PressReleaseWebAccess> WebAccessTypes
        {
            get
            {
                // Same lookup pattern over FK_PressReleaseWebAccess_PressReleases.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PressReleaseWebAccess>("Callator.FK_PressReleaseWebAccess_PressReleases", "PressReleaseWebAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PressReleaseWebAccess>("Callator.FK_PressReleaseWebAccess_PressReleases", "PressReleaseWebAccess", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "CategoryPressRelease", "Category")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute]
        public Category Category
        {
            get
            {
                // Category and SecondaryCategory both return Category entities, but through
                // different associations: CategoryPressRelease here and CategoryPressRelease1 for
                // the secondary one.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryPressRelease", "Category").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryPressRelease", "Category").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Category> CategoryReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryPressRelease", "Category");
            }
            set
            {
                // Null is ignored, as in the other reference setters.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryPressRelease", "Category", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "PressReleasePressReleaseRelated", "PressReleaseRelated")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute]
        public global::System.Data.Objects.DataClasses.EntityCollection<PressReleaseRelated> RelatedToArticles
        {
            get
            {
                // Same element type as RelatedArticles but a different association, so the two
                // collections are kept apart.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PressReleaseRelated>("Callator.PressReleasePressReleaseRelated", "PressReleaseRelated");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PressReleaseRelated>("Callator.PressReleasePressReleaseRelated", "PressReleaseRelated", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.Xml.Serialization.SoapIgnoreAttribute]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "CategoryPressRelease1", "Category")]
        public Category SecondaryCategory
        {
            get
            {
                // Reads the second category through CategoryPressRelease1; this is null when
                // nothing is loaded or attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryPressRelease1", "Category").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryPressRelease1", "Category").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Category> SecondaryCategoryReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryPressRelease1", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryPressRelease1", "Category", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "PressReleasePressReleaseUserTypes", "PressReleaseUserTypes")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute]
        public global::System.Data.Objects.DataClasses.EntityCollection<PressReleaseUserTypes> SecurityProfiles
        {
            get
            {
                // Same lookup pattern over PressReleasePressReleaseUserTypes.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PressReleaseUserTypes>("Callator.PressReleasePressReleaseUserTypes", "PressReleaseUserTypes");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PressReleaseUserTypes>("Callator.PressReleasePressReleaseUserTypes", "PressReleaseUserTypes", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Raised after CategoryID is assigned, with EventArgs.Empty, and only while _Updating is
        /// false. Handlers get neither the old nor the new value and must read CategoryID
        /// themselves.
        /// </summary>
        public event System.EventHandler <EventArgs> CategoryChanged;

        /// <summary>
        /// Tests _Updating first, so CategoryID writes made while that flag is true stay silent. It
        /// then tests for subscribers so that an event with no handlers is never invoked.
        /// </summary>
        void OnCategoryIDChanged()
        {
            if (!_Updating && CategoryChanged != null)
                CategoryChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Guid CategoryID
        {
            get
            {
                return this._CategoryID;
            }
            set
            {
                this.ReportPropertyChanging("CategoryID");
                this._CategoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CategoryID");
                this.ReportPropertyChanged("CategoryID");
                
                // Runs after ReportPropertyChanged, so handlers already see the new CategoryID. It
                // runs on every assignment, including one that repeats the current value.
                OnCategoryIDChanged();
            }
        }
        private global::System.Guid _CategoryID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public global::System.Nullable<global::System.Guid> SecondaryCategoryID
        {
            get
            {
                return this._SecondaryCategoryID;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryCategoryID");
                // Nullable, so clearing the secondary category ID by assigning null is accepted.
                this._SecondaryCategoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "SecondaryCategoryID");
                this.ReportPropertyChanged("SecondaryCategoryID");
            }
        }
        private Nullable<global::System.Guid> _SecondaryCategoryID;

        /// <summary>
        /// Carries no EDM attribute, so it is neither mapped, stored nor tracked. Each read
        /// rebuilds the string and re-runs the regex over the whole Release text.
        /// </summary>
        public string ReleaseMerged
        {
            get
            {
                string Merged = (Release);
                // Substitutes Subject into the HTML-encoded subject placeholder before the tag
                // scan, so any image tag that arrives with the subject is rewritten too.
                Merged = Merged.ReplaceEx("&lt;subject&gt;", Subject);

                // Case-insensitive match for image tags: a '<', optional whitespace or '!'
                // characters, then IMG and the rest of the tag up to '>', tolerating quoted
                // attribute values.
                MatchCollection Matches = Regex.Matches(Merged, "<[\\s!]*IMG(?:[^\"']+?|.+?(?:\"|').*?(?:\"|')?.*?)*?>", RegexOptions.IgnoreCase);
                if (Matches.Count > 0)
                {
                   
                    // Walks the matches from last to first because each splice changes the text
                    // length after m.Index. For example, replacing a 20-character tag at index 10
                    // with a 30-character one shifts all later text by 10, which would make later
                    // match indexes stale in a forward pass.
                    for (int i = Matches.Count - 1; i >= 0; i--)
                    {
                        Match m = Matches[i];
                        // The SRC value is upper-cased before the prefix test, so cid:, CID: and
                        // Cid: all qualify, and the identifier written into the new path comes out
                        // upper-case too.
                        string ImageSource = HTML.TagAttribute(m.Value, "SRC").ToUpper();
                        // Tags with no SRC value are left untouched.
                        if (!Validation.Empty(ImageSource))
                        {
                            // Only cid: references are rewritten; ordinary URLs stay as they are.
                            if (ImageSource.StartsWith("CID:"))
                            {
                                // A copy of the matched tag text is edited by reference and then
                                // spliced back into Merged.
                                string EmbedTag = m.Value;
                                // LocalizeWebContent chooses the folder: /images/prlocal/cid/ when
                                // set, /images/pr/cid/ otherwise.
                                if (ApplicationSettings.LocalizeWebContent)
                                {
                                    // Remove(0, 4) strips the four-character CID: prefix. For
                                    // example, a SRC of cid:logo1 becomes LOGO1, giving
                                    // /images/prlocal/cid/LOGO1.png.
                                    HTML.SetTagAttribute(ref EmbedTag, "SRC",string.Format("SRC=\"/images/prlocal/cid/{0}.png",ImageSource.Remove(0,4)));
                             
                                }
                                else
                                {
                                    // Same rewrite for the other folder; for example, cid:logo1
                                    // maps to /images/pr/cid/LOGO1.png.
                                    HTML.SetTagAttribute(ref EmbedTag, "SRC", string.Format("SRC=\"/images/pr/cid/{0}.png", ImageSource.Remove(0, 4)));
                                }
                                // Replaces exactly the span from m.Index for m.Length characters
                                // with the edited tag; text outside that span is kept verbatim.
                                Merged  = Merged.Substring(0, m.Index) + EmbedTag + Merged.Substring(m.Index + m.Length);
                            }
                        }
                    }
                }
                // If no tag matched, this is Release with only the subject substituted.
                return Merged;

            }
        }

        #region ICallatorObject Members

        /// <summary>
        /// Nothing is reloaded for a press release; the override does no work.
        /// </summary>
        public override void Refresh()
        {
          
        }

        /// <summary>
        /// Reports success unconditionally; no post-save work runs for this entity.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns Valid without inspecting any field, so the non-nullable string checks in
        /// SetValidValue are the only checks this class makes.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        #endregion

        /// <summary>
        /// Builds a release with a fresh key and neutral defaults, then adds it to the given
        /// context as a new row. DataContext must not be null.
        /// </summary>
        public static PressRelease CreatePressRelease(CallatorContainer DataContext)
        {
            PressRelease Result = new PressRelease();
            // ID goes through its setter, so the key is in place before the entity is added to the
            // context below.
            Result.ID = Database.NewGuid();
            // The remaining defaults are written straight to the backing fields, skipping change
            // notification. CategoryID and Modified are not set here and keep their type defaults
            // until assigned.
            Result._AddToEvolutionUserTodayPage = false;
            Result._AddToMemberServicesRotation = false;
            Result._AddToPressRelationRotation = false;
            Result._AddToWelcomeRotation = false;
            Result._AllowUnregisteredUsers = false;
            // Defaults to DateTime.Today, which is midnight of the current local date.
            Result._Date = DateTime.Today;
            Result._Keywords = string.Empty;
            // Release and ShortRelease start as string.Empty rather than null, in line with the
            // non-nullable rule their setters enforce.
            Result._Release = string.Empty;
            Result._ShortRelease = string.Empty;
            Result._Subject = string.Empty;
            Result._WebDescription = string.Empty;
            // Adds the entity to the context's PressReleaseSet, so a later SaveChanges inserts it.
            DataContext.AddToPressReleaseSet(Result);
            // Clearing _Updating last means CategoryChanged fires only for CategoryID assignments
            // made after the release is attached.
            Result._Updating = false;
            return Result;
        }
    }
    #endregion
}

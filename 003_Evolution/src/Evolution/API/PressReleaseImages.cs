/*
 * Defines the PressReleaseImages entity, an image row linked to a press release, which Entity
 * Framework maps under the Callator model. Each scalar setter brackets its field write with change
 * notifications, and nullable flags in SetValidValue decide whether null is accepted. The
 * PressRelease navigation end goes through the RelationshipManager over
 * FK_PressReleaseImages_PressReleases, the association that PressRelease.Images reads from the
 * other side. The refresh and save hooks do no work and always report success.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
namespace Evolution.API
{
    #region Entities
 

    /// <summary>
    /// Entity type for one stored image. Serializable and DataContract(IsReference = true) let
    /// instances round-trip through either serializer, with shared object references kept as
    /// references.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "PressReleaseImages")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Serializable]
    public class PressReleaseImages : CallatorObject, ICallatorObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new PressReleaseImages object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        public static PressReleaseImages CreatePressReleaseImages(global::System.Guid id, global::System.DateTime modified)
        {
            // Sets only the two required scalars through their setters. The image is not linked to
            // a press release and not attached to a context here.
            PressReleaseImages pressReleaseImages = new PressReleaseImages();
            pressReleaseImages.ID = id;
            pressReleaseImages.Modified = modified;
            return pressReleaseImages;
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
                // Assigning the current key again is a no-op; the other setters notify on every
                // assignment.
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public global::System.String ContentID
        {
            get
            {
                return this._ContentID;
            }
            set
            {
                this.ReportPropertyChanging("ContentID");
                // Nullable string, so null is accepted, as it is for FileName.
                this._ContentID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ContentID");
                this.ReportPropertyChanged("ContentID");
            }
        }
        private global::System.String _ContentID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public global::System.String FileName
        {
            get
            {
                return this._FileName;
            }
            set
            {
                this.ReportPropertyChanging("FileName");
                this._FileName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "FileName");
                this.ReportPropertyChanged("FileName");
            }
        }
        private global::System.String _FileName;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public byte[] Image
        {
            get
            {
                // GetValidValue hands back a copy of the stored array, so edits to the returned
                // bytes are not tracked. Assign a new array to record a change.
                return StructuralObject.GetValidValue(this._Image);
            }
            set
            {
                this.ReportPropertyChanging("Image");
                this._Image = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Image");
                this.ReportPropertyChanged("Image");
            }
        }
        private byte[] _Image;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseImages_PressReleases", "PressReleases")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute]
        public PressRelease PressRelease
        {
            get
            {
                // Reads the linked release through the role named PressReleases; this is null when
                // none is loaded or attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.FK_PressReleaseImages_PressReleases", "PressReleases").Value;
            }
            // Setting Value re-points the association. Entity Framework keeps the other end, that
            // release's Images collection, in step.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.FK_PressReleaseImages_PressReleases", "PressReleases").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<PressRelease> PressReleaseReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.FK_PressReleaseImages_PressReleases", "PressReleases");
            }
            set
            {
                // Null is ignored, as in PressRelease's own reference setters.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PressRelease>("Callator.FK_PressReleaseImages_PressReleases", "PressReleases", value);
                }
            }
        }

        #endregion
        #region ICallatorObject Members

        /// <summary>
        /// Nothing is reloaded for an image row; the override does no work.
        /// </summary>
        public  override void Refresh()
        {
          
        }

        public  override UpdateResults Saved()
        {
            // Always reports success, and Saving below always reports Valid, so no checks or
            // follow-up run for images at save time.
            return UpdateResults.Successfull;
        }

        public  override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        #endregion
        #endregion
        
    }
}

/*
 * Defines the image entity that belongs to a localized press release. It holds a key, audit
 * fields, a content identifier, a file name and the image bytes, plus one reference back to its
 * PressReleaseLocalized. Scalar setters follow the SetValidValue and change-reporting pattern. The
 * navigation members reach the parent through the RelationshipManager on the association that
 * PressReleaseLocalized.Images uses from the other side. The CallatorObject overrides only return
 * success and validity.
 */
namespace Evolution.API
{
	using System;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.Data.Objects;
	using System.Data.Objects.DataClasses;
	using System.Xml.Serialization;

	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[DataContract(IsReference=true)]
	[Serializable()]
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="PressReleaseLocalizedImage")]
	public class PressReleaseLocalizedImage : CallatorObject, ICallatorObject
	{
		#region Factory Method
	
		/// <summary>
		/// Create a new PressReleaseLocalizedImage object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		public static PressReleaseLocalizedImage CreatePressReleaseLocalizedImage(global::System.Guid id, global::System.DateTime modified)
		{
			// Only ID and Modified are required. ContentID, FileName and Image are all mapped as
			// nullable, and they are left unset along with the parent link.
			PressReleaseLocalizedImage pressReleaseLocalizedImage = new PressReleaseLocalizedImage();
			pressReleaseLocalizedImage.ID = id;
			pressReleaseLocalizedImage.Modified = modified;
			return pressReleaseLocalizedImage;
		}

		#endregion
		#region Primitive Properties
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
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
				// Reassigning the current key is a no-op. Only a different ID raises the changing
				// and changed notifications.
				if (_ID != value)
				{
					ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value, "ID");
					ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Guid _ID;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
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
				ReportPropertyChanging("Modified");
				_Modified = StructuralObject.SetValidValue(value, "Modified");
				ReportPropertyChanged("Modified");
			}
		}
		private global::System.DateTime _Modified;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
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
		private Nullable<global::System.Guid> _ModifiedByID;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String ContentID
		{
			get
			{
				return _ContentID;
			}
			set
			{
				ReportPropertyChanging("ContentID");
				// The true flag allows a null ContentID. FileName and Image below use the same
				// flag and behave the same way.
				_ContentID = StructuralObject.SetValidValue(value, true, "ContentID");
				ReportPropertyChanged("ContentID");
			}
		}
		private global::System.String _ContentID;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String FileName
		{
			get
			{
				return _FileName;
			}
			set
			{
				ReportPropertyChanging("FileName");
				_FileName = StructuralObject.SetValidValue(value, true, "FileName");
				ReportPropertyChanged("FileName");
			}
		}
		private global::System.String _FileName;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Byte[] Image
		{
			get
			{
				// The bytes are returned through StructuralObject.GetValidValue rather than as the
				// raw field, unlike the string and GUID getters.
				return StructuralObject.GetValidValue(_Image);
			}
			set
			{
				ReportPropertyChanging("Image");
				_Image = StructuralObject.SetValidValue(value, true, "Image");
				ReportPropertyChanged("Image");
			}
		}
		private global::System.Byte[] _Image;

		#endregion

		#region Navigation Properties
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<PressReleaseLocalized> PressReleaseReference
		{
			get
			{
				// The role "PressReleaseLocalized" names the parent end. This property and the
				// PressRelease property below must use the same association and role strings.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressReleaseLocalized>("Callator.FK_PressReleaseLocalizedImages_PressReleaseLocalized", "PressReleaseLocalized");
			}
			set
			{
				// A null reference assignment is ignored, so it cannot be used to unlink the
				// parent.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PressReleaseLocalized>("Callator.FK_PressReleaseLocalizedImages_PressReleaseLocalized", "PressReleaseLocalized", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseLocalizedImages_PressReleaseLocalized", "PressReleaseLocalized")]
		public PressReleaseLocalized PressRelease
		{
			get
			{
				// Despite its name, this property is typed PressReleaseLocalized, not
				// PressRelease. It returns null when no parent is related.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressReleaseLocalized>("Callator.FK_PressReleaseLocalizedImages_PressReleaseLocalized", "PressReleaseLocalized").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressReleaseLocalized>("Callator.FK_PressReleaseLocalizedImages_PressReleaseLocalized", "PressReleaseLocalized").Value = value;
			}
		}

		#endregion

		#region CallatorObject Members

		/// <summary>
		/// Refresh, Saved and Saving are stubs: nothing is reloaded, and every save is reported as
		/// valid and successful whatever the fields contain.
		/// </summary>
		public override void Refresh()
		{
		}

		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}

		public override ValidationResults Saving()
		{
			return ValidationResults.Valid;
		}

		#endregion

	}
}

/*
 * Defines the localized press release entity in the Callator model: the text, date, region and
 * photo columns of one regional version of a press release, plus links to a company division, a
 * parent press release and a set of images. Each scalar setter stores its value through
 * StructuralObject.SetValidValue, between a ReportPropertyChanging and a ReportPropertyChanged
 * call that carry the property's name. The navigation members keep no fields of their own. They
 * read and write through the RelationshipManager, using association and role strings that must
 * match the model. The CallatorObject overrides are stubs, so the nullability checks in the
 * setters are the only checks this class applies.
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
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="PressReleaseLocalized")]
	public class PressReleaseLocalized : CallatorObject, ICallatorObject
	{
		#region Factory Method
	
		/// <summary>
		/// Create a new PressReleaseLocalized object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="regionID">Initial value of the RegionID property.</param>
		/// <param name="shortRelease">Initial value of the ShortRelease property.</param>
		/// <param name="release">Initial value of the Release property.</param>
		/// <param name="date">Initial value of the Date property.</param>
		public static PressReleaseLocalized CreatePressReleaseLocalized(global::System.Guid id, global::System.DateTime modified, global::System.Int32 regionID, global::System.String shortRelease, global::System.String release, global::System.DateTime date)
		{
			// Only the columns mapped as non-nullable are taken here. Subject, Keywords,
			// WebDescription, Photo, ModifiedByID and all links are left for the caller to set
			// afterwards.
			PressReleaseLocalized pressReleaseLocalized = new PressReleaseLocalized();
			pressReleaseLocalized.ID = id;
			pressReleaseLocalized.Modified = modified;
			pressReleaseLocalized.RegionID = regionID;
			// ShortRelease and Release are mapped as non-nullable, so passing null for either
			// makes SetValidValue throw during these assignments, and the factory returns nothing.
			pressReleaseLocalized.ShortRelease = shortRelease;
			pressReleaseLocalized.Release = release;
			pressReleaseLocalized.Date = date;
			return pressReleaseLocalized;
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
				// The key setter does nothing when the value is unchanged, so assigning the same
				// ID again raises no notifications. The other setters report a change even when
				// the new value equals the old one.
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
				// The string given to both report calls and to SetValidValue is the property's own
				// name. It must stay equal to that name for anything that looks up changes by
				// property name.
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
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Int32 RegionID
		{
			get
			{
				return _RegionID;
			}
			set
			{
				ReportPropertyChanging("RegionID");
				_RegionID = StructuralObject.SetValidValue(value, "RegionID");
				ReportPropertyChanged("RegionID");
			}
		}
		private global::System.Int32 _RegionID;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Subject
		{
			get
			{
				return _Subject;
			}
			set
			{
				ReportPropertyChanging("Subject");
				// The true flag matches IsNullable=true in the mapping, so a null Subject is
				// stored without error.
				_Subject = StructuralObject.SetValidValue(value, true, "Subject");
				ReportPropertyChanged("Subject");
			}
		}
		private global::System.String _Subject;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.String ShortRelease
		{
			get
			{
				return _ShortRelease;
			}
			set
			{
				ReportPropertyChanging("ShortRelease");
				// The false flag makes SetValidValue throw on null before the field is assigned,
				// so the field keeps its previous value. ReportPropertyChanging has already been
				// raised by that point.
				_ShortRelease = StructuralObject.SetValidValue(value, false, "ShortRelease");
				ReportPropertyChanged("ShortRelease");
			}
		}
		private global::System.String _ShortRelease;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.String Release
		{
			get
			{
				return _Release;
			}
			set
			{
				ReportPropertyChanging("Release");
				_Release = StructuralObject.SetValidValue(value, false, "Release");
				ReportPropertyChanged("Release");
			}
		}
		private global::System.String _Release;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Byte[] Photo
		{
			get
			{
				// Unlike the other getters, Photo returns the stored array by passing it through
				// StructuralObject.GetValidValue instead of returning the field directly.
				return StructuralObject.GetValidValue(_Photo);
			}
			set
			{
				ReportPropertyChanging("Photo");
				// Photo is nullable, so assigning null clears the stored bytes rather than
				// throwing.
				_Photo = StructuralObject.SetValidValue(value, true, "Photo");
				ReportPropertyChanged("Photo");
			}
		}
		private global::System.Byte[] _Photo;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.DateTime Date
		{
			get
			{
				return _Date;
			}
			set
			{
				ReportPropertyChanging("Date");
				_Date = StructuralObject.SetValidValue(value, "Date");
				ReportPropertyChanged("Date");
			}
		}
		private global::System.DateTime _Date;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Keywords
		{
			get
			{
				return _Keywords;
			}
			set
			{
				ReportPropertyChanging("Keywords");
				_Keywords = StructuralObject.SetValidValue(value, true, "Keywords");
				ReportPropertyChanged("Keywords");
			}
		}
		private global::System.String _Keywords;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String WebDescription
		{
			get
			{
				return _WebDescription;
			}
			set
			{
				ReportPropertyChanging("WebDescription");
				_WebDescription = StructuralObject.SetValidValue(value, true, "WebDescription");
				ReportPropertyChanged("WebDescription");
			}
		}
		private global::System.String _WebDescription;

		#endregion

		#region Navigation Properties
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<CompanyDivision> CompanyDivisionReference
		{
			get
			{
				// The reference is fetched from the RelationshipManager on every access, by
				// association and role name. This pair of strings must be identical to the one
				// used by the CompanyDivision property below, so that both views address the same
				// link.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_PressReleaseLocalized_CompanyDivisions", "CompanyDivision");
			}
			set
			{
				// A null assignment is ignored, so this property cannot detach the division. To
				// clear the link, set CompanyDivision to null, which assigns null to the
				// reference's Value.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.FK_PressReleaseLocalized_CompanyDivisions", "CompanyDivision", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseLocalized_CompanyDivisions", "CompanyDivision")]
		public CompanyDivision CompanyDivision
		{
			get
			{
				// Yields null when no division is related to this entity in the relationship
				// manager.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_PressReleaseLocalized_CompanyDivisions", "CompanyDivision").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_PressReleaseLocalized_CompanyDivisions", "CompanyDivision").Value = value;
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<PressRelease> PressReleaseReference
		{
			get
			{
				// The role string is the plural "PressReleases" even though the property is named
				// PressRelease. The string must match the role in the model, not the property
				// name.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.FK_PressReleaseLocalized_PressReleases", "PressReleases");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PressRelease>("Callator.FK_PressReleaseLocalized_PressReleases", "PressReleases", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[XmlIgnore]
		[SoapIgnore]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseLocalized_PressReleases", "PressReleases")]
		public PressRelease PressRelease
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.FK_PressReleaseLocalized_PressReleases", "PressReleases").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.FK_PressReleaseLocalized_PressReleases", "PressReleases").Value = value;
			}
		}
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[SoapIgnore]
		[XmlIgnore]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseLocalizedImages_PressReleaseLocalized", "PressReleaseLocalizedImages")]
		public EntityCollection<PressReleaseLocalizedImage> Images
		{
			get
			{
				// This collection uses the same association, from the other end, as
				// PressReleaseLocalizedImage.PressRelease. Adding an image here and setting that
				// image's PressRelease to this object describe the same link.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PressReleaseLocalizedImage>("Callator.FK_PressReleaseLocalizedImages_PressReleaseLocalized", "PressReleaseLocalizedImages");
			}
			set
			{
				// As with the reference setters, assigning null is ignored rather than emptying
				// the image collection.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PressReleaseLocalizedImage>("Callator.FK_PressReleaseLocalizedImages_PressReleaseLocalized", "PressReleaseLocalizedImages", value);
				}
			}
		}

		#endregion

		#region CallatorObject Members

		/// <summary>
		/// The three members below fulfil the CallatorObject contract with no extra work: Refresh
		/// does nothing, and saving always validates and reports success.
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

/*
 * Defines the link entity that pairs a press release with a related article. Both ends are
 * PressRelease objects, reached through two separate associations. Scalar columns hold the key,
 * audit fields and the two foreign-key GUIDs. The navigation members expose each end either as an
 * EntityReference or as the related entity, via the RelationshipManager. One factory builds a
 * detached object from raw values. A second factory creates an entry for a given release, assigns
 * it a fresh key from Database.NewGuid, and adds it to that release's data context. The
 * CallatorObject hooks return success and validity.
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
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="PressReleaseRelated")]
	public class PressReleaseRelated : CallatorObject, ICallatorObject
	{
		#region Factory Method
	
		/// <summary>
		/// Create a new PressReleaseRelated object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="pressReleaseID">Initial value of the PressReleaseID property.</param>
		/// <param name="relatedArticleID">Initial value of the RelatedArticleID property.</param>
		public static PressReleaseRelated CreatePressReleaseRelated(global::System.Guid id, global::System.DateTime modified, global::System.Guid pressReleaseID, global::System.Guid relatedArticleID)
		{
			// This overload takes both foreign-key GUIDs directly. It sets no navigation property
			// and does not add the object to any context.
			PressReleaseRelated pressReleaseRelated = new PressReleaseRelated();
			pressReleaseRelated.ID = id;
			pressReleaseRelated.Modified = modified;
			pressReleaseRelated.PressReleaseID = pressReleaseID;
			pressReleaseRelated.RelatedArticleID = relatedArticleID;
			return pressReleaseRelated;
		}

		#endregion
		#region Primitive Properties
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// The key setter skips the notifications and the store when the incoming ID equals
				// the current one.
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
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Guid PressReleaseID
		{
			get
			{
				return _PressReleaseID;
			}
			set
			{
				ReportPropertyChanging("PressReleaseID");
				// A Guid cannot be null, so this overload of SetValidValue takes no nullability
				// flag, and the value is stored as given.
				_PressReleaseID = StructuralObject.SetValidValue(value, "PressReleaseID");
				ReportPropertyChanged("PressReleaseID");
			}
		}
		private global::System.Guid _PressReleaseID;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Guid RelatedArticleID
		{
			get
			{
				return _RelatedArticleID;
			}
			set
			{
				ReportPropertyChanging("RelatedArticleID");
				_RelatedArticleID = StructuralObject.SetValidValue(value, "RelatedArticleID");
				ReportPropertyChanged("RelatedArticleID");
			}
		}
		private global::System.Guid _RelatedArticleID;

		#endregion

		#region Navigation Properties
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[SoapIgnore]
		[DataMember()]
		[XmlIgnore]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseRelated_PressReleases", "PressReleases")]
		public PressRelease PressRelease
		{
			get
			{
				// The owning release uses FK_PressReleaseRelated_PressReleases with role
				// "PressReleases". RelatedArticle uses the separate
				// PressReleasePressReleaseRelated association, so the two links are set and
				// cleared independently.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.FK_PressReleaseRelated_PressReleases", "PressReleases").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.FK_PressReleaseRelated_PressReleases", "PressReleases").Value = value;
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
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.FK_PressReleaseRelated_PressReleases", "PressReleases");
			}
			set
			{
				// Assigning a null reference is ignored. Clearing the owner goes through the
				// PressRelease property instead.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PressRelease>("Callator.FK_PressReleaseRelated_PressReleases", "PressReleases", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "PressReleasePressReleaseRelated", "PressRelease")]
		public PressRelease RelatedArticle
		{
			get
			{
				// RelatedArticle and PressRelease share the PressRelease type. Swapping their
				// association or role strings would exchange which release is the owner and which
				// is the related article.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.PressReleasePressReleaseRelated", "PressRelease").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.PressReleasePressReleaseRelated", "PressRelease").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<PressRelease> RelatedArticleReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.PressReleasePressReleaseRelated", "PressRelease");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PressRelease>("Callator.PressReleasePressReleaseRelated", "PressRelease", value);
				}
			}
		}

		#endregion

		#region CallatorObject Members

		/// <summary>
		/// These three overrides do nothing beyond reporting validity and success, so no rule is
		/// enforced when this entry is saved.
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

		/// <summary>
		/// Creates a new related article entry for the given press release and adds it to its data context.
		/// </summary>
		public static PressReleaseRelated CreatePressReleaseRelated(PressRelease release)
		{
			// Builds the entry in this order: take a new key from Database.NewGuid, link the
			// owning release through the navigation property, then add the entry to
			// release.DataContext. PressReleaseID is never assigned directly, and RelatedArticle
			// and Modified are left for the caller.
			PressReleaseRelated related = new PressReleaseRelated();
			related.ID = Database.NewGuid();
			// A null release is accepted by this assignment. The next line then throws
			// NullReferenceException when it reads DataContext, so the entry is never added.
			related.PressRelease = release;
			release.DataContext.AddToPressReleaseRelated(related);
			// _Updating is reset only after the entry has been added to the context, and only on
			// this successful path.
			related._Updating = false;
			return related;
		}

		#endregion

	}
}

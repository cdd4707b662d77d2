/*
 * Defines one entry of a distribution list: a name and email address, a DistributionListTypes
 * value and an optional ItemID. The entry is tied to its parent list both by DistributionListID
 * and by the DistributionList navigation property. Scalar setters pass values through
 * StructuralObject.SetValidValue between change-tracking notifications, and only the key setter
 * skips equal values. The navigation property resolves the parent through the relationship
 * manager, using the same association as the parent's Details collection. The save hooks do
 * nothing and always succeed, and the factory sets only the four non-nullable fields.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Evolution.API
{
	[Serializable()]
	[DataContract(IsReference=true)]
	[EdmEntityType(NamespaceName="Callator", Name="DistributionListDetail")]
	public class DistributionListDetail: CallatorObject, ICallatorObject
	{
		#region Primitive Properties
	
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
				// Comparing first means assigning the current key, such as Guid.Empty on a new
				// object, raises no change events.
				if (_ID != value)
				{
					this.ReportPropertyChanging("ID");
					this._ID = StructuralObject.SetValidValue(value, "ID");
					this.ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Guid _ID;
	
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.DateTime Modified
		{
			get
			{
				return _Modified;
			}
			set
			{
				this.ReportPropertyChanging("Modified");
				this._Modified = StructuralObject.SetValidValue(value, "Modified");
				this.ReportPropertyChanged("Modified");
			}
		}
		private global::System.DateTime _Modified;
	
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Guid> ModifiedByID
		{
			get
			{
				return _ModifiedByID;
			}
			set
			{
				this.ReportPropertyChanging("ModifiedByID");
				this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
				this.ReportPropertyChanged("ModifiedByID");
			}
		}
		private Nullable<global::System.Guid> _ModifiedByID;
	
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Guid DistributionListID
		{
			get
			{
				return _DistributionListID;
			}
			set
			{
				this.ReportPropertyChanging("DistributionListID");
				// The setter stores the Guid only; it does not touch the DistributionList
				// navigation property below.
				this._DistributionListID = StructuralObject.SetValidValue(value, "DistributionListID");
				this.ReportPropertyChanged("DistributionListID");
			}
		}
		private global::System.Guid _DistributionListID;
	
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String EmailAddress
		{
			get
			{
				return _EmailAddress;
			}
			set
			{
				this.ReportPropertyChanging("EmailAddress");
				// The true argument lets SetValidValue accept null, as it does for Name below.
				this._EmailAddress = StructuralObject.SetValidValue(value, true, "EmailAddress");
				this.ReportPropertyChanged("EmailAddress");
			}
		}
		private global::System.String _EmailAddress;
	
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				this.ReportPropertyChanging("Name");
				this._Name = StructuralObject.SetValidValue(value, true, "Name");
				this.ReportPropertyChanged("Name");
			}
		}
		private global::System.String _Name;
	
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public DistributionListTypes Type
		{
			get
			{
				return _Type;
			}
			set
			{
				this.ReportPropertyChanging("Type");
				// SetValidValue has no overload for the enum, so the value is cast to byte for the
				// call and the result is cast back. For example, a Type whose underlying value is
				// 2 goes in as the byte 2 and comes back as the same enum member.
				this._Type = (DistributionListTypes)StructuralObject.SetValidValue((byte)value, "Type");
				this.ReportPropertyChanged("Type");
			}
		}
		private DistributionListTypes _Type;
	
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Guid> ItemID
		{
			get
			{
				return _ItemID;
			}
			set
			{
				this.ReportPropertyChanging("ItemID");
				// ItemID is a bare nullable Guid with no navigation property in this class, so
				// nothing here resolves it to an entity.
				this._ItemID = StructuralObject.SetValidValue(value, "ItemID");
				this.ReportPropertyChanged("ItemID");
			}
		}
		private Nullable<global::System.Guid> _ItemID;

		#endregion
		#region Navigation Properties
	
		[SoapIgnore()]
		[XmlIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "FK_DistributionListDetails_DistributionLists", "DistributionList")]
		public DistributionList DistributionList
		{
			get
			{
				// Returns the parent list, or null when it is not loaded or attached; setting it
				// changes the same relationship that DistributionList.Details exposes from the
				// parent side.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DistributionList>("Callator.FK_DistributionListDetails_DistributionLists", "DistributionList").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DistributionList>("Callator.FK_DistributionListDetails_DistributionLists", "DistributionList").Value = value;
			}
		}
	
		[Browsable(false)]
		[DataMember()]
		public EntityReference<DistributionList> DistributionListReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DistributionList>("Callator.FK_DistributionListDetails_DistributionLists", "DistributionList");
			}
			set
			{
				// Null is ignored, so this setter can only initialize the reference and can never
				// clear it.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DistributionList>("Callator.FK_DistributionListDetails_DistributionLists", "DistributionList", value);
				}
			}
		}
		#endregion
		#region ICallatorObject Members
	
		public override void Refresh()
		{
		}
	
		/// <summary>
		/// Fixed results: saving never fails validation here, and no work follows a save.
		/// </summary>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}
	
		public override ValidationResults Saving()
		{
			return ValidationResults.Valid;
		}
		#endregion

		#region Factory Method
		/// <summary>
		/// Create a new DistributionListDetail object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="distributionListID">Initial value of the DistributionListID property.</param>
		/// <param name="type">Initial value of the Type property.</param>
		public static DistributionListDetail CreateDistributionListDetail(global::System.Guid id, global::System.DateTime modified, global::System.Guid distributionListID, global::Evolution.API.DistributionListTypes type)
		{
			// Type must be supplied because its property is non-nullable; EmailAddress, Name,
			// ModifiedByID and ItemID start null.
			return new DistributionListDetail()
			{
				ID = id,
				Modified = modified,
				DistributionListID = distributionListID,
				Type = type,
			};
		}
		#endregion
	}
}

/*
 * Defines the entity for one package in a shipment. It holds the package's dimensions, weight,
 * handling flags and optional custom packaging, maps them to the Callator entity model and exposes
 * them to data-contract serialization. Scalar setters call the Entity Framework change-tracking
 * methods before and after storing each value. Navigation properties read and write through the
 * relationship manager by relationship name. Setting Weight recomputes the owning Shipment's total
 * from all of its packages, unless the inherited _Updating flag is set or no Shipment is attached.
 * The context-aware factory attaches the package to a shipment and its DataContext, then clears
 * _Updating so that later weight changes reach the shipment.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Linq;
using System.Reflection.Emit;
using Caltanex;
using System.Linq.Expressions;

namespace Evolution.API
{
	[Serializable]
	[DataContract(IsReference=true)]
	[EdmEntityType(NamespaceName="Callator", Name="ShipmentPackage")]
	public class ShipmentPackage : CallatorObject, ICallatorObject
	{
		public override void  Refresh()
		{
		}
		public override UpdateResults Saved()
		{
			return UpdateResults.Failed;
		}
		public override ValidationResults Saving()
		{
			return ValidationResults.Invalid;
		}
		/// <summary>
		/// Backing fields for the mapped scalar properties. They are written through the property
		/// setters so that change tracking sees each write; the shipment-based factory is the
		/// exception, since it sets _ID directly.
		/// </summary>
		private Guid _ID;
		private DateTime _Modified;
		private Guid? _ModifiedByID;
		private Guid _ShipmentID;
		private Guid? _ShippingCustomPackagingID;
		private float _Length;
		private float _Width;
		private float _Height;
		private float _Weight;
		private bool _Machinable;
		private bool _Oversize;
		private string _ReferenceNumber;
		/// <summary>
		/// Keeps Shipment.ShipmentWeight equal to the sum of every package weight in the shipment's
		/// ShipmentPackages collection, including this package if it is already in that collection.
		/// Casting each weight to float? selects the nullable Sum overload, which gives 0 rather
		/// than throwing when the collection is empty.
		/// </summary>
		private void OnWeightChanged()
		{
			// Skipped while the inherited _Updating flag is set, such as during construction, and
			// when the package belongs to no shipment, because there is then no total to update.
			if (this._Updating || this.Shipment == null)
				return;
			// Example: a shipment holds packages weighing 2.5 and 4. Changing the second package
			// to 6 makes the sum 2.5 + 6, so ShipmentWeight becomes 8.5.
			this.Shipment.ShipmentWeight = ConvertEx.ToSingle(this.Shipment.ShipmentPackages.Sum(sp => (float?)sp.Weight));
		}
		/// <summary>
		/// Builds a package already owned by shipment. A null shipment fails at
		/// shipment.DataContext, after the Shipment link has been set.
		/// </summary>
		public static ShipmentPackage CreateShipmentPackage(Shipment shipment)
		{
			ShipmentPackage oShipmentPackage = new ShipmentPackage();
			// Assigns the field directly, so no ID change notification is raised for the new key.
			oShipmentPackage._ID = Database.NewGuid();
			// Links the shipment before the package is added to the context, so the relationship
			// exists when the context receives the entity.
			oShipmentPackage.Shipment = shipment;
			shipment.DataContext.AddToShipmentPackages(oShipmentPackage);
			// Clears the inherited flag only after setup. From here on, Weight changes are pushed
			// to the shipment total.
			oShipmentPackage._Updating = false;
			return oShipmentPackage;
		}
		/// <summary>
		/// Builds a detached package from stored column values. Every value goes through its
		/// property setter, so change notifications fire. No Shipment is linked at this point, so
		/// the Weight assignment does not touch any shipment total.
		/// </summary>
		public static ShipmentPackage CreateShipmentPackage(global::System.Guid id, global::System.DateTime modified, global::System.Guid shipmentID, float length, float width, float height, float weight, bool machinable, bool oversize)
		{
			ShipmentPackage shipmentPackage = new ShipmentPackage();
			shipmentPackage.ID = id;
			shipmentPackage.Modified = modified;
			shipmentPackage.ShipmentID = shipmentID;
			shipmentPackage.Length = length;
			shipmentPackage.Width = width;
			shipmentPackage.Height = height;
			shipmentPackage.Weight = weight;
			shipmentPackage.Machinable = machinable;
			shipmentPackage.Oversize = oversize;
			return shipmentPackage;
		}
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public global::System.Guid ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// The key setter reports a change only when the value differs, so assigning the
				// current ID raises no notifications. The other scalar setters report a change on
				// every assignment, even when the value is unchanged.
				if (this._ID != value)
				{
					this.ReportPropertyChanging("ID");
					this._ID = StructuralObject.SetValidValue(value, "ID");
					this.ReportPropertyChanged("ID");
				}
			}
		}
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.DateTime Modified
		{
			get
			{
				return this._Modified;
			}
			set
			{
				this.ReportPropertyChanging("Modified");
				this._Modified = StructuralObject.SetValidValue(value, "Modified");
				this.ReportPropertyChanged("Modified");
			}
		}
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Guid? ModifiedByID
		{
			get
			{
				return this._ModifiedByID;
			}
			set
			{
				this.ReportPropertyChanging("ModifiedByID");
				this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
				this.ReportPropertyChanged("ModifiedByID");
			}
		}
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Guid ShipmentID
		{
			get
			{
				return this._ShipmentID;
			}
			set
			{
				this.ReportPropertyChanging("ShipmentID");
				this._ShipmentID = StructuralObject.SetValidValue(value, "ShipmentID");
				this.ReportPropertyChanged("ShipmentID");
			}
		}
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.Guid? ShippingCustomPackagingID
		{
			get
			{
				return this._ShippingCustomPackagingID;
			}
			set
			{
				this.ReportPropertyChanging("ShippingCustomPackagingID");
				this._ShippingCustomPackagingID = StructuralObject.SetValidValue(value, "ShippingCustomPackagingID");
				this.ReportPropertyChanged("ShippingCustomPackagingID");
			}
		}
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public float Length
		{
			get
			{
				return this._Length;
			}
			set
			{
				this.ReportPropertyChanging("Length");
				this._Length = StructuralObject.SetValidValue(value, "Length");
				this.ReportPropertyChanged("Length");
			}
		}
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public float Width
		{
			get
			{
				return this._Width;
			}
			set
			{
				this.ReportPropertyChanging("Width");
				this._Width = StructuralObject.SetValidValue(value, "Width");
				this.ReportPropertyChanged("Width");
			}
		}
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public float Height
		{
			get
			{
				return this._Height;
			}
			set
			{
				this.ReportPropertyChanging("Height");
				this._Height = StructuralObject.SetValidValue(value, "Height");
				this.ReportPropertyChanged("Height");
			}
		}
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public float Weight
		{
			get
			{
				return this._Weight;
			}
			set
			{
				this.ReportPropertyChanging("Weight");
				this._Weight = StructuralObject.SetValidValue(value, "Weight");
				this.ReportPropertyChanged("Weight");
				// Runs after _Weight is stored, so the sum in OnWeightChanged already reads the
				// new value of this package.
				OnWeightChanged();
			}
		}
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public bool Machinable
		{
			get
			{
				return this._Machinable;
			}
			set
			{
				this.ReportPropertyChanging("Machinable");
				this._Machinable = StructuralObject.SetValidValue(value, "Machinable");
				this.ReportPropertyChanged("Machinable");
			}
		}
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public bool Oversize
		{
			get
			{
				return this._Oversize;
			}
			set
			{
				this.ReportPropertyChanging("Oversize");
				this._Oversize = StructuralObject.SetValidValue(value, "Oversize");
				this.ReportPropertyChanged("Oversize");
			}
		}
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public string ReferenceNumber
		{
			get
			{
				return this._ReferenceNumber;
			}
			set
			{
				this.ReportPropertyChanging("ReferenceNumber");
				// The true argument marks the column as nullable, so null is accepted here.
				// ShippingCustomPackaging.Title passes false and rejects null.
				this._ReferenceNumber = StructuralObject.SetValidValue(value, true, "ReferenceNumber");
				this.ReportPropertyChanged("ReferenceNumber");
			}
		}
		[XmlIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "FK_ShipmentPackageContents_ShipmentPackages", "ShipmentPackageContent")]
		[SoapIgnore()]
		public EntityCollection<ShipmentPackageContent> Contents
		{
			get
			{
				// This relationship name also appears in ShipmentPackageContent.ShipmentPackage.
				// Both properties are the two ends of one association and must keep the same
				// string.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShipmentPackageContent>("Callator.FK_ShipmentPackageContents_ShipmentPackages", "ShipmentPackageContent");
			}
			set
			{
				// A null assignment is ignored, so the existing related collection stays in place.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShipmentPackageContent>("Callator.FK_ShipmentPackageContents_ShipmentPackages", "ShipmentPackageContent", value);
				}
			}
		}
		[XmlIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "FK_ShipmentPackages_Shipments", "Shipment")]
		[SoapIgnore()]
		public Shipment Shipment
		{
			get
			{
				// Returns the related Shipment, or null when no shipment is linked or loaded. The
				// scalar ShipmentID is a separate property and is not changed by this getter or
				// setter.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Shipment>("Callator.FK_ShipmentPackages_Shipments", "Shipment").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Shipment>("Callator.FK_ShipmentPackages_Shipments", "Shipment").Value = value;
			}
		}
		[Browsable(false)]
		[DataMember()]
		public EntityReference<Shipment> ShipmentReference
		{
			get
			{
				// Exposes the EntityReference itself rather than the entity, for callers that need
				// to load or inspect the link without going through the Shipment property.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Shipment>("Callator.FK_ShipmentPackages_Shipments", "Shipment");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Shipment>("Callator.FK_ShipmentPackages_Shipments", "Shipment", value);
				}
			}
		}
		[XmlIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "FK_ShipmentPackages_ShippingCustomPackaging", "ShippingCustomPackaging")]
		[SoapIgnore()]
		public ShippingCustomPackaging ShippingCustomPackaging
		{
			get
			{
				// Optional packaging, matching the nullable ShippingCustomPackagingID. Its
				// relationship name is shared with ShippingCustomPackaging.ShipmentPackages.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingCustomPackaging>("Callator.FK_ShipmentPackages_ShippingCustomPackaging", "ShippingCustomPackaging").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingCustomPackaging>("Callator.FK_ShipmentPackages_ShippingCustomPackaging", "ShippingCustomPackaging").Value = value;
			}
		}
		[Browsable(false)]
		[DataMember()]
		public EntityReference<ShippingCustomPackaging> ShippingCustomPackagingReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingCustomPackaging>("Callator.FK_ShipmentPackages_ShippingCustomPackaging", "ShippingCustomPackaging");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShippingCustomPackaging>("Callator.FK_ShipmentPackages_ShippingCustomPackaging", "ShippingCustomPackaging", value);
				}
			}
		}
	}
}

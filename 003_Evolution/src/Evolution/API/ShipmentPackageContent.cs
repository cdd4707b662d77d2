/*
 * Defines the entity for one line of a package's contents: a number of units from a shipment
 * manifest placed in a shipment package. It follows the same pattern as the other Callator
 * entities here. Scalar setters wrap each store in change-tracking notifications, and the two
 * navigation properties go through the relationship manager by relationship name. The
 * ShipmentPackage reference uses the same relationship name as ShipmentPackage.Contents, so the
 * two properties are the ends of one association. The package-based factory links the new row to
 * its package, registers it in that package's DataContext and then clears _Updating.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Reflection.Emit;
using Caltanex;
using System.Linq.Expressions;

namespace Evolution.API
{
	[Serializable]
	[DataContract(IsReference=true)]
	[EdmEntityType(NamespaceName="Callator", Name="ShipmentPackageContent")]
	public class ShipmentPackageContent : CallatorObject, ICallatorObject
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
		private Guid _ID;
		private DateTime _Modified;
		private Guid? _ModifiedByID;
		private Guid _ShipmentPackageID;
		private Guid _ShipmentManifestID;
		/// <summary>
		/// Unit count kept as a float, so fractional quantities can be stored. The setter applies
		/// no range check of its own.
		/// </summary>
		private float _Units;
		/// <summary>
		/// Builds a content row already tied to sp. A null sp fails at the ShipmentPackage
		/// assignment's follow-up, sp.DataContext. ShipmentManifest is not assigned here, so the
		/// row is linked only to its package when this method returns.
		/// </summary>
		public static ShipmentPackageContent CreateShipmentPackageContent(ShipmentPackage sp)
		{
			ShipmentPackageContent loPackageContent = new ShipmentPackageContent();
			// Set through the ID property rather than the field, unlike the ShipmentPackage
			// factory, so this key assignment raises change notifications.
			loPackageContent.ID = Database.NewGuid();
			// The row is linked to sp before it is added to sp's context, the same order the
			// ShipmentPackage factory uses.
			loPackageContent.ShipmentPackage = sp;
			sp.DataContext.AddToShipmentPackageContents(loPackageContent);
			// Cleared last, once the row is linked and registered.
			loPackageContent._Updating = false;
			return loPackageContent;
		}
		/// <summary>
		/// Builds a detached row from stored column values through the setters. No navigation links
		/// or context registration are made; only the scalar foreign keys are set.
		/// </summary>
		public static ShipmentPackageContent CreateShipmentPackageContent(global::System.Guid id, global::System.DateTime modified, global::System.Guid shipmentPackageID, global::System.Guid shipmentManifestID, float units)
		{
			ShipmentPackageContent shipmentPackageContent = new ShipmentPackageContent();
			shipmentPackageContent.ID = id;
			shipmentPackageContent.Modified = modified;
			shipmentPackageContent.ShipmentPackageID = shipmentPackageID;
			shipmentPackageContent.ShipmentManifestID = shipmentManifestID;
			shipmentPackageContent.Units = units;
			return shipmentPackageContent;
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
				// Assigning the current key value is a no-op. Any other scalar setter in this
				// class reports a change even when the value is unchanged.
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
		public global::System.Guid ShipmentPackageID
		{
			get
			{
				return this._ShipmentPackageID;
			}
			set
			{
				this.ReportPropertyChanging("ShipmentPackageID");
				this._ShipmentPackageID = StructuralObject.SetValidValue(value, "ShipmentPackageID");
				this.ReportPropertyChanged("ShipmentPackageID");
			}
		}
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Guid ShipmentManifestID
		{
			get
			{
				return this._ShipmentManifestID;
			}
			set
			{
				this.ReportPropertyChanging("ShipmentManifestID");
				this._ShipmentManifestID = StructuralObject.SetValidValue(value, "ShipmentManifestID");
				this.ReportPropertyChanged("ShipmentManifestID");
			}
		}
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public float Units
		{
			get
			{
				return this._Units;
			}
			set
			{
				this.ReportPropertyChanging("Units");
				this._Units = StructuralObject.SetValidValue(value, "Units");
				this.ReportPropertyChanged("Units");
			}
		}
		[XmlIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "FK_ShipmentPackageContents_ShipmentPackages", "ShipmentPackage")]
		[SoapIgnore()]
		public ShipmentPackage ShipmentPackage
		{
			get
			{
				// Returns the owning package, or null when none is linked or loaded. Setting it
				// does not change the scalar ShipmentPackageID.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipmentPackage>("Callator.FK_ShipmentPackageContents_ShipmentPackages", "ShipmentPackage").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipmentPackage>("Callator.FK_ShipmentPackageContents_ShipmentPackages", "ShipmentPackage").Value = value;
			}
		}
		[DataMember()]
		[Browsable(false)]
		public EntityReference<ShipmentPackage> ShipmentPackageReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipmentPackage>("Callator.FK_ShipmentPackageContents_ShipmentPackages", "ShipmentPackage");
			}
			set
			{
				// A null assignment is ignored, so an existing reference is not cleared this way.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShipmentPackage>("Callator.FK_ShipmentPackageContents_ShipmentPackages", "ShipmentPackage", value);
				}
			}
		}
		[XmlIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "ShipmentManifestShipmentPackageContent", "ShipmentManifest")]
		[SoapIgnore()]
		public ShipmentManifest ShipmentManifest
		{
			get
			{
				// The manifest this content line draws its units from. Its relationship name has
				// no FK_ prefix, unlike the package link.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipmentManifest>("Callator.ShipmentManifestShipmentPackageContent", "ShipmentManifest").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipmentManifest>("Callator.ShipmentManifestShipmentPackageContent", "ShipmentManifest").Value = value;
			}
		}
		[DataMember()]
		[Browsable(false)]
		public EntityReference<ShipmentManifest> ShipmentManifestReference
		{
			get
			{
				// Exposes the EntityReference itself, for loading or inspecting the manifest link
				// without reading the entity.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipmentManifest>("Callator.ShipmentManifestShipmentPackageContent", "ShipmentManifest");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShipmentManifest>("Callator.ShipmentManifestShipmentPackageContent", "ShipmentManifest", value);
				}
			}
		}
	}
}

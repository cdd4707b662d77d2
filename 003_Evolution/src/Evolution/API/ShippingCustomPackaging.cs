/*
 * Defines a reusable packaging size owned by a company division: its title, dimensions and
 * machinable flag, mapped to the Callator entity model. Scalar setters wrap each store in
 * change-tracking notifications, and navigation properties go through the relationship manager by
 * relationship name. ShipmentPackages is the other end of the relationship read by
 * ShipmentPackage.ShippingCustomPackaging, so it holds the packages linked to this packaging.
 * Unlike the two package classes, this class has only the all-fields factory. That factory builds
 * a detached entity and neither adds it to a context nor changes _Updating.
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
	[EdmEntityType(NamespaceName="Callator", Name="ShippingCustomPackaging")]
	public class ShippingCustomPackaging : CallatorObject, ICallatorObject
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
		private Guid _CompanyDivisionID;
		private float _Height;
		private float _Length;
		private bool _Machinable;
		private string _Title;
		private float _Width;
		/// <summary>
		/// Parameters follow alphabetical property order: height, then length, then width. This
		/// differs from the length, width, height order of the ShipmentPackage factory, so
		/// positional callers must not swap them. A null title throws in the Title setter before
		/// Width is assigned.
		/// </summary>
		public static ShippingCustomPackaging CreateShippingCustomPackaging(global::System.Guid id, global::System.DateTime modified, global::System.Guid companyDivisionID, float height, float length, bool machinable, string title, float width)
		{
			ShippingCustomPackaging shippingCustomPackaging = new ShippingCustomPackaging();
			shippingCustomPackaging.ID = id;
			shippingCustomPackaging.Modified = modified;
			shippingCustomPackaging.CompanyDivisionID = companyDivisionID;
			shippingCustomPackaging.Height = height;
			shippingCustomPackaging.Length = length;
			shippingCustomPackaging.Machinable = machinable;
			shippingCustomPackaging.Title = title;
			shippingCustomPackaging.Width = width;
			return shippingCustomPackaging;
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
				// Only a different key value raises change notifications. The remaining setters
				// report on every assignment.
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
		public global::System.Guid CompanyDivisionID
		{
			get
			{
				return this._CompanyDivisionID;
			}
			set
			{
				this.ReportPropertyChanging("CompanyDivisionID");
				this._CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
				this.ReportPropertyChanged("CompanyDivisionID");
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
		public string Title
		{
			get
			{
				return this._Title;
			}
			set
			{
				this.ReportPropertyChanging("Title");
				// The false argument marks Title as non-nullable, so assigning null is rejected by
				// the Entity Framework validation. ShipmentPackage.ReferenceNumber passes true
				// instead and accepts null.
				this._Title = StructuralObject.SetValidValue(value, false, "Title");
				this.ReportPropertyChanged("Title");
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
		[XmlIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "CompanyDivisionShippingCustomPackaging", "CompanyDivision")]
		[SoapIgnore()]
		public CompanyDivision CompanyDivision
		{
			get
			{
				// Returns the owning division, or null when none is linked or loaded. The scalar
				// CompanyDivisionID is a separate property and is not changed by this getter or
				// setter.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionShippingCustomPackaging", "CompanyDivision").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionShippingCustomPackaging", "CompanyDivision").Value = value;
			}
		}
		[DataMember()]
		[Browsable(false)]
		public EntityReference<CompanyDivision> CompanyDivisionReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionShippingCustomPackaging", "CompanyDivision");
			}
			set
			{
				// A null assignment is ignored, so an existing reference object stays in place.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.CompanyDivisionShippingCustomPackaging", "CompanyDivision", value);
				}
			}
		}
		[XmlIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "FK_ShipmentPackages_ShippingCustomPackaging", "ShipmentPackage")]
		[SoapIgnore()]
		public EntityCollection<ShipmentPackage> ShipmentPackages
		{
			get
			{
				// Lists the packages that point at this packaging through their
				// ShippingCustomPackaging reference. Both ends use the same relationship name
				// string, which must stay identical.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShipmentPackage>("Callator.FK_ShipmentPackages_ShippingCustomPackaging", "ShipmentPackage");
			}
			set
			{
				// A null assignment leaves the existing related collection untouched.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShipmentPackage>("Callator.FK_ShipmentPackages_ShippingCustomPackaging", "ShipmentPackage", value);
				}
			}
		}
	}
}

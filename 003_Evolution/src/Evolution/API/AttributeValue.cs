/*
 * Defines an entity that stores one string value for an attribute, keyed by a Guid and linked to
 * its Attribute through the FK_AttributeValues_Attributes relationship. Each scalar setter wraps
 * its assignment in the inherited ReportPropertyChanging/ReportPropertyChanged pair, so change
 * tracking sees the old value before it is replaced. The navigation properties have no backing
 * fields and read and write through the relationship manager. The factory fills only the
 * non-nullable scalars, and the save hooks do no work and report success.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Evolution.API
{
	/// <summary>
	/// IsReference=true makes the data contract serializer write object references, so a value and
	/// its Attribute can point at each other without endless nesting.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference=true)]
	[EdmEntityType(NamespaceName="Callator", Name="AttributeValue")]
	public class AttributeValue: CallatorObject, ICallatorObject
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
				// Only the key setter skips unchanged values: a new object already holds
				// Guid.Empty, so setting ID to Guid.Empty raises no change events.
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
	
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Guid AttributeID
		{
			get
			{
				return _AttributeID;
			}
			set
			{
				this.ReportPropertyChanging("AttributeID");
				this._AttributeID = StructuralObject.SetValidValue(value, "AttributeID");
				this.ReportPropertyChanged("AttributeID");
			}
		}
		private global::System.Guid _AttributeID;
	
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Value
		{
			get
			{
				return _Value;
			}
			set
			{
				this.ReportPropertyChanging("Value");
				// The true argument marks the string as nullable, so null is accepted and stored.
				this._Value = StructuralObject.SetValidValue(value, true, "Value");
				this.ReportPropertyChanged("Value");
			}
		}
		private global::System.String _Value;

		#endregion
		#region Navigation Properties
	
		/// <summary>
		/// The calls below use the namespace-qualified form of this attribute's association and
		/// role names, and both must match the model for the lookup to succeed.
		/// </summary>
		[SoapIgnore()]
		[XmlIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "FK_AttributeValues_Attributes", "Attribute")]
		public Attribute Attribute
		{
			get
			{
				// Returns null when no related Attribute is loaded or attached.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Attribute>("Callator.FK_AttributeValues_Attributes", "Attribute").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Attribute>("Callator.FK_AttributeValues_Attributes", "Attribute").Value = value;
			}
		}
	
		[Browsable(false)]
		[DataMember()]
		public EntityReference<Attribute> AttributeReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Attribute>("Callator.FK_AttributeValues_Attributes", "Attribute");
			}
			set
			{
				// A null reference is ignored, so this setter can only initialize the link and can
				// never clear it.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Attribute>("Callator.FK_AttributeValues_Attributes", "Attribute", value);
				}
			}
		}

		#endregion

		#region ICallatorObject Members
	
		public override void Refresh()
		{
		}
	
		/// <summary>
		/// Saved and Saving return fixed results, so this type adds no validation or post-save
		/// work.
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
		/// Create a new AttributeValue object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="attributeID">Initial value of the AttributeID property.</param>
		public static AttributeValue CreateAttributeValue(global::System.Guid id, global::System.DateTime modified, global::System.Guid attributeID)
		{
			// Only the three non-nullable scalars are set, and ModifiedByID and Value stay null;
			// each assignment runs its setter and raises change events.
			return new AttributeValue()
			{
				ID = id,
				Modified = modified,
				AttributeID = attributeID,
			};
		}
		#endregion
	}
}

/*
 * Links one product custom page to one web access type as an Entity Framework entity. It stores
 * both keys as Guid columns and also exposes each side as a navigation property resolved through
 * the relationship manager. ProductCustomPage.WebAccess is the collection end of the CustomPage
 * relationship here, so a page reaches its access types through these rows. The
 * ProductCustomPageID and WebAccessTypeID setters only write their own fields, and nothing in this
 * class keeps them in step with CustomPage or WebAccessType. Saving accepts every state and Saved
 * reports success.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.Objects;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Data.Metadata.Edm;
namespace Evolution.API
{
		/// <summary>
		/// IsReference=true lets a link row and the page or access type it refers to be serialized
		/// as shared references.
		/// </summary>
		[global::System.Serializable]
		[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProductCustomPageWebAccessType")]
		[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
		public class ProductCustomPageWebAccessType : CallatorObject, ICallatorObject
		{

				
						/// <summary>
						/// Create a new ProductCustomPageWebAccessType object.
						/// </summary>
						/// <param name="id">Initial value of the ID property.</param>
						/// <param name="modified">Initial value of the Modified property.</param>
						/// <param name="productCustomPageID">Initial value of the ProductCustomPageID property.</param>
						/// <param name="webAccessTypeID">Initial value of the WebAccessTypeID property.</param>
						public static ProductCustomPageWebAccessType CreateProductCustomPageWebAccessType(global::System.Guid id, global::System.DateTime modified, global::System.Guid productCustomPageID, global::System.Guid webAccessTypeID)
						{
								// All four columns are non-nullable, so the factory takes both key
								// Guids along with ID and Modified and assigns them through the
								// notifying setters.
								return new ProductCustomPageWebAccessType() { ID=id, Modified=modified, ProductCustomPageID=productCustomPageID, WebAccessTypeID=webAccessTypeID };
						}
						/// <summary>
						/// Simple property 'ID'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::System.Guid ID
						{
						get
						{
								return this._ID;
						}
						set
						{
								// The key setter compares before reporting, so an equal Guid
								// leaves the entity untouched; the other setters report every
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
						/// Simple property 'Modified'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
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
						/// Simple property 'ModifiedByID'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public Nullable<global::System.Guid> ModifiedByID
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
						/// Simple property 'ProductCustomPageID'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::System.Guid ProductCustomPageID
						{
						get
						{
								return this._ProductCustomPageID;
						}
						set
						{
									this.ReportPropertyChanging("ProductCustomPageID");
									// Stores the page key as a plain value; no check is made here
									// that a page with this ID exists.
									this._ProductCustomPageID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ProductCustomPageID");
									this.ReportPropertyChanged("ProductCustomPageID");
						}
				}
				private global::System.Guid _ProductCustomPageID;
				
						/// <summary>
						/// Simple property 'WebAccessTypeID'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::System.Guid WebAccessTypeID
						{
						get
						{
								return this._WebAccessTypeID;
						}
						set
						{
									this.ReportPropertyChanging("WebAccessTypeID");
									// Same for the access type key: it is stored without any
									// lookup.
									this._WebAccessTypeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "WebAccessTypeID");
									this.ReportPropertyChanged("WebAccessTypeID");
						}
				}
				private global::System.Guid _WebAccessTypeID;
				
				/// <summary>
				/// There are no comments for Evolution.API.ProductCustomPage in the schema.
				/// </summary>
				[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductCustomPageWebAccessTypes_ProductCustomPages", "ProductCustomPage")]
						[global::System.Xml.Serialization.XmlIgnore()]
						[global::System.Xml.Serialization.SoapIgnore()]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::Evolution.API.ProductCustomPage CustomPage
						{
				get
				{
						// Uses role ProductCustomPage of
						// FK_ProductCustomPageWebAccessTypes_ProductCustomPages, whose other end
						// is ProductCustomPage.WebAccess; Value is null until the page is attached
						// or loaded.
						return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ProductCustomPage>("Callator.FK_ProductCustomPageWebAccessTypes_ProductCustomPages", "ProductCustomPage").Value;
				}
				set
				{
						((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ProductCustomPage>("Callator.FK_ProductCustomPageWebAccessTypes_ProductCustomPages", "ProductCustomPage").Value = value;
				}
			}
				/// <summary>
				/// There are no comments for Evolution.API.ProductCustomPage in the schema.
				/// </summary>
				[global::System.Runtime.Serialization.DataMemberAttribute()]
						[global::System.ComponentModel.Browsable(false)]
						public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.ProductCustomPage> CustomPageReference
						{
				get
				{
						// Hands back the EntityReference so its Load method or key can be used
						// without going through CustomPage.
						return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ProductCustomPage>("Callator.FK_ProductCustomPageWebAccessTypes_ProductCustomPages", "ProductCustomPage");
				}
				set
				{
						// A null argument is dropped instead of clearing the reference.
						if ((value != null))
						{
								((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.ProductCustomPage>("Callator.FK_ProductCustomPageWebAccessTypes_ProductCustomPages", "ProductCustomPage", value);
						}
				}
			}
				/// <summary>
				/// There are no comments for Evolution.API.WebAccessType in the schema.
				/// </summary>
				[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductCustomPageWebAccessTypes_WebAccessTypes", "WebAccessType")]
						[global::System.Xml.Serialization.XmlIgnore()]
						[global::System.Xml.Serialization.SoapIgnore()]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::Evolution.API.WebAccessType WebAccessType
						{
				get
				{
						// Resolves the WebAccessType through
						// FK_ProductCustomPageWebAccessTypes_WebAccessTypes; this setter changes
						// the relationship and does not write WebAccessTypeID itself.
						return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.WebAccessType>("Callator.FK_ProductCustomPageWebAccessTypes_WebAccessTypes", "WebAccessType").Value;
				}
				set
				{
						((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.WebAccessType>("Callator.FK_ProductCustomPageWebAccessTypes_WebAccessTypes", "WebAccessType").Value = value;
				}
			}
				/// <summary>
				/// There are no comments for Evolution.API.WebAccessType in the schema.
				/// </summary>
				[global::System.Runtime.Serialization.DataMemberAttribute()]
						[global::System.ComponentModel.Browsable(false)]
						public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.WebAccessType> WebAccessTypeReference
						{
				get
				{
						// Exposes the reference object for loading or reading the access type's
						// key without materializing the WebAccessType.
						return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.WebAccessType>("Callator.FK_ProductCustomPageWebAccessTypes_WebAccessTypes", "WebAccessType");
				}
				set
				{
						// Same null rule as CustomPageReference: only a non-null reference is
						// bound.
						if ((value != null))
						{
								((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.WebAccessType>("Callator.FK_ProductCustomPageWebAccessTypes_WebAccessTypes", "WebAccessType", value);
						}
				}
			}
				/// <summary>
				/// Empty override: nothing is reloaded for a link row.
				/// </summary>
				public override void Refresh()
				{
				}
				
				/// <summary>
				/// Always returns success; nothing runs after a save.
				/// </summary>
				public override UpdateResults Saved()
				{
						return UpdateResults.Successfull;
				}
				
				/// <summary>
				/// No checks, so a row with any pair of key values reports Valid.
				/// </summary>
				public override ValidationResults Saving()
				{
						return ValidationResults.Valid;
				}
		}
}

/*
 * Represents one custom page attached to a product as an Entity Framework entity in the Callator
 * model. Scalar columns live in private fields behind properties that raise change notifications
 * around each write. Navigation properties resolve the owning Product, the Localizations rows and
 * the WebAccess rows through the relationship manager. Saving always requires MenuText, then
 * requires either PageTitle plus CustomPage or ExternalLink depending on Type; Saved always
 * reports success and Refresh is empty. The context-aware CreateProductCustomPage builds a page
 * for an existing product, writes defaults straight into the fields and registers the page with
 * the container.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.Objects;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Data.Metadata.Edm;
namespace Evolution.API
{
		/// <summary>
		/// DataContract with IsReference=true keeps shared objects as references when the graph is
		/// serialized, so a page pointed at by several localizations or access rows is written once
		/// rather than repeated.
		/// </summary>
		[global::System.Serializable]
		[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProductCustomPage")]
		[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
		public class ProductCustomPage : CallatorObject, ICallatorObject
		{

				
						/// <summary>
						/// Create a new ProductCustomPage object.
						/// </summary>
						/// <param name="id">Initial value of the ID property.</param>
						/// <param name="modified">Initial value of the Modified property.</param>
						/// <param name="type">Initial value of the Type property.</param>
						/// <param name="rank">Initial value of the Rank property.</param>
						/// <param name="@public">Initial value of the Public property.</param>
						public static ProductCustomPage CreateProductCustomPage(global::System.Guid id, global::System.DateTime modified, global::System.Byte type, global::System.Int32 rank, global::System.Boolean @public)
						{
								// Goes through the public setters rather than the fields, so each
								// of the five non-nullable columns is validated and raises change
								// notifications; nullable columns such as MenuText or ExternalLink
								// stay null until assigned.
								return new ProductCustomPage() { ID=id, Modified=modified, Type=type, Rank=rank, Public=@public };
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
								// Only the key setter compares before reporting, so assigning an
								// equal Guid raises no change events; every other setter in this
								// class reports a change even when the new value equals the old
								// one.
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
									// Changing is raised before the field write and Changed after
									// it, so tracking sees the old value first and then the new
									// one; every setter below keeps this order.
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
									// The Guid? column accepts null, and SetValidValue passes a
									// null value through unchanged.
									this._ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
									this.ReportPropertyChanged("ModifiedByID");
						}
				}
				private Nullable<global::System.Guid> _ModifiedByID;
				
						/// <summary>
						/// Simple property 'Type'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::System.Byte Type
						{
						get
						{
								return this._Type;
						}
						set
						{
									this.ReportPropertyChanging("Type");
									// Saving reads this byte: 0 selects the page-content rules,
									// and any other value selects the external-link rule.
									this._Type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Type");
									this.ReportPropertyChanged("Type");
						}
				}
				private global::System.Byte _Type;
				
						/// <summary>
						/// Simple property 'MenuText'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::System.String MenuText
						{
						get
						{
								return this._MenuText;
						}
						set
						{
									this.ReportPropertyChanging("MenuText");
									// The true argument marks the column as nullable so null is
									// stored as is; every string setter in this class passes true,
									// matching IsNullable=true on its attribute.
									this._MenuText = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "MenuText");
									this.ReportPropertyChanged("MenuText");
						}
				}
				private global::System.String _MenuText;
				
						/// <summary>
						/// Simple property 'CustomPage'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::System.String CustomPage
						{
						get
						{
								return this._CustomPage;
						}
						set
						{
									this.ReportPropertyChanging("CustomPage");
									this._CustomPage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "CustomPage");
									this.ReportPropertyChanged("CustomPage");
						}
				}
				private global::System.String _CustomPage;
				
						/// <summary>
						/// Simple property 'PresentationXML'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::System.String PresentationXML
						{
						get
						{
								return this._PresentationXML;
						}
						set
						{
									this.ReportPropertyChanging("PresentationXML");
									this._PresentationXML = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "PresentationXML");
									this.ReportPropertyChanged("PresentationXML");
						}
				}
				private global::System.String _PresentationXML;
				
						/// <summary>
						/// Simple property 'Rank'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::System.Int32 Rank
						{
						get
						{
								return this._Rank;
						}
						set
						{
									this.ReportPropertyChanging("Rank");
									// Rank has no checks in this class, and
									// CreateProductCustomPage(DataContext, ProductID) leaves it at
									// 0.
									this._Rank = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Rank");
									this.ReportPropertyChanged("Rank");
						}
				}
				private global::System.Int32 _Rank;
				
						/// <summary>
						/// Simple property 'LinkFolder'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::System.String LinkFolder
						{
						get
						{
								return this._LinkFolder;
						}
						set
						{
									this.ReportPropertyChanging("LinkFolder");
									this._LinkFolder = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "LinkFolder");
									this.ReportPropertyChanged("LinkFolder");
						}
				}
				private global::System.String _LinkFolder;
				
						/// <summary>
						/// Simple property 'Image'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::System.Byte[] Image
						{
						get
						{
								// Unlike the string getters, the binary column is returned through
								// GetValidValue instead of straight from the field.
								return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(this._Image);
						}
						set
						{
									this.ReportPropertyChanging("Image");
									this._Image = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Image");
									this.ReportPropertyChanged("Image");
						}
				}
				private global::System.Byte[] _Image;
				
						/// <summary>
						/// Simple property 'PageTitle'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::System.String PageTitle
						{
						get
						{
								return this._PageTitle;
						}
						set
						{
									this.ReportPropertyChanging("PageTitle");
									this._PageTitle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "PageTitle");
									this.ReportPropertyChanged("PageTitle");
						}
				}
				private global::System.String _PageTitle;
				
						/// <summary>
						/// Simple property 'Keywords'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::System.String Keywords
						{
						get
						{
								return this._Keywords;
						}
						set
						{
									this.ReportPropertyChanging("Keywords");
									this._Keywords = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Keywords");
									this.ReportPropertyChanged("Keywords");
						}
				}
				private global::System.String _Keywords;
				
						/// <summary>
						/// Simple property 'Description'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::System.String Description
						{
						get
						{
								return this._Description;
						}
						set
						{
									this.ReportPropertyChanging("Description");
									this._Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Description");
									this.ReportPropertyChanged("Description");
						}
				}
				private global::System.String _Description;
				
						/// <summary>
						/// Simple property 'ExternalLink'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::System.String ExternalLink
						{
						get
						{
								return this._ExternalLink;
						}
						set
						{
									this.ReportPropertyChanging("ExternalLink");
									this._ExternalLink = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ExternalLink");
									this.ReportPropertyChanged("ExternalLink");
						}
				}
				private global::System.String _ExternalLink;
				
						/// <summary>
						/// Simple property 'Public'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::System.Boolean Public
						{
						get
						{
								return this._Public;
						}
						set
						{
									this.ReportPropertyChanging("Public");
									// The context-aware factory sets Public to true, while the
									// five-argument factory takes it from its caller.
									this._Public = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Public");
									this.ReportPropertyChanged("Public");
						}
				}
				private global::System.Boolean _Public;
				
				/// <summary>
				/// There are no comments for Product in the schema.
				/// </summary>
				[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductCustomPages_Products", "Product")]
						[global::System.Xml.Serialization.XmlIgnore()]
						[global::System.Xml.Serialization.SoapIgnore()]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::Evolution.API.Product Product
						{
				get
				{
						// Looks up the related Product through the FK_ProductCustomPages_Products
						// relationship by role name; Value is null when no Product is attached in
						// memory.
						return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Product>("Callator.FK_ProductCustomPages_Products", "Product").Value;
				}
				set
				{
						((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Product>("Callator.FK_ProductCustomPages_Products", "Product").Value = value;
				}
			}
				/// <summary>
				/// There are no comments for Product in the schema.
				/// </summary>
				[global::System.Runtime.Serialization.DataMemberAttribute()]
						[global::System.ComponentModel.Browsable(false)]
						public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.Product> ProductReference
						{
				get
				{
						// Exposes the EntityReference itself, so callers can load it or read its
						// key without materializing the Product.
						return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Product>("Callator.FK_ProductCustomPages_Products", "Product");
				}
				set
				{
						// A null argument is ignored, so this setter can bind a reference object
						// but never clear one; a non-null value is wired in through
						// InitializeRelatedReference.
						if ((value != null))
						{
								((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Product>("Callator.FK_ProductCustomPages_Products", "Product", value);
						}
				}
			}
				/// <summary>
				/// There are no comments for Localizations in the schema.
				/// </summary>
				[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductCustomPagesLocalized_ProductCustomPages", "ProductCustomPagesLocalized")]
				[global::System.Runtime.Serialization.DataMemberAttribute()]
				[global::System.Xml.Serialization.XmlIgnore()]
				[global::System.Xml.Serialization.SoapIgnore()]
				public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.ProductCustomPageLocalization> Localizations
				{
						get
						{
								// This collection and
								// ProductCustomPageLocalization.ProductCustomPage are the two ends
								// of FK_ProductCustomPagesLocalized_ProductCustomPages, so adding
								// a localization here and setting its page there describe the same
								// link.
								return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ProductCustomPageLocalization>("Callator.FK_ProductCustomPagesLocalized_ProductCustomPages", "ProductCustomPagesLocalized");
						}
						set
						{
								// Null is ignored as in ProductReference; a non-null collection is
								// bound through InitializeRelatedCollection.
								if ((value != null))
								{
										((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ProductCustomPageLocalization>("Callator.FK_ProductCustomPagesLocalized_ProductCustomPages", "ProductCustomPagesLocalized", value);
								}
						}
				}
				/// <summary>
				/// There are no comments for WebAccess in the schema.
				/// </summary>
				[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductCustomPageWebAccessTypes_ProductCustomPages", "ProductCustomPageWebAccessType")]
				[global::System.Xml.Serialization.XmlIgnore()]
				[global::System.Xml.Serialization.SoapIgnore()]
				[global::System.Runtime.Serialization.DataMemberAttribute()]
				public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.ProductCustomPageWebAccessType> WebAccess
				{
						get
						{
								// Pairs with ProductCustomPageWebAccessType.CustomPage over
								// FK_ProductCustomPageWebAccessTypes_ProductCustomPages, giving
								// the page its list of access rows.
								return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ProductCustomPageWebAccessType>("Callator.FK_ProductCustomPageWebAccessTypes_ProductCustomPages", "ProductCustomPageWebAccessType");
						}
						set
						{
								if ((value != null))
								{
										((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ProductCustomPageWebAccessType>("Callator.FK_ProductCustomPageWebAccessTypes_ProductCustomPages", "ProductCustomPageWebAccessType", value);
								}
						}
				}
				/// <summary>
				/// Empty override: nothing is reloaded or recomputed for this entity.
				/// </summary>
				public override void Refresh()
				{
				}
				
				/// <summary>
				/// Reports success unconditionally; no post-save work runs.
				/// </summary>
				public override UpdateResults Saved()
				{
						return UpdateResults.Successfull;
				}
				
				/// <summary>
				/// Checks every rule rather than stopping at the first failure, records each
				/// failure with AddError under the property name, and returns Invalid if any rule
				/// failed. The rules read the private fields, not the properties. Example: Type 0,
				/// MenuText "Specs", empty PageTitle and filled CustomPage gives one error on
				/// PageTitle and the result Invalid.
				/// </summary>
				public override ValidationResults Saving()
				{
						var r = ValidationResults.Valid;
			
						// MenuText is required whatever the Type.
						if (Caltanex.Validation.Empty(_MenuText))
						{
								AddError("MenuText", "Please enter the Menu Text for this custom page.");
								
								r = ValidationResults.Invalid;
						}
			
						// A type-0 page needs both a title and content; ExternalLink is not looked
						// at on this branch, so it may be empty or filled.
						if (_Type == 0)
						{
								if (Caltanex.Validation.Empty(_PageTitle))
								{
										AddError("PageTitle", "Please enter a valid Page Title");
										r = ValidationResults.Invalid;
								}

								if (Caltanex.Validation.Empty(_CustomPage))
								{
										AddError("CustomPage", "Please enter the content of the page.");
										r = ValidationResults.Invalid;
								}
								
						}
						else
						{
								// Any nonzero Type, for example 1 or 255, is treated as a link
								// page: only ExternalLink is demanded, and PageTitle and
								// CustomPage may be empty.
								if (Caltanex.Validation.Empty(_ExternalLink))
								{
										AddError("ExternalLink", "Please enter a valid URL for the link.");
										r = ValidationResults.Invalid;
								}
						}
						
						// Stays Valid only when none of the checks above changed it.
						return r;
				}
				
				/// <summary>
				/// Builds a page for an existing product and registers it with DataContext; nothing
				/// is written to the database here, so the caller's own save persists it.
				/// </summary>
				public static ProductCustomPage CreateProductCustomPage(CallatorContainer DataContext, Guid ProductID)
				{
						var pc = new ProductCustomPage();
						// Fields are assigned directly, bypassing the setters, so these initial
						// values raise no change notifications.
						pc._ID = Database.NewGuid();
						// First throws InvalidOperationException when no Product has ProductID, so
						// an unknown ID fails here before the page is added to the set.
						pc.Product = DataContext.ProductSet.Where(p => p.ID == ProductID).First();
						// With Type 0, Saving will demand MenuText, PageTitle and CustomPage
						// before this page counts as valid.
						pc._Type = 0;
						pc._Public = true;
						
						// Adds the page to the container's ProductCustomPageSet; as far as this
						// method goes, Modified and Rank keep their type defaults.
						DataContext.AddToProductCustomPageSet(pc);
						
						// _Updating is inherited from CallatorObject and is cleared only after the
						// page has been added to the context.
						pc._Updating = false;
						
						return pc;
				}
			
		}
}

/*
 * Holds the region-specific version of a product custom page as an Entity Framework entity. It
 * carries the same text, image and link columns as ProductCustomPage, without Type, Rank or
 * Public, plus the RegionID they apply to, and it points back to its page through a many-to-one
 * relationship. Setters wrap every write in change notifications and pass values through
 * StructuralObject.SetValidValue, with string and binary columns accepting null. Saving accepts
 * any state, so the MenuText, PageTitle and content rules of ProductCustomPage are not applied
 * here; Saved reports success and Refresh is empty.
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
		/// IsReference=true keeps a localization and the page it points to as shared references
		/// when the object graph is serialized.
		/// </summary>
		[global::System.Serializable]
		[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProductCustomPageLocalization")]
		[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
		public class ProductCustomPageLocalization : CallatorObject, ICallatorObject
		{

				
						/// <summary>
						/// Create a new ProductCustomPageLocalization object.
						/// </summary>
						/// <param name="id">Initial value of the ID property.</param>
						/// <param name="modified">Initial value of the Modified property.</param>
						/// <param name="regionID">Initial value of the RegionID property.</param>
						public static ProductCustomPageLocalization CreateProductCustomPageLocalization(global::System.Guid id, global::System.DateTime modified, global::System.Int32 regionID)
						{
								// Covers only the three non-nullable columns; because it uses the
								// setters, ID, Modified and RegionID raise change notifications on
								// creation, and every other column starts null.
								return new ProductCustomPageLocalization() { ID=id, Modified=modified, RegionID=regionID };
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
								// As in ProductCustomPage, only the key setter compares first:
								// assigning an equal Guid does nothing, while every other setter
								// always reports a change.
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
									// it, the same order as in every setter of this class.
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
									// ModifiedByID is nullable, so clearing it to null passes
									// validation.
									this._ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
									this.ReportPropertyChanged("ModifiedByID");
						}
				}
				private Nullable<global::System.Guid> _ModifiedByID;
				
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
									// Passing true allows null, so each localized string is
									// optional at this level.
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
								// The binary column is read back through GetValidValue instead of
								// returning the field directly.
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
						/// Simple property 'RegionID'.
						/// </summary>
						[global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::System.Int32 RegionID
						{
						get
						{
								return this._RegionID;
						}
						set
						{
									this.ReportPropertyChanging("RegionID");
									// RegionID is a non-nullable int with no range check here, so
									// any value, 0 included, is stored.
									this._RegionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RegionID");
									this.ReportPropertyChanged("RegionID");
						}
				}
				private global::System.Int32 _RegionID;
				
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
				/// There are no comments for Evolution.API.ProductCustomPage in the schema.
				/// </summary>
				[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductCustomPagesLocalized_ProductCustomPages", "ProductCustomPages")]
						[global::System.Xml.Serialization.XmlIgnore()]
						[global::System.Xml.Serialization.SoapIgnore()]
						[global::System.Runtime.Serialization.DataMemberAttribute()]
						public global::Evolution.API.ProductCustomPage ProductCustomPage
						{
				get
				{
						// Resolves the owning page through role ProductCustomPages of
						// FK_ProductCustomPagesLocalized_ProductCustomPages, the end opposite
						// ProductCustomPage.Localizations; Value is null when no page is attached
						// in memory.
						return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ProductCustomPage>("Callator.FK_ProductCustomPagesLocalized_ProductCustomPages", "ProductCustomPages").Value;
				}
				set
				{
						((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ProductCustomPage>("Callator.FK_ProductCustomPagesLocalized_ProductCustomPages", "ProductCustomPages").Value = value;
				}
			}
				/// <summary>
				/// There are no comments for Evolution.API.ProductCustomPage in the schema.
				/// </summary>
				[global::System.Runtime.Serialization.DataMemberAttribute()]
						[global::System.ComponentModel.Browsable(false)]
						public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.ProductCustomPage> ProductCustomPageReference
						{
				get
				{
						// Returns the EntityReference for callers that need to load the page or
						// read its key without materializing it.
						return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ProductCustomPage>("Callator.FK_ProductCustomPagesLocalized_ProductCustomPages", "ProductCustomPages");
				}
				set
				{
						// Null is ignored, so this setter can only bind a reference and never
						// clear one.
						if ((value != null))
						{
								((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.ProductCustomPage>("Callator.FK_ProductCustomPagesLocalized_ProductCustomPages", "ProductCustomPages", value);
						}
				}
			}
				/// <summary>
				/// Empty override: there is nothing to reload for a localization.
				/// </summary>
				public override void Refresh()
				{
				}
				
				/// <summary>
				/// Always reports success; no follow-up runs after a save.
				/// </summary>
				public override UpdateResults Saved()
				{
						return UpdateResults.Successfull;
				}
				
				/// <summary>
				/// No field is checked, so a localization with empty MenuText and PageTitle and a
				/// RegionID of 0 still returns Valid.
				/// </summary>
				public override ValidationResults Saving()
				{
						return ValidationResults.Valid;
				}
		}
}

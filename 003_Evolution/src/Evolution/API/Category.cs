/*
 * Models a category as an Entity Framework entity: scalar properties kept in private fields, plus
 * navigation properties that reach related entities through the relationship manager by
 * association and role name. Each scalar setter wraps its assignment between
 * ReportPropertyChanging and ReportPropertyChanged and passes the value through
 * StructuralObject.SetValidValue, which applies the nullability its attribute declares. Two
 * factories build instances: one gives the category a new key and empty text and adds it to the
 * container it is given, the other only copies the supplied values into a detached object. The
 * save hooks accept every category without checks.
 */
#pragma warning disable 1591

using System;
using System.Data.Objects.DataClasses;

namespace Evolution.API
{
	#region Contexts
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="Category")]
	[System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[System.Serializable()]
	public class Category : CallatorObject, ICallatorObject
	{
	    #region Factory Method
	
	    /// <summary>
	    /// Create a new Category object.
	    /// </summary>
	    /// <param name="DataContext">Context the new category is added to.</param>
	    /// <param name="CategoryType">Initial value of the CategoryType property.</param>
		public static Category CreateCategory(CallatorContainer DataContext, CategoryTypes CategoryType)
		{
	        // Builds a category attached to DataContext. Key, text and type are all filled in
	        // before the add, so the entity enters the container already holding a key and a
	        // non-null Description. DataContext must not be null, because the add is made through
	        // it.
	        Category c = new Category();
	        // Database.NewGuid supplies the key. The ID setter compares against the field, which
	        // is Guid.Empty on a new object, so the change reports fire unless NewGuid returns
	        // Guid.Empty.
	        c.ID = Database.NewGuid();
	        // Name is nullable but starts here as an empty string, so ToString on a category made
	        // by this factory returns an empty string rather than null.
	        c.Name = String.Empty;
	        // Description is marked non-nullable and its setter passes false for nullability, so
	        // null would be rejected on assignment. Leaving it unset would leave null in a
	        // property the model marks required; the empty string meets both rules.
	        c.Description = String.Empty;
			// Writes the backing field directly, so unlike Name and Description no change report
			// is raised for CategoryType. The value also skips the Byte conversion that the
			// CategoryType setter performs.
			c._CategoryType = CategoryType;
	
			// The category is added only after its values are set. From this call on, the
			// container knows the object.
			DataContext.AddToCategorySet(c);
			// _Updating is inherited and is cleared only after the add. The ten-argument factory
			// below never assigns it.
			c._Updating = false;
			// The returned category belongs to DataContext. Its parent reference and all of its
			// collections are empty, and Modified still holds DateTime.MinValue.
			return c;
		}
	
	    /// <summary>
	    /// Create a new Category object.
	    /// </summary>
	    /// <param name="id">Initial value of the ID property.</param>
	    /// <param name="modified">Initial value of the Modified property.</param>
	    /// <param name="categoryType">Initial value of the CategoryType property.</param>
	    /// <param name="colour">Initial value of the Colour property.</param>
	    /// <param name="rank">Initial value of the Rank property.</param>
	    /// <param name="memberType">Initial value of the MemberType property.</param>
	    /// <param name="private">Initial value of the Private property.</param>
		/// <param name="defaultCategory">Initial value of the DefaultCategory property.</param>
		/// <param name="description">Initial value of the Description property.</param>
		/// <param name="sendNotification">Initial value of the SendNotification property.</param>
		public static Category CreateCategory(global::System.Guid id, global::System.DateTime modified, CategoryTypes categoryType, global::System.Int32 colour, global::System.Int32 rank, global::System.Byte memberType, global::System.Boolean @private, global::System.Boolean defaultCategory, global::System.String description, global::System.Boolean sendNotification)
		{
			// Builds a detached category from the required values only. It does not attach the
			// result to any container and generates no key. Name, Photo, SourceName, URL,
			// PageTitle, Keywords, ModifiedByID, ParentCategoryID and the remaining nullable
			// string stay null.
			Category category = new Category();
			// Each line here uses the public setter, so each raises the change reports even though
			// nothing tracks the object yet. The ID setter skips them only when id equals
			// Guid.Empty.
			category.ID = id;
			category.Modified = modified;
			// Unlike the container factory, this goes through the setter, so the enum is converted
			// to Byte for validation and cast back.
			category.CategoryType = categoryType;
			category.Colour = colour;
			category.Rank = rank;
			category.MemberType = memberType;
			// @private is a verbatim identifier, because private is a C# keyword. It is an
			// ordinary Boolean argument.
			category.Private = @private;
			category.DefaultCategory = defaultCategory;
			// description must not be null. The setter declares the property non-nullable and
			// rejects null, so passing null fails here, before the category is returned.
			category.Description = description;
			category.SendNotification = sendNotification;
			// Name was never assigned, so ToString returns null for this category until a name is
			// set.
			return category;
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.Bindable(true)]
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::System.Byte bCategoryType
		{
			// Bindable(true) keeps this Byte view available to data binding. Browsable(false) and
			// the Hidden serialization visibility keep it out of property grids and designer
			// output.
			get
			{
				// Narrows the enum to its numeric value. For example, a CategoryType whose numeric
				// value is 2 reads back as the byte 2.
				return (System.Byte)this.CategoryType;
			}
			// Writes go through the CategoryType property, not the field, so the normal change
			// reports fire.
			set
			{
				// The cast does not check that the byte names a defined member. Assigning 200
				// stores (CategoryTypes)200 whether or not such a member exists.
				this.CategoryType = (CategoryTypes)value;
			}
		}
	
		/// <summary>
		/// Overridden with an empty body, so refreshing a category runs no code of its own.
		/// </summary>
		public override void Refresh()
		{
		}
	
		/// <summary>
		/// Overrides the base save hook without inspecting any property.
		/// </summary>
		public override ValidationResults Saving()
		{
			// Every category passes. One with an empty Name, a Rank of -1 or no parent is accepted
			// all the same.
			return ValidationResults.Valid;
		}
	
	
		/// <summary>
		/// Runs after a save and does no further work.
		/// </summary>
		public override UpdateResults Saved()
		{
			// Reports success unconditionally; the enum member is spelled Successfull.
			return UpdateResults.Successfull;
		}
	
		/// <summary>
		/// Anything that displays a category through ToString shows its Name.
		/// </summary>
		public override string ToString()
		{
			// This is null after the ten-argument factory, until Name is set, and an empty string
			// after the container factory.
			return this.Name;
		}
	   #endregion
	    #region Primitive Properties
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		public global::System.Guid ID
		{
			// The entity key property (EntityKeyProperty=true). Its value must be unique among
			// categories.
			get
			{
				return _ID;
			}
			// This is the only scalar setter that compares before reporting. Every other setter
			// below reports even when the new value equals the old one.
			set
			{
				// Re-assigning the key the entity already holds raises nothing. Entity Framework
				// refuses a real key change on an attached entity, so only a differing value
				// reaches the reports.
				if (_ID != value)
				{
					// ReportPropertyChanging must come before the field is written, so the tracker
					// can record the original value. ReportPropertyChanged follows the write.
					this.ReportPropertyChanging("ID");
					// For a Guid, SetValidValue has no nullability rule to apply and returns the
					// value given.
					_ID = StructuralObject.SetValidValue(value, "ID");
					this.ReportPropertyChanged("ID");
				}
			}
		}
		/// <summary>
		/// Holds Guid.Empty until a factory or caller assigns a key.
		/// </summary>
		private global::System.Guid _ID;
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.DateTime Modified
		{
			get
			{
				return _Modified;
			}
			// No equality guard: assigning the current timestamp still raises both reports and can
			// mark the property modified on a tracked entity.
			set
			{
				this.ReportPropertyChanging("Modified");
				_Modified = StructuralObject.SetValidValue(value, "Modified");
				this.ReportPropertyChanged("Modified");
			}
		}
		/// <summary>
		/// Neither the container factory nor any code here stamps it, so a category from that
		/// factory keeps DateTime.MinValue until something assigns it.
		/// </summary>
		private global::System.DateTime _Modified;
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.Nullable<global::System.Guid> ModifiedByID
		{
			get
			{
				return _ModifiedByID;
			}
			// A nullable Guid where null means no value. Nothing in this class fills it in.
			set
			{
				this.ReportPropertyChanging("ModifiedByID");
				_ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
				this.ReportPropertyChanged("ModifiedByID");
			}
		}
		/// <summary>
		/// Stays null after both factories.
		/// </summary>
		private global::System.Nullable<global::System.Guid> _ModifiedByID;
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public CategoryTypes CategoryType
		{
			get
			{
				return _CategoryType;
			}
			// The enum is converted to Byte before validation and cast back afterwards. A member
			// with numeric value 4 passes through as byte 4 and returns as that same member.
			set
			{
				this.ReportPropertyChanging("CategoryType");
				// SetValidValue receives a Byte, so the check is the non-nullable value-type
				// check. The result is cast straight back to CategoryTypes with no membership
				// test.
				_CategoryType = (CategoryTypes)StructuralObject.SetValidValue((global::System.Byte)value, "CategoryType");
				this.ReportPropertyChanged("CategoryType");
			}
		}
		/// <summary>
		/// The container factory writes this field directly, bypassing the setter above.
		/// </summary>
		private CategoryTypes _CategoryType;
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			// Name is nullable on its attribute.
			set
			{
				this.ReportPropertyChanging("Name");
				// The true argument allows null, matching IsNullable=true. Description passes
				// false and so rejects null.
				_Name = StructuralObject.SetValidValue(value, true, "Name");
				this.ReportPropertyChanged("Name");
			}
		}
		/// <summary>
		/// ToString returns this field.
		/// </summary>
		private global::System.String _Name;
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Int32 Colour
		{
			get
			{
				return _Colour;
			}
			// A plain Int32 with no range check: negatives and zero are stored as given.
			set
			{
				this.ReportPropertyChanging("Colour");
				_Colour = StructuralObject.SetValidValue(value, "Colour");
				this.ReportPropertyChanged("Colour");
			}
		}
		/// <summary>
		/// 0 after the container factory.
		/// </summary>
		private global::System.Int32 _Colour;
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Int32 Rank
		{
			get
			{
				return _Rank;
			}
			// No range check and no uniqueness test: two categories may share a Rank.
			set
			{
				this.ReportPropertyChanging("Rank");
				_Rank = StructuralObject.SetValidValue(value, "Rank");
				this.ReportPropertyChanged("Rank");
			}
		}
		/// <summary>
		/// 0 after the container factory.
		/// </summary>
		private global::System.Int32 _Rank;
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.Byte[] Photo
		{
			// The only getter in this class that reads its field through
			// StructuralObject.GetValidValue instead of returning it directly.
			get
			{
				// Returns null when no image is stored.
				return StructuralObject.GetValidValue(_Photo);
			}
			set
			{
				// Null is permitted here (true), so assigning null clears the stored bytes.
				this.ReportPropertyChanging("Photo");
				_Photo = StructuralObject.SetValidValue(value, true, "Photo");
				this.ReportPropertyChanged("Photo");
			}
		}
		/// <summary>
		/// Neither factory sets it, so it starts null.
		/// </summary>
		private global::System.Byte[] _Photo;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
		public global::System.Byte MemberType
		{
			get
			{
				return _MemberType;
			}
			// A raw Byte with no enum behind it and no range check; any value from 0 to 255 is
			// accepted.
			set
			{
				this.ReportPropertyChanging("MemberType");
				_MemberType = StructuralObject.SetValidValue(value, "MemberType");
				this.ReportPropertyChanged("MemberType");
			}
		}
		/// <summary>
		/// The ten-argument factory sets it; the container factory leaves it 0.
		/// </summary>
		private global::System.Byte _MemberType;
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Boolean Private
		{
			get
			{
				return _Private;
			}
			// Takes the argument passed as @private in the ten-argument factory.
			set
			{
				this.ReportPropertyChanging("Private");
				_Private = StructuralObject.SetValidValue(value, "Private");
				this.ReportPropertyChanged("Private");
			}
		}
		/// <summary>
		/// false after the container factory, which never assigns it.
		/// </summary>
		private global::System.Boolean _Private;
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Boolean DefaultCategory
		{
			get
			{
				return _DefaultCategory;
			}
			// Stores the flag as given. It does not look at other categories, so several may hold
			// true at once.
			set
			{
				this.ReportPropertyChanging("DefaultCategory");
				_DefaultCategory = StructuralObject.SetValidValue(value, "DefaultCategory");
				this.ReportPropertyChanged("DefaultCategory");
			}
		}
		/// <summary>
		/// false after the container factory.
		/// </summary>
		private global::System.Boolean _DefaultCategory;
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String SourceName
		{
			get
			{
				return _SourceName;
			}
			// Nullable string, stored without validation.
			set
			{
				this.ReportPropertyChanging("SourceName");
				_SourceName = StructuralObject.SetValidValue(value, true, "SourceName");
				this.ReportPropertyChanged("SourceName");
			}
		}
		private global::System.String _SourceName;
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.String Description
		{
			get
			{
				return _Description;
			}
			// Description is the one string property here declared non-nullable.
			set
			{
				this.ReportPropertyChanging("Description");
				// Passing false forbids null: assigning null throws, so to clear a description
				// assign an empty string instead.
				_Description = StructuralObject.SetValidValue(value, false, "Description");
				this.ReportPropertyChanged("Description");
			}
		}
		/// <summary>
		/// Set to an empty string by the container factory and to the caller's value by the
		/// ten-argument factory.
		/// </summary>
		private global::System.String _Description;
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String URL
		{
			get
			{
				return _URL;
			}
			// Any text is accepted, including null; there is no format check on the address.
			set
			{
				this.ReportPropertyChanging("URL");
				_URL = StructuralObject.SetValidValue(value, true, "URL");
				this.ReportPropertyChanged("URL");
			}
		}
		private global::System.String _URL;
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String PageTitle
		{
			get
			{
				return _PageTitle;
			}
			// Nullable, with no length or content check.
			set
			{
				this.ReportPropertyChanging("PageTitle");
				_PageTitle = StructuralObject.SetValidValue(value, true, "PageTitle");
				this.ReportPropertyChanged("PageTitle");
			}
		}
		private global::System.String _PageTitle;
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String Keywords
		{
			get
			{
				return _Keywords;
			}
			// Stored as one string exactly as given; this class does not split or parse it.
			set
			{
				this.ReportPropertyChanging("Keywords");
				_Keywords = StructuralObject.SetValidValue(value, true, "Keywords");
				this.ReportPropertyChanged("Keywords");
			}
		}
		private global::System.String _Keywords;
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.Nullable<global::System.Guid> ParentCategoryID
		{
			get
			{
				return _ParentCategoryID;
			}
			// A scalar nullable Guid. The ParentCategory navigation property further down works
			// through the relationship manager instead, and this class does not copy values
			// between the two.
			set
			{
				this.ReportPropertyChanging("ParentCategoryID");
				_ParentCategoryID = StructuralObject.SetValidValue(value, "ParentCategoryID");
				this.ReportPropertyChanged("ParentCategoryID");
			}
		}
		/// <summary>
		/// Null after both factories.
		/// </summary>
		private global::System.Nullable<global::System.Guid> _ParentCategoryID;
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Boolean SendNotification
		{
			get
			{
				return _SendNotification;
			}
			// Required Boolean, taken by the ten-argument factory and left false by the container
			// factory.
			set
			{
				this.ReportPropertyChanging("SendNotification");
				_SendNotification = StructuralObject.SetValidValue(value, "SendNotification");
				this.ReportPropertyChanged("SendNotification");
			}
		}
		private global::System.Boolean _SendNotification;
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.String GoogleCategory
		{
			get
			{
				return _GoogleCategory;
			}
			// Nullable free text, stored without validation; neither factory assigns it.
			set
			{
				this.ReportPropertyChanging("GoogleCategory");
				_GoogleCategory = StructuralObject.SetValidValue(value, true, "GoogleCategory");
				this.ReportPropertyChanged("GoogleCategory");
			}
		}
		private global::System.String _GoogleCategory;
	    #endregion
	    #region Navigation Properties
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "FK_CategoriesLocalized_Categories", "CategoriesLocalized")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.CategoryLocalized> Localizations
		{
			// The DataMember attribute keeps this collection in DataContractSerializer output,
			// while XmlIgnore and SoapIgnore keep it out of XML and SOAP output. IsReference=true
			// on the class lets the data contract serializer write shared or cyclic objects as
			// references.
			get
			{
				// Asks the relationship manager for the collection at the CategoriesLocalized
				// role. The association and role strings are looked up by name at run time and
				// must match the conceptual model exactly; renaming the C# property is harmless,
				// but changing a string breaks the lookup.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.CategoryLocalized>("Callator.FK_CategoriesLocalized_Categories", "CategoriesLocalized");
			}
			set
			{
				// A null assignment is ignored and the existing collection stays. A non-null
				// collection is handed to InitializeRelatedCollection, the route a deserializer
				// uses to attach a collection it has built.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.CategoryLocalized>("Callator.FK_CategoriesLocalized_Categories", "CategoriesLocalized", value);
				}
			}
		}
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "FK_KnowledgeBaseCategories_Categories", "KnowledgeBaseCategories")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.KnowledgeBaseCategory> KnowledgeBaseArticles
		{
			get
			{
				// The items are KnowledgeBaseCategory objects, not articles, even though the
				// property name speaks of articles.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.KnowledgeBaseCategory>("Callator.FK_KnowledgeBaseCategories_Categories", "KnowledgeBaseCategories");
			}
			set
			{
				// As with the collection above, null is dropped without effect.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.KnowledgeBaseCategory>("Callator.FK_KnowledgeBaseCategories_Categories", "KnowledgeBaseCategories", value);
				}
			}
		}
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryPressRelease", "PressRelease")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.PressRelease> PressReleases
		{
			get
			{
				// PressReleases and SecondaryPressReleases use different associations,
				// CategoryPressRelease and CategoryPressRelease1, with the same role name. They
				// are separate lists: adding a press release to one does not place it in the
				// other.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.PressRelease>("Callator.CategoryPressRelease", "PressRelease");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.PressRelease>("Callator.CategoryPressRelease", "PressRelease", value);
				}
			}
		}
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryPressRelease1", "PressRelease")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.PressRelease> SecondaryPressReleases
		{
			get
			{
				// The association string ends in 1. That suffix, not the word Secondary, is what
				// ties this list to the model.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.PressRelease>("Callator.CategoryPressRelease1", "PressRelease");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.PressRelease>("Callator.CategoryPressRelease1", "PressRelease", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryDocuments", "Documents")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.Document> Documents
		{
			get
			{
				// The collection of Document entities over the CategoryDocuments association,
				// whose role is named Documents.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Document>("Callator.CategoryDocuments", "Documents");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Document>("Callator.CategoryDocuments", "Documents", value);
				}
			}
		}
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategorySpecification", "Specification")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.Specification> Specifications
		{
			get
			{
				// Collection over the CategorySpecification association.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Specification>("Callator.CategorySpecification", "Specification");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Specification>("Callator.CategorySpecification", "Specification", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryCategory", "Category1")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.Category> SubCategories
		{
			get
			{
				// SubCategories and ParentCategory are the two ends, roles Category1 and Category,
				// of the one self-referencing CategoryCategory association. Relationship fixup
				// means that setting child.ParentCategory = p puts child into p.SubCategories, and
				// adding child to p.SubCategories sets child.ParentCategory to p.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Category>("Callator.CategoryCategory", "Category1");
			}
			set
			{
				// Null is ignored. A category's own children can still include it only if the
				// caller links it that way; nothing here prevents a cycle.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Category>("Callator.CategoryCategory", "Category1", value);
				}
			}
		}
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryCategory", "Category")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Evolution.API.Category ParentCategory
		{
			get
			{
				// Value is null when there is no parent and also when the reference has not been
				// loaded. ParentCategoryReference.IsLoaded tells the two apart, and its Load
				// fetches the parent.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Category>("Callator.CategoryCategory", "Category").Value;
			}
			// Unlike the collection setters, this does not filter null: assigning null removes the
			// link to the parent, and fixup drops this category from that parent's SubCategories.
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Category>("Callator.CategoryCategory", "Category").Value = value;
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityReference<Evolution.API.Category> ParentCategoryReference
		{
			get
			{
				// Returns the EntityReference itself, the handle for Load and IsLoaded.
				// Browsable(false) hides it from property grids.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Category>("Callator.CategoryCategory", "Category");
			}
			set
			{
				// Null is ignored. A non-null reference is attached through
				// InitializeRelatedReference, the route used for a deserialized reference.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Category>("Callator.CategoryCategory", "Category", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryProduct", "Product")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.Product> Products
		{
			get
			{
				// Products, SecondaryProducts, TertiaryProducts, FourthProducts and FifthProducts
				// use five distinct associations, CategoryProduct through CategoryProduct4. A
				// single product can be linked to this category through several of them, and each
				// list is kept separately.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Product>("Callator.CategoryProduct", "Product");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Product>("Callator.CategoryProduct", "Product", value);
				}
			}
		}
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryProduct1", "Product")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.Product> SecondaryProducts
		{
			get
			{
				// Association CategoryProduct1.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Product>("Callator.CategoryProduct1", "Product");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Product>("Callator.CategoryProduct1", "Product", value);
				}
			}
		}
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryProduct2", "Product")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.Product> TertiaryProducts
		{
			get
			{
				// Association CategoryProduct2.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Product>("Callator.CategoryProduct2", "Product");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Product>("Callator.CategoryProduct2", "Product", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryContact", "Contact")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.Contact> Contact
		{
			get
			{
				// Despite the singular name, this is a collection of Contact entities.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Contact>("Callator.CategoryContact", "Contact");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Contact>("Callator.CategoryContact", "Contact", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryProductGroup", "ProductGroup")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.ProductGroup> ProductGroups
		{
			get
			{
				// Collection of ProductGroup entities over CategoryProductGroup.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.ProductGroup>("Callator.CategoryProductGroup", "ProductGroup");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.ProductGroup>("Callator.CategoryProductGroup", "ProductGroup", value);
				}
			}
		}
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryProductDepartment", "ProductDepartment")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.ProductDepartment> ProductDepartments
		{
			get
			{
				// Collection of ProductDepartment entities over CategoryProductDepartment.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.ProductDepartment>("Callator.CategoryProductDepartment", "ProductDepartment");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.ProductDepartment>("Callator.CategoryProductDepartment", "ProductDepartment", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "FK_Forums_Categories", "Forums")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.Forum> Forums
		{
			get
			{
				// Association FK_Forums_Categories with role Forums; note the plural role name
				// when matching the model.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Forum>("Callator.FK_Forums_Categories", "Forums");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Forum>("Callator.FK_Forums_Categories", "Forums", value);
				}
			}
		}
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryContactInteraction", "ContactInteraction")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.ContactInteraction> ContactInteractions
		{
			get
			{
				// Collection over CategoryContactInteraction.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.ContactInteraction>("Callator.CategoryContactInteraction", "ContactInteraction");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.ContactInteraction>("Callator.CategoryContactInteraction", "ContactInteraction", value);
				}
			}
		}
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryIncidentStatus", "IncidentStatus")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.IncidentStatus> IncidentStatuses
		{
			get
			{
				// Collection over CategoryIncidentStatus.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.IncidentStatus>("Callator.CategoryIncidentStatus", "IncidentStatus");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.IncidentStatus>("Callator.CategoryIncidentStatus", "IncidentStatus", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryCompanyDivisionWebSite", "CompanyDivisionWebSite")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.CompanyDivisionWebSite> SupportDefaultForWebsite
		{
			get
			{
				// Two associations link categories to CompanyDivisionWebSite. This one is
				// CategoryCompanyDivisionWebSite, the next is CategoryCompanyDivisionWebSite1, and
				// their contents are independent. The singular name still holds a collection.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.CompanyDivisionWebSite>("Callator.CategoryCompanyDivisionWebSite", "CompanyDivisionWebSite");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.CompanyDivisionWebSite>("Callator.CategoryCompanyDivisionWebSite", "CompanyDivisionWebSite", value);
				}
			}
		}
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryCompanyDivisionWebSite1", "CompanyDivisionWebSite")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.CompanyDivisionWebSite> SupportTicketDefaultDocumentCategoryWebSites
		{
			get
			{
				// Association CategoryCompanyDivisionWebSite1, with the same role name as the one
				// above.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.CompanyDivisionWebSite>("Callator.CategoryCompanyDivisionWebSite1", "CompanyDivisionWebSite");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.CompanyDivisionWebSite>("Callator.CategoryCompanyDivisionWebSite1", "CompanyDivisionWebSite", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryCustomDataField", "CustomDataField")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.CustomDataField> CustomDataFields
		{
			get
			{
				// Collection over CategoryCustomDataField.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.CustomDataField>("Callator.CategoryCustomDataField", "CustomDataField");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.CustomDataField>("Callator.CategoryCustomDataField", "CustomDataField", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryAppointment", "Appointment")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.Appointment> Appointments
		{
			get
			{
				// Collection over CategoryAppointment.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Appointment>("Callator.CategoryAppointment", "Appointment");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Appointment>("Callator.CategoryAppointment", "Appointment", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryProduct3", "Product")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.Product> FourthProducts
		{
			get
			{
				// Association CategoryProduct3. The suffix is one lower than the ordinal in the
				// property name, so go by the string, not the name, when matching the model.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Product>("Callator.CategoryProduct3", "Product");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Product>("Callator.CategoryProduct3", "Product", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryProduct4", "Product")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.Product> FifthProducts
		{
			get
			{
				// Association CategoryProduct4, the fifth product list.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Product>("Callator.CategoryProduct4", "Product");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Product>("Callator.CategoryProduct4", "Product", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryTask", "Task")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.Task> Tasks
		{
			get
			{
				// The element type is Evolution.API.Task, not System.Threading.Tasks.Task.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Task>("Callator.CategoryTask", "Task");
			}
			set
			{
				// Null is ignored here, as in every collection setter in this class.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Task>("Callator.CategoryTask", "Task", value);
				}
			}
		}
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryProject", "Project")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.Project> Projects
		{
			get
			{
				// Collection over CategoryProject.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Project>("Callator.CategoryProject", "Project");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Project>("Callator.CategoryProject", "Project", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryOpportunity", "Opportunity")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.Opportunity> Opportunities
		{
			get
			{
				// Collection over CategoryOpportunity.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Opportunity>("Callator.CategoryOpportunity", "Opportunity");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Opportunity>("Callator.CategoryOpportunity", "Opportunity", value);
				}
			}
		}
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryOpportunityStage", "OpportunityStage")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.OpportunityStage> OpportunityStages
		{
			get
			{
				// Collection over CategoryOpportunityStage.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.OpportunityStage>("Callator.CategoryOpportunityStage", "OpportunityStage");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.OpportunityStage>("Callator.CategoryOpportunityStage", "OpportunityStage", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryEmployeeContract", "EmployeeContract")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.EmployeeContract> ContractsCategory
		{
			get
			{
				// ContractsCategory and ContractsStatus both hold EmployeeContract items, but
				// through CategoryEmployeeContract and CategoryEmployeeContract1. A contract
				// linked through one does not appear in the other.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.EmployeeContract>("Callator.CategoryEmployeeContract", "EmployeeContract");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.EmployeeContract>("Callator.CategoryEmployeeContract", "EmployeeContract", value);
				}
			}
		}
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryEmployeeContract1", "EmployeeContract")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.EmployeeContract> ContractsStatus
		{
			get
			{
				// Association CategoryEmployeeContract1, the second EmployeeContract list.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.EmployeeContract>("Callator.CategoryEmployeeContract1", "EmployeeContract");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.EmployeeContract>("Callator.CategoryEmployeeContract1", "EmployeeContract", value);
				}
			}
		}
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryEmployeeContractInsurance", "EmployeeContractInsurance")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.EmployeeContractInsurance> ContractInsurance
		{
			get
			{
				// The singular name still holds a collection of EmployeeContractInsurance
				// entities.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.EmployeeContractInsurance>("Callator.CategoryEmployeeContractInsurance", "EmployeeContractInsurance");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.EmployeeContractInsurance>("Callator.CategoryEmployeeContractInsurance", "EmployeeContractInsurance", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryUserPersonnelFile", "UserPersonnelFile")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.EmployeePersonnelFile> EmployeePersonnelFiles
		{
			get
			{
				// The role name is UserPersonnelFile while the element type is
				// EmployeePersonnelFile. The string must follow the model's role name, not the
				// class name.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.EmployeePersonnelFile>("Callator.CategoryUserPersonnelFile", "UserPersonnelFile");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.EmployeePersonnelFile>("Callator.CategoryUserPersonnelFile", "UserPersonnelFile", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "CategoryBudgetItem", "BudgetItem")]
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.Xml.Serialization.SoapIgnore]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.BudgetItem> BudgetItems
		{
			get
			{
				// Collection of BudgetItem entities over CategoryBudgetItem.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.BudgetItem>("Callator.CategoryBudgetItem", "BudgetItem");
			}
			set
			{
				// Null is dropped silently; a non-null collection is attached through
				// InitializeRelatedCollection like the others.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.BudgetItem>("Callator.CategoryBudgetItem", "BudgetItem", value);
				}
			}
		}
	    #endregion
	}

	#endregion

}

#pragma warning restore 1591

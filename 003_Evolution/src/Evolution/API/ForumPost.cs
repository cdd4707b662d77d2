/*
 * An Entity Framework entity for a forum post. Scalar properties wrap private backing fields and
 * raise change-tracking notifications around each write. Navigation properties link the post to
 * its forum, its author and a parent or child post, reading each link through the relationship
 * manager rather than storing it. Two factories build instances: one fills every non-nullable
 * scalar, and the other registers a new post with a forum's data context. The lifecycle overrides
 * do no work and report success.
 */
namespace Evolution.API
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.Diagnostics.CodeAnalysis;
	using System.Xml.Serialization;
	using System.Data.Objects.DataClasses;
	using System.Runtime.Serialization;
	
	[Serializable()]
	[DataContract(IsReference=true)]
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="ForumPost")]
	public class ForumPost : CallatorObject, ICallatorObject
	{
		/// <summary>
		/// Assigns through the public setters, so each value goes through SetValidValue and raises
		/// change notifications. ModifiedByID stays null. The post is not added to any context
		/// here.
		/// </summary>
		public static ForumPost CreateForumPost(global::System.Guid id, global::System.DateTime modified, global::System.String post, global::System.DateTime postedOn, global::System.String subject, global::System.Guid postedByID)
		{
			ForumPost forumPost = new ForumPost();
			forumPost.ID = id;
			forumPost.Modified = modified;
			forumPost.Post = post;
			forumPost.PostedOn = postedOn;
			forumPost.Subject = subject;
			forumPost.PostedByID = postedByID;
			return forumPost;
		}
		private global::System.Guid _ID;
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
		public global::System.Guid ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Only the key setter skips equal values. The other setters report a change even
				// when the same value is written again.
				if (this._ID != value)
				{
					this.ReportPropertyChanging("ID");
					// For a non-nullable struct, SetValidValue simply returns the value; the call
					// keeps the pattern uniform across setters.
					this._ID = StructuralObject.SetValidValue(value, "ID");
					this.ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.DateTime _Modified;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
		/// <summary>
		/// This is the only nullable scalar, and neither factory sets it.
		/// </summary>
		private Nullable<global::System.Guid> _ModifiedByID;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
		public Nullable<global::System.Guid> ModifiedByID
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
		private global::System.String _Post;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
		public global::System.String Post
		{
			get
			{
				return this._Post;
			}
			set
			{
				this.ReportPropertyChanging("Post");
				// The false argument marks the column as non-nullable, so assigning null raises a
				// constraint exception instead of storing it.
				this._Post = StructuralObject.SetValidValue(value, false, "Post");
				this.ReportPropertyChanged("Post");
			}
		}
		private global::System.DateTime _PostedOn;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
		public global::System.DateTime PostedOn
		{
			get
			{
				return this._PostedOn;
			}
			set
			{
				this.ReportPropertyChanging("PostedOn");
				this._PostedOn = StructuralObject.SetValidValue(value, "PostedOn");
				this.ReportPropertyChanged("PostedOn");
			}
		}
		private global::System.String _Subject;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
		public global::System.String Subject
		{
			get
			{
				return this._Subject;
			}
			set
			{
				this.ReportPropertyChanging("Subject");
				// Subject follows the same non-null rule as Post.
				this._Subject = StructuralObject.SetValidValue(value, false, "Subject");
				this.ReportPropertyChanged("Subject");
			}
		}
		private global::System.Guid _PostedByID;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
		public global::System.Guid PostedByID
		{
			get
			{
				return this._PostedByID;
			}
			set
			{
				this.ReportPropertyChanging("PostedByID");
				this._PostedByID = StructuralObject.SetValidValue(value, "PostedByID");
				this.ReportPropertyChanged("PostedByID");
			}
		}
		
		/// <summary>
		/// Each get and set looks up the FK_ForumPosts_Forums reference again. Value is null when
		/// the reference has not been loaded or no forum is related.
		/// </summary>
		[XmlIgnore][SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ForumPosts_Forums", "Forums")]
		public Forum Forum
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Forum>("Callator.FK_ForumPosts_Forums", "Forums").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Forum>("Callator.FK_ForumPosts_Forums", "Forums").Value = value;
			}
		}
		[Browsable(false)]
		[DataMember()]
		public EntityReference<Forum> ForumReference
		{
			get
			{
				// Returns the reference object itself, so callers can load it or inspect it
				// without going through Value.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Forum>("Callator.FK_ForumPosts_Forums", "Forums");
			}
			set
			{
				// A null assignment is ignored. A non-null reference is attached with
				// InitializeRelatedReference, which serializers use when they rebuild the object
				// graph.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Forum>("Callator.FK_ForumPosts_Forums", "Forums", value);
				}
			}
		}
		
		/// <summary>
		/// This link uses the FK_ForumPosts_MemberPersons relationship with the ContactPerson end.
		/// It sits beside the PostedByID scalar but is a separate property.
		/// </summary>
		[XmlIgnore][SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ForumPosts_MemberPersons", "ContactPerson")]
		public ContactPerson PostedBy
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_ForumPosts_MemberPersons", "ContactPerson").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_ForumPosts_MemberPersons", "ContactPerson").Value = value;
			}
		}
		[Browsable(false)]
		[DataMember()]
		public EntityReference<ContactPerson> PostedByReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_ForumPosts_MemberPersons", "ContactPerson");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactPerson>("Callator.FK_ForumPosts_MemberPersons", "ContactPerson", value);
				}
			}
		}
		
		/// <summary>
		/// ChildPosts and ParentPost are the two ends, ForumPosts1 and ForumPosts, of the one
		/// self-relationship ForumPostsForumPosts. Adding a post here therefore changes that post's
		/// ParentPost.
		/// </summary>
		[XmlIgnore][SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "ForumPostsForumPosts", "ForumPosts1")]
		public EntityCollection<ForumPost> ChildPosts
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ForumPost>("Callator.ForumPostsForumPosts", "ForumPosts1");
			}
			set
			{
				// As with the reference setters, a null collection is ignored rather than cleared.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ForumPost>("Callator.ForumPostsForumPosts", "ForumPosts1", value);
				}
			}
		}
		
		[XmlIgnore][SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "ForumPostsForumPosts", "ForumPosts")]
		public ForumPost ParentPost
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ForumPost>("Callator.ForumPostsForumPosts", "ForumPosts").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ForumPost>("Callator.ForumPostsForumPosts", "ForumPosts").Value = value;
			}
		}
		[Browsable(false)]
		[DataMember()]
		public EntityReference<ForumPost> ParentPostReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ForumPost>("Callator.ForumPostsForumPosts", "ForumPosts");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ForumPost>("Callator.ForumPostsForumPosts", "ForumPosts", value);
				}
			}
		}

		#region Methods

		/// <summary>
		/// Refresh is an override that does nothing, so reloading has no effect on this entity.
		/// </summary>
		public override void Refresh()
		{
		}

		/// <summary>
		/// Reports success unconditionally and performs no post-save work.
		/// </summary>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}

		/// <summary>
		/// Reports Valid for every post. Non-null checks on Post and Subject therefore happen only
		/// in their setters.
		/// </summary>
		public override ValidationResults Saving()
		{
			return ValidationResults.Valid;
		}

		/// <summary>
		/// Passing a null forum throws at the DataContext access, after Forum has already been set
		/// to null.
		/// </summary>
		public static ForumPost CreateForumPost(Forum forum)
		{
			ForumPost forumPost = new ForumPost();
			// ID and PostedOn are written to their backing fields directly, so no change
			// notifications fire for them. PostedOn takes the current UTC time.
			forumPost._ID = Database.NewGuid();
			forumPost.Forum = forum;
			forumPost._PostedOn = DateTime.UtcNow;
			// The post is added to the forum's context only after its key and Forum link are set.
			// Post and Subject are still null at this point.
			forum.DataContext.AddToForumPostSet(forumPost);
			// _Updating is cleared last, after the post is already in the context.
			forumPost._Updating = false;
			return forumPost;
		}

		#endregion
	}
}

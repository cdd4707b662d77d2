#pragma warning disable 1591

namespace Evolution.API {
	using System;
	using System.Data.Objects;
	using System.Data.Objects.DataClasses;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	
	
	/// <summary>
	/// There are no comments for Callator.AffiliateMatrix in the schema.
	/// </summary>
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="AffiliateMatrix")]
	public class AffiliateMatrix : CallatorObject, ICallatorObject
	{
		/// <summary>
		/// Nothing is reloaded here; the entity's state is only what its Entity Framework
		/// properties hold.
		/// </summary>
		public override void Refresh() { }
		/// <summary>
		/// Post-save work is empty, so a save is always reported as successful once it reaches this
		/// step.
		/// </summary>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}
		
		/// <summary>
		/// All checks run and every failure is recorded through AddError, rather than stopping at
		/// the first invalid field, so the form can flag every field at once.
		/// </summary>
		public override ValidationResults Saving()
		{
			// Starts valid and only ever moves to Invalid; no later check sets it back.
			ValidationResults results = ValidationResults.Valid;
			
			// Make sure there is either a fee or a percentage.
			if (this.Fee.HasValue == false && this.Percentage.HasValue == false)
			{
				// A level must carry a fee or a percentage; both together also pass. A zero value
				// counts as present, since only HasValue is tested.
				results = ValidationResults.Invalid;
				// The same message goes on both fields because either one alone clears the error.
				AddError("Fee", "Please enter either a fee or a percentage.");
				AddError("Percentage", "Please enter either a fee or a percentage.");
			}
			
			// Make sure they enter a valid level name
			if (Caltanex.Validation.Empty(LevelName))
			{
				// LevelName is also declared non-nullable in the setter, but that setter only
				// rejects null; this check catches values that Caltanex.Validation.Empty treats as
				// empty.
				results = ValidationResults.Invalid;
				AddError("LevelName", "Please enter a valid Level Name.");
			}
			
			return results;
		}
		
		/// <summary>
		/// Builds a new level, attaches it to the given context and returns it ready for editing.
		/// The caller still has to save the context to persist it.
		/// </summary>
		public static AffiliateMatrix CreateAffiliateMatrix(CallatorContainer DataContext)
		{
			AffiliateMatrix	am = new AffiliateMatrix();
			// The key is generated here, not by the database, so the entity can be added to the
			// context and related to products before any save.
			am.ID = Database.NewGuid();
			// With no current division, CompanyDivisionID stays null and the level belongs to the
			// group of levels that have no division.
			if (CurrentUser.Division != null)
				am.CompanyDivisionID = CurrentUser.Division.ID;
			// MaxParticipants is non-nullable, so it starts at 0 explicitly rather than left to
			// chance.
			am.MaxParticipants = 0;
			// The new level's depth is the count of existing levels in the same division plus one.
			// For example, with 2 levels already in that division, ReferralLevel becomes 3. The
			// explicit null-on-both-sides test makes the no-division levels count as one group.
			// Objects added to the context but not yet saved are not counted, so two unsaved
			// creations in a row get the same number.
			am.ReferralLevel = DataContext.AffiliateMatrices.Count(a => (a.CompanyDivisionID == null && am.CompanyDivisionID == null) || a.CompanyDivisionID == am.CompanyDivisionID) + 1;
			// The entity must be in the context before the _Updating flag is cleared, so that
			// later property changes are tracked against an attached object.
			DataContext.AddToAffiliateMatrices(am);
			// Clearing the flag marks the end of setup; the assignments above are initial values,
			// not user edits.
			am._Updating = false;
			return am;
		}
		
		
		///<summary>
		/// Create a new AffiliateMatrix object.
		///<param name="id">Initial value of the ID property.</param>
		///<param name="modified">Initial value of the Modified property.</param>
		///<param name="levelName">Initial value of the LevelName property.</param>
		///<param name="maxParticipants">Initial value of the MaxParticipants property.</param>
		///</summary>
		public static AffiliateMatrix CreateAffiliateMatrix(global::System.Guid id, global::System.DateTime modified, global::System.String levelName, global::System.Int32 maxParticipants)
		{
			// Unlike the overload above, this one does not attach the entity to any context and
			// sets no division or referral level.
			AffiliateMatrix affiliateMatrix = new AffiliateMatrix();
			affiliateMatrix.ID = id;
			affiliateMatrix.Modified = modified;
			affiliateMatrix.LevelName = levelName;
			affiliateMatrix.MaxParticipants = maxParticipants;
			return affiliateMatrix;
		}
		#region Primitive Properties
		
		///<summary>
		/// There are no comments for Property ID in the schema.
		///</summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// The key is only reported as changing when the value really differs. Assigning an
				// identical ID to a tracked entity is therefore harmless, while a different ID on
				// a tracked entity is refused by Entity Framework.
				if (_ID != value)
				{
					ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value, "ID");
					ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Guid _ID;
		
		///<summary>
		/// There are no comments for Property Modified in the schema.
		///</summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.DateTime Modified
		{
			get
			{
				return _Modified;
			}
			set
			{
				ReportPropertyChanging("Modified");
				_Modified = StructuralObject.SetValidValue(value, "Modified");
				ReportPropertyChanged("Modified");
			}
		}
		private global::System.DateTime _Modified;
		
		///<summary>
		/// There are no comments for Property ModifiedByID in the schema.
		///</summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Guid> ModifiedByID
		{
			get
			{
				return _ModifiedByID;
			}
			set
			{
				ReportPropertyChanging("ModifiedByID");
				_ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
				ReportPropertyChanged("ModifiedByID");
			}
		}
		private global::System.Nullable<global::System.Guid> _ModifiedByID;
		
		///<summary>
		/// There are no comments for Property CompanyDivisionID in the schema.
		///</summary>
		[DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.Nullable<global::System.Guid> CompanyDivisionID
		{
			get
			{
				return _CompanyDivisionID;
			}
			set
			{
				ReportPropertyChanging("CompanyDivisionID");
				_CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
				ReportPropertyChanged("CompanyDivisionID");
			}
		}
		private global::System.Nullable<global::System.Guid> _CompanyDivisionID;
		
		///<summary>
		/// There are no comments for Property Fee in the schema.
		///</summary>
		[DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.Nullable<global::System.Decimal> Fee
		{
			get
			{
				return _Fee;
			}
			set
			{
				ReportPropertyChanging("Fee");
				_Fee = StructuralObject.SetValidValue(value, "Fee");
				ReportPropertyChanged("Fee");
			}
		}
		private global::System.Nullable<global::System.Decimal> _Fee;
		
		///<summary>
		/// There are no comments for Property LevelName in the schema.
		///</summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String LevelName
		{
			get
			{
				return _LevelName;
			}
			set
			{
				ReportPropertyChanging("LevelName");
				// The false argument makes null invalid, so assigning null throws here instead of
				// failing at save time.
				_LevelName = StructuralObject.SetValidValue(value, false, "LevelName");
				ReportPropertyChanged("LevelName");
			}
		}
		private global::System.String _LevelName;
		
		///<summary>
		/// There are no comments for Property MaxParticipants in the schema.
		///</summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 MaxParticipants
		{
			get
			{
				return _MaxParticipants;
			}
			set
			{
				ReportPropertyChanging("MaxParticipants");
				_MaxParticipants = StructuralObject.SetValidValue(value, "MaxParticipants");
				ReportPropertyChanged("MaxParticipants");
			}
		}
		private global::System.Int32 _MaxParticipants;
		
		///<summary>
		/// There are no comments for Property Percentage in the schema.
		///</summary>
		[DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.Nullable<global::System.Double> Percentage
		{
			get
			{
				return _Percentage;
			}
			set
			{
				ReportPropertyChanging("Percentage");
				_Percentage = StructuralObject.SetValidValue(value, "Percentage");
				ReportPropertyChanged("Percentage");
			}
		}
		private global::System.Nullable<global::System.Double> _Percentage;
		
		///<summary>
		/// There are no comments for Property ReferralLevel in the schema.
		///</summary>
		[DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.Nullable<global::System.Int32> ReferralLevel
		{
			get
			{
				return _ReferralLevel;
			}
			set
			{
				ReportPropertyChanging("ReferralLevel");
				_ReferralLevel = StructuralObject.SetValidValue(value, "ReferralLevel");
				ReportPropertyChanged("ReferralLevel");
			}
		}
		private global::System.Nullable<global::System.Int32> _ReferralLevel;
		#endregion
		#region Navigation Properties
		
		///<summary>
		/// No Metadata Documentation available.
		///</summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_AffiliateMatrixProducts_AffiliateMatrix", "AffiliateMatrixProduct")]
		public EntityCollection<AffiliateMatrixProduct> Products
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AffiliateMatrixProduct>("Callator.FK_AffiliateMatrixProducts_AffiliateMatrix", "AffiliateMatrixProduct");
			}
			set
			{
				// A null assignment is ignored, so the relationship manager always keeps a
				// collection to return.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AffiliateMatrixProduct>("Callator.FK_AffiliateMatrixProducts_AffiliateMatrix", "AffiliateMatrixProduct", value);
				}
			}
		}

		#endregion
	}
}
#pragma warning restore 1591

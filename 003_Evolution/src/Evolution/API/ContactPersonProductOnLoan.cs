namespace Evolution.API
{
	using System;
	using System.ComponentModel;
	using System.Data.Common;
	using System.Data.EntityClient;
	using System.Data.Objects;
	using System.Data.Objects.DataClasses;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// There are no comments for Callator.ContactPersonProductOnLoan in the schema.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference = true)]
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="ContactPersonProductOnLoan")]
	public class ContactPersonProductOnLoan : CallatorObject, ICallatorObject
	{
		#region Private Fields

		private System.Guid _ID;
		private System.DateTime _Modified;
		private Nullable<System.Guid> _ModifiedByID;
		private System.Guid _MemberPersonID;
		private System.Guid _EmployeeProductOnLoanID;
		private System.DateTime _LoanedOn;
		/// <summary>
		/// Null here means the product has not come back yet; the returned condition and shipping
		/// fields belong with a set value.
		/// </summary>
		private Nullable<System.DateTime> _Returned;
		private string _Notes;
		private Nullable<System.DateTime> _DueDate;
		private string _LoanedCondition;
		private Nullable<System.Guid> _LoanedShippingMethodID;
		private string _LoanedShippingNo;
		private string _ReferenceNo;
		private string _ReturnedCondition;
		private Nullable<System.Guid> _ReturnedShippingMethodID;
		private string _ReturnedShippingNo;

		#endregion

		#region Generated Code
 
		/// <summary>
		/// Refresh, Saving and Saved are overrides hooked into the CallatorObject save cycle;
		/// here they add no behaviour, so every save of this entity passes validation and reports
		/// success.
		/// </summary>
		public override void Refresh() 
		{
		} 

		/// <summary>
		/// Returning Valid means no field checks run for this entity before saving, so rules such
		/// as a due date after the loan date are not enforced here.
		/// </summary>
		public override ValidationResults Saving() 
		{
            return ValidationResults.Valid;
		} 

		public override UpdateResults Saved() 
		{
            return UpdateResults.Successfull;
		} 

		/// <summary>
		/// Create a new 'ContactPersonProductOnLoan' object.
		/// </summary>
		public static ContactPersonProductOnLoan CreateContactPersonProductOnLoan(System.Guid id, System.DateTime modified, System.Guid memberPersonID, System.Guid employeeProductOnLoanID, System.DateTime loanedOn) 
		{
			// The factory fills only the non-nullable scalar columns; every nullable field stays
			// null and both navigation references stay unset until assigned separately.
			ContactPersonProductOnLoan cpProductOnLoan = new ContactPersonProductOnLoan();
			cpProductOnLoan.ID = id;
			cpProductOnLoan.Modified = modified;
			cpProductOnLoan.MemberPersonID = memberPersonID;
			cpProductOnLoan.EmployeeProductOnLoanID = employeeProductOnLoanID;
			cpProductOnLoan.LoanedOn = loanedOn;
			return cpProductOnLoan;
		}
		/// <summary>
		/// There are no comments for ID on the entity.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
		[DataMember()]
		public System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// The key setter is the only one that skips the change notifications when the
				// value is unchanged, so reassigning the same key never marks the entity as
				// modified; all other setters report a change even when the value is the same.
				if (_ID != value)
				{
					this.ReportPropertyChanging("ID");
					// SetValidValue checks a value against the column's rules before it is stored;
					// for a Guid or DateTime it returns the value as given.
					_ID = StructuralObject.SetValidValue(value, "ID");
					this.ReportPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// There are no comments for Modified on the entity.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
		[DataMember()]
		public System.DateTime Modified
		{
			get
			{
				return _Modified;
			}
			set
			{
				this.ReportPropertyChanging("Modified");
				_Modified = StructuralObject.SetValidValue(value, "Modified");
				this.ReportPropertyChanged("Modified");
			}
		}

		/// <summary>
		/// There are no comments for ModifiedByID on the entity.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
		[DataMember()]
		public Nullable<System.Guid> ModifiedByID
		{
			get
			{
				return _ModifiedByID;
			}
			set
			{
				this.ReportPropertyChanging("ModifiedByID");
				_ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
				this.ReportPropertyChanged("ModifiedByID");
			}
		}

		/// <summary>
		/// There are no comments for MemberPersonID on the entity.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
		[DataMember()]
		public System.Guid MemberPersonID
		{
			get
			{
				return _MemberPersonID;
			}
			set
			{
				this.ReportPropertyChanging("MemberPersonID");
				_MemberPersonID = StructuralObject.SetValidValue(value, "MemberPersonID");
				this.ReportPropertyChanged("MemberPersonID");
			}
		}

		/// <summary>
		/// There are no comments for EmployeeProductOnLoanID on the entity.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
		[DataMember()]
		public System.Guid EmployeeProductOnLoanID
		{
			get
			{
				return _EmployeeProductOnLoanID;
			}
			set
			{
				this.ReportPropertyChanging("EmployeeProductOnLoanID");
				_EmployeeProductOnLoanID = StructuralObject.SetValidValue(value, "EmployeeProductOnLoanID");
				this.ReportPropertyChanged("EmployeeProductOnLoanID");
			}
		}

		/// <summary>
		/// There are no comments for LoanedOn on the entity.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
		[DataMember()]
		public System.DateTime LoanedOn
		{
			get
			{
				return _LoanedOn;
			}
			set
			{
				this.ReportPropertyChanging("LoanedOn");
				_LoanedOn = StructuralObject.SetValidValue(value, "LoanedOn");
				this.ReportPropertyChanged("LoanedOn");
			}
		}

		/// <summary>
		/// There are no comments for Returned on the entity.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
		[DataMember()]
		public Nullable<System.DateTime> Returned
		{
			get
			{
				return _Returned;
			}
			set
			{
				this.ReportPropertyChanging("Returned");
				_Returned = StructuralObject.SetValidValue(value, "Returned");
				this.ReportPropertyChanged("Returned");
			}
		}

		/// <summary>
		/// There are no comments for Notes on the entity.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
		[DataMember()]
		public string Notes
		{
			get
			{
				return _Notes;
			}
			set
			{
				this.ReportPropertyChanging("Notes");
				// The "true" argument allows null for this string column, matching IsNullable =
				// true above; passing false would make a null value throw instead of being stored.
				_Notes = StructuralObject.SetValidValue(value, true, "Notes");
				this.ReportPropertyChanged("Notes");
			}
		}

		/// <summary>
		/// There are no comments for DueDate on the entity.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
		[DataMember()]
		public Nullable<System.DateTime> DueDate
		{
			get
			{
				return _DueDate;
			}
			set
			{
				this.ReportPropertyChanging("DueDate");
				_DueDate = StructuralObject.SetValidValue(value, "DueDate");
				this.ReportPropertyChanged("DueDate");
			}
		}

		/// <summary>
		/// There are no comments for LoanedCondition on the entity.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
		[DataMember()]
		public string LoanedCondition
		{
			get
			{
				return _LoanedCondition;
			}
			set
			{
				this.ReportPropertyChanging("LoanedCondition");
				_LoanedCondition = StructuralObject.SetValidValue(value, true, "LoanedCondition");
				this.ReportPropertyChanged("LoanedCondition");
			}
		}

		/// <summary>
		/// There are no comments for LoanedShippingMethodID on the entity.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
		[DataMember()]
		public Nullable<System.Guid> LoanedShippingMethodID
		{
			get
			{
				return _LoanedShippingMethodID;
			}
			set
			{
				this.ReportPropertyChanging("LoanedShippingMethodID");
				_LoanedShippingMethodID = StructuralObject.SetValidValue(value, "LoanedShippingMethodID");
				this.ReportPropertyChanged("LoanedShippingMethodID");
			}
		}

		/// <summary>
		/// There are no comments for LoanedShippingNo on the entity.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
		[DataMember()]
		public string LoanedShippingNo
		{
			get
			{
				return _LoanedShippingNo;
			}
			set
			{
				this.ReportPropertyChanging("LoanedShippingNo");
				_LoanedShippingNo = StructuralObject.SetValidValue(value, true, "LoanedShippingNo");
				this.ReportPropertyChanged("LoanedShippingNo");
			}
		}

		/// <summary>
		/// There are no comments for ReferenceNo on the entity.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
		[DataMember()]
		public string ReferenceNo
		{
			get
			{
				return _ReferenceNo;
			}
			set
			{
				this.ReportPropertyChanging("ReferenceNo");
				_ReferenceNo = StructuralObject.SetValidValue(value, true, "ReferenceNo");
				this.ReportPropertyChanged("ReferenceNo");
			}
		}

		/// <summary>
		/// There are no comments for ReturnedCondition on the entity.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
		[DataMember()]
		public string ReturnedCondition
		{
			get
			{
				return _ReturnedCondition;
			}
			set
			{
				this.ReportPropertyChanging("ReturnedCondition");
				_ReturnedCondition = StructuralObject.SetValidValue(value, true, "ReturnedCondition");
				this.ReportPropertyChanged("ReturnedCondition");
			}
		}

		/// <summary>
		/// There are no comments for ReturnedShippingMethodID on the entity.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
		[DataMember()]
		public Nullable<System.Guid> ReturnedShippingMethodID
		{
			get
			{
				return _ReturnedShippingMethodID;
			}
			set
			{
				this.ReportPropertyChanging("ReturnedShippingMethodID");
				_ReturnedShippingMethodID = StructuralObject.SetValidValue(value, "ReturnedShippingMethodID");
				this.ReportPropertyChanged("ReturnedShippingMethodID");
			}
		}

		/// <summary>
		/// There are no comments for ReturnedShippingNo on the entity.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
		[DataMember()]
		public string ReturnedShippingNo
		{
			get
			{
				return _ReturnedShippingNo;
			}
			set
			{
				this.ReportPropertyChanging("ReturnedShippingNo");
				_ReturnedShippingNo = StructuralObject.SetValidValue(value, true, "ReturnedShippingNo");
				this.ReportPropertyChanged("ReturnedShippingNo");
			}
		}


		/// <summary>
		/// There are no comments for ContactPerson in the schema.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPersonProductsOnLoan_MemberPersons", "ContactPerson")]
		public ContactPerson ContactPerson
		{
			get
			{
				// Reads through the relationship manager rather than MemberPersonID, so this is
				// null when the related contact person has not been loaded or attached, even
				// though MemberPersonID holds a value.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_MemberPersonProductsOnLoan_MemberPersons", "ContactPerson").Value;
			}
			// Assigning here changes the relationship, not the MemberPersonID field directly; the
			// two can differ until the context reconciles them.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_MemberPersonProductsOnLoan_MemberPersons", "ContactPerson").Value = value;
			}
		}
		/// <summary>
		/// There are no comments for ContactPerson in the schema.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMember()]
		public EntityReference<ContactPerson> ContactPersonReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_MemberPersonProductsOnLoan_MemberPersons", "ContactPerson");
			}
			set
			{
              	// A null reference is ignored silently, so an existing relationship cannot be
              	// cleared through this setter; this guard lets deserialization supply the
              	// reference object without replacing it with null.
              	if ((value != null))
              	{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactPerson>("Callator.FK_MemberPersonProductsOnLoan_MemberPersons", "ContactPerson", value);
              	}
			}
		}
		/// <summary>
		/// There are no comments for EmployeeProductOnLoan in the schema.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPersonProductsOnLoan_UserProductsOnLoan", "UserProductsOnLoan")]
		public EmployeeProductOnLoan EmployeeProductOnLoan
		{
			get
			{
				// The relationship name and role name strings must match the entity model exactly;
				// a mismatch fails only at run time, on first access.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeProductOnLoan>("Callator.FK_MemberPersonProductsOnLoan_UserProductsOnLoan", "UserProductsOnLoan").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeProductOnLoan>("Callator.FK_MemberPersonProductsOnLoan_UserProductsOnLoan", "UserProductsOnLoan").Value = value;
			}
		}
		/// <summary>
		/// There are no comments for EmployeeProductOnLoan in the schema.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMember()]
		public EntityReference<EmployeeProductOnLoan> EmployeeProductOnLoanReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeProductOnLoan>("Callator.FK_MemberPersonProductsOnLoan_UserProductsOnLoan", "UserProductsOnLoan");
			}
			set
			{
              	if ((value != null))
              	{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EmployeeProductOnLoan>("Callator.FK_MemberPersonProductsOnLoan_UserProductsOnLoan", "UserProductsOnLoan", value);
              	}
			}
		}

		#endregion
	}
}

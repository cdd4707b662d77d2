/*
 * Defines four change-tracked Entity Framework entity classes: contract tickets, stored passwords,
 * personnel-file notes and photos, each tied to an employee or an employee contract. Every scalar
 * property stores its backing field through StructuralObject.SetValidValue, with
 * ReportPropertyChanging before and ReportPropertyChanged after. Every navigation property reads
 * or writes an EntityReference, fetched from the RelationshipManager by relationship name and role
 * name. The ticket and password classes each have a second factory that generates a new ID and
 * adds the object to a data container; the other factories only set values and add nothing. Each
 * class overrides the base hooks Refresh, Saving and Saved, but only EmployeePassword validates
 * anything, and it also exposes a bindable property that converts to and from the stored Password.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Caltanex;
using Caltanex.Text;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
namespace Evolution.API
{
	#region EmployeeContractTicket

	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="EmployeeContractTicket")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
    public class EmployeeContractTicket : CallatorObject, ICallatorObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new EmployeeContractTicket object.
		/// </summary>
		/// <param name="Contract">Related EmployeeContract object.</param>
		public static EmployeeContractTicket CreateEmployeeContractTicket(EmployeeContract Contract)
		{
			// Creates a ticket that is already attached to its contract. The ID comes from
			// Database.NewGuid and is written to the backing field directly, so the new key raises
			// no change notification.
			EmployeeContractTicket employeeContractTicket = new EmployeeContractTicket();
			employeeContractTicket._ID = Database.NewGuid();
            // The relationship is set first, and the container is then read from Contract itself.
            // Contract must not be null: a null argument fails as soon as its DataContext is read.
            employeeContractTicket.Contract = Contract;
            // The contract's own container is used, so the ticket is tracked by the same context
            // as the contract it points to.
            Contract.DataContext.AddToEmployeeContractTickets(employeeContractTicket);
			// This base class flag is cleared only after the add. The value-based factory below
			// never touches it.
			employeeContractTicket._Updating = false;
            return employeeContractTicket;
		}
		/// <summary>
		/// Builds a detached ticket through the public setters, so each assignment raises change
		/// notifications. The ticket is added to no container, and the contract is given only as
		/// the ContractID value. A null fromCountry is rejected by the FromCountry setter.
		/// </summary>
		public static EmployeeContractTicket CreateEmployeeContractTicket(global::System.Guid id, global::System.DateTime modified, global::System.String fromCountry, global::System.Decimal ticketValue, global::System.Guid contractID)
		{
			EmployeeContractTicket employeeContractTicket = new EmployeeContractTicket();
			employeeContractTicket.ID = id;
			employeeContractTicket.Modified = modified;
			employeeContractTicket.FromCountry = fromCountry;
			employeeContractTicket.TicketValue = ticketValue;
			employeeContractTicket.ContractID = contractID;
			return employeeContractTicket;
		}
		#endregion
		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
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
				// The key is reported and stored only when it differs. Assigning the current ID
				// again raises no notifications, unlike the other setters, which report every
				// assignment, even of an equal value.
				if (_ID != value)
				{
					
					// Calling ReportPropertyChanging before the assignment and
					// ReportPropertyChanged after it lets the change tracker see both the old and
					// the new value. Every setter in this file keeps that order.
					ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value, "ID");
					ReportPropertyChanged("ID");
					
				}
			}
		}
		/// <summary>
		/// The first factory writes this field directly to bypass the notifying setter.
		/// </summary>
		private global::System.Guid _ID;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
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
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> ModifiedByID
		{
			get
			{
				return _ModifiedByID;
			}
			set
			{
				ReportPropertyChanging("ModifiedByID");
				// A null Guid is accepted, matching IsNullable=true on the attribute.
				_ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
				ReportPropertyChanged("ModifiedByID");
			}
		}
		private Nullable<global::System.Guid> _ModifiedByID;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String FromAirport
		{
			get
			{
				return _FromAirport;
			}
			set
			{
				ReportPropertyChanging("FromAirport");
				// The argument true tells SetValidValue that null is allowed, matching
				// IsNullable=true on the attribute.
				_FromAirport = StructuralObject.SetValidValue(value, true, "FromAirport");
				ReportPropertyChanged("FromAirport");
			}
		}
		private global::System.String _FromAirport;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String FromCountry
		{
			get
			{
				return _FromCountry;
			}
			set
			{
				ReportPropertyChanging("FromCountry");
				// The argument false makes SetValidValue throw on null, so FromCountry cannot be
				// set to null through this setter.
				_FromCountry = StructuralObject.SetValidValue(value, false, "FromCountry");
				ReportPropertyChanged("FromCountry");
			}
		}
		private global::System.String _FromCountry;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Decimal TicketValue
		{
			get
			{
				return _TicketValue;
			}
			set
			{
				ReportPropertyChanging("TicketValue");
				// Any decimal is stored; no range or sign check is made here or in Saving.
				_TicketValue = StructuralObject.SetValidValue(value, "TicketValue");
				ReportPropertyChanged("TicketValue");
			}
		}
		private global::System.Decimal _TicketValue;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String ToAirport
		{
			get
			{
				return _ToAirport;
			}
			set
			{
				ReportPropertyChanging("ToAirport");
				_ToAirport = StructuralObject.SetValidValue(value, true, "ToAirport");
				ReportPropertyChanged("ToAirport");
			}
		}
		private global::System.String _ToAirport;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String ToCountry
		{
			get
			{
				return _ToCountry;
			}
			set
			{
				ReportPropertyChanging("ToCountry");
				_ToCountry = StructuralObject.SetValidValue(value, true, "ToCountry");
				ReportPropertyChanged("ToCountry");
			}
		}
		private global::System.String _ToCountry;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Guid ContractID
		{
			get
			{
				return _ContractID;
			}
			set
			{
				ReportPropertyChanging("ContractID");
				_ContractID = StructuralObject.SetValidValue(value, "ContractID");
				ReportPropertyChanged("ContractID");
			}
		}
		private global::System.Guid _ContractID;

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// Gets or sets the Contract.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserEmploymentContractTickets_UserEmploymentContracts", "UserEmploymentContract")]
        public EmployeeContract Contract
		{
			get
			{
				// Value is null when no contract is related or when the reference is not loaded.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeContract>("Callator.FK_UserEmploymentContractTickets_UserEmploymentContracts", "UserEmploymentContract").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeContract>("Callator.FK_UserEmploymentContractTickets_UserEmploymentContracts", "UserEmploymentContract").Value = value;
			}
		}
		/// <summary>
		/// Gets or sets the Contract
		/// </summary>
		[Browsable(false)]
		[DataMemberAttribute()]
		public EntityReference<EmployeeContract> ContractReference
		{
			get
			{
				// Returns the EntityReference itself, for loading or inspecting the relationship
				// rather than only reading the related object.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeContract>("Callator.FK_UserEmploymentContractTickets_UserEmploymentContracts", "UserEmploymentContract");
			}
			set
			{
				// A null assignment is ignored and the existing reference stays. A non-null one
				// initializes the relationship with the given reference.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EmployeeContract>("Callator.FK_UserEmploymentContractTickets_UserEmploymentContracts", "UserEmploymentContract", value);
				}
			}
		}
		
		#endregion
        #region Extended Properties
        #endregion
        /// <summary>
        /// An empty override, so refreshing a ticket changes nothing in this class.
        /// </summary>
        public override void Refresh()
        {
            return;
        }
        /// <summary>
        /// No field is checked: every ticket is reported Valid before saving.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
        /// <summary>
        /// Success is reported after every save, whatever the outcome.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
    }

	#endregion
	
	#region EmployeePassword

	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="EmployeePassword")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
    public class EmployeePassword : CallatorObject, ICallatorObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new EmployeePassword object.
		/// </summary>
		/// <param name="EmployeeID">Initial value of the EmployeeID property.</param>
		/// <param name="DataContext">Container the new object is added to.</param>
		public static EmployeePassword CreateEmployeePassword(Guid EmployeeID, CallatorContainer DataContext)
		{
			// Creates a password record for the given employee and adds it to the supplied
			// container. All four strings start as string.Empty rather than null, so the setters
			// of the non-nullable Password and Description accept them.
			EmployeePassword employeePassword = new EmployeePassword();
            // Written to the field directly, so the generated key raises no change notification.
            employeePassword._ID = Database.NewGuid();
            // The Guid converts implicitly to the Nullable<Guid> EmployeeID, so a record made here
            // always has an employee ID.
            employeePassword.EmployeeID = EmployeeID;
            employeePassword.Name = string.Empty;
            employeePassword.Password = string.Empty;
            employeePassword.Description = string.Empty;
            employeePassword.Login = string.Empty;
            // DataContext must not be null. The object is added only after all its values are set.
            DataContext.AddToEmployeePasswords(employeePassword);
            // Cleared after the add, in the same order as in the ticket factory.
            employeePassword._Updating = false;
            return employeePassword;
		}
		/// <summary>
		/// Builds a detached record through the public setters and adds it to no container.
		/// Password and description must not be null, because both setters pass false for
		/// nullability. EmployeeID, Name and Login stay null.
		/// </summary>
		public static EmployeePassword CreateEmployeePassword(global::System.Guid id, global::System.DateTime modified, global::System.String password, global::System.String description)
		{
			EmployeePassword employeePassword = new EmployeePassword();
			employeePassword.ID = id;
			employeePassword.Modified = modified;
			employeePassword.Password = password;
			employeePassword.Description = description;
			return employeePassword;
		}
		#endregion
		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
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
				// As in the other classes, an unchanged key raises no notifications.
				if (_ID != value)
				{
					
					ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value, "ID");
					ReportPropertyChanged("ID");
					
				}
			}
		}
		private global::System.Guid _ID;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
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
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> ModifiedByID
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
		private Nullable<global::System.Guid> _ModifiedByID;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Password
		{
			get
			{
				return _Password;
			}
			set
			{
				ReportPropertyChanging("Password");
                // The setter stores the string exactly as given. The conversion happens only in
                // DecryptedPassword.
                _Password = StructuralObject.SetValidValue(value, false, "Password");
				ReportPropertyChanged("Password");
			}
		}
		private global::System.String _Password;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> EmployeeID
		{
			get
			{
				return _EmployeeID;
			}
			set
			{
				ReportPropertyChanging("EmployeeID");
				// The setter accepts null, so a record built by the value-based factory has no
				// employee until one is set.
				_EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
				ReportPropertyChanged("EmployeeID");
			}
		}
		private Nullable<global::System.Guid> _EmployeeID;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Description
		{
			get
			{
				return _Description;
			}
			set
			{
				ReportPropertyChanging("Description");
                // Passing false makes a null description throw here, before Saving would report
                // it.
                _Description = StructuralObject.SetValidValue(value, false, "Description");
				ReportPropertyChanged("Description");
			}
		}
		private global::System.String _Description;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String Login
		{
			get
			{
				return _Login;
			}
			set
			{
				ReportPropertyChanging("Login");
				// Login is nullable in the model, but Saving still adds an error when
				// Login.Empty() is true.
				_Login = StructuralObject.SetValidValue(value, true, "Login");
				ReportPropertyChanged("Login");
			}
		}
		private global::System.String _Login;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				ReportPropertyChanging("Name");
				_Name = StructuralObject.SetValidValue(value, true, "Name");
				ReportPropertyChanged("Name");
			}
		}
		private global::System.String _Name;

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// Gets or sets the Employee.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserPasswords_Users", "Employee")]
        public Employee Employee
		{
			get
			{
				// Value is null when no employee is related or when the reference is not loaded.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserPasswords_Users", "Employee").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserPasswords_Users", "Employee").Value = value;
			}
		}
		/// <summary>
		/// Gets or sets the Employee
		/// </summary>
		[Browsable(false)]
		[DataMemberAttribute()]
		public EntityReference<Employee> EmployeeReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserPasswords_Users", "Employee");
			}
			set
			{
				// A null assignment is ignored, as in every Reference setter in this file.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_UserPasswords_Users", "Employee", value);
				}
			}
		}
		
		#endregion
        #region Extended Properties
        #region Bindable Properties
        /// <summary>
        /// Bindable view of Password. Reading returns Password.DecryptString("~"). Writing stores
        /// value.EncryptString("~") through the Password setter, so the change notifications and
        /// the non-null check of Password apply. The notifications name Password, not
        /// DecryptedPassword.
        /// </summary>
        [Bindable(true)]
        public string DecryptedPassword
        {
            // Reads go through the stored Password each time; no converted value is cached.
            get { return Password.DecryptString("~"); }
            set { Password = value.EncryptString("~"); }
        }
        #endregion
        #endregion
        /// <summary>
        /// Returns Name, which is null for a record made by the value-based factory until Name is
        /// set.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
        public override void Refresh()
        {
            return;
        }
        /// <summary>
        /// Runs every check instead of stopping at the first failure, so each failing field gets
        /// its own error. Once result becomes Invalid it stays Invalid. For example, a record with
        /// an empty Name and Login collects two errors and returns Invalid.
        /// </summary>
        public override ValidationResults Saving()
        {

            ValidationResults result = ValidationResults.Valid;

            // Name and Login are tested with Empty(); Password and Description below are tested
            // with Null().
            if (Name.Empty())
            {
                this.AddError("Name", "Please enter a valid name.");
                result = ValidationResults.Invalid;
            }

            if (Login.Empty())
            {
                this.AddError("Login", "Please enter a valid Login");
                result = ValidationResults.Invalid;
            }

            if (Password.Null())
            {
                // The same message is recorded under both Password and DecryptedPassword, so
                // whichever of the two properties is shown to the user carries the error.
                this.AddError("Password", "Please enter a valid Password.");
                this.AddError("DecryptedPassword", "Please enter a valid Password.");
                result = ValidationResults.Invalid;
            }

            // Description goes through the same Null() test as Password.
            if (Description.Null())
            {
                this.AddError("Description", "Please enter a valid Description.");
                result = ValidationResults.Invalid;
            }

            return result;
        }
        /// <summary>
        /// Success is reported unconditionally after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
    }

	#endregion
	
	#region EmployeePersonnelFile

	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="EmployeePersonnelFile")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class EmployeePersonnelFile : CallatorObject, ICallatorObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new EmployeePersonnelFile object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="date">Initial value of the Date property.</param>
		/// <param name="byID">Initial value of the ByID property.</param>
		/// <param name="employeeID">Initial value of the EmployeeID property.</param>
		/// <param name="note">Initial value of the Note property.</param>
		public static EmployeePersonnelFile CreateEmployeePersonnelFile(global::System.Guid id, global::System.DateTime modified, global::System.DateTime date, global::System.Guid byID, global::System.Guid employeeID, global::System.String note)
		{
			// Builds a detached note through the public setters and adds it to no container. No ID
			// is generated here, so the caller supplies it. A null note is rejected by the Note
			// setter, which passes false for nullability.
			EmployeePersonnelFile employeePersonnelFile = new EmployeePersonnelFile();
			employeePersonnelFile.ID = id;
			employeePersonnelFile.Modified = modified;
			employeePersonnelFile.Date = date;
			employeePersonnelFile.ByID = byID;
			employeePersonnelFile.EmployeeID = employeeID;
			employeePersonnelFile.Note = note;
			return employeePersonnelFile;
		}
		#endregion
		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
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
				// Only a different key is reported and stored.
				if (_ID != value)
				{
					
					ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value, "ID");
					ReportPropertyChanged("ID");
					
				}
			}
		}
		private global::System.Guid _ID;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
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
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> ModifiedByID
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
		private Nullable<global::System.Guid> _ModifiedByID;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.DateTime Date
		{
			get
			{
				return _Date;
			}
			set
			{
				ReportPropertyChanging("Date");
				// The date is stored as given, with no check against Modified or the current time.
				_Date = StructuralObject.SetValidValue(value, "Date");
				ReportPropertyChanged("Date");
			}
		}
		private global::System.DateTime _Date;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Guid ByID
		{
			get
			{
				return _ByID;
			}
			set
			{
				ReportPropertyChanging("ByID");
				// ByID is a plain Guid value. The By navigation property below reaches an Employee
				// through a separate relationship.
				_ByID = StructuralObject.SetValidValue(value, "ByID");
				ReportPropertyChanged("ByID");
			}
		}
		private global::System.Guid _ByID;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Guid EmployeeID
		{
			get
			{
				return _EmployeeID;
			}
			set
			{
				ReportPropertyChanging("EmployeeID");
				// Not nullable, so every note carries an employee ID, even before any Employee
				// navigation is loaded.
				_EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
				ReportPropertyChanged("EmployeeID");
			}
		}
		private global::System.Guid _EmployeeID;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Note
		{
			get
			{
				return _Note;
			}
			set
			{
				ReportPropertyChanging("Note");
				// Passing false makes SetValidValue throw on a null note. An empty string is still
				// accepted.
				_Note = StructuralObject.SetValidValue(value, false, "Note");
				ReportPropertyChanged("Note");
			}
		}
		private global::System.String _Note;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> CategoryID
		{
			get
			{
				return _CategoryID;
			}
			set
			{
				// Nullable, so a note may have no category.
				ReportPropertyChanging("CategoryID");
				_CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
				ReportPropertyChanged("CategoryID");
			}
		}
		private Nullable<global::System.Guid> _CategoryID;

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// Gets or sets the Employee.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserPersonnelFiles_Users", "Employee")]
        public Employee Employee
		{
			get
			{
				// Employee and By both return Employee objects, but through different relationship
				// names, so they can refer to different employees.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserPersonnelFiles_Users", "Employee").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserPersonnelFiles_Users", "Employee").Value = value;
			}
		}
		/// <summary>
		/// Gets or sets the Employee
		/// </summary>
		[Browsable(false)]
		[DataMemberAttribute()]
		public EntityReference<Employee> EmployeeReference
		{
			get
			{
				// Uses the same relationship and role names as the Employee property, so both see
				// one reference.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserPersonnelFiles_Users", "Employee");
			}
			set
			{
				// A null assignment is ignored, leaving the current reference in place.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_UserPersonnelFiles_Users", "Employee", value);
				}
			}
		}
		/// <summary>
		/// Gets or sets the Category.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CategoryUserPersonnelFile", "Category")]
		public Category Category
		{
			get
			{
				// Value is null when no category is related or when the reference is not loaded.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryUserPersonnelFile", "Category").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryUserPersonnelFile", "Category").Value = value;
			}
		}
		/// <summary>
		/// Gets or sets the Category
		/// </summary>
		[Browsable(false)]
		[DataMemberAttribute()]
		public EntityReference<Category> CategoryReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryUserPersonnelFile", "Category");
			}
			set
			{
				// A null assignment is ignored here too, so this setter cannot clear the category
				// reference.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryUserPersonnelFile", "Category", value);
				}
			}
		}
		/// <summary>
		/// Gets or sets the By.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeEmployeePersonnelFile", "Employee")]
		public Employee By
		{
			get
			{
				// The role name is "Employee" in both relationships; only the relationship name
				// tells By apart from Employee.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeEmployeePersonnelFile", "Employee").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeEmployeePersonnelFile", "Employee").Value = value;
			}
		}
		/// <summary>
		/// Gets or sets the By
		/// </summary>
		[Browsable(false)]
		[DataMemberAttribute()]
		public EntityReference<Employee> ByReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeEmployeePersonnelFile", "Employee");
			}
			set
			{
				// Non-null references initialize the By relationship, and null is ignored.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeEmployeePersonnelFile", "Employee", value);
				}
			}
		}
		
		#endregion
        #region Extended Properties
        #endregion
        /// <summary>
        /// An empty override, so refreshing a note changes nothing here.
        /// </summary>
        public override void Refresh()
        {
            return;
        }
        /// <summary>
        /// No field is checked: every note is reported Valid.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
        /// <summary>
        /// Success is reported after every save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
    }

	#endregion
	
	#region EmployeePhoto

	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="EmployeePhoto")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
    public class EmployeePhoto : CallatorObject, ICallatorObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new EmployeePhoto object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="employeeID">Initial value of the EmployeeID property.</param>
		public static EmployeePhoto CreateEmployeePhoto(global::System.Guid id, global::System.DateTime modified, global::System.Guid employeeID)
		{
			// Builds a detached photo through the public setters and adds it to no container.
			// Photo is left null, which its nullable setter allows.
			EmployeePhoto employeePhoto = new EmployeePhoto();
			employeePhoto.ID = id;
			employeePhoto.Modified = modified;
			employeePhoto.EmployeeID = employeeID;
			return employeePhoto;
		}
		#endregion
		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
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
				// An unchanged key raises no notifications.
				if (_ID != value)
				{
					
					ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value, "ID");
					ReportPropertyChanged("ID");
					
				}
			}
		}
		private global::System.Guid _ID;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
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
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> ModifiedByID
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
		private Nullable<global::System.Guid> _ModifiedByID;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Guid EmployeeID
		{
			get
			{
				return _EmployeeID;
			}
			set
			{
				ReportPropertyChanging("EmployeeID");
				// Not nullable, so each photo carries an employee ID.
				_EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
				ReportPropertyChanged("EmployeeID");
			}
		}
		private global::System.Guid _EmployeeID;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Byte[] Photo
		{
			get
			{
				// Unlike every other getter in this file, this one reads the byte array through
				// StructuralObject.GetValidValue instead of returning the field directly.
				return StructuralObject.GetValidValue(_Photo);
			}
			set
			{
				ReportPropertyChanging("Photo");
				// Passing true permits null, so a photo's bytes can be cleared. No size or format
				// check is made.
				_Photo = StructuralObject.SetValidValue(value, true, "Photo");
				ReportPropertyChanged("Photo");
			}
		}
		private global::System.Byte[] _Photo;

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// Gets or sets the Employee.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserPhoto_Users", "Employee")]
        public Employee Employee
		{
			get
			{
				// Value is null when no employee is related or when the reference is not loaded.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserPhoto_Users", "Employee").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserPhoto_Users", "Employee").Value = value;
			}
		}
		/// <summary>
		/// Gets or sets the Employee
		/// </summary>
		[Browsable(false)]
		[DataMemberAttribute()]
		public EntityReference<Employee> EmployeeReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserPhoto_Users", "Employee");
			}
			set
			{
				// A null assignment is ignored, as in the other Reference setters.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_UserPhoto_Users", "Employee", value);
				}
			}
		}
		
		#endregion
        #region Extended Properties
        #endregion
        /// <summary>
        /// An empty override, so refreshing a photo changes nothing here.
        /// </summary>
        public override void Refresh()
        {
            return;
        }
        /// <summary>
        /// No check is made on Photo or EmployeeID: every photo is reported Valid.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
        /// <summary>
        /// Success is reported after every save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
    }

	#endregion
}

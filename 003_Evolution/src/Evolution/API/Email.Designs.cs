/*
 * Defines three entity classes that Entity Framework maps through the Edm attributes: addresses
 * and attachments that belong to an Email, and stand-alone email templates. The short factory
 * overloads build an object, give it a key from Database.NewGuid and register it with a data
 * context through an AddTo method. They clear _Updating only after that registration. The
 * overloads that take every column as a parameter only fill properties and never touch a context.
 * Every scalar setter wraps its write in ReportPropertyChanging and ReportPropertyChanged so the
 * object context can track the change. The navigation properties read and write the owning Email
 * through the RelationshipManager, using the named foreign-key relationship.
 */
using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.Objects.DataClasses;

namespace Evolution.API
{
	/// <summary>
	/// An address row tied to one Email through FK_EmailAddresses_Email. Its Type enum is stored in
	/// the schema as a byte column.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference = true)]
	[EdmEntityType(NamespaceName = "Callator", Name = "EmailAddress")]
	public class EmailAddress : CallatorObject, ICallatorObject
	{
		#region ICallatorObject
		/// <summary>
		/// The CallatorObject hooks do no work for addresses: Saving always returns Valid and Saved
		/// always returns Successfull, so an address never blocks a save.
		/// </summary>
		public override void Refresh()
		{
		}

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
		/// Looks up the display name for Address before building the row. Employees are searched
		/// first on Email and HomeEmail, then contact persons on Email, HomeEmail and MobileEmail.
		/// An employee match wins even when a contact person has the same address.
		/// </summary>
		public static EmailAddress CreateEmailAddress(Email eml, string Address, EmailAddressTypes Type)
		{
			EmailAddress emladrs = new EmailAddress();

			string name;
			// The same employee query is evaluated here as a presence test and again below to read
			// the name, so a match costs two queries.
			if (eml.DataContext.EmployeeSet.Where(emp => emp.Email == Address || emp.HomeEmail == Address).Select(emp => emp.Name).FirstOrDefault() != null)
			{
				name = eml.DataContext.EmployeeSet.Where(emp => emp.Email == Address || emp.HomeEmail == Address).Select(emp => emp.Name).FirstOrDefault();
			}
			else
			{
				// Runs only when no employee matched; FirstOrDefault gives null when no contact
				// person matches either.
				name = eml.DataContext.ContactPersonSet.Where(cp => cp.Email == Address || cp.HomeEmail == Address || cp.MobileEmail == Address).Select(cp => cp.Name).FirstOrDefault();
			}

			// A name that was found is rebuilt from the two parts Caltanex.Text.Parse.Name
			// returns, joined by one space. Otherwise Name becomes string.Empty rather than null,
			// because the Name setter passes false to SetValidValue and rejects null.
			if (!Caltanex.Validation.Empty(name))
			{
				emladrs.Name = Caltanex.Text.Parse.Name(name, Caltanex.Text.NameParts.Name) + " " + Caltanex.Text.Parse.Name(name, Caltanex.Text.NameParts.LastName);
			}
			else
			{
				emladrs.Name = string.Empty;
			}

			// The key is assigned before AddToEmailAddressSet so the context registers the object
			// under that ID. Setting Email links the row through the relationship, and EmailID is
			// not written directly here.
			emladrs.ID = Database.NewGuid();
			emladrs.Email = eml;
			// Writing the _Address field skips the Address setter. No change events are raised and
			// no null check runs, so a null Address is not rejected at this point.
			emladrs._Address = Address;
			emladrs.Type = Type;
			eml.DataContext.AddToEmailAddressSet(emladrs);
			// _Updating is cleared only after the object is in the context; each factory that
			// registers with a context ends in this order.
			emladrs._Updating = false;			

			return emladrs;
		}

		/// <summary>
		/// Same as the lookup overload, but the caller supplies the display name. Because Name goes
		/// through its setter, a null name raises an exception here instead of being replaced by
		/// string.Empty.
		/// </summary>
		public static EmailAddress CreateEmailAddress(Email eml, string Address, string Name, EmailAddressTypes Type)
		{
			EmailAddress emladrs = new EmailAddress();

			emladrs.ID = Database.NewGuid();
			emladrs.Email = eml;
			emladrs._Address = Address;
			emladrs.Type = Type;
			emladrs.Name = Name;
			eml.DataContext.AddToEmailAddressSet(emladrs);

			emladrs._Updating = false;

			return emladrs;
		}
		/// <summary>
		/// Create a new EmailAddress object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="address">Initial value of the Address property.</param>
		/// <param name="name">Initial value of the Name property.</param>
		/// <param name="type">Initial value of the Type property.</param>
		/// <param name="emailID">Initial value of the EmailID property.</param>
		public static EmailAddress CreateEmailAddress(global::System.Guid id, global::System.DateTime modified, global::System.String address, global::System.String name, global::Evolution.API.EmailAddressTypes type, global::System.Guid emailID)
		{
			// Builds a detached object: every value goes through its setter, nothing is added to a
			// context, and _Updating is left as the constructor leaves it.
			EmailAddress emailAddress = new EmailAddress();
			emailAddress.ID = id;
			emailAddress.Modified = modified;
			emailAddress.Address = address;
			emailAddress.Name = name;
			emailAddress.Type = type;
			emailAddress.EmailID = emailID;
			return emailAddress;
		}
		#endregion

		#region Primitive Properties
		/// <summary>
		/// Key property. Unlike the other setters, this one raises change events only when the
		/// value actually differs.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
		[DataMember()]
		public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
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
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
		[DataMember()]
		public global::System.DateTime Modified
		{
			get
			{
				return _Modified;
			}
			set
			{
				// Reports a change on every assignment, even when the same value is set again.
				ReportPropertyChanging("Modified");
				_Modified = StructuralObject.SetValidValue(value, "Modified");
				ReportPropertyChanged("Modified");
			}
		}
		private global::System.DateTime _Modified;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember()]
		public Nullable<global::System.Guid> ModifiedByID
		{
			get
			{
				return _ModifiedByID;
			}
			set
			{
				// Nullable in the schema, so null passes SetValidValue without an exception.
				ReportPropertyChanging("ModifiedByID");
				_ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
				ReportPropertyChanged("ModifiedByID");
			}
		}
		private Nullable<global::System.Guid> _ModifiedByID;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
		[DataMember()]
		public global::System.String Address
		{
			get
			{
				return _Address;
			}
			set
			{
				ReportPropertyChanging("Address");
				// Passing false marks the column as not nullable, so SetValidValue raises an
				// exception for a null address.
				_Address = StructuralObject.SetValidValue(value, false, "Address");
				ReportPropertyChanged("Address");
			}
		}
		private global::System.String _Address;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
		[DataMember()]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				ReportPropertyChanging("Name");
				_Name = StructuralObject.SetValidValue(value, false, "Name");
				ReportPropertyChanged("Name");
			}
		}
		private global::System.String _Name;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
		[DataMember()]
		public global::Evolution.API.EmailAddressTypes Type
		{
			get
			{
				return _Type;
			}
			set
			{
				ReportPropertyChanging("Type");
				// The enum is cast to Byte for SetValidValue and back, so only values from 0 to
				// 255 survive unchanged. In the default unchecked context, 257 would come back as
				// 1.
				_Type = (global::Evolution.API.EmailAddressTypes)StructuralObject.SetValidValue((Byte)value, "Type");
				ReportPropertyChanged("Type");
			}
		}
		private global::Evolution.API.EmailAddressTypes _Type;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
		[DataMember()]
		public global::System.Guid EmailID
		{
			get
			{
				return _EmailID;
			}
			set
			{
				ReportPropertyChanging("EmailID");
				_EmailID = StructuralObject.SetValidValue(value, "EmailID");
				ReportPropertyChanged("EmailID");
			}
		}
		private global::System.Guid _EmailID;
		#endregion

		#region Navigation Properties

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "FK_EmailAddresses_Email", "Email")]
		public Email Email
		{
			get
			{
				// Reads the Value of the FK_EmailAddresses_Email reference. Assigning the property
				// replaces that reference, and this is how the factories attach the address to its
				// Email.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Email>("Callator.FK_EmailAddresses_Email", "Email").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Email>("Callator.FK_EmailAddresses_Email", "Email").Value = value;
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[Browsable(false)]
		public EntityReference<Email> EmailReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Email>("Callator.FK_EmailAddresses_Email", "Email");
			}
			set
			{
				// A null value is ignored and the current reference stays in place. A non-null one
				// is handed to InitializeRelatedReference, which the DataMember serializer path
				// uses when rebuilding the object.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Email>("Callator.FK_EmailAddresses_Email", "Email", value);
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// An attachment row owned by one Email. It holds the file bytes, the bare file name, an
	/// HTMLAttachment flag and an optional ContentID.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference = true)]
	[EdmEntityType(NamespaceName = "Callator", Name = "EmailAttachment")]
	public class EmailAttachment : CallatorObject, ICallatorObject
	{
		#region ICallatorObject
		public override void Refresh()
		{
		}

		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}

		public override ValidationResults Saving()
		{
			return ValidationResults.Valid;
		}

		#endregion

		#region Factory Methods
		/// <summary>
		/// Creates an attachment with only a key and its owning Email; FileName and Attachment stay
		/// null until set.
		/// </summary>
		public static EmailAttachment CreateEmailAttachment(Email eml)
		{
			EmailAttachment emlattch = new EmailAttachment();

			emlattch.ID = Database.NewGuid();
			emlattch.Email = eml;
			eml.DataContext.AddToEmailAttachmentSet(emlattch);
			emlattch._Updating = false;
			return emlattch;
		}

		/// <summary>
		/// Reads the whole file into memory and stores only the name part, so "C:\docs\report.pdf"
		/// becomes "report.pdf". The method returns null on any read failure, and in that case
		/// AddToEmailAttachmentSet is never reached.
		/// </summary>
		public static EmailAttachment CreateEmailAttachment(Email eml, string FileName)
		{
			EmailAttachment emlattch = new EmailAttachment();

			emlattch.ID = Database.NewGuid();
			emlattch.Email = eml;
			emlattch.FileName = Path.GetFileName(FileName);

			try
			{
				// FileShare.Read lets other readers keep the file open. Opening fails with an
				// IOException if another process holds it for writing, and that failure sends
				// control to the copy path below.
				using (var fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					byte[] fled = new byte[fs.Length];
					// A single Read call may return fewer bytes than the file length, so the
					// buffer can end up only partly filled. Caltanex.ConvertEx.ToInt converts the
					// 64-bit length to the int count that Read takes.
					fs.Read(fled, 0, Caltanex.ConvertEx.ToInt(fs.Length));
					fs.Flush();
					// Assigning the _Attachment field skips the Attachment setter, so no change
					// events are raised for the bytes.
					emlattch._Attachment = fled;
				}
			}
			catch (IOException ex)
			{
				System.Diagnostics.Debug.WriteLine(ex);
				// A missing file or directory returns null at once without trying the copy. Other
				// IOExceptions, such as a sharing violation, fall through to the temp-file
				// attempt.
				if (ex is FileNotFoundException || ex is DirectoryNotFoundException)
					return null;
				//Try copying it to a temp file then open.
				string tmp = Path.GetTempFileName();
				try
				{
					File.Copy(FileName, tmp, true);
					using (var fs = new FileStream(tmp, FileMode.Open, FileAccess.Read, FileShare.Read))
					{
						byte[] fled = new byte[fs.Length];
						fs.Read(fled, 0, Caltanex.ConvertEx.ToInt(fs.Length));
						fs.Flush();
						emlattch._Attachment = fled;
					}
				}
				catch (Exception copyEx)
				{
					// The general catch below does not cover exceptions raised in another catch,
					// so a failed copy or read returns null here as well.
					System.Diagnostics.Debug.WriteLine(copyEx);
					return null;
				}
				finally
				{
					// Runs whether the copy succeeded or failed, including after the return null
					// above, so the temp file is removed in both cases.
					File.Delete(tmp);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex);
				return null;
			}
			// Reached only after one of the two reads filled _Attachment, so an attachment
			// registered here always has a byte array.
			eml.DataContext.AddToEmailAttachmentSet(emlattch);
			emlattch._Updating = false;
			return emlattch;
		}
		/// <summary>
		/// Create a new EmailAttachment object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="hTMLAttachment">Initial value of the HTMLAttachment property.</param>
		/// <param name="emailID">Initial value of the EmailID property.</param>
		public static EmailAttachment CreateEmailAttachment(global::System.Guid id, global::System.DateTime modified, global::System.Boolean hTMLAttachment, global::System.Guid emailID)
		{
			// Detached construction from column values; the object is not added to a context, and
			// FileName, ContentID and Attachment stay null.
			EmailAttachment emailAttachment = new EmailAttachment();
			emailAttachment.ID = id;
			emailAttachment.Modified = modified;
			emailAttachment.HTMLAttachment = hTMLAttachment;
			emailAttachment.EmailID = emailID;
			return emailAttachment;
		}
		#endregion

		#region Primitive Properties
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
		public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Key property; change events fire only when the new ID differs from the current
				// one.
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
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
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
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public global::System.String FileName
		{
			get
			{
				return _FileName;
			}
			set
			{
				ReportPropertyChanging("FileName");
				// Passing true allows null, matching the nullable column.
				_FileName = StructuralObject.SetValidValue(value, true, "FileName");
				ReportPropertyChanged("FileName");
			}
		}
		private global::System.String _FileName;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
		public global::System.Boolean HTMLAttachment
		{
			get
			{
				return _HTMLAttachment;
			}
			set
			{
				ReportPropertyChanging("HTMLAttachment");
				_HTMLAttachment = StructuralObject.SetValidValue(value, "HTMLAttachment");
				ReportPropertyChanged("HTMLAttachment");
			}
		}
		private global::System.Boolean _HTMLAttachment;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public global::System.String ContentID
		{
			get
			{
				return _ContentID;
			}
			set
			{
				ReportPropertyChanging("ContentID");
				_ContentID = StructuralObject.SetValidValue(value, true, "ContentID");
				ReportPropertyChanged("ContentID");
			}
		}
		private global::System.String _ContentID;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public byte[] Attachment
		{
			get
			{
				// GetValidValue returns a copy of the stored array, so changing the returned bytes
				// does not change the entity; new content has to be assigned through the setter.
				return StructuralObject.GetValidValue(_Attachment);
			}
			set
			{
				ReportPropertyChanging("Attachment");
				// Null is allowed here, which is the state left by the factory that takes only an
				// Email.
				_Attachment = StructuralObject.SetValidValue(value, true, "Attachment");
				ReportPropertyChanged("Attachment");
			}
		}
		private byte[] _Attachment;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
		public global::System.Guid EmailID
		{
			get
			{
				return _EmailID;
			}
			set
			{
				ReportPropertyChanging("EmailID");
				_EmailID = StructuralObject.SetValidValue(value, "EmailID");
				ReportPropertyChanged("EmailID");
			}
		}
		private global::System.Guid _EmailID;
		#endregion

		#region Navigation Properties

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "FK_EmailAttachments_Email", "Email")]
		public Email Email
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Email>("Callator.FK_EmailAttachments_Email", "Email").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Email>("Callator.FK_EmailAttachments_Email", "Email").Value = value;
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[Browsable(false)]
		public EntityReference<Email> EmailReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Email>("Callator.FK_EmailAttachments_Email", "Email");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Email>("Callator.FK_EmailAttachments_Email", "Email", value);
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// A stand-alone template with a Subject and an Email text column. It is not tied to an Email
	/// object through any relationship.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference = true)]
	[EdmEntityType(NamespaceName = "Callator", Name = "EmailTemplate")]
	public class EmailTemplate : CallatorObject, ICallatorObject
	{
		#region ICallatorObject

		public override void Refresh()
		{
		}

		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}

		/// <summary>
		/// Subject is nullable in the schema but required on save. An empty Subject adds an error
		/// keyed to "Subject" and makes the result Invalid.
		/// </summary>
		public override ValidationResults Saving()
		{
			ValidationResults results = ValidationResults.Valid;

			if (Caltanex.Validation.Empty(Subject))
			{
				AddError("Subject", "Please enter a subject before continuing.");
				results = ValidationResults.Invalid;
			}

			return results;
		}

		#endregion

		/// <summary>
		/// Create a new EmailTemplate object.
		/// </summary>
		public static EmailTemplate CreateEmailTemplate(CallatorContainer DataContext)
		{
			// Fields are written directly, so no change events fire before the object joins the
			// context. Modified is set in UTC, and _Email starts as string.Empty because the Email
			// column rejects null. Subject stays null, so Saving reports it until a subject is
			// entered.
			EmailTemplate emt = new EmailTemplate();
			emt._ID = Database.NewGuid();
			emt._Modified = DateTime.UtcNow;
			emt._Email = string.Empty;

			DataContext.AddToEmailTemplates(emt);
			emt._Updating = false;
			return emt;
		}

		/// <summary>
		/// Create a new EmailTemplate object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="email">Initial value of the Email property.</param>
		public static EmailTemplate CreateEmailTemplate(global::System.Guid id, global::System.DateTime modified, global::System.String email)
		{
			// Detached overload; the Email setter raises an exception if email is null.
			EmailTemplate emailTemplate = new EmailTemplate();
			emailTemplate.ID = id;
			emailTemplate.Modified = modified;
			emailTemplate.Email = email;
			return emailTemplate;
		}
		#region Primitive Properties

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
		[DataMember()]
		public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Key property; change events fire only when the value differs.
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
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
		[DataMember()]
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
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember()]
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
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember()]
		public global::System.String Subject
		{
			get
			{
				return _Subject;
			}
			set
			{
				ReportPropertyChanging("Subject");
				// Null is accepted here; the non-empty rule is applied only in Saving.
				_Subject = StructuralObject.SetValidValue(value, true, "Subject");
				ReportPropertyChanged("Subject");
			}
		}
		private global::System.String _Subject;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
		[DataMember()]
		public global::System.String Email
		{
			get
			{
				return _Email;
			}
			set
			{
				ReportPropertyChanging("Email");
				// Passing false rejects null, which is why the context factory starts the field at
				// string.Empty.
				_Email = StructuralObject.SetValidValue(value, false, "Email");
				ReportPropertyChanged("Email");
			}
		}
		private global::System.String _Email;

		#endregion

	}
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Common.CommandTrees;
using System.Data.Mapping;
using System.Data.Metadata.Edm;
using System.Data.SqlClient;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using Caltanex.Text;
using Evolution.API;
using Evolution.API.CallatorWrapper;
using Evolution.PaymentServices;

namespace Enterprise.Tests.PaymentServices
{
	/// <summary>
	/// Stored cards as the database holds them, for the services' ProcessPayment: a container whose
	/// store connection answers each query from the MemberPaymentProfiles rows given (every other
	/// table is empty), and a payment on it.
	/// </summary>
	static class StoredCards
	{
		/// <summary>
		/// A stored card as RegisterNewProfile writes it: the card in Storage1, encrypted.
		/// </summary>
		public static ContactPaymentProfile Profile(string cardNumber, int expiryMonth, int expiryYear)
		{
			var card = new PropertyBag()
				.SetProperty("FirstName", "Ann").SetProperty("LastOrCompanyName", "Smith").SetProperty("IsIndividual", "True")
				.SetProperty("EmailAddress", "ann@example.com").SetProperty("BillingAddress", "12 King St\r\nToronto, ON M5V 1A1\r\nCanada")
				.SetProperty("CardNumber", cardNumber).SetProperty("ExpiryMonth", expiryMonth.ToString()).SetProperty("ExpiryYear", expiryYear.ToString())
				.SetProperty("Last4ofCardNo", cardNumber.Substring(cardNumber.Length - 4));
			return new ContactPaymentProfile { ID = Guid.NewGuid(), ContactID = Guid.NewGuid(), PaymentServiceID = Guid.NewGuid(), Modified = DateTime.UtcNow,
				Description = "Ann Smith", MapType = PaymentMapTypes.Visa, Storage1 = StringEx.EncryptString(card.ToQueryString(true)) };
		}

		/// <summary>
		/// A payment of amount on a container that finds the profiles given.
		/// </summary>
		public static Payment NewPayment(decimal amount, params ContactPaymentProfile[] profiles)
		{
			var ctx = new CallatorContainer(new EntityConnection(Workspace.Value, new RowsConnection { Profiles = profiles, ConnectionString = "Data Source=none" }));
			ctx.ContextOptions.LazyLoadingEnabled = false;
			var payment = Payment.CreatePayment(Guid.NewGuid(), Guid.NewGuid(), ctx);
			payment.Amount = amount;
			payment.ExchangeRate = 1;
			payment.Contact = new Contact { ID = Guid.NewGuid(), Name = "Ann Smith", Address = "12 King St\r\nToronto, ON M5V 1A1\r\nCanada", Phone1 = "416-555-0100" };
			return payment;
		}

		/// <summary>
		/// The embedded model with its store side on the provider below (the SQL Server manifest,
		/// commands answered here); one for all tests, since its views take long to make.
		/// </summary>
		static readonly Lazy<MetadataWorkspace> Workspace = new Lazy<MetadataWorkspace>(() =>
		{
			DbProviderFactoryBase.RegisterProvider("Stored cards", RowsFactory.InvariantName, typeof(RowsFactory));
			var assembly = typeof(CallatorContainer).Assembly;
			Func<string, XmlReader> model = name => XmlReader.Create(assembly.GetManifestResourceStream(name));
			string ssdl = new StreamReader(assembly.GetManifestResourceStream("Callator.ssdl")).ReadToEnd();
			var edm = new EdmItemCollection(new[] { model("Callator.csdl") });
			var store = new StoreItemCollection(new[] { XmlReader.Create(new StringReader(ssdl.Replace("Provider=\"System.Data.SqlClient\"", "Provider=\"" + RowsFactory.InvariantName + "\""))) });
			var workspace = new MetadataWorkspace();
			workspace.RegisterItemCollection(edm);
			workspace.RegisterItemCollection(store);
			workspace.RegisterItemCollection(new StorageMappingItemCollection(edm, store, new[] { model("Callator.msl") }));
			workspace.RegisterItemCollection(new ObjectItemCollection());
			return workspace;
		});

		public class RowsFactory : DbProviderFactory, IServiceProvider
		{
			public const string InvariantName = "Enterprise.Tests.StoredCards";
			public static readonly RowsFactory Instance = new RowsFactory();
			public object GetService(Type serviceType) { return serviceType == typeof(DbProviderServices) ? new RowsServices() : null; }
		}

		/// <summary>SQL Server's manifest and SQL text; the commands are RowsCommands.</summary>
		class RowsServices : DbProviderServices
		{
			static DbProviderServices Sql { get { return DbProviderServices.GetProviderServices(new SqlConnection()); } }
			protected override DbProviderManifest GetDbProviderManifest(string manifestToken) { return Sql.GetProviderManifest(manifestToken); }
			protected override string GetDbProviderManifestToken(DbConnection connection) { return "2008"; }
			protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
			{
				return new RowsDefinition { Prototype = (SqlCommand)Sql.CreateCommandDefinition(providerManifest, commandTree).CreateCommand() };
			}
		}

		class RowsDefinition : DbCommandDefinition
		{
			public SqlCommand Prototype;
			public override DbCommand CreateCommand()
			{
				var command = new RowsCommand { CommandText = Prototype.CommandText };
				foreach (SqlParameter parameter in Prototype.Parameters)
					command.Parameters.Add(((ICloneable)parameter).Clone());
				return command;
			}
		}

		/// <summary>A NoServerConnection whose commands are RowsCommands over the profiles given.</summary>
		class RowsConnection : Enterprise.Tests.Evolution.NoServerConnection
		{
			public ContactPaymentProfile[] Profiles;
			protected override DbProviderFactory DbProviderFactory { get { return RowsFactory.Instance; } }
		}

		/// <summary>
		/// Answers a SELECT with one column per alias of its select list; the rows are the profiles
		/// whose ID equals the query's parameter when it reads MemberPaymentProfiles, else none.
		/// </summary>
		class RowsCommand : DbCommand
		{
			public RowsConnection Owner;
			readonly SqlCommand inner = new SqlCommand();
			public override string CommandText { get; set; }
			public override int CommandTimeout { get; set; }
			public override CommandType CommandType { get; set; }
			public override bool DesignTimeVisible { get; set; }
			public override UpdateRowSource UpdatedRowSource { get; set; }
			protected override DbConnection DbConnection { get { return Owner; } set { Owner = (RowsConnection)value; } }
			protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
			protected override DbTransaction DbTransaction { get; set; }
			public override void Cancel() { }
			public override int ExecuteNonQuery() { throw new NotSupportedException(); }
			public override object ExecuteScalar() { throw new NotSupportedException(); }
			public override void Prepare() { }
			protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

			/// <summary>The entity property a column of MemberPaymentProfiles holds.</summary>
			static string Property(string column)
			{
				return column == "MemberID" ? "ContactID" : column == "MemberPersonID" ? "ContactPersonID" : column;
			}

			protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
			{
				string selectList = CommandText.Substring(0, Regex.Match(CommandText, @"\sFROM\s").Index);
				var aliases = Regex.Matches(selectList, @"AS \[(\w+)\]").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
				var table = new DataTable();
				var rows = new List<ContactPaymentProfile>();
				if (CommandText.Contains("[MemberPaymentProfiles]"))
				{
					var ids = inner.Parameters.Cast<SqlParameter>().Select(p => p.Value).ToList();
					rows.AddRange(Owner.Profiles.Where(p => ids.Contains(p.ID)));
				}
				foreach (string alias in aliases)
				{
					var property = typeof(ContactPaymentProfile).GetProperty(Property(alias));
					Type type = property == null ? typeof(int) : Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
					table.Columns.Add(alias, type.IsEnum ? Enum.GetUnderlyingType(type) : type);
				}
				foreach (var profile in rows)
				{
					var values = aliases.Select(alias =>
					{
						var property = typeof(ContactPaymentProfile).GetProperty(Property(alias));
						object value = property == null ? 1 : property.GetValue(profile, null);
						return value == null ? DBNull.Value : value is Enum ? Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType())) : value;
					});
					table.Rows.Add(values.ToArray());
				}
				return table.CreateDataReader();
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Linq;
using Evolution.API;
using Xunit;

namespace Enterprise.Tests.Evolution
{
	/// <summary>
	/// The Entity Framework model of Evolution.API: the metadata embedded in the assembly, its mapping
	/// onto the entity classes, and the relationships those classes declare. No connection is opened.
	/// </summary>
	public class ModelTests
	{
		static CallatorContainer NewContext()
		{
			return new CallatorContainer("metadata=res://Evolution.API/Callator.csdl|res://Evolution.API/Callator.ssdl|res://Evolution.API/Callator.msl;"
				+ "provider=System.Data.SqlClient;provider connection string=\"Data Source=(local);Initial Catalog=Callator;Integrated Security=True\"");
		}

		[Fact]
		public void EmbeddedMetadataGivesEveryEntitySetOfTheContainer()
		{
			using (var ctx = NewContext())
			{
				var container = ctx.MetadataWorkspace.GetEntityContainer("CallatorContainer", DataSpace.CSpace);
				var modelSets = container.BaseEntitySets.OfType<EntitySet>().ToDictionary(s => s.Name, s => s.ElementType.Name);
				Assert.Equal(279, modelSets.Count);

				// Every ObjectSet property of the container resolves against the model and its classes.
				var reached = new Dictionary<string, string>();
				foreach (var property in typeof(CallatorContainer).GetProperties()
					.Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(ObjectSet<>)))
				{
					var set = (EntitySet)property.PropertyType.GetProperty("EntitySet").GetValue(property.GetValue(ctx, null), null);
					Assert.Equal(property.PropertyType.GetGenericArguments()[0].Name, set.ElementType.Name);
					reached[set.Name] = set.ElementType.Name;
				}
				Assert.Equal(modelSets.OrderBy(s => s.Key), reached.OrderBy(s => s.Key));
			}
		}

		[Fact]
		public void QueriesOverRenamedTablesAndBothKindsOfAssociationTranslate()
		{
			using (var ctx = NewContext())
			{
				// Order.Contact is a foreign-key association, RFQ.Contact an independent one; Contact is stored in Members.
				var orders = ctx.OrderSet.Where(o => o.Contact.Name == "Acme" && o.Details.Any(d => d.Units > 1)).Select(o => o.ID);
				string sql = ((ObjectQuery)orders).ToTraceString();
				Assert.Contains("[dbo].[MemberOrders]", sql);
				Assert.Contains("[dbo].[Members]", sql);
				Assert.Contains("[MemberOrderDetails]", sql);
				Assert.Contains("[MemberID]", sql);

				var rfqs = ctx.RFQSet.Where(r => r.Contact.Name == "Acme").Select(r => r.CompanyDivision.Name);
				sql = ((ObjectQuery)rfqs).ToTraceString();
				Assert.Contains("[dbo].[MemberRFQs]", sql);
				Assert.Contains("[CompanyDivisionID]", sql);
			}
		}

		[Fact]
		public void DetachedOrderAndContactGraphsWalkBothWays()
		{
			var order = new Order();
			var first = new OrderDetail();
			var second = new OrderDetail();
			order.Details.Add(first);
			second.Order = order;
			Assert.Equal(new[] { first, second }, order.Details.ToArray());
			Assert.Same(order, first.Order);
			Assert.Same(order, second.OrderReference.Value);

			var contact = new Contact();
			var person = new ContactPerson();
			contact.Personnel.Add(person);
			order.Contact = contact;
			Assert.Same(contact, person.Contact);
			Assert.Same(order, contact.Orders.Single());
			Assert.Same(person, order.Contact.Personnel.Single());
		}

		[Fact]
		public void MovingADetailToAnotherOrderTakesItOutOfTheFirst()
		{
			var order = new Order();
			var other = new Order();
			var detail = new OrderDetail();
			order.Details.Add(detail);
			detail.Order = other;
			Assert.Empty(order.Details);
			Assert.Same(detail, other.Details.Single());

			// The same relationship as the parent side of a detail is a different one: a kit line keeps its order.
			var kit = new OrderDetail();
			other.Details.Add(kit);
			detail.ParentDetail = kit;
			Assert.Same(detail, kit.ChildDetails.Single());
			Assert.Same(other, detail.Order);
		}
	}
}

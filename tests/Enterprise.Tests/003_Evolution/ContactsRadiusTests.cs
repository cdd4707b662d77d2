using System;
using Caltanex.MathEx;
using Evolution.API;
using Xunit;

namespace Enterprise.Tests.Evolution
{
	/// <summary>
	/// The distance computation of the postal-code radius search (Contact.ReturnContactsByZip): the
	/// latitude/longitude box that pre-selects rows, and the exact distance that keeps or drops them.
	/// </summary>
	public class ContactsRadiusTests
	{
		[Fact]
		public void OneDegreeOfLatitudeIsAboutSixtyNineMilesOrOneHundredElevenKilometres()
		{
			Assert.Equal(69.09, Distances.Distance(45, -75, 46, -75, DistanceUnits.Miles), 2);
			Assert.Equal(111.19, Distances.Distance(45, -75, 46, -75, DistanceUnits.Kilometers), 2);
			Assert.Equal(0, Distances.Distance(45, -75, 45, -75, DistanceUnits.Miles), 6);
			// Ottawa to Toronto, in either direction.
			Assert.Equal(352, Distances.Distance(45.42, -75.70, 43.65, -79.38, DistanceUnits.Kilometers), 0);
			Assert.Equal(Distances.Distance(43.65, -79.38, 45.42, -75.70, DistanceUnits.Miles), Distances.Distance(45.42, -75.70, 43.65, -79.38, DistanceUnits.Miles), 9);
		}

		[Fact]
		public void TheBoxHoldsTheWholeCircleAndItsCornersLieOutsideIt()
		{
			var box = new Radius(45, -75, 50, DistanceUnits.Miles);
			// The box edges are the circle's northmost, southmost, eastmost and westmost points.
			Assert.Equal(50, Distances.Distance(45, -75, box.MaxLatitude, -75, DistanceUnits.Miles), 6);
			Assert.Equal(50, Distances.Distance(45, -75, box.MinLatitude, -75, DistanceUnits.Miles), 6);
			Assert.True(Distances.Distance(45, -75, 45, box.MaxLongitude, DistanceUnits.Miles) >= 50);
			Assert.True(Distances.Distance(45, -75, 45, box.MaxLongitude, DistanceUnits.Miles) < 50.5);
			// A degree of longitude is shorter away from the equator, so the box is wider than it is tall.
			Assert.True(box.MaxLongitude - box.MinLongitude > box.MaxLatitude - box.MinLatitude);
			// A corner is inside the box but farther than the search distance: the exact distance drops it.
			Assert.True(Distances.Distance(45, -75, box.MaxLatitude, box.MaxLongitude, DistanceUnits.Miles) > 50);

			var km = new Radius(45, -75, 50, DistanceUnits.Kilometers);
			Assert.True(km.MaxLatitude - km.MinLatitude < box.MaxLatitude - box.MinLatitude);
		}
	}
}

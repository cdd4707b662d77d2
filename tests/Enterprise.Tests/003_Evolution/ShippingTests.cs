/*
 * Checks the shipping-services model in memory, with no database. The tests build shipments and
 * packages, weights and sizes in mixed units, carrier tracking links and rate results. Each test
 * makes its own objects and asserts on what the model reports back.
 */
using System;
using System.Collections.Generic;
using Evolution.API.ShippingServices;
using Evolution.API.ShippingServices.RateRequest;
using Evolution.API.ShippingServices.Shipments;
using Xunit;

namespace Enterprise.Tests.Evolution
{
    public class ShippingTests
    {
        // Detached: three items packed into three boxes of one shipment, each box weighed in
        // its own unit, the shipment-wide settings pushed down to every box.
        [Fact]
        public void ThreeItemsPackedIntoBoxesOfOneShipment()
        {
            // The shipment is given an identifier of its own.
            var shipment = new ShipmentInformation("SHP-1");
            // Set before any package is added. The assertions show that packages added later still
            // take it up.
            shipment.RequireSignature = true;
            // Unnamed packages are numbered by position: "Package 1", then "Package 2".
            // UnitWeight.Add returns the weight itself, so calls can be chained.
            shipment.CreateAndAddPackage().Weight = new UnitWeight().Add(WeightUnits.Pounds, 2);
            shipment.CreateAndAddPackage().Weight = new UnitWeight().Add(WeightUnits.Kilograms, 1);
            var box = new Package("Box 3") { Weight = new UnitWeight().Add(WeightUnits.Ounces, 8) };
            // The custom packaging's ContainerCode is what the package later reports as
            // PackageTypeCode.
            box.PackageType = new CustomPackaging(Guid.NewGuid()) { ContainerCode = "02" };
            shipment.AddPackage(box);

            Assert.Equal(3, shipment.PackageCount);
            Assert.Equal(new[] { "Package 1", "Package 2", "Box 3" }, new[] { shipment.Packages[0].Identifier, shipment.Packages[1].Identifier, shipment.Packages[2].Identifier });
            // This covers all three packages, including the box built on its own and added
            // afterward.
            Assert.All(shipment.Packages, p => Assert.True(p.RequiresDeliverySignature));
            Assert.Equal("02", shipment.Packages[2].PackageTypeCode);
            // 2 lb + 1 kg + 8 oz = 0.90718474 + 1 + 0.226796185 kg
            Assert.Equal(2.133980925m, Math.Round(shipment.ShipmentWeight.GetTotalWeight(WeightUnits.Kilograms), 9));

            var errors = new List<string>();
            // With three packages the single-package rule fails and adds exactly one message to
            // the list.
            Assert.False(ShipmentValidationRules.ValidateShipmentHasOnlyOnePackage(shipment, errors));
            Assert.Single(errors);
        }

        // A tracking URL for two carriers, looked up by the plug-in type stored in ShippingServices.
        [Fact]
        public void TrackingUrlForUpsAndFedEx()
        {
            // Templates are keyed by the assembly-qualified type name of each shipping service.
            var templates = ShipmentStatusEmailBuilder.GetAvailableTrackingUrlTemplatesByServiceType();
            string ups = ShipmentStatusEmailBuilder.BuildTrackingUrl(templates["Evolution.API.ShippingServices.UPSShippingService,Evolution.API.ShippingServices"], "1Z999AA10123456784");
            string fedEx = ShipmentStatusEmailBuilder.BuildTrackingUrl(templates["Evolution.API.ShippingServices.FedExShippingService,Evolution.API.ShippingServices"], "794644790132");

            Assert.StartsWith("http://wwwapps.ups.com/", ups);
            Assert.Contains("tracknum=1Z999AA10123456784&", ups);
            Assert.Equal("http://www.fedex.com/Tracking?tracknumbers=794644790132&action=track&language=english&cntry_code=us", fedEx);
        }

        [Fact]
        public void PackageIdentifiersStayUniqueInAShipment()
        {
            var shipment = new ShipmentInformation();
            shipment.CreateAndAddPackage("A");
            // Both a repeated identifier and an empty one are rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => shipment.CreateAndAddPackage("A"));
            Assert.Throws<ArgumentException>(() => shipment.CreateAndAddPackage(""));
            // A package of an identifier already held is not added a second time.
            shipment.AddPackage(new Package("A"));
            Assert.Equal(1, shipment.PackageCount);
        }

        // USPS rates send whole pounds plus the remaining ounces.
        [Fact]
        public void WeightSplitsIntoWholePoundsAndRemainingOunces()
        {
            // Two pounds five ounces is 2 × 16 + 5 = 37 ounces in total. The partial weights split
            // it back into 2 and 5.
            var weight = new UnitWeight().Add(WeightUnits.Pounds, 2).Add(WeightUnits.Ounces, 5);
            Assert.Equal(2m, weight.GetPartialWeight(WeightUnits.Pounds));
            Assert.Equal(5m, Math.Round(weight.GetPartialWeight(WeightUnits.Ounces), 6));
            Assert.Equal(37m, Math.Round(weight.GetTotalWeight(WeightUnits.Ounces), 6));
        }

        [Fact]
        public void BoxSizesConvertBetweenUnits()
        {
            // "Ft" is accepted as a unit name; "yd" is not, and throws.
            Assert.Equal(SizeUnits.Feet, PackageDimensions.ConvertToSizeUnits("Ft"));
            // 12 inches × 2.54 = 30.48 centimeters.
            Assert.Equal(30.48m, Math.Round(PackageDimensions.Convert(SizeUnits.Inches, SizeUnits.Centimeters, 12), 2));
            // 25 millimeters ÷ 10 = 2.5 centimeters.
            Assert.Equal(2.5m, PackageDimensions.Convert(SizeUnits.Millimeters, SizeUnits.Centimeters, 25));
            Assert.Throws<ArgumentException>(() => PackageDimensions.ConvertToSizeUnits("yd"));
        }

        // A quote is read back by the package's identifier; repeated results for one package add up.
        [Fact]
        public void RateResultsAreFoundByPackageIdentifier()
        {
            var result = new RateEstimateResult();
            var package = new Package("Package1");
            // The same package gets results twice. The second call adds to the first rather than
            // replacing it, which gives a count of 2.
            result.AddPackageResult(package, new List<PostageResult> { new PostageResult { Rate = 12.5m } });
            result.AddPackageResult(package, new List<PostageResult> { new PostageResult { Rate = 20m } });

            Assert.Same(package, result.FindPackageByIdentifier("Package1"));
            // An identifier no package has gives null rather than an exception.
            Assert.Null(result.FindPackageByIdentifier("dfltpkg1"));
            Assert.Equal(2, result.Results[package].Count);
        }
    }
}

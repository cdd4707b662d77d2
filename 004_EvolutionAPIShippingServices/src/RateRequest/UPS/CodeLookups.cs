/*
 * Two lazily built, shared NameValueCollection tables of UPS codes. Each getter fills its table on
 * the first read and then returns the same instance, so a change any caller makes to the returned
 * collection is seen by every later reader. The tables run in opposite directions: package types
 * map a description to its code, and pickup types map a code to its description.
 */
using System.Collections.Specialized;

namespace Evolution.API.ShippingServices.RateRequest.UPS
{
    public static class CodeLookups
    {
        private static NameValueCollection _packageTypeCodes;
        private static NameValueCollection _pickupTypeCodes;

        public static NameValueCollection PackageTypeCodes
        {
            get
            {
                // The table is built only while the field is null. Lookups use the description as
                // the key, e.g. PackageTypeCodes["Pallet"] returns "30"; keys compare
                // case-insensitively by default.
                if(_packageTypeCodes == null)
                {
                    _packageTypeCodes = new NameValueCollection(10);
                    _packageTypeCodes.Add("UPS letter / UPS Express Envelope", "01");
                    _packageTypeCodes.Add("Package", "02");
                    _packageTypeCodes.Add("UPS Tube", "03");
                    _packageTypeCodes.Add("UPS Pak", "04");
                    _packageTypeCodes.Add("UPS Express Box", "21");
                    _packageTypeCodes.Add("UPS 25kg Box", "24");
                    _packageTypeCodes.Add("UPS 10Kg Box", "25");
                    _packageTypeCodes.Add("Pallet", "30");
                }

                return _packageTypeCodes;
            }
        }

        public static NameValueCollection PickupTypeCodes
        {
            get
            {
                // Keyed by code, so PickupTypeCodes["06"] returns "One Time Pickup"; to go from a
                // description to a code, a caller has to scan the values.
                if(_pickupTypeCodes == null)
                {
                    _pickupTypeCodes = new NameValueCollection();
                    _pickupTypeCodes.Add("01", "Daily Pickup");
                    _pickupTypeCodes.Add("03", "Customer Counter");
                    _pickupTypeCodes.Add("06", "One Time Pickup");
                    _pickupTypeCodes.Add("07", "On Call Air Pickup");
                    _pickupTypeCodes.Add("11", "Suggested Retail Rates (UPS Store)");
                    _pickupTypeCodes.Add("19", "Letter Center");
                    _pickupTypeCodes.Add("20", "Air Service Center");
                }

                return _pickupTypeCodes;
            }
        }
    }
}

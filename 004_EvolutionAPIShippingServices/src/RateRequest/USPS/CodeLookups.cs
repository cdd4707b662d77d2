using System.Collections.Specialized;
using System.Data;
using Caltanex;
using Evolution.API.Design;
using Evolution.API.ShippingServices;

namespace Evolution.API.ShippingServices.RateRequest.USPS
{
    /// <summary>
    /// Support class for USPS location name lookups.
    /// </summary>
    public static class CodeLookups
    {
        public static NameValueCollection ServiceTypes
        {
            get
            {
                // The capacity is only an initial size; every row from the service types table is
                // added.
                var types = new NameValueCollection(8);
                var ss = new USPSShippingService();
                foreach (DataRow row in ss.GetShippingServiceTypes().Rows)
                {
                    // Keys are display names and values are service codes; repeated names collect
                    // several codes under one key.
                    types.Add(ConvertEx.ToStringEx(row["ServiceTypeName"]), ConvertEx.ToStringEx(row["ServiceTypeCode"]));
                }
                return types;
            }
        }


        public static NameValueCollection ContainerSizes
        {
            get
            {
                var sizes = new NameValueCollection(6);
                // The provider is built with null, and every packaging it returns is listed by
                // name with its container code.
                var p = new USPSPackagingProvider(null);
                foreach (IPackaging packaging in p.AllPackaging())
                {
                    sizes.Add(packaging.Name, packaging.ContainerCode);
                }
                return sizes;
            }
        }



        /// <summary>
        /// Lookups up the country name by the country abbreviation. If the abbreviation is
        /// not valid, just returns the passed in value.
        /// </summary>
        /// <param name="abbrev"></param>
        /// <returns></returns>
        public static string LookupCountryName(string abbrev)
        {
            return Utilities.LookupCountryNameByAbbreviation(abbrev);
        }
    }
}

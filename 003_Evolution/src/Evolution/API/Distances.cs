using System;
using Caltanex.MathEx;

namespace Evolution.API
{
    /// <summary>
    /// Great-circle distances between two points given in degrees of latitude and longitude,
    /// used by the postal-code radius search (Contact.ReturnContactsByZip).
    /// </summary>
    public static class Distances
    {
        public const double EarthRadiusMiles = 3958.8;
        public const double EarthRadiusKilometers = 6371.0;

        public static double EarthRadius(DistanceUnits Unit)
        {
            return Unit == DistanceUnits.Miles ? EarthRadiusMiles : EarthRadiusKilometers;
        }

        /// <summary>
        /// Haversine distance from (Latitude1, Longitude1) to (Latitude2, Longitude2) in the given unit.
        /// </summary>
        public static double Distance(double Latitude1, double Longitude1, double Latitude2, double Longitude2, DistanceUnits Unit)
        {
            double dLat = ToRadians(Latitude2 - Latitude1);
            double dLng = ToRadians(Longitude2 - Longitude1);
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                       Math.Cos(ToRadians(Latitude1)) * Math.Cos(ToRadians(Latitude2)) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            return EarthRadius(Unit) * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        internal static double ToRadians(double Degrees)
        {
            return Degrees * Math.PI / 180.0;
        }
    }
}

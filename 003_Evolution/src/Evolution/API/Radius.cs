using System;
using Caltanex.MathEx;

namespace Evolution.API
{
    /// <summary>
    /// The latitude/longitude box that encloses a circle of the given distance around a point,
    /// used by the postal-code radius search (Contact.ReturnContactsByZip) to pre-select rows
    /// before their exact distance is computed with Distances.Distance.
    /// </summary>
    public class Radius
    {
        public Radius(double Latitude, double Longitude, double Distance, DistanceUnits Unit)
        {
            double angle = Distance / Distances.EarthRadius(Unit);
            double latDelta = angle * 180.0 / Math.PI;
            // The circle's eastmost and westmost points; near a pole the circle spans every longitude.
            double sinRatio = Math.Sin(angle) / Math.Cos(Distances.ToRadians(Latitude));
            double lngDelta = sinRatio >= 1 || angle >= Math.PI / 2 ? 180.0 : Math.Asin(sinRatio) * 180.0 / Math.PI;
            MinLatitude = Math.Max(-90.0, Latitude - latDelta);
            MaxLatitude = Math.Min(90.0, Latitude + latDelta);
            MinLongitude = Longitude - lngDelta;
            MaxLongitude = Longitude + lngDelta;
        }

        public double MinLatitude { get; private set; }
        public double MaxLatitude { get; private set; }
        public double MinLongitude { get; private set; }
        public double MaxLongitude { get; private set; }
    }
}

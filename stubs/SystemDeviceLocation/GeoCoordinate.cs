// Stand-in for System.Device.Location.GeoCoordinate (System.Device.dll, which Mono does not ship and
// NuGet does not serve). Only what RepotManagement.GetDistanceBetweenPoints calls: the (latitude,
// longitude) constructor and GetDistanceTo, the great-circle distance in metres (haversine formula).
using System;

namespace System.Device.Location
{
    public class GeoCoordinate
    {
        const double EarthRadiusInMetres = 6371000;

        public GeoCoordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public double GetDistanceTo(GeoCoordinate other)
        {
            double lat1 = Latitude * Math.PI / 180, lat2 = other.Latitude * Math.PI / 180;
            double dLat = lat2 - lat1, dLon = (other.Longitude - Longitude) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return EarthRadiusInMetres * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }
    }
}

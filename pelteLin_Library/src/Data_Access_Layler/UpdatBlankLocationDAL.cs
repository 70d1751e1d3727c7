/*
 * Turns a latitude/longitude pair into a readable address by asking OpenStreetMap's Nominatim
 * reverse endpoint and reading the display name from its JSON reply.
 */
using pelteLin;
using Newtonsoft.Json;
using RestSharp;
using System;

namespace pelteLin_Library.Data_Access_Layler
{
    public class UpdatBlankLocationDAL : DatabaseGlobal
    {
        public string GetAddressFromCoordinates(double latitude, double longitude)
        {
            string address = "";
            // This setting is process-wide, so it also applies to later ServicePointManager
            // connections.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            var client = new RestClient("https://nominatim.openstreetmap.org");
            var request = new RestRequest("/reverse");
            try
            {
                request.Method = Method.GET;
                request.AddParameter("format", "json");
                request.AddParameter("lat", latitude);
                request.AddParameter("lon", longitude);
                dynamic result = JsonConvert.DeserializeObject(client.Execute(request).Content);
                // If the request, the parsing or this lookup throws, the empty catch leaves
                // address empty.
                address = result["display_name"];
            }
            catch (Exception)
            {

            }
            return address;
        }
    }
}

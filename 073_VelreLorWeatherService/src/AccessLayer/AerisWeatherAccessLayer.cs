/*
 * Builds Aeris request addresses and fetches their JSON into an AerisResult: ConstructURL
 * assembles the address and GetRequestResult downloads and deserializes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using static VelreLor.WeatherService.Entities.AccessLayer.AerisResponseObjects;
using VelreLor.WeatherService.Interfaces.AccessLayer;

namespace VelreLor.WeatherService.AccessLayer {
    public class AerisWeatherAccessLayer : IWeatherAccessLayer {
        public AerisResult GetRequestResult(Uri requestUrl) {
            var httpWebRequest = System.Net.WebRequest.Create(requestUrl);
            // Reads the whole response body synchronously before deserializing it.
            using (var reader = new System.IO.StreamReader(httpWebRequest.GetResponse().GetResponseStream())) {
                return JsonConvert.DeserializeObject<AerisResult>(reader.ReadToEnd());
            }
        }
        public Uri ConstructURL(string endpoint, IEnumerable<Tuple<string, string>> urlParams) {
            // The leading ampersand appends after the fixed query fields; for example,
            // ("p","paris") and ("limit","1") give "&p=paris&limit=1", and an empty list gives
            // just "&".
            string concatenatedParams = "&" + string.Join("&", urlParams.Select(paramTuple => paramTuple.Item1 + "=" + paramTuple.Item2));
            // The AerisUrlBase app setting, when present, replaces the constant base, and the
            // endpoint is appended directly to it.
            return new Uri(string.Format(
                System.Globalization.CultureInfo.InvariantCulture, 
                (System.Configuration.ConfigurationManager.AppSettings["AerisUrlBase"] ?? Constants.WeatherServiceConstants.AerisConstants.URL_BASE) + "{0}?client_id=YOUR_CLIENT_ID&client_secret=YOUR_CLIENT_SECRET{1}", 
                endpoint, 
                concatenatedParams
            ));
        }
    }
}

/*
 * ConstructURL turns an endpoint and name/value pairs into a Uri, which GetRequestResult takes to
 * produce an AerisResult.
 */
using VelreLor.WeatherService.Entities.AccessLayer;
using System;
using System.Collections.Generic;

namespace VelreLor.WeatherService.Interfaces.AccessLayer
{
    public interface IWeatherAccessLayer
    {
        Uri ConstructURL(string endpoint, IEnumerable<Tuple<string, string>> urlParams);
        AerisResponseObjects.AerisResult GetRequestResult(Uri requestUrl);
    }
}

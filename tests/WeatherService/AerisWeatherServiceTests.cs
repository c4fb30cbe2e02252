/*
 * Tests the weather lookup end to end over HTTP, with a local listener serving one fixed JSON
 * answer per test. ServeOnce must run first: it starts the listener and returns a task for the
 * requested path and the base URL to aim at. NewRunner then builds a runner in a second
 * application domain whose configuration points AerisUrlBase at that URL. The runner's Get sends
 * the request and flattens either the weather or the thrown exception into a string array, which
 * each test compares with what it expects.
 */
using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Models;
using VelreLor.WeatherService.AccessLayer;
using VelreLor.WeatherService.Constants;
using VelreLor.WeatherService.Entities.DTOs;
using VelreLor.WeatherService.Services;
using Xunit;

namespace Backend.Tests.WeatherService
{
    public class AerisWeatherServiceTests
    {
        // Serves one answer to the next request on a local port; the weather host is pointed here
        // through the AerisUrlBase setting. Returns the path and query that were asked for.
        private static Task<string> ServeOnce(string json, out string urlBase)
        {
            // HttpListener prefixes must end with a slash, so the base URL ends with one and the
            // service's paths are appended after it.
            int port = TestHosts.FreePort();
            urlBase = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(urlBase);
            // The listener starts before the method returns, so it is already listening when the
            // runner in the other domain sends its request.
            listener.Start();
            return Task.Run(() =>
            {
                // GetContext blocks this pool thread until a request arrives, and only that one
                // request is answered.
                var context = listener.GetContext();
                var body = Encoding.UTF8.GetBytes(json);
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = body.Length;
                // With a fixed content length and no keep-alive, the client reads exactly the body
                // and the connection then closes, so stopping the listener right after cannot cut
                // off the reply.
                context.Response.KeepAlive = false;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
                listener.Stop();
                // This path and query is what the tests check to see which weather endpoint and
                // parameters were asked for.
                return context.Request.Url.PathAndQuery;
            });
        }

        // Runs the job in an application domain whose configuration file sets AerisUrlBase, as the
        // web application's Web.config would.
        private static WeatherRunner NewRunner(string urlBase)
        {
            var configFile = System.IO.Path.GetTempFileName();
            // The URL is spliced into the appSettings XML, so the new domain reads AerisUrlBase
            // from this temporary file instead of from the test assembly's own configuration.
            System.IO.File.WriteAllText(configFile, "<?xml version=\"1.0\"?><configuration><appSettings><add key=\"AerisUrlBase\" value=\"" + urlBase + "\" /></appSettings></configuration>");
            // Sharing the current base directory lets the new domain load the test assembly and
            // the service assemblies.
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = configFile };
            var domain = AppDomain.CreateDomain("weather", null, setup);
            // WeatherRunner derives from MarshalByRefObject, so this returns a proxy and every Get
            // call runs inside the new domain.
            return (WeatherRunner)domain.CreateInstanceAndUnwrap(typeof(WeatherRunner).Assembly.FullName, typeof(WeatherRunner).FullName);
        }

        public class WeatherRunner : MarshalByRefObject
        {
            public string[] Get(string zip, WeatherServiceConstants.UnitOfMeasurement uom)
            {
                try
                {
                    var weather = new AerisWeatherService(new AerisWeatherAccessLayer())
                        .GetLiveWeatherDataByZipcode(new WeatherRequestByZipDTO { Zipcode = zip, UnitOfMeasurement = uom });
                    // The invariant culture keeps the temperature as "16" or "61" whatever the
                    // machine's culture, and the order zip, state, unit, temperature is the order
                    // the tests expect.
                    return new[] { weather.Zipcode, weather.State, weather.TemperatureUOM, Convert.ToString(weather.Temperature, CultureInfo.InvariantCulture) };
                }
                catch (Exception ex)
                {
                    // An exception comes back as its type name and message, so a test can compare
                    // it as plain strings.
                    return new[] { ex.GetType().FullName, ex.Message };
                }
            }
        }

        [Fact]
        public void GetsCurrentWeatherByZipFromTheWeatherServer()
        {
            // The answer holds both Fahrenheit and Celsius readings; with Metric the expected
            // result picks "C" and 16, and the lowercase "ca" is expected back as "CA".
            const string json = "{\"success\":true,\"error\":null,\"response\":[{\"id\":\"KSFO\",\"place\":{\"name\":\"san francisco\",\"state\":\"ca\"}," +
                "\"obDateTime\":\"2024-05-01T10:00:00-07:00\",\"ob\":{\"humidity\":72,\"sky\":40,\"weather\":\"Partly Cloudy\",\"windDir\":\"W\"," +
                "\"precipIN\":0.1,\"tempF\":61,\"visibilityMI\":10,\"windSpeedMPH\":12,\"precipMM\":2.5,\"tempC\":16,\"visibilityKM\":16,\"windSpeedKPH\":19}}]}";
            var served = ServeOnce(json, out var urlBase);

            var result = NewRunner(urlBase).Get("94103", WeatherServiceConstants.UnitOfMeasurement.Metric);

            // Reading Result waits until the listener has answered, and the path shows that the
            // closest-observation endpoint was called.
            Assert.StartsWith("/observations/closest?", served.Result);
            Assert.Contains("&p=94103", served.Result);
            Assert.Equal(new[] { "94103", "CA", "C", "16" }, result);
        }

        [Fact]
        public void AWarningBesideTheDataStillGivesTheWeather()
        {
            // The answer reports success while also carrying an error object, and the test expects
            // the weather to be returned anyway.
            var served = ServeOnce("{\"success\":true,\"error\":{\"code\":\"warn_deprecated\",\"description\":\"old\"},\"response\":[{\"place\":{\"state\":\"ca\"},\"ob\":{\"tempF\":61,\"tempC\":16}}]}", out var urlBase);

            var result = NewRunner(urlBase).Get("94103", WeatherServiceConstants.UnitOfMeasurement.USCustomaryUnits);

            // Waiting on the listener task makes sure the request really reached the local server
            // before the result is checked.
            served.Wait();
            Assert.Equal(new[] { "94103", "CA", "F", "61" }, result);
        }

        [Fact]
        public void InvalidLocationFromTheServerIsAWeatherServiceException()
        {
            // The server reports failure with an invalid_location code, and the runner is expected
            // to hand back a WeatherServiceException with a fixed message.
            var served = ServeOnce("{\"success\":false,\"error\":{\"code\":\"invalid_location\",\"description\":\"bad\"},\"response\":[]}", out var urlBase);

            var result = NewRunner(urlBase).Get("00000", WeatherServiceConstants.UnitOfMeasurement.USCustomaryUnits);

            served.Wait();
            Assert.Equal(new[] { typeof(WeatherServiceException).FullName, "The location is not valid." }, result);
        }
    }
}

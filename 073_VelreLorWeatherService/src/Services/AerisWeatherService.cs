using VelreLor.AccountingCore.Models;
using static VelreLor.WeatherService.Entities.AccessLayer.AerisResponseObjects;
using VelreLor.WeatherService.Entities.DTOs;
using VelreLor.WeatherService.Interfaces.AccessLayer;
using VelreLor.WeatherService.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using static VelreLor.WeatherService.Constants.WeatherServiceConstants;
using static VelreLor.WeatherService.Constants.WeatherServiceConstants.AerisConstants;

namespace VelreLor.WeatherService.Services
{
	/// <summary>
	/// Aeris service implementation
	/// </summary>
	public class AerisWeatherService : IWeatherService
	{
		private readonly IWeatherAccessLayer _weatherAccessLayer;

		public AerisWeatherService(IWeatherAccessLayer weatherAccessLayer)
		{
			// Fails at construction, so every request can assume the access layer is present.
			_weatherAccessLayer = weatherAccessLayer ?? throw new ArgumentNullException(nameof(weatherAccessLayer));
		}

		/// <summary>
		/// Gets live weather data by ZipCode
		/// https://www.aerisweather.com/develop/api/endpoints/observations/
		/// </summary>
		/// <param name="dto"></param>
		/// <returns></returns>
		public WeatherDTO GetLiveWeatherDataByZipcode(WeatherRequestByZipDTO dto)
		{
			if (dto == null)
			{
				throw new ArgumentNullException(nameof(dto));
			}

			var parameters = new List<Tuple<string, string>>() {
				new Tuple<string, string>("p", dto.Zipcode)
			};

			var serviceUrl = _weatherAccessLayer.ConstructURL("observations/closest", parameters);

			var aerisResult = _weatherAccessLayer.GetRequestResult(serviceUrl);

			var weatherDTO = ProcessAerisObservationResult(aerisResult, dto.UnitOfMeasurement);

			// Set after processing so that the result always carries the requested zipcode,
			// whatever place the service matched.
			weatherDTO.Zipcode = dto.Zipcode;

			return weatherDTO;
		}

		#region private methods

		/// <summary>
		/// Handles throwing exceptions due to unusual response codes from AERIS
		/// </summary>
		/// <param name="aerisResult"></param>
		private void HandleResponseCodes(AerisResult aerisResult)
		{
			// success - check for warnings first (may be empty), then error
			if (aerisResult.success == true)
			{
				// no issues found
				if (aerisResult.error == null)
				{
					return;
				}
				// warning/informational codes - only missing data throws here
				else if (AerisConstants.ResponseCodes.WarningCodesList.Contains(aerisResult.error?.code))
				{
					switch (aerisResult.error.code)
					{
						case "warn_invalid_param":
						case "warn_location":
						case "warn_deprecated":
						case "warn_maxhits_daily":
							break;
						case "warn_no_data":
							// Only missing data is fatal among the warnings. The other warnings
							// end the check without throwing.
							throw new WeatherServiceException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.NoWeatherData));
					}
					return;
				}

				// load testing so we see all the ones we need to account for
				else
				{
					throw new Exception(string.Format(CultureInfo.CurrentCulture, Properties.Resources.AerisUnrecognizedRequestWarning, aerisResult.error?.code, aerisResult.error?.description));
				}
			}

			// Reached when success is false. error is dereferenced without a null check, so a failed
			// response with no error object throws NullReferenceException here instead of a service
			// exception.
			if (AerisConstants.ResponseCodes.ErrorCodesList.Contains(aerisResult.error.code))
			{
				switch (aerisResult.error.code)
				{
					// scope: Authentication required
					case "invalid_client":
					// These codes, and deprecated below, end the check without throwing, so
					// processing goes on to read the response body.
					case "invalid_request":
					case "invalid_id":
					case "invalid_coordinate":
					case "invalid_query":
					case "insufficient_scope":
					case "unauthorized_namespace":
						break;
					case "maxhits_daily":
						throw new WeatherServiceException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.WeatherServiceUnavailable));
					case "deprecated":
						break;
					case "internal_error":
						throw new WeatherServiceException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.WeatherServiceUnavailable));
					case "invalid_location":
						throw new WeatherServiceException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidLocation));
				}
			}
			else
			{
				// unexpected error code
				throw new Exception(string.Format(CultureInfo.CurrentCulture, Properties.Resources.AerisUnrecognizedRequestError, aerisResult.error?.code, aerisResult.error?.description));
			}
		}

		/// <summary>
		/// Processes Weather Observation API results 
		/// (refer to https://www.aerisweather.com/develop/api/endpoints/observations/)
		/// </summary>
		/// <param name="aerisResult"></param>
		/// <param name="uom"></param>
		/// <returns></returns>
		private WeatherDTO ProcessAerisObservationResult(AerisResult aerisResult, UnitOfMeasurement uom)
		{
			WeatherDTO retVal = null;

			// Must run before the response is read, so that known error codes surface as
			// WeatherServiceException rather than being reported as a layout change by the catch
			// below.
			HandleResponseCodes(aerisResult);

			// because the Aeris response object can return different subclass types, we need to use the dynamic
			// object, but then encapsulate in a try-catch block to identify when a field we're trying to access 
			// is modified, so we can be alerted to the change
			try
			{
				// ob stands for 'observation'
				// weather data will be an array of observations, even for the 'closest' endpoint we're using
				dynamic weatherDataArray = aerisResult.response[0];
				// Both names refer to the same object; the top-level fields are read through one
				// and the ob fields through the other.
				var weatherData = weatherDataArray;

				retVal = new WeatherDTO();

				retVal.CityID = weatherDataArray.id;
				retVal.CityName = weatherDataArray.place?.name;
				retVal.State = weatherDataArray.place?.state;
				// Null-conditional so that a missing place or state stays null instead of failing
				// the uppercase call.
				retVal.State = retVal.State?.ToUpperInvariant();
				retVal.ReadingTime = weatherDataArray.obDateTime;

				retVal.Humidity = weatherData.ob.humidity;
				retVal.SkyCoverage = weatherData.ob.sky;
				retVal.Weather = weatherData.ob.weather;
				retVal.WindDirection = weatherData.ob.windDir;

				// A unit value with neither case leaves the measurement and unit fields unset, and
				// no exception is raised.
				switch (uom)
				{
					// us customary
					case UnitOfMeasurement.USCustomaryUnits:
						retVal.Precipitation = weatherData.ob.precipIN;
						retVal.PrecipitationUOM = "IN";
						retVal.Temperature = weatherData.ob.tempF;
						retVal.TemperatureUOM = "F";
						retVal.Visibility = weatherData.ob.visibilityMI;
						retVal.VisibilityUOM = "MI";
						retVal.WindSpeed = weatherData.ob.windSpeedMPH;
						retVal.WindUOM = "MPH";
						break;
					case UnitOfMeasurement.Metric:
						retVal.Precipitation = weatherData.ob.precipMM;
						retVal.PrecipitationUOM = "MM";
						retVal.Temperature = weatherData.ob.tempC;
						retVal.TemperatureUOM = "C";
						retVal.Visibility = weatherData.ob.visibilityKM;
						retVal.VisibilityUOM = "KM";
						retVal.WindSpeed = weatherData.ob.windSpeedKPH;
						retVal.WindUOM = "KPH";
						break;
				}
			}
			catch (Exception exc)
			{
				// Any failure while reading the dynamic response, such as a missing member, an
				// empty response array or a value that cannot convert to a WeatherDTO property, is
				// rethrown with a format-changed message. The original exception survives only as
				// its message text.
				throw new Exception(string.Format(CultureInfo.CurrentCulture, Properties.Resources.AerisResponseFormatChanged, exc.Message));
			}

			return retVal;
		}

		#endregion
	}
}

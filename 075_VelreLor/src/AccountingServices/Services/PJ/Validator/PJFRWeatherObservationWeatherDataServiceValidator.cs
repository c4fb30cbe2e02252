/*
 * Checks a live weather request in a fixed order and throws a ValidationException on the first
 * failure, so later checks are skipped.
 */
using System.Globalization;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.PJ.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.WeatherService.Entities.DTOs;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Checks a live weather request: a ZIP code is given, and the user has accepted the third-party
    /// weather service disclaimer.
    /// </summary>
    public class PJFRWeatherObservationWeatherDataServiceValidator : IPJFRWeatherObservationWeatherDataServiceValidator
    {
        private readonly IWeatherDisclaimerStatusRepository _disclaimerStatusRepository;

        public PJFRWeatherObservationWeatherDataServiceValidator(IWeatherDisclaimerStatusRepository disclaimerStatusRepository)
        {
            _disclaimerStatusRepository = disclaimerStatusRepository;
        }

        public void ValidateGetLiveWeatherDataByZipcode(WeatherRequestByZipDTO dto)
        {
            // A null dto and a blank ZIP code, such as "" or "  ", both get the NullInvalid
            // message naming Zipcode. Because this check comes first, a bad request is reported
            // without a repository call.
            if (dto == null || string.IsNullOrWhiteSpace(dto.Zipcode))
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Zipcode"));
            // The disclaimer status is read from the repository on every request. A user who has
            // not accepted the disclaimer gets its message even when the ZIP code is valid.
            if (!_disclaimerStatusRepository.UserHasAcceptedWeatherDisclaimer())
                throw new ValidationException(string.Empty, string.Empty, ValidationMessages.UserDidNotAcceptThirdPartyWeatherServiceDisclaimer);
        }
    }
}

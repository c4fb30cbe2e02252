/*
 * Converts field-report weather and site-condition records between the API's request and response
 * shapes and the accounting entity graph. ToWeatherSiteConditionsSave builds a
 * PJFRWeatherSiteConditionsFull from a save request, pairing the condition fields with the parent
 * report context. ToWeatherSiteConditionsGet reads a loaded PJFRWeatherSiteConditionsFull back
 * into a response DTO. The mapping is field by field in both directions, with no shared state and
 * no required call order.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.DppApi.DTO.FieldReports;
using VelreLor.DppApi.DTO.FieldReports.GetResponse;

namespace VelreLor.DppApi.DTO.Mappers
{
    public static class PJFWeatherSiteConditionsMapperExtensions
    {
        public static PJFRWeatherSiteConditionsFull ToWeatherSiteConditionsSave(this PJFWeatherSiteConditionsSaveRequestDTO weatherSiteConditionsSaveRequestDto)
        {
            // A null request gives null rather than an exception.
            if (weatherSiteConditionsSaveRequestDto == null)
            {
                return null;
            }

            // The report index is stored both in the parent context and on the record, and the
            // request's Index becomes FR_Weather_Index. Each reading travels with its own unit
            // field, Temperature with Temperature_UOM and Precipitation with Precipitation_UOM,
            // and both are copied as given with no conversion, so a temperature and the unit sent
            // beside it are stored together unchanged. CustomDate keeps only its date part.
            return new PJFRWeatherSiteConditionsFull
            {
                FieldReportParentContext = new PJFRFieldReportParentContext
                {
                    DateTimeStamp = weatherSiteConditionsSaveRequestDto.FieldReportDateTimeStamp,
                    Field_Report_Index = weatherSiteConditionsSaveRequestDto.FieldReportIndex
                },
                WeatherSiteConditions = new PJFRWeatherSiteConditions
                {
                    Field_Report_Index = weatherSiteConditionsSaveRequestDto.FieldReportIndex,
                    FR_Weather_Index = weatherSiteConditionsSaveRequestDto.Index,
                    From_Time = weatherSiteConditionsSaveRequestDto.FromTime,
                    FR_Ground_Cond = weatherSiteConditionsSaveRequestDto.GroundConditions,
                    FR_Humidity = weatherSiteConditionsSaveRequestDto.Humidity,
                    FR_Sky = weatherSiteConditionsSaveRequestDto.Sky,
                    FR_Weather = weatherSiteConditionsSaveRequestDto.Weather,
                    FR_Wind = weatherSiteConditionsSaveRequestDto.Wind,
                    FR_WSC_UD_Chk = weatherSiteConditionsSaveRequestDto.IsCustomChecked,
                    FR_WSC_UD_Dt = weatherSiteConditionsSaveRequestDto.CustomDate?.Date,
                    FR_WSC_UD_Num = weatherSiteConditionsSaveRequestDto.CustomNumber,
                    FR_WSC_UD_Txt = weatherSiteConditionsSaveRequestDto.CustomText,
                    To_Time = weatherSiteConditionsSaveRequestDto.ToTime,
                    Temperature = weatherSiteConditionsSaveRequestDto.Temperature,
                    Temperature_UOM = weatherSiteConditionsSaveRequestDto.TemperatureUnitOfMeasure,
                    Precipitation = weatherSiteConditionsSaveRequestDto.Precipitation,
                    Precipitation_UOM = weatherSiteConditionsSaveRequestDto.PrecipitationUnitOfMeasure,
                    Notes = weatherSiteConditionsSaveRequestDto.Notes
                }
            };
        }

        public static PJFWeatherSiteConditionsGetResponseDTO ToWeatherSiteConditionsGet(this PJFRWeatherSiteConditionsFull fullEntity)
        {
            // Null is returned when the wrapper, its Entity or its parent context is missing,
            // since the initializer below reads both directly.
            if (fullEntity?.Entity == null || fullEntity.FieldReportParentContext == null)
            {
                return null;
            }

            // Condition and unit fields go back under their API names, so a temperature and its
            // unit reach the response exactly as stored. CustomDate becomes a short date string in
            // the current culture's format. FR_Weather_Index and the parent context's report index
            // are cast to long, and the report index comes from the parent context rather than
            // from the entity.
            return new PJFWeatherSiteConditionsGetResponseDTO
            {
                CustomDate = fullEntity.Entity.FR_WSC_UD_Dt?.ToShortDateString(),
                CustomNumber = fullEntity.Entity.FR_WSC_UD_Num,
                CustomText = fullEntity.Entity.FR_WSC_UD_Txt,
                FieldReportDateTimeStamp = fullEntity.FieldReportParentContext.DateTimeStamp,
                FieldReportIndex = (long)fullEntity.FieldReportParentContext.Field_Report_Index,
                FromTime = fullEntity.Entity.From_Time,
                GroundConditions = fullEntity.Entity.FR_Ground_Cond,
                Humidity = fullEntity.Entity.FR_Humidity,
                Index = (long)fullEntity.Entity.FR_Weather_Index,
                IsCustomChecked = fullEntity.Entity.FR_WSC_UD_Chk,
                Notes = fullEntity.Entity.Notes,
                Precipitation = fullEntity.Entity.Precipitation,
                PrecipitationUnitOfMeasure = fullEntity.Entity.Precipitation_UOM,
                Sky = fullEntity.Entity.FR_Sky,
                Temperature = fullEntity.Entity.Temperature,
                TemperatureUnitOfMeasure = fullEntity.Entity.Temperature_UOM,
                ToTime = fullEntity.Entity.To_Time,
                Weather = fullEntity.Entity.FR_Weather,
                Wind = fullEntity.Entity.FR_Wind
            };
        }
    }
}

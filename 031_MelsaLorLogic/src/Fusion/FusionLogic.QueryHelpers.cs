/*
 * Helpers for the fusion query path: they match cities by display name, split one report part into
 * per-separator copies and run a query for each, and normalise the data formats on filters and
 * sort parameters. They also build the set of case variants of a column's values used for
 * searching. None of the methods holds state of its own. They work only on the lists and report
 * definition they are handed, and several change those objects in place rather than returning
 * copies.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models;
using System.Linq;
using Newtonsoft.Json;
using MelsaLor.Framework.Converters;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Constants;
using System.Data;

namespace MelsaLor.Logic.Fusion
{
    public partial class FusionLogic : BusinessLogicBase, MelsaLor.Logic.Contracts.IFusionLogic
    {
        /// <summary>
        /// Joins each name against the cities' display names: US and UK always, plus DE and IT when
        /// useCountryFilter is true. Matching is exact, case-sensitive string equality, so "munich"
        /// will not find a city whose display name is "Munich". Union and Distinct collapse a city
        /// that matches through more than one display name into one entry, using City's default
        /// equality.
        /// </summary>
        private List<City> JoinCitiesByNames(List<City> independentCities, List<string> independentCityNames, bool useCountryFilter)
        {
            var filterCities = new List<City>();
            if (useCountryFilter)
            {
                filterCities = independentCityNames.Join(independentCities, iCN => iCN, iC => iC.CityNameDisplayUS, (iCN, iC) => iC)
                    .Union(independentCityNames.Join(independentCities, iCN => iCN, iC => iC.CityNameDisplayUK, (iCN, iC) => iC))
                    .Union(independentCityNames.Join(independentCities, iCN => iCN, iC => iC.CityNameDisplayDE, (iCN, iC) => iC))
                    .Union(independentCityNames.Join(independentCities, iCN => iCN, iC => iC.CityNameDisplayIT, (iCN, iC) => iC)).Distinct().ToList();
            }
            else
            {
                filterCities = independentCityNames.Join(independentCities, iCN => iCN, iC => iC.CityNameDisplayUS, (iCN, iC) => iC)
                    .Union(independentCityNames.Join(independentCities, iCN => iCN, iC => iC.CityNameDisplayUK, (iCN, iC) => iC)).Distinct().ToList();
            }
            return filterCities;
        }

        /// <summary>
        /// Returns one FusionResult per split of the part, or a single result when the part has no
        /// separator fields. Each split is written into
        /// reportDefinition.ReportPart[reportPartIndex] before querying. The caller's definition is
        /// therefore left holding the last split, not the original part.
        /// </summary>
        private List<FusionResult> RunQueryForEachPart(ReportDefinition reportDefinition, int reportPartIndex, Guid? aliasGuid, int idxReport = -1,
                                                                List<FilterItem> additionalFilters = null, Guid? searchReportGuid = null, bool isPagingMode = false, PagingInfo pagingInfo = null,
                                                                Dictionary<string, string> columnAliasMappings = null, Dictionary<string, Guid> reportMappings = null,
                                                                bool bLoadCategories = false, List<SortParam> sortItems = null, bool useTelteraQueryGenerator = false)
        {
            var reportParts = SplitReportPartByFields(reportDefinition, reportPartIndex);
            var ret = new List<FusionResult>();
            foreach(var reportPart in reportParts)
            {
                // Query receives the whole definition plus the index, not the part itself, so the
                // split has to be placed in that slot first.
                reportDefinition.ReportPart[reportPartIndex] = reportPart;
                var fusionResult = this.Query(reportDefinition, reportPartIndex, aliasGuid, idxReport, additionalFilters, searchReportGuid, isPagingMode, pagingInfo,
                                                                columnAliasMappings, reportMappings, bLoadCategories, sortItems);
                ret.Add(fusionResult);
            }
            return ret;
        }

        /// <summary>
        /// Only custom-expression filters are changed. Each takes the format of the first
        /// same-named field that has a non-empty format, searching report parts in order. A format
        /// that parses as a Guid is rewritten into Guid.ToString() form, so "{...}" with braces or
        /// uppercase hex becomes lowercase and hyphenated. Any other format string is copied
        /// unchanged.
        /// </summary>
        private void ApplyFieldFormatToFilters(ReportDefinition reportDefinition, List<FilterItem> additionalFilters)
        {
            var filters = additionalFilters.Where(filter => filter.IsCustomExpression).ToList();
            foreach (var filter in filters)
            {
                foreach (var reportPart in reportDefinition.ReportPart)
                {
                    var field = reportPart.ReportPartContent.GetAllFields().FirstOrDefault(x => x.FieldName == filter.FieldName);
                    if (field != null)
                    {
                        if (!string.IsNullOrEmpty(field.Formating.Format))
                        {
                            var firGuid = Guid.NewGuid();
                            // The NewGuid value is only a placeholder, because TryParse always
                            // assigns its out parameter.
                            filter.DataFormat = (Guid.TryParse(field.Formating.Format, out firGuid)) ? firGuid.ToString() : field.Formating.Format;
                            // The break leaves only the loop over report parts, so the first part
                            // that supplies a format wins for this filter.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites DataFormat on every datetime filter with a millisecond-precision pattern,
        /// whatever was there before. If this runs after ApplyFieldFormatToFilters, a datetime
        /// custom-expression filter loses the field format it was given. Filters of other types are
        /// left as they are.
        /// </summary>
        private void ProcessFilterItems(List<FilterItem> additionalFilters)
        {
            additionalFilters.ForEach(filter =>
            {
                if (filter.DataType == TelteraDataType.DatetimeType)
                {
                    filter.DataFormat = "{0:yyyy-MM-dd HH:mm:ss.fff}";
                }
            });
        }

        /// <summary>
        /// With no separator fields, the original part instance is returned alone. Otherwise each
        /// separator field gets its own deep copy, so two separator fields yield two parts.
        /// </summary>
        private List<ReportPartDefinition> SplitReportPartByFields(ReportDefinition reportDefinition, int reportPartIndex)
        {
            var ret = new List<ReportPartDefinition>();
            var reportPart = reportDefinition.ReportPart[reportPartIndex];
            var seperatorFields = reportPart.ReportPartContent.GetSubReportPartContentSeperatorFields();
            if (!seperatorFields.Any())
            {
                ret.Add(reportPart);
                return ret;
            }
            foreach (var field in seperatorFields)
            {
                // The JSON round trip makes each copy independent, so changing its content touches
                // neither the original nor its sibling copies. NullValueHandling.Ignore skips null
                // members on deserialising, so the copy keeps its default values for them.
                // ReportPartContentConverter is handed to the deserializer for reading the part's
                // content.
                var json = JsonConvert.SerializeObject(reportPart);
                var model = JsonConvert.DeserializeObject<ReportPartDefinition>(json, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    Converters = new List<JsonConverter>
                    {
                        new ReportPartContentConverter()
                    }
                });
                // Gives the copy only the current separator field, then calls
                // SyncReportPartContent on it before it is added.
                model.ReportPartContent.ApplySubReportPartContentWithSeperatorFields(new List<ReportField> { field });
                model.SyncReportPartContent();
                ret.Add(model);
            }
            return ret;
        }

        /// <summary>
        /// Does nothing when sortItems is null or empty. An item that already has a DataFormat only
        /// has a Guid-shaped value normalised. An item without one copies the element's field
        /// format, but only when the element is a ReportField of date, datetime or time type. A
        /// null element fails the type test, so such items stay unformatted.
        /// </summary>
        private void AssignElementToSortParams(List<SortParam> sortItems, Element element)
        {
            if (sortItems != null && sortItems.Count > 0)
            {
                sortItems.ForEach(x =>
                {
                    if (!string.IsNullOrEmpty(x.DataFormat))
                    {
                        // The initial NewGuid is always replaced by TryParse. A non-Guid format is
                        // kept verbatim.
                        var firGuid = Guid.NewGuid();
                        x.DataFormat = Guid.TryParse(x.DataFormat, out firGuid) ? firGuid.ToString() : x.DataFormat;
                    }
                    else if (element is ReportField)
                    {
                        if (element is ReportField)
                        {
                            var currentReportField = element.Field;
                            if (currentReportField.DataFieldType == TelteraDataType.DateType ||
                                currentReportField.DataFieldType == TelteraDataType.DatetimeType ||
                                currentReportField.DataFieldType == TelteraDataType.TimeType)
                            {
                                var firGuid = Guid.NewGuid();
                                x.DataFormat = Guid.TryParse(currentReportField.Formating.Format, out firGuid) ? 
                                    firGuid.ToString() : 
                                    currentReportField.Formating.Format;
                            }
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Finds the mappings whose column-alias property equals fieldNameAlias and
        /// fieldCountryAlias. Without a name mapping it returns an empty list. With a country
        /// mapping, the variants added depend on each record's country code. Without one, every
        /// non-empty name adds its lower-case, as-is and upper-case trimmed forms. The HashSet
        /// removes repeats, so "Paris" gives "paris", "Paris" and "PARIS", and "paris" gives only
        /// "paris" and "PARIS".
        /// </summary>
        private List<string> GenerateSearchValues(List<IDictionary<string, object>> records, string fieldNameAlias, List<object> fieldsMapping, string fieldCountryAlias = "")
        {
            var fieldAlias = fieldsMapping.FirstOrDefault(x => (string)ReflectionLogic.GetPropValue(x, SystemConstants.TELTERA_COLUMN_ALIAS) == fieldNameAlias);
            var fieldCountry = fieldsMapping.FirstOrDefault(x => (string)ReflectionLogic.GetPropValue(x, SystemConstants.TELTERA_COLUMN_ALIAS) == fieldCountryAlias);
            var independentSearchedValues = new HashSet<string>();

            if (((dynamic)fieldAlias) == null)
            {
                return independentSearchedValues.ToList();
            }
            else if (((dynamic)fieldCountry) != null)
            {
                records.ForEach(record =>
                {
                    // Records with an empty country are skipped. In this branch the name itself is
                    // not checked for emptiness.
                    if (!string.IsNullOrEmpty(Convert.ToString(record[fieldCountryAlias])))
                    {
                        // The country code is compared trimmed and in lower case, so " US " counts
                        // as "us". US adds the lower- and upper-case forms, while "uk" and "it"
                        // add the trimmed value with its case kept.
                        if (Convert.ToString(record[fieldCountryAlias]).ToLower().Trim() == "us")
                        {
                            independentSearchedValues.Add(Convert.ToString(record[fieldNameAlias]).ToLower().Trim());
                            independentSearchedValues.Add(Convert.ToString(record[fieldNameAlias]).ToUpper().Trim());
                        }
                        else if (Convert.ToString(record[fieldCountryAlias]).ToLower().Trim() == "uk")
                        {
                            independentSearchedValues.Add(Convert.ToString(record[fieldNameAlias]).Trim());
                        }
                        else if (Convert.ToString(record[fieldCountryAlias]).ToLower().Trim() == "de")
                        {
                            independentSearchedValues.Add(Convert.ToString(record[fieldNameAlias]).ToLower().Trim());
                        }
                        else if (Convert.ToString(record[fieldCountryAlias]).ToLower().Trim() == "it")
                        {
                            independentSearchedValues.Add(Convert.ToString(record[fieldNameAlias]).Trim());
                        }
                        else if (Convert.ToString(record[fieldCountryAlias]).ToLower().Trim() == "fr")
                        {
                            independentSearchedValues.Add(Convert.ToString(record[fieldNameAlias]).ToLower().Trim());
                        }
                        else
                        {
                            // Any other country code adds all three case forms.
                            independentSearchedValues.Add(Convert.ToString(record[fieldNameAlias]).ToLower().Trim());
                            independentSearchedValues.Add(Convert.ToString(record[fieldNameAlias]).Trim());
                            independentSearchedValues.Add(Convert.ToString(record[fieldNameAlias]).ToUpper().Trim());
                        }
                    }
                });
            }
            else
            {
                records.ForEach(record =>
                {
                    if (!string.IsNullOrEmpty(Convert.ToString(record[fieldNameAlias])))
                    {
                        independentSearchedValues.Add(Convert.ToString(record[fieldNameAlias]).ToLower().Trim());
                        independentSearchedValues.Add(Convert.ToString(record[fieldNameAlias]).Trim());
                        independentSearchedValues.Add(Convert.ToString(record[fieldNameAlias]).ToUpper().Trim());
                    }
                });
            }
            return independentSearchedValues.ToList();
        }
    }
}

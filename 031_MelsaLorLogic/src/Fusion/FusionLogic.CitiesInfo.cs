using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic.Contracts;

namespace MelsaLor.Logic.Fusion
{
    public partial class FusionLogic : BusinessLogicBase, IFusionLogic
    {
        // The map element alias whose points are cities, as POST_CODE is for postal codes.
        private const string CityPointValue = "City";

        /// <summary>
        /// The cities a map part's records name, as GetPostCodeInfo does for postal codes: the
        /// names of the point element are searched in the city table and joined back by their
        /// display names. Any other part, or no records, gives an empty list.
        /// </summary>
        public List<City> GetCitiesInfo(ReportDefinition reportDefinition, int reportPartIndex, List<IDictionary<string, object>> records, List<object> fieldsMapping)
        {
            if (!HasMatchingElement(reportDefinition, reportPartIndex, CityPointValue) || !records.Any())
            {
                return new List<City>();
            }

            var reportContent = (ReportPartMap)reportDefinition.ReportPart[reportPartIndex].ReportPartContent;
            var element = reportContent.PointOptions.Elements.FirstOrDefault(e => e.Field != null);
            var cityNames = GenerateSearchValues(records, element.Field.FieldNameAlias, fieldsMapping);
            var cities = Repository.GetCitiesInfo(new List<string> { nameof(City.CityNameDisplayUS) }, cityNames);
            return JoinCitiesByNames(cities, cityNames, false);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;

namespace MelsaLor.Logic.Fusion
{
    public partial class FusionLogic : BusinessLogicBase, IFusionLogic
    {        
        #region Private Methods

        private bool HasMatchingElement(ReportDefinition rd, int partIndex, string pointValue)
        {
            // An out-of-range index or missing parts yields false instead of throwing.
            if (rd == null || rd.ReportPart == null || rd.ReportPart.Count == 0 ||
                rd.ReportPart.Count <= partIndex || partIndex < 0)
                return false;

            var part = rd.ReportPart[partIndex];
            if (part.ReportPartContent.Type != EnumUIWidgets.Map)
                return false;

            var map = part.ReportPartContent.GetMapContent();
            var elements = map.PointOptions.Elements;
            object val = map.Properties[FusionChartParameters.FIELD_KEY];
            // The element whose alias equals the map's FIELD_KEY property is the current element.
            // The point matches only if that element's alias also equals pointValue.
            var curElement = elements.FirstOrDefault(x => x.Field.FieldNameAlias == val.ToString());
            var curElementMatches = curElement != null && curElement.Field.FieldNameAlias == pointValue;

            return (curElementMatches);
        }

        /// <summary>
        /// Filters the given list of City items with the given list of data records.
        /// 
        /// Loops over the records and matches with the cities list.  The city item in question is removed from 
        /// the list and added to the resulting list.
        /// 
        /// </summary>
        /// <param name="cities"></param>
        /// <param name="pointOptions"></param>
        /// <param name="records"></param>
        /// <param name="fieldsMapping"></param>
        /// <returns></returns>
        private List<City> FilterCities(List<City> cities, ContentContainer pointOptions, List<IDictionary<string, object>> records, List<object> fieldsMapping)
        {
            List<City> result = new List<City>();
            // Single throws unless the mapping holds exactly one X coordinate option, one Y
            // coordinate option and one label option.
            var latitudeFieldName = fieldsMapping.OfType<FusionMapCoordinatesOption>().Single(x => x.Type == FusionMapCoordinatesOptionType.X).AssociatedField.FieldNameAlias;
            var longitudeFieldName = fieldsMapping.OfType<FusionMapCoordinatesOption>().Single(x => x.Type == FusionMapCoordinatesOptionType.Y).AssociatedField.FieldNameAlias;
            var labelFieldName = fieldsMapping.OfType<FusionMapLabelOption>().Single().AssociatedField.FieldNameAlias;
            foreach (var data in records)
            {
                // A city matches only when the label, X and Y values in the record equal the
                // same-named properties read from the City by reflection, all compared as
                // decimal?. Each field alias must therefore name a City property.
                var item = cities.FirstOrDefault(c =>
                    (decimal?)data[labelFieldName] == (decimal?)c.GetType().GetProperty(labelFieldName).GetValue(c, null) &&
                    (decimal?)data[latitudeFieldName] == (decimal?)c.GetType().GetProperty(latitudeFieldName).GetValue(c, null) &&
                    (decimal?)data[longitudeFieldName] == (decimal?)c.GetType().GetProperty(longitudeFieldName).GetValue(c, null));
                if (item != null)
                {
                    result.Add(item);
                    // Removing the matched city means each city can be returned at most once, so a
                    // later record with the same values finds the next equal city or none.
                    cities.Remove(item);
                }
            }
            return result;
        }

        /// <summary>
        /// Sets up key values for dynamic query field filters 
        /// </summary>
        /// <param name="reportDefinition"></param>
        /// <param name="filters"></param>
        /// <remarks>
        /// Format of Key value :
        /// for dynamic query field : connectionName.queryCategoryName.querySourceName.fieldName
        /// if can't find in dynamic query field then use the field name
        /// </remarks>
        private void SetFilterItemKeys(ReportDefinition reportDefinition, List<MelsaLor.Framework.Models.FilterItem> filters)
        {
            // Add a list to hold calculated, dynamic query fields and Joined query fields
            List<QuerySourceField> querySourceFields = new List<QuerySourceField>(reportDefinition.CalculatedFields ?? new List<QuerySourceField>());
            if (reportDefinition.DynamicQuerySourceFields != null)
                querySourceFields.AddRange(reportDefinition.DynamicQuerySourceFields);

            // Init key values for dynamic query field filters
            var dynamicQuerySourceFilters = filters.Where(x => x.IsDynamicQuerySourceField).ToList();
            var dynamicQuerySourceFieldIds = dynamicQuerySourceFilters.Select(x => x.QuerySourceFieldInfoId).ToList();
            // The repository is queried only when at least one filter is a dynamic query field.
            if (dynamicQuerySourceFieldIds.Count > 0)
            {
                // Get query source field info by ids
                var queryFieldsInfo = Repository.GetQuerySourceFieldInfoByIds(dynamicQuerySourceFieldIds);
                foreach (var dynamicFilter in dynamicQuerySourceFilters)
                {
                    // Get query field info
                    var info = queryFieldsInfo.FirstOrDefault(x => x.Id == dynamicFilter.QuerySourceFieldInfoId);

                    // if field info not found, try getting from report definition
                    if (info != null)
                    {
                        // The key takes the form connection.category.source.field, for example
                        // "Conn.Sales.Orders.Amount".
                        dynamicFilter.Key = string.Format("{0}.{1}.{2}.{3}", info.ConnectionName, info.QuerySourceCategoryName, info.QuerySourceName, info.Name);
                    }
                    else
                    {
                        // The fallback key is the plain field name from the report definition. If
                        // neither lookup finds the field, the filter keeps its current key.
                        var field = querySourceFields.FirstOrDefault(x => x.Id == dynamicFilter.QuerySourceFieldInfoId);
                        if (field != null)
                            dynamicFilter.Key = string.Format("{0}", field.Name);
                    }
                }
            }
        }

        private bool HasGroupingField(dynamic record)
        {
            var dict = record as IDictionary<string, object>;
            // The ParentId member is read only after ContainsKey confirms the key exists, because
            // a dynamic lookup of a missing key would throw. A record with a ParentId that is null
            // counts as having no grouping field.
            if (dict.ContainsKey("ParentId") && record.ParentId != null)
                return true;
            return false;
        }
        #endregion Private Methods
    }
}

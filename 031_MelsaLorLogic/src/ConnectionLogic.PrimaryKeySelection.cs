using MelsaLor.Framework.Models;
using MelsaLor.RDBMS.Model;
using Newtonsoft.Json;
using System.Linq;

namespace MelsaLor.Logic
{
    public partial class ConnectionLogic
    {
        /// <summary>
        /// Selects by default every field of the schema that the adaptor's schema loader marked
        /// as a primary key in its extended properties.
        /// </summary>
        private void SetDefaultSelectForPrimaryKey(Connection connection, DBSource dbSource)
        {
            var fields = dbSource?.QuerySources?
                .Where(category => category.QuerySources != null)
                .SelectMany(category => category.QuerySources)
                .Where(querySource => querySource.QuerySourceFields != null)
                .SelectMany(querySource => querySource.QuerySourceFields)
                .Where(field => !string.IsNullOrEmpty(field.ExtendedProperties));
            if (fields == null)
            {
                return;
            }

            foreach (var field in fields)
            {
                if (JsonConvert.DeserializeObject<FieldExtendedProperty>(field.ExtendedProperties)?.PrimaryKey == true)
                {
                    field.Selected = true;
                }
            }
        }
    }
}

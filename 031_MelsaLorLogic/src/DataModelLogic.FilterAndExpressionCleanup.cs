using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models;
using MelsaLor.Logic.Contracts;

namespace MelsaLor.Logic
{
    public partial class DataModelLogic : BusinessLogicBase, IDataModelLogic
    {
        /// <summary>
        /// Fields dropped in the data model editor keep no filter value: the deleted fields of the
        /// model and its deleted calculated fields lose theirs before they are saved.
        /// </summary>
        private void RemoveFilterAtClientSide(DataModel dataModel, List<QuerySourceField> fields, List<QuerySourceField> deletedCalculatedFields)
        {
            fields.Where(f => f.Deleted).Concat(deletedCalculatedFields ?? new List<QuerySourceField>())
                .ToList().ForEach(f => f.FilteredValue = null);
        }

        /// <summary>
        /// A calculated field's expression names the fields of its source by their display alias
        /// between the delimiters; each such alias becomes the field's name, as the stored
        /// structure holds it. Other fields are left as they are.
        /// </summary>
        private void ConvertCalculatedFieldExpressionDisplayFormatToDbStructureFormat(QuerySourceField field, string open, string close)
        {
            if (!field.IsCalculated || string.IsNullOrEmpty(field.Expression))
            {
                return;
            }

            foreach (var sourceField in Repository.GetQuerySourceFields(field.QuerySourceId).Where(f => !string.IsNullOrEmpty(f.Alias) && f.Alias != f.Name))
            {
                field.Expression = field.Expression.Replace(open + sourceField.Alias + close, open + sourceField.Name + close);
            }
        }
    }
}

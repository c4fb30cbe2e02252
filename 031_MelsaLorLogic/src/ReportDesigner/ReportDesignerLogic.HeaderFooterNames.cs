/*
 * Checks header and footer item names in two stages, blank names first and then duplicates, so
 * duplicates are only checked once every non-null item has a name.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelsaLor.Core;
using MelsaLor.Framework;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logging;
using MelsaLor.Resource;
using MelsaLor.Utility;
using Newtonsoft.Json;

#endregion

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        /// <summary>
        /// Parses the container as a JSON array of items and raises every collected problem
        /// together as one TelteraModelException.
        /// </summary>
        private void ValidateNameInHeaderFooterContainer(dynamic container)
        {
            var errors = new ModelErrors();
            // Each element is read as a dynamic object, and its "name" key is looked up regardless
            // of key casing.
            List<dynamic> itemList = JsonConvert.DeserializeObject<List<dynamic>>(container.ToString());
            var items = itemList.Where(x => x != null);
            var hasItemName = items.Any();
            if (hasItemName)
            {
                foreach (var item in items)
                {
                    // A missing "name" key gives null, which counts as blank just like "".
                    var value = item.GetValue("name", StringComparison.OrdinalIgnoreCase)?.ToString();
                    errors.AddIf(string.IsNullOrWhiteSpace(value), Messages.InvalidHeaderFooterItemName);
                }

                // Throwing here reports blank-name errors without any duplicate errors.
                if (errors.HasError()) throw new TelteraModelException(errors);
            }

            // Name values are compared case-sensitively, so "Total" and "total" stay apart, while
            // two "Total" items form one group.
            var duplicateNames = itemList.GroupBy(x => x.GetValue("name", StringComparison.OrdinalIgnoreCase).ToString()).Where(g => g.Count() > 1);
            if (duplicateNames.Any())
            {
                foreach (var group in duplicateNames)
                {
                    foreach (dynamic item in group)
                    {
                        var value = item.GetValue("name", StringComparison.OrdinalIgnoreCase).ToString();
                        // One error is added per item in a group, so two items named "Total" add
                        // the message twice.
                        errors.AddIf(!string.IsNullOrWhiteSpace(value), Messages.DuplicateHeaderFooterItemName);
                    }
                }

                if (errors.HasError()) throw new TelteraModelException(errors);
            }
        }
    }
}

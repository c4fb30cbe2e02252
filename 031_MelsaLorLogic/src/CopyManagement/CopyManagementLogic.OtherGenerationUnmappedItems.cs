/*
 * Marks the compared hierarchy items named by a list of updated keys so that they are not created
 * in the target database. Query source categories are deselected, and query source fields that are
 * not calculated are hidden; both kinds get PhysicalNonDBCreation.
 */
using App.Reporting;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Logging;
using MelsaLor.Logic.Contracts;
using MelsaLor.Utility;
using MelsaLor.Utility.Comparer;
using Newtonsoft.Json;
using Quartz;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MelsaLor.Logic.CopyManagement
{
    public partial class CopyManagementLogic
    {
        /// <summary>
        /// A key that target lacks is skipped, and an item of any other type is left untouched. The
        /// items are changed in place, so anything else holding them, such as the caller's
        /// dictionary, sees the new flags.
        /// </summary>
        public void HideUnmappedItems(Dictionary<string, HierarchyCompareResult> target, List<string> updatedItems)
        {
            foreach (var updatedItem in updatedItems)
            {
                if (target.ContainsKey(updatedItem))
                {
                    // A category is deselected but keeps its visibility, while a field below is
                    // hidden and is not deselected.
                    if (target[updatedItem].Item is QuerySourceCategory)
                    {
                        ((QuerySourceCategory)target[updatedItem].Item).Selected = false;
                        ((QuerySourceCategory)target[updatedItem].Item).PhysicalChange = DBStructureChange.PhysicalNonDBCreation;
                    }
                    else if (target[updatedItem].Item is QuerySourceField)
                    {
                        var item = (QuerySourceField)target[updatedItem].Item;
                        // A calculated field keeps both its visibility and its change mark.
                        if (!item.IsCalculated)
                        {
                            item.Visible = false;
                            item.PhysicalChange = DBStructureChange.PhysicalNonDBCreation;
                        }
                    }
                }
            }
        }
    }
}

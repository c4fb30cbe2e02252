/*
 * Checks a list of workspace mapping rows for repeated keys and builds column comparison results
 * that sort fields into new, old and deleted sets when a mapping is copied. ValidateMapping marks
 * later repeats with the Duplicate error type and then reports whether every row is valid.
 * PrepareCompareColumnsCrossDataSource and PrepareCompareColumns each run
 * ProcessHierarchyDifferences, split the dictionary keys into sets, and use the AddControl
 * callback to copy new entries into the second dictionary. Both change the shared
 * HierarchyCompareResult entries and their items in place, so callers see changed names, IDs and
 * application types after the call.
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
    public partial class CopyManagementLogic : BusinessLogicBase, ICopyManagementLogic
    {
        /// <summary>
        /// Flags rows in place and never clears an ErrorType, so a row marked by any pass, or
        /// before the call, stays marked. In each pass GroupBy keeps list order, so the first row
        /// of a key group is left alone and the rest are flagged. For example, three rows sharing
        /// FromObject, ApplicationType, FromServer and Type leave the first unflagged and mark the
        /// second and third.
        /// </summary>
        public bool ValidateMapping(List<WorkspaceMappingDetail> mappings)
        {
            var additionalFromItems = mappings.Where(item => item.IsAdditional);
            if (additionalFromItems.Any())
            {
                // Each distinct pair of ApplicationType and FromServer among the additional items is
                // checked once.
                var groupAdditionalFromItem = mappings.Where(item => item.IsAdditional)
                             .Select(item => new
                             {
                                 ApplicationType = item.ApplicationType,
                                 FromServer = item.FromServer
                             }).Distinct().ToList();

                foreach (var item in groupAdditionalFromItem)
                {
                    // The search covers all mappings with the same ApplicationType and FromServer,
                    // not only the additional ones, so a non-additional row is flagged here when
                    // it repeats the FromObject and FromCategoryName of a row listed before it.
                    var listDuplicatedAdditionalApplicationTypeFrom = mappings
                                                                            .Where(i =>
                                                                                i.FromServer == item.FromServer
                                                                                && i.ApplicationType == item.ApplicationType)
                                                                            .GroupBy(i => new { i.FromObject, i.ApplicationType, i.FromServer, i.FromCategoryName })
                                                                            .Where(g => g.Count() > 1)
                                                                            .SelectMany(x => x.Skip(1))
                                                                            .ToList();
                    if (listDuplicatedAdditionalApplicationTypeFrom.Any())
                    {
                        // The first item of each From key group stays unflagged;
                        // every later item in that group is marked Duplicated.
                        listDuplicatedAdditionalApplicationTypeFrom.ForEach(x =>
                        {
                            x.ErrorType = (int)WorkspaceMappingErrorType.Duplicate;
                        });
                    }

                }
            }

            // Unlike the additional pass, this key includes Type but not FromCategoryName, so two
            // rows naming the same FromObject in different categories still count as repeats.
            var duplicateFrom = mappings
                                    .GroupBy(i => new { i.FromObject, i.ApplicationType, i.FromServer, i.Type })
                                    .Where(g => g.Count() > 1)
                                    .ToList();

            if (duplicateFrom.Any())
            {
                duplicateFrom.ForEach(g => g.Skip(1).ToList()
                                          .ForEach(i => i.ErrorType = (int)WorkspaceMappingErrorType.Duplicate));
            }

            // The same rule on the destination side: rows writing into the same ToObject on the
            // same ToServer with equal ApplicationType and Type collide.
            var duplicateTo = mappings
                                    .GroupBy(i => new { i.ToObject, i.ApplicationType, i.ToServer, i.Type })
                                    .Where(g => g.Count() > 1)
                                    .ToList();

            if (duplicateTo.Any())
            {
                duplicateTo.ForEach(g => g.Skip(1).ToList()
                                          .ForEach(i => i.ErrorType = (int)WorkspaceMappingErrorType.Duplicate));
            }

            var duplicateFromTo = mappings
                                    .GroupBy(i => new { i.FromObject, i.ToObject, i.FromCategoryName, i.Type, i.ApplicationType, i.FromServer, i.ToServer })
                                    .Where(g => g.Count() > 1)
                                    .ToList();
            if (duplicateFromTo.Any())
            {
                duplicateFromTo.ForEach(g => g.Skip(1).ToList()
                                          .ForEach(i => i.ErrorType = (int)WorkspaceMappingErrorType.Duplicate));
            }

            // An empty list has nothing to flag, and All returns true for it. IsValid is read only
            // after all flags are set.
            return mappings.All(m => m.IsValid);
        }

        /// <summary>
        /// Builds the comparison for one mapping row across two data sources:
        /// availableForeignColumns comes from nativeColumnsHierarchy by the ToObject prefix, and
        /// availableColumns from columnsHierarchy by the FromObject prefix. For a Type other than
        /// CUSTOMVIEW or QUERYSOURCEFIELD both dictionaries stay empty, so every returned list is
        /// empty.
        /// </summary>
        private CompareListResult<string> PrepareCompareColumnsCrossDataSource(WorkspaceTenantDetail data, WorkspaceMappingDetail item, Dictionary<string, HierarchyCompareResult> nativeColumnsHierarchy, Dictionary<string, HierarchyCompareResult> columnsHierarchy, out Dictionary<string, HierarchyCompareResult> currentColumnsHierarchy, Dictionary<string, HierarchyCompareResult> foreignColumnsHierarchy = null)
        {
            var viewName = string.Empty;
            var nativeViewName = string.Empty;
            var updatedItems = new List<string>();
            var deletedItems = new List<string>();
            var newItems = new List<string>();
            var oldItems = new List<string>();
            var availableColumns = new Dictionary<string, HierarchyCompareResult>();
            var availableForeignColumns = new Dictionary<string, HierarchyCompareResult>();
            var tempValues = new Dictionary<string, object>();
            if (item.Type == (int)WorkspaceMappingType.CUSTOMVIEW)
            {
                // Keys are matched with case-sensitive StartsWith against these lowercased
                // prefixes. For example, a ToObject of "Sales" yields "[sales]", which matches
                // only keys written in lowercase.
                viewName = $"[{item.ToObject}]".ToLower();
                nativeViewName = $"[{item.FromObject}]".ToLower();
                availableForeignColumns = nativeColumnsHierarchy.Where(c => c.Key.StartsWith(viewName)).ToDictionary(c => c.Key, c => c.Value);
                // Besides keys under the FromObject prefix, parameter fields are kept when they
                // sit under the ToObject prefix.
                var availableColumnsParameter = columnsHierarchy.Where(c => c.Key.StartsWith(nativeViewName) || ((c.Value.Item as QuerySourceField)?.IsParameter == true && c.Key.StartsWith(viewName)));
                availableColumns = availableColumnsParameter
                    .ToDictionary(c => c.Key, c => c.Value);
                // The entry whose key equals the prefix itself is cast to Connection and
                // temporarily renamed to FromObject. Its earlier name is recorded in tempValues
                // for RestoreOriginalName, so every step in between sees FromObject as the name.
                if (availableColumns.ContainsKey(nativeViewName))
                {
                    var tempItem = (Connection)availableColumns[nativeViewName].Item;
                    tempValues[nativeViewName] = new { Type = WorkspaceMappingType.CUSTOMVIEW, Item = tempItem, ExistedName = tempItem.Name };
                    tempItem.Name = item.FromObject;
                }
            }
            else if (item.Type == (int)WorkspaceMappingType.QUERYSOURCEFIELD)
            {
                // Here the prefixes add the connection name; for example, connection "Main" and
                // object "Orders" give "[main].[orders]".
                var foreignConnection = CopyManagementUtil.FindConnectionByServerTypeAndDatabase(item.FromDatabaseName, item.FromServer, data.SourceConnections, extensibility);
                var connection = CopyManagementUtil.FindConnectionByServerTypeAndDatabase(item.ToDatabaseName, item.ToServer, data.DestinationConnections, extensibility);
                //Prepare native info
                nativeViewName = string.Format("[{0}].[{1}]", foreignConnection.Name, item.FromObject).ToLower();

                //Prepare destination info
                viewName = string.Format("[{0}].[{1}]", connection.Name, item.ToObject).ToLower();

                //Prepare data
                availableForeignColumns = nativeColumnsHierarchy.Where(c => c.Key.StartsWith(viewName)).ToDictionary(c => c.Key, c => c.Value);
                // Parameter fields are kept from all of columnsHierarchy, without the prefix check
                // used for custom views.
                availableColumns = columnsHierarchy.Where(c => c.Key.StartsWith(nativeViewName) 
                        || (c.Value.Item as QuerySourceField)?.IsParameter == true)
                    .ToDictionary(c => c.Key, c => c.Value);
                // The same temporary rename as for custom views, but the prefix entry is cast to
                // QuerySourceCategory.
                if (availableColumns.ContainsKey(nativeViewName))
                {
                    var tempItem = (QuerySourceCategory)availableColumns[nativeViewName].Item;
                    tempValues[nativeViewName] = new { Type = WorkspaceMappingType.QUERYSOURCEFIELD, Item = tempItem, ExistedName = tempItem.Name };
                    tempItem.Name = item.FromObject;
                }
            }

            // Runs before any key sets are taken, so the lists reflect whatever
            // ProcessHierarchyDifferences changes in the two dictionaries.
            ProcessHierarchyDifferences(availableForeignColumns, availableColumns);
            
            if (foreignColumnsHierarchy != null)
            {
                // With a null dictionary, or one with zero or one entry, nothing is narrowed; with
                // two or more, only foreign keys also present in it are kept.
                if (foreignColumnsHierarchy.Count > 1)
                {
                    var tmpData = new Dictionary<string, HierarchyCompareResult>();
                    foreach (var fc in availableForeignColumns)
                    {
                        foreach (var c in foreignColumnsHierarchy)
                        {
                            if (c.Key.Equals(fc.Key))
                            {
                                tmpData.Add(fc.Key, fc.Value);
                            }
                        }
                    }
                    availableForeignColumns = tmpData;
                }
            }

            //New items is ignored columns
            newItems = availableForeignColumns.Keys.Except(availableColumns.Keys).ToList();
            //existed
            oldItems = availableForeignColumns.Keys.Where(c => c.StartsWith(viewName)).ToList();
            // Every key in availableForeignColumns passed the viewName filter, so oldItems holds
            // all of them. updatedItems holds only those also under the FromObject prefix; it is
            // used below but is not returned.
            updatedItems = availableForeignColumns.Keys.Where(c => c.StartsWith(nativeViewName)).ToList();
            //Remaining is deleted columns
            deletedItems = availableColumns.Keys.Except(availableForeignColumns.Keys).ToList();
            //New
            newItems.ForEach(AddControl(availableForeignColumns, availableColumns));
            // newItems and deletedItems were taken before AddControl ran. After it, new keys exist
            // in both dictionaries as the same entry, so the checks below see matching IDs for
            // them.
            oldItems.ForEach(i =>
                {
                    if (availableColumns.ContainsKey(i))
                    {
                        // When IDs differ, the foreign field takes the AnalysisItemID of the
                        // availableColumns field if that field is a parameter; otherwise the
                        // foreign field's AnalysisItemID is cleared.
                        if (availableColumns[i].Item.GetId() != availableForeignColumns[i].Item.GetId())
                        {
                            if ((availableColumns[i].Item as QuerySourceField)?.IsParameter == true)
                            {
                                ((QuerySourceField)availableForeignColumns[i].Item).AnalysisItemID = ((QuerySourceField)availableColumns[i].Item).AnalysisItemID;
                            }
                            else
                            {
                                ((QuerySourceField)availableForeignColumns[i].Item).AnalysisItemID = string.Empty;
                            }
                        }
                        // An OverridingCalculatedField value and a non-empty OriginalName are
                        // carried to the foreign field; null or empty values leave it unchanged.
                        if (availableColumns[i].Item != null && availableForeignColumns[i].Item != null)
                        {
                            var field = (QuerySourceField)availableColumns[i].Item;
                            var foreignField = (QuerySourceField)availableForeignColumns[i].Item;
                            if (field.OverridingCalculatedField.HasValue)
                            {
                                foreignField.OverridingCalculatedField = field.OverridingCalculatedField.Value;
                            }
                            if (!string.IsNullOrEmpty(field.OriginalName))
                            {
                                foreignField.Name = field.OriginalName;
                            }
                        }
                    }
                });
            updatedItems.ForEach(i =>
                {
                    // Only fields whose PhysicalChange is DeletedColumn are touched. Their last
                    // ViewCategoryNames entry becomes the foreign field's category name, so that
                    // list must hold at least one entry.
                    if (availableColumns.ContainsKey(i) && (availableColumns[i].Item as QuerySourceField)?.PhysicalChange == (int)QuerySourceStatus.DeletedColumn)
                    {
                        var removedField = availableColumns[i];
                        Log.Debug($"Remove field {removedField.Item.GetName()} in category {((QuerySourceField)removedField.Item).QuerySourceCategory.Name}");
                        removedField.ViewCategoryNames[removedField.ViewCategoryNames.Count - 1] = ((QuerySourceField)availableForeignColumns[i].Item).QuerySourceCategory.Name;
                    }
                });
            // Hands the names recorded in tempValues to RestoreOriginalName after every step that
            // used the temporary names.
            RestoreOriginalName(tempValues);
            // The caller receives the narrowed availableColumns, including the entries AddControl
            // added, rather than the full columnsHierarchy.
            currentColumnsHierarchy = availableColumns;
            
            return new CompareListResult<string>()
            {
                NewItems = newItems,
                OldItems = oldItems,
                DeletedItems = deletedItems
            };
        }

        /// <summary>
        /// Same-source variant: keys starting with "[" are treated as updated and the rest as old.
        /// Target entries missing from source are copied into source, and matching bracketed
        /// entries are reconciled in place, with target items taking values from source.
        /// </summary>
        private CompareListResult<string> PrepareCompareColumns(Dictionary<string, HierarchyCompareResult> target, Dictionary<string, HierarchyCompareResult> source)
        {
            var updatedItems = new List<string>();
            var deletedItems = new List<string>();
            var newItems = new List<string>();
            var oldItems = new List<string>();
            ProcessHierarchyDifferences(target, source);
            newItems = target.Keys.Except(source.Keys).ToList();
            // For example, the target keys "[orders]" and "amount" go to updatedItems and oldItems
            // respectively.
            oldItems = target.Keys.Where(c => !c.StartsWith("[")).ToList();
            updatedItems = target.Keys.Where(c => c.StartsWith("[")).ToList();
            deletedItems = source.Keys.Except(target.Keys).ToList();
            newItems.ForEach(AddControl(target, source));
            updatedItems.ForEach(item =>
                {
                    if (source.ContainsKey(item))
                    {
                        // An entry already marked AVAILABLE_COLUMNS_UPDATE_ITEM is skipped before
                        // IsAvailableToUpdate is set, so an entry marked earlier is not processed
                        // again.
                        if (target[item].ApplicationType == ApplicationTypes.AVAILABLE_COLUMNS_UPDATE_ITEM)
                        {
                            return;
                        }

                        source[item].IsAvailableToUpdate = true;
                        if (target[item].Item != null && !target[item].Item.Equals(source[item].Item))
                        {
                            // Both entries get the marker that the check above looks for.
                            source[item].ApplicationType = target[item].ApplicationType = ApplicationTypes.AVAILABLE_COLUMNS_UPDATE_ITEM;
                            // Categories keep their own object and take only ViewID, Description
                            // and SourceType from source. Any other pair leaves target pointing at
                            // the source item object.
                            if (target[item].Item is QuerySourceCategory && source[item].Item is QuerySourceCategory)
                            {
                                ((QuerySourceCategory)target[item].Item).ViewID = ((QuerySourceCategory)source[item].Item).ViewID;
                                ((QuerySourceCategory)target[item].Item).Description = ((QuerySourceCategory)source[item].Item).Description;
                                ((QuerySourceCategory)target[item].Item).SourceType = ((QuerySourceCategory)source[item].Item).SourceType;
                            }
                            else
                            {
                                target[item].Item = source[item].Item;
                            }
                        }
                    }
                });
            return new CompareListResult<string>()
                {
                    NewItems = newItems,
                    OldItems = oldItems,
                    DeletedItems = deletedItems
                };
        }

        /// <summary>
        /// Returns a callback for List.ForEach that copies a missing key's entry from the first
        /// dictionary into the second. The same HierarchyCompareResult object is added, not a copy,
        /// so later changes through either dictionary affect both; keys already present are left
        /// alone.
        /// </summary>
        private Action<string> AddControl(Dictionary<string, HierarchyCompareResult> availableForeignColumns, Dictionary<string, HierarchyCompareResult> availableColumns)
        {
            return itemKey =>
            {
                if (!availableColumns.ContainsKey(itemKey))
                {
                    var item = availableForeignColumns[itemKey];
                    var viewCategoryName = ExtractViewNameFromFieldKey(itemKey);
                    if (!string.IsNullOrEmpty(viewCategoryName))
                    {
                        var abstractItem = item.Item;
                        // A field renames its owning category and a category renames itself; any
                        // other item is left as it is. The name is set on the category object
                        // itself, so every field pointing at that object sees the new name.
                        var viewCatgoryItem = (abstractItem as QuerySourceField)?.QuerySourceCategory ?? (abstractItem as QuerySourceCategory);
                        if (viewCatgoryItem != null)
                        {
                            viewCatgoryItem.Name = viewCategoryName;
                        }
                    }
                    availableColumns.Add(itemKey, item);
                }
            };
        }

        /// <summary>
        /// Returns the text inside the first non-empty square-bracket pair of the key, or an empty
        /// string when there is none. For example, "[orders].[amount]" gives "orders", and "amount"
        /// gives an empty string.
        /// </summary>
        private string ExtractViewNameFromFieldKey(string fieldKey)
        {
            // The lookbehind and lookahead keep the brackets out of the captured text. The
            // optional dot after the closing bracket does not change what is captured.
            string pattern = @"(?<=\[)(?<CategoryName>[^]]+)(?=\]\.?)";
            var match = Regex.Match(fieldKey, pattern);
            if (!match.Success || !match.Groups["CategoryName"].Success)
            {
                return string.Empty;
            }

            return match.Groups["CategoryName"].Value;
        }
    }
}

/*
 * Supplies small helpers that read or normalize fields on report, dashboard, file-content and
 * database-mapping objects, and one routine that rewrites two members of an object through runtime
 * binding. That routine builds dynamic call sites on first use, stores them in static fields of
 * CallSiteCache and reuses them on later calls. Binder flags, member names and argument layouts
 * come from resource lookups by numeric key, so the exact members touched depend on those
 * resources.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Runtime.CompilerServices;
using App.Reporting;
using MelsaLor.CacheProvider;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ImportManagement;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logging;
using MelsaLor.SystemRepository;
using MelsaLor.Utility;
using Microsoft.CSharp.RuntimeBinder;

namespace MelsaLor.Logic.ImportManagement
{
    public partial class ImportManagementLogic : BusinessLogicBase, IImportManagementLogic
    {
        private sealed partial class DelegateCache
        {
            internal FileContent GetFileContent(ReportFile file)
            {
                return file.Content;
            }

            /// <summary>
            /// Overwrites any existing Tab with the text looked up for this resource key.
            /// </summary>
            internal void SetDefaultTab(FileContent content)
            {
                content.Tab = ResourceLoader.GetSqlText(12775);
            }

            internal string GetDashboardName(DashboardFile file)
            {
                return file.Content.Name;
            }

            /// <summary>
            /// Null names become empty strings before trimming, so afterwards both properties are
            /// non-null; for example "  Sales " becomes "Sales".
            /// </summary>
            internal void TrimCategoryNames(FileContent content)
            {
                content.CategoryName = (content.CategoryName ?? string.Empty).Trim();
                content.SubCategoryName = (content.SubCategoryName ?? string.Empty).Trim();
            }

            /// <summary>
            /// Name, category name and subcategory name are lowercased with the current culture, so
            /// names differing only in letter case yield identical string parts. Null category
            /// names become empty strings, but a null Name throws on ToLower.
            /// </summary>
            internal CategoryItemKey<string, Guid?, string, Guid?, string, bool, CategoryType> BuildCategoryKey(FileContent content)
            {
                return new CategoryItemKey<string, Guid?, string, Guid?, string, bool, CategoryType>(
                    content.Name.ToLower(),
                    content.CategoryId,
                    (content.CategoryName ?? string.Empty).ToLower(),
                    content.SubCategoryId,
                    (content.SubCategoryName ?? string.Empty).ToLower(),
                    content.IsGlobal,
                    content.Type);
            }

            internal Guid? GetSourceId(FileContent content)
            {
                return content.SourceId;
            }

            /// <summary>
            /// Pairs the server type with the source database name; the target database is read
            /// separately through GetTargetDatabase.
            /// </summary>
            internal DatabaseMapping2<string, string> BuildDatabaseKey(DatabaseMapping mapping)
            {
                return new DatabaseMapping2<string, string>(mapping.ServerType, mapping.FromDatabaseName);
            }

            internal Guid GetTargetDatabase(DatabaseMapping mapping)
            {
                return mapping.ToDatabase;
            }

            /// <summary>
            /// Runs the same sequence twice, once per pair of member-name keys. Each pass reads a
            /// member of item as the owner, reads a member of a member of item as the value,
            /// invokes a member on that value and assigns the result back onto the owner.
            /// </summary>
            internal void UpdateDynamicMember(object item)
            {
                // Each call site is created only while its field is null and is then reused by
                // later calls.
                if (CallSiteCache.BinarySite005 == null)
                    CallSiteCache.BinarySite005 = CreateSetMemberSite(34312, 30299, 34316, 34320, 34324, 34328, 34332);
                if (CallSiteCache.UnarySite004 == null)
                    CallSiteCache.UnarySite004 = CreateGetMemberSite(34336, 20714, 34340, 34344, 34348);
                if (CallSiteCache.UnarySite003 == null)
                    CallSiteCache.UnarySite003 = CreateInvokeMemberSite(34352, 30324, 34356, 34360, 34364);
                if (CallSiteCache.UnarySite002 == null)
                    CallSiteCache.UnarySite002 = CreateGetMemberSite(34368, 30299, 34372, 34376, 34380);
                if (CallSiteCache.UnarySite001 == null)
                    CallSiteCache.UnarySite001 = CreateGetMemberSite(34384, 20714, 34388, 34392, 34396);

                // UnarySite004 and UnarySite001 are built from the same name key but are separate
                // sites.
                object firstOwner = CallSiteCache.UnarySite004.Target(CallSiteCache.UnarySite004, item);
                object firstValue = CallSiteCache.UnarySite002.Target(
                    CallSiteCache.UnarySite002,
                    CallSiteCache.UnarySite001.Target(CallSiteCache.UnarySite001, item));
                // A null value is replaced by an empty string before the invoke, so the invoked
                // member runs on a string rather than on null.
                CallSiteCache.BinarySite005.Target(
                    CallSiteCache.BinarySite005,
                    firstOwner,
                    CallSiteCache.UnarySite003.Target(CallSiteCache.UnarySite003, firstValue ?? string.Empty));

                // The second pass mirrors the first but uses name key 30333 for both the value
                // read and the assignment.
                if (CallSiteCache.BinarySite010 == null)
                    CallSiteCache.BinarySite010 = CreateSetMemberSite(34400, 30333, 34404, 34408, 34412, 34416, 34420);
                if (CallSiteCache.UnarySite009 == null)
                    CallSiteCache.UnarySite009 = CreateGetMemberSite(34424, 20714, 34428, 34432, 34436);
                if (CallSiteCache.UnarySite008 == null)
                    CallSiteCache.UnarySite008 = CreateInvokeMemberSite(34440, 30324, 34444, 34448, 34452);
                if (CallSiteCache.UnarySite007 == null)
                    CallSiteCache.UnarySite007 = CreateGetMemberSite(34456, 30333, 34460, 34464, 34468);
                if (CallSiteCache.UnarySite006 == null)
                    CallSiteCache.UnarySite006 = CreateGetMemberSite(34472, 20714, 34476, 34480, 34484);

                object secondOwner = CallSiteCache.UnarySite009.Target(CallSiteCache.UnarySite009, item);
                object secondValue = CallSiteCache.UnarySite007.Target(
                    CallSiteCache.UnarySite007,
                    CallSiteCache.UnarySite006.Target(CallSiteCache.UnarySite006, item));
                CallSiteCache.BinarySite010.Target(
                    CallSiteCache.BinarySite010,
                    secondOwner,
                    CallSiteCache.UnarySite008.Target(CallSiteCache.UnarySite008, secondValue ?? string.Empty));
            }

            /// <summary>
            /// The array comes from the value looked up for countKey, and slotKeys is read as index
            /// and flags pairs. With four keys the loop runs at i = 0 and i = 2; with three keys
            /// only i = 0 runs, because 2 + 1 &lt; 3 is false, so a trailing unpaired key is
            /// ignored. Slots not named by a pair keep whatever the factory put there.
            /// </summary>
            private static CSharpArgumentInfo[] BuildArguments(int countKey, params int[] slotKeys)
            {
                CSharpArgumentInfo[] arguments = ArgumentInfoFactory.CreateArguments(ResourceBundle.GetDataSourceName(countKey));
                for (int i = 0; i + 1 < slotKeys.Length; i += 2)
                {
                    // Each filled slot gets flags taken from the resource value and the name
                    // currently held by StringHolder.CurrentText.
                    arguments[ResourceBundle.GetDataSourceName(slotKeys[i])] = CSharpArgumentInfo.Create(
                        (CSharpArgumentInfoFlags)ResourceBundle.GetDataSourceName(slotKeys[i + 1]),
                        StringHolder.CurrentText);
                }
                return arguments;
            }

            private static Type GetContextType()
            {
                // The type resolved from this handle is passed to the binder as the context that
                // decides which members are accessible.
                return Type.GetTypeFromHandle(TypeHandles5.GetContextHandle());
            }

            /// <summary>
            /// Builds a one-argument site that reads the named member from its operand.
            /// CreateInvokeMemberSite differs only in binding a call with no type arguments, hence
            /// the null.
            /// </summary>
            private static CallSite<Func<CallSite, object, object>> CreateGetMemberSite(int flagsKey, int nameKey, int countKey, int indexKey, int argumentFlagsKey)
            {
                CSharpBinderFlags flags = (CSharpBinderFlags)ResourceBundle.GetDataSourceName(flagsKey);
                string name = ResourceLoader.GetSqlText(nameKey);
                Type context = GetContextType();
                IEnumerable<CSharpArgumentInfo> arguments = BuildArguments(countKey, indexKey, argumentFlagsKey);
                return CallSite<Func<CallSite, object, object>>.Create(Binder.GetMember(flags, name, context, arguments));
            }

            private static CallSite<Func<CallSite, object, object>> CreateInvokeMemberSite(int flagsKey, int nameKey, int countKey, int indexKey, int argumentFlagsKey)
            {
                CSharpBinderFlags flags = (CSharpBinderFlags)ResourceBundle.GetDataSourceName(flagsKey);
                string name = ResourceLoader.GetSqlText(nameKey);
                Type context = GetContextType();
                IEnumerable<CSharpArgumentInfo> arguments = BuildArguments(countKey, indexKey, argumentFlagsKey);
                return CallSite<Func<CallSite, object, object>>.Create(Binder.InvokeMember(flags, name, null, context, arguments));
            }

            /// <summary>
            /// The set site takes two operands, the owner and the new value, so it needs two index
            /// and flags pairs.
            /// </summary>
            private static CallSite<Func<CallSite, object, object, object>> CreateSetMemberSite(int flagsKey, int nameKey, int countKey, int firstIndexKey, int firstFlagsKey, int secondIndexKey, int secondFlagsKey)
            {
                CSharpBinderFlags flags = (CSharpBinderFlags)ResourceBundle.GetDataSourceName(flagsKey);
                string name = ResourceLoader.GetSqlText(nameKey);
                Type context = GetContextType();
                IEnumerable<CSharpArgumentInfo> arguments = BuildArguments(countKey, firstIndexKey, firstFlagsKey, secondIndexKey, secondFlagsKey);
                return CallSite<Func<CallSite, object, object, object>>.Create(Binder.SetMember(flags, name, context, arguments));
            }
        }
    }
}

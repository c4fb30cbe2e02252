/*
 * Builds the list of query sources offered to the view designer by joining sources declared on
 * types in this assembly with dynamic ones stored as configurations. GetViewDesignerSource uses
 * reflection to find types marked as view, procedure or join-query designer sources. From each it
 * reads static Id, Category and Name fields, and for join queries also relation keys and two view
 * descriptors. When the dynamic cache is enabled it appends dynamic views, joins and procedures.
 * Dynamic view and procedure metadata are read from JSON configurations and renamed when their
 * names clash with existing view or procedure names. Every call to GetViewDesignerSource rescans
 * the assembly's types.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

using Dapper;

using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Logging;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        /// <summary>
        /// Returns one flat list in a fixed order: reflected views, dynamic views, reflected
        /// procedures, dynamic procedures, reflected join queries, then dynamic joins. Dynamic
        /// entries appear only when the dynamic cache is enabled. Nothing here removes duplicates.
        /// </summary>
        private IEnumerable<QuerySourceInfo> GetViewDesignerSource()
        {
            // For each type carrying RdbmsViewDesignerSource, a public field whose constant value
            // equals StringConstants.Id (case-insensitive, current culture) marks an entry, so two
            // such fields yield two entries. GetRawConstantValue works only on constant fields, so
            // every public field of such a type has to be a const. The marking field's first
            // attribute is cast to RdbmsViewDesignerSource. Its ParameterName names the static
            // field read as the Id, which for views must already hold a Guid. Category and Name
            // come from static fields named like the attribute's properties.
            var fields = typeof(RDBMSSystemRepository).Assembly.GetTypes().Where(type => type.GetCustomAttributes(typeof(RdbmsViewDesignerSource), false).Any()).SelectMany(type =>
                    type.GetFields().Where(c => c.GetRawConstantValue().ToString().Equals(StringConstants.Id,
                            StringComparison.CurrentCultureIgnoreCase)).Select(c => new
                    {
                        RdbmsView = type,
                        idFieldName = ((RdbmsViewDesignerSource)c.GetCustomAttributes(true).FirstOrDefault())
                            .ParameterName
                    })).Select(x => new QuerySourceInfo
                    {
                        Id = (Guid)x.RdbmsView.InvokeMember(x.idFieldName,
                            BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static
                                                                        | BindingFlags.GetField, null, null,
                            null),
                        Category = (String)x.RdbmsView.InvokeMember(nameof(RdbmsViewDesignerSource.Category),
                            BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static
                                                                        | BindingFlags.GetField, null, null, null),
                        Name = (String)x.RdbmsView.InvokeMember(nameof(RdbmsViewDesignerSource.Name),
                            BindingFlags.DeclaredOnly |
                            BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.GetField,
                            null, null, null)
                    }).ToList();

            // Procedure sources go through the same scan with RdbmsProcedureDesignerSource. The
            // difference is that the Id field holds a string, and new Guid parses it, throwing a
            // FormatException when it is not a GUID.
            var procedures = typeof(RDBMSSystemRepository).Assembly.GetTypes().Where(type => type.GetCustomAttributes(typeof(RdbmsProcedureDesignerSource), false).Any()).SelectMany(type =>
                    type.GetFields().Where(c => c.GetRawConstantValue().ToString().Equals(StringConstants.Id,
                            StringComparison.CurrentCultureIgnoreCase)).Select(c => new
                    {
                        RdbmsProcedure = type,
                        idFieldName = ((RdbmsProcedureDesignerSource)c.GetCustomAttributes(true).FirstOrDefault())
                            .ParameterName
                    })).Select(x => new QuerySourceInfo
                    {
                        Id = new Guid((String)x.RdbmsProcedure.InvokeMember(x.idFieldName,
                            BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static
                                                                        | BindingFlags.GetField, null, null,
                            null)),
                        Category = (String)x.RdbmsProcedure.InvokeMember(
                            nameof(RdbmsProcedureDesignerSource.Category),
                            BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static
                                                                        | BindingFlags.GetField, null, null, null),
                        Name = (String)x.RdbmsProcedure.InvokeMember(nameof(RdbmsProcedureDesignerSource.Name),
                            BindingFlags.DeclaredOnly |
                            BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.GetField,
                            null, null, null)
                    }).ToList();

            // Join-query sources read RdbmsJoinQueryDesignerSource from the type itself, not from
            // a field, and parse a string Id as procedures do. RelationKeys is a static
            // IDictionary<String, String> whose keys and values are both field names. For an entry
            // Key → Value, the constant in field Key becomes MasterKey. The constant in field Key
            // plus RdbmsConstants.Dbtype is parsed by the case-sensitive Enum.Parse into
            // RelationKeyDbType, throwing on an unknown name. The constant in field Value becomes
            // RelationKeyName. The attribute's two descriptor field names point at static
            // ViewDescriptor fields, whose Id, Category and Name are copied into Descriptors.
            var joinQueries = typeof(RDBMSSystemRepository).Assembly.GetTypes().Where(type =>
                    type.GetCustomAttributes(typeof(RdbmsJoinQueryDesignerSource), false).Any()).Select(type => new
                    {
                        Query = type,
                        RdbmsJoinQueryDesignerSourceAttribute = type.GetCustomAttributes(false).OfType<RdbmsJoinQueryDesignerSource>().FirstOrDefault()
                    }).Select(x => new
                    {
                        x.Query,
                        IdFieldName = x.RdbmsJoinQueryDesignerSourceAttribute.ParameterName,
                        x.RdbmsJoinQueryDesignerSourceAttribute.MainViewFieldDescriptor,
                        x.RdbmsJoinQueryDesignerSourceAttribute.SecondViewFieldDescriptor
                    }).Select(x => new QuerySourceInfo
                    {
                        Id = new Guid((String)x.Query.InvokeMember(
                            x.IdFieldName,
                            BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic
                                | BindingFlags.Static | BindingFlags.GetField,
                            null,
                            null,
                            null
                        )),
                        Category = (String)x.Query.InvokeMember(
                            nameof(RdbmsJoinQueryDesignerSource.Category),
                            BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic
                                | BindingFlags.Static | BindingFlags.GetField,
                            null,
                            null,
                            null
                        ),
                        Name = (String)x.Query.InvokeMember(
                            nameof(RdbmsJoinQueryDesignerSource.Name),
                            BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic
                                | BindingFlags.Static | BindingFlags.GetField,
                            null,
                            null,
                            null
                        ),
                        RelationKeys = ((IDictionary<String, String>)x.Query.InvokeMember(
                            nameof(RdbmsJoinQueryDesignerSource.RelationKeys),
                            BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic
                                | BindingFlags.Static | BindingFlags.GetField,
                            null,
                            null,
                            null
                        ))
                        .Select(r => new
                        {
                            masterKey = x.Query.GetField(r.Key,
                                    BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic
                                | BindingFlags.Static | BindingFlags.GetField)
                                .GetRawConstantValue().ToString(),
                            masterKeyDbType = (ParameterDbType)Enum.Parse(typeof(ParameterDbType),
                                x.Query.GetField(r.Key + RdbmsConstants.Dbtype,
                                    BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic
                                    | BindingFlags.Static | BindingFlags.GetField).GetRawConstantValue().ToString()),
                            relationKey = x.Query.GetField(r.Value,
                                BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic |
                                BindingFlags.Static | BindingFlags.GetField).GetRawConstantValue().ToString()
                        }).Select(key => new RelationKey
                        {
                            MasterKey = key.masterKey,
                            RelationKeyName = key.relationKey,
                            RelationKeyDbType = key.masterKeyDbType
                        }).ToList(),
                        Descriptors = new Tuple<ViewDescriptor, ViewDescriptor>(
                            new ViewDescriptor
                            {
                                Id = new Guid(((ViewDescriptor)x.Query.GetField(x.MainViewFieldDescriptor,
                                        BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic
                                      | BindingFlags.Static | BindingFlags.GetField).GetValue(null)).Id
                                    .ToString()),
                                Category = ((ViewDescriptor)x.Query.GetField(x.MainViewFieldDescriptor,
                                    BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic
                                  | BindingFlags.Static | BindingFlags.GetField).GetValue(null)).Category,
                                Name = ((ViewDescriptor)x.Query.GetField(x.MainViewFieldDescriptor,
                                    BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic
                                  | BindingFlags.Static | BindingFlags.GetField).GetValue(null)).Name
                            },
                            new ViewDescriptor
                            {
                                Id = new Guid(((ViewDescriptor)x.Query.GetField(x.SecondViewFieldDescriptor,
                                        BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic
                                      | BindingFlags.Static | BindingFlags.GetField)
                                    .GetValue(null)).Id.ToString()),
                                Category = ((ViewDescriptor)x.Query.GetField(x.SecondViewFieldDescriptor,
                                    BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic |
                                    BindingFlags.Static | BindingFlags.GetField).GetValue(null)).Category,
                                Name = ((ViewDescriptor)x.Query.GetField(x.SecondViewFieldDescriptor,
                                    BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic |
                                    BindingFlags.Static | BindingFlags.GetField).GetValue(null)).Name
                            })
                    }).ToList();

            // Without the dynamic cache, only the sources found by reflection are returned.
            if (IsDynamicCacheEnabled())
            {
                var dynamicViewSources = GetDynamicViewsSources();
                // Dynamic views are appended straight after the reflected views, before procedures
                // and joins are merged in below.
                fields.AddRange(dynamicViewSources);
                var dynamicJoinSources = GetDynamicJoinSources();
                // Dynamic joins go into joinQueries here, which is why joinQueries is merged into
                // fields only after this block.
                joinQueries.AddRange(dynamicJoinSources);
                var dynamicProceduresSources = GetDynamicProceduresSources();
                procedures.AddRange(dynamicProceduresSources);
            }
            // Merging happens after the dynamic block because AddRange copies only the items
            // present at that moment. Moving these two lines above it would drop dynamic
            // procedures and joins from the result.
            fields.AddRange(procedures);
            fields.AddRange(joinQueries);
            return fields;
        }

        /// <summary>
        /// Projects each dynamic view descriptor, after any renaming in GetDynamicViewsMetadata,
        /// down to Id, Category and Name. The view's Fields are not carried into the source entry.
        /// </summary>
        private IEnumerable<QuerySourceInfo> GetDynamicViewsSources()
        {
            var views = GetDynamicViewsMetadata();
            // Select is lazy, but the metadata is already a materialised list. The configurations
            // are read once here, and the projection runs when AddRange enumerates it.
            return views.Select(x => new QuerySourceInfo
            {
                Id = x.Id,
                Category = x.Category,
                Name = x.Name
            });
        }

        /// <summary>
        /// Procedure counterpart of GetDynamicViewsSources.
        /// </summary>
        private IEnumerable<QuerySourceInfo> GetDynamicProceduresSources()
        {
            var procedures = GetDynamicProceduresMetadata();
            // Procedure descriptors keep the Id as a string, so Guid.Parse converts it here and
            // throws a FormatException for an Id that is not a GUID. View descriptor Ids, by
            // contrast, are assigned directly.
            return procedures.Select(x => new QuerySourceInfo
            {
                Id = Guid.Parse(x.Id),
                Category = x.Category,
                Name = x.Name
            });
        }

        /// <summary>
        /// Returns the descriptor of every DynamicView configuration, renamed only when its name
        /// already exists among view or procedure names.
        /// </summary>
        private IList<ViewDescriptor> GetDynamicViewsMetadata()
        {
            var allViews = ConfigurationsRepository.GetObjectConfigurationsByType(ConfigurationType.DynamicView);
            // ToList runs the deserialization and name checks for every configuration now, once
            // per call, instead of on each later enumeration.
            return allViews.Select(x =>
            {
                // The name is checked as a view name, in the first argument, with null for the
                // procedure name. For example, a stored view named Orders that clashes yields the
                // candidate Orders_dynamic, which GetUniqueName receives together with the same
                // clash check.
                var descriptor = x.JsonConfiguration.ConvertFromJsonString<ViewDescriptor>();
                // Make sure that the dynamic view name is unique between all 
                // dynamic view, procedure and view names
                if (!IsViewOrProcedureNameExisting(descriptor.Name, null))
                {
                    // No clash detected, return dynamic view
                    return descriptor;
                }
                // If the dynamic view name happen to be a duplicate (e.g. manually edited), rename it
                var newViewName = descriptor.Name + "_dynamic";
                // The uniqueness predicate checks each candidate exactly as it will be returned.
                // The renamed descriptor keeps its Id and Fields, so
                // only the Name differs.
                newViewName = newViewName.GetUniqueName(name => IsViewOrProcedureNameExisting(name, null));
                // A new descriptor is built rather than changing Name on the deserialized one. Any
                // ViewDescriptor member other than these four is left at its default.
                return new ViewDescriptor
                {
                    Id = descriptor.Id,
                    Category = descriptor.Category,
                    Name = newViewName,
                    Fields = descriptor.Fields
                };
            }).ToList();
        }

        /// <summary>
        /// Same flow as GetDynamicViewsMetadata, applied to DynamicProcedure configurations
        /// deserialized into ProcedureDescriptor.
        /// </summary>
        private IList<ProcedureDescriptor> GetDynamicProceduresMetadata()
        {
            var allProcedures = ConfigurationsRepository.GetObjectConfigurationsByType(ConfigurationType.DynamicProcedure);
            return allProcedures.Select(x =>
            {
                // Here the name goes in the second, procedure argument of
                // IsViewOrProcedureNameExisting, with null for the view name, the reverse of the
                // view case.
                var descriptor = x.JsonConfiguration.ConvertFromJsonString<ProcedureDescriptor>();
                // Make sure that the dynamic procedure name is unique between all 
                // dynamic view, procedure and view names
                if (!IsViewOrProcedureNameExisting(null, descriptor.Name))
                {
                    // No clash detected, return dynamic procedure
                    return descriptor;
                }
                // If the dynamic procedure name happen to be a duplicate (e.g. manually edited), rename it
                var newProcedureName = descriptor.Name + "_dynamic";
                // As with views, the predicate checks the candidate exactly as it will be
                // returned.
                newProcedureName = newProcedureName.GetUniqueName((name) => IsViewOrProcedureNameExisting(null, name));
                // Id, Category and Fields are carried over unchanged. The Id stays the unparsed
                // string that GetDynamicProceduresSources later passes to Guid.Parse.
                return new ProcedureDescriptor
                {
                    Id = descriptor.Id,
                    Category = descriptor.Category,
                    Name = newProcedureName,
                    Fields = descriptor.Fields
                };
            }).ToList();
        }
    }
}

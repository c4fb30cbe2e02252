/*
 * Builds field-metadata lists for named data groups such as field-report sections, RFIs and change
 * requests. Each group name maps to a set of entity types and to the public properties of a
 * request DTO. Metadata is loaded once for each distinct entity type, from the metadata dictionary
 * or, for RFI custom fields, from the metadata service. Each DTO property is then matched to one
 * table field, and that field's definition is cloned and given custom lists, example formats, a
 * required flag and a name. Results come back sorted by group name and by key; the service keeps
 * no mutable state between calls.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.MetaData.Interfaces;
using static VelreLor.AccountingServices.MetaData.MetaDataMappings;
using VelreLor.AccountingServices.Properties;
using VelreLor.DppApi.DTO.ChangeRequests;
using VelreLor.DppApi.DTO.FieldReports;
using VelreLor.DppApi.DTO.MetaData;
using VelreLor.DppApi.DTO.RFIs;
using VelreLor.DppApi.DTO.Validators;
using VelreLor.DppApi.Logging;

namespace VelreLor.DppApi.MetaData
{
    public class DppMetaDataService : IDppMetaDataService
    {
        /// <summary>
        /// Private marker type used only as a key. GetMetadataForTablesAsPropertyMetadata checks
        /// for it and loads RFI custom-field rows from the metadata service instead of reflecting
        /// over its properties.
        /// </summary>
        private class PJRFICustomField : CustomFields { }

        private readonly IMetadataDictionary _metadataDictionary;
        private readonly IMetadataService _metadataService;
        private readonly ICustomDescriptionService _customDescriptionService;

        /// <summary>
        /// Each read builds a new read-only dictionary. The order of types in each list matters:
        /// their metadata is appended in that order, and the matching in
        /// TryMapTableMetadataToDtoProperty takes the first row that fits, so the group's own table
        /// wins over ABCompany or ABContact rows.
        /// </summary>
        public IDictionary<DppMetaDataAlias, IEnumerable<Type>> DppMetaDataTypeMappings
        {
            get
            {
                return new ReadOnlyDictionary<DppMetaDataAlias, IEnumerable<Type>>(new Dictionary<DppMetaDataAlias, IEnumerable<Type>>
                {
                    {
                        DppMetaDataAlias.PJFEquipment,
                        GetPJFREquipmentTables
                    },
                    {
                        DppMetaDataAlias.PJFEvent,
                        GetPJFREventTables
                    },
                    {
                        DppMetaDataAlias.PJFExtra,
                        GetPJFRExtraTables
                    },
                    {
                        DppMetaDataAlias.PJFFieldReport,
                        GetPJFRFieldReportTables
                    },
                    {
                        DppMetaDataAlias.PJFJournalEntry,
                        GetPJFRJournalEntryTables
                    },
                    {
                        DppMetaDataAlias.PJFLabor,
                        GetPJFRLaborTables
                    },
                    {
                        DppMetaDataAlias.PJFMaterial,
                        GetPJFRMaterialTables
                    },
                    {
                        DppMetaDataAlias.PJFPayrollTime,
                        GetPJFRPayrollTimeTables
                    },
                    {
                        DppMetaDataAlias.PJFSubcontractor,
                        GetPJFRSubcontractorTables
                    },
                    {
                        DppMetaDataAlias.PJFVisitor,
                        GetPJFRVisitorTables
                    },
                    {
                        DppMetaDataAlias.PJFWeatherSiteConditions,
                        GetPJFRWeatherSiteConditionsTables
                    },
                    {
                        DppMetaDataAlias.PJFWorkActivity,
                        GetPJFRWorkActivitiesTables
                    },
                    {
                        DppMetaDataAlias.PJDRFI,
                        GetPJRFITables
                    },
                    {
                        DppMetaDataAlias.PJDRFICustomFields,
                        GetPJRFICustomFieldsTables
                    },
                    {
                        DppMetaDataAlias.PJDChangeRequest,
                        PJDChangeRequestTables
                    },
                    {
                        DppMetaDataAlias.PJDChangeRequestItem,
                        PJDChangeRequestDetailTables
                    }
                });
            }
        }

        /// <summary>
        /// Like the type mapping, this is rebuilt and reflected on every read. The subcontractor
        /// entry joins the properties of two DTOs, so both the save request and the hours-worked
        /// fields are matched. PJDRFICustomFields has no entry because its rows are not matched to
        /// a DTO.
        /// </summary>
        public IDictionary<DppMetaDataAlias, IEnumerable<PropertyInfo>> MetaDataDtoPropertiesMappings
        {
            get
            {
                return new ReadOnlyDictionary<DppMetaDataAlias, IEnumerable<PropertyInfo>>(new Dictionary<DppMetaDataAlias, IEnumerable<PropertyInfo>>
                {
                    {
                        DppMetaDataAlias.PJFEquipment,
                        typeof (PJFEquipmentSaveRequestDTO).GetProperties()
                    },
                    {
                        DppMetaDataAlias.PJFEvent,
                        typeof (PJFEventSaveRequestDTO).GetProperties()
                    },
                    {
                        DppMetaDataAlias.PJFExtra,
                        typeof (PJFExtraSaveRequestDTO).GetProperties()
                    },
                    {
                        DppMetaDataAlias.PJFFieldReport,
                        typeof (PJFFieldReportSaveRequestDTO).GetProperties()
                    },
                    {
                        DppMetaDataAlias.PJFJournalEntry,
                        typeof (PJFJournalEntrySaveRequestDTO).GetProperties()
                    },
                    {
                        DppMetaDataAlias.PJFLabor,
                        typeof (PJFLaborSaveRequestDTO).GetProperties()
                    },
                    {
                        DppMetaDataAlias.PJFMaterial,
                        typeof (PJFMaterialSaveRequestDTO).GetProperties()
                    },
                    {
                        DppMetaDataAlias.PJFPayrollTime,
                        typeof (PJFPayrollTimeSaveRequestDTO).GetProperties()
                    },
                    {
                        DppMetaDataAlias.PJFSubcontractor,
                        typeof (PJFSubcontractorSaveRequestDTO).GetProperties().Concat(typeof(PJFSubcontractorHoursWorkedDTO).GetProperties())
                    },
                    {
                        DppMetaDataAlias.PJFVisitor,
                        typeof (PJFVisitorSaveRequestDTO).GetProperties()
                    },
                    {
                        DppMetaDataAlias.PJFWeatherSiteConditions,
                        typeof (PJFWeatherSiteConditionsSaveRequestDTO).GetProperties()
                    },
                    {
                        DppMetaDataAlias.PJFWorkActivity,
                        typeof (PJFWorkActivitiesSaveRequestDTO).GetProperties()
                    },
                    {
                        DppMetaDataAlias.PJDRFI,
                        typeof (PJRFISaveRequestDTO).GetProperties()
                    },
                    {
                        DppMetaDataAlias.PJDChangeRequest,
                        typeof (PJDChangeRequestCreateDTO).GetProperties()
                    },
                    {
                        DppMetaDataAlias.PJDChangeRequestItem,
                        typeof (PJDChangeRequestPriceCostItemCreateDTO).GetProperties()
                    }
                });
            }
        }

        /// <summary>
        /// Each type list is created once per service instance and wrapped read-only, so callers of
        /// the mapping cannot change it.
        /// </summary>
        public IEnumerable<Type> GetPJFREquipmentTables { get; } = new List<Type>
        {
            typeof (PJFREquipment),
            typeof (ABCompany)
        }.AsReadOnly();

        public IEnumerable<Type> GetPJFREventTables { get; } = new List<Type>
        {
            typeof (PJFREvent),
            typeof (ABCompany)
        }.AsReadOnly();

        public IEnumerable<Type> GetPJFRExtraTables { get; } = new List<Type>
        {
            typeof (PJFRExtra),
            typeof (ABCompany)
        }.AsReadOnly();

        public IEnumerable<Type> GetPJFRFieldReportTables { get; } = new List<Type>
        {
            typeof (PJFRFieldReport),
            typeof (ABContact)
        }.AsReadOnly();

        public IEnumerable<Type> GetPJFRJournalEntryTables { get; } = new List<Type>
        {
            typeof (PJFRJournalEntry)
        }.AsReadOnly();

        public IEnumerable<Type> GetPJFRLaborTables { get; } = new List<Type>
        {
            typeof (PJFRLabor),
            typeof (ABContact)
        }.AsReadOnly();

        public IEnumerable<Type> GetPJFRMaterialTables { get; } = new List<Type>
        {
            typeof (PJFRMaterial),
            typeof (ABCompany)
        }.AsReadOnly();

        public IEnumerable<Type> GetPJFRPayrollTimeTables { get; } = new List<Type>
        {
            typeof (PJFRPayrollTime)
        }.AsReadOnly();

        public IEnumerable<Type> GetPJFRSubcontractorTables { get; } = new List<Type>
        {
            typeof (PJFRSubcontractor),
            typeof (PJFRSubcontractorHrsWorked),
            typeof (ABContact)
        }.AsReadOnly();

        public IEnumerable<Type> GetPJFRVisitorTables { get; } = new List<Type>
        {
            typeof (PJFRVisitor),
            typeof (ABCompany)
        }.AsReadOnly();

        public IEnumerable<Type> GetPJFRWeatherSiteConditionsTables { get; } = new List<Type>
        {
            typeof (PJFRWeatherSiteConditions)
        }.AsReadOnly();

        public IEnumerable<Type> GetPJFRWorkActivitiesTables { get; } = new List<Type>
        {
            typeof (PJFRWorkActivities),
            typeof (ABCompany)
        }.AsReadOnly();

        public IEnumerable<Type> GetPJRFITables { get; } = new List<Type>
        {
            typeof (PJRFI),
            typeof (ABCompany)
        }.AsReadOnly();

        public IEnumerable<Type> GetPJRFICustomFieldsTables { get; } = new List<Type>
        {
            typeof(PJRFICustomField)
        }.AsReadOnly();

        public IEnumerable<Type> PJDChangeRequestTables { get; } = new List<Type>
        {
            typeof (PJChangeRequest),
            typeof (ABCompany)
        }.AsReadOnly();

        public IEnumerable<Type> PJDChangeRequestDetailTables { get; } = new List<Type>
        {
            typeof (PJChangeRequestDetail),
            typeof (ABCompany)
        }.AsReadOnly();

        /// <summary>
        /// Entity property names that are not looked up in the metadata dictionary when a type is
        /// reflected. Matching uses List.Contains, so it is exact and case-sensitive.
        /// </summary>
        private readonly ICollection<string> _fieldsWithoutFieldDefinitions = new List<string>
        {
            "PrimaryKey",
            "DateTimeStamp",
            "Links",
            "Notes",
            "OperatorStamp",
            "RowID",
            "Row_ID",
            "RowVersion",
            "Row_Version",
            "RepositoryQualifiedName",
            "EditedState",
        };

        /// <summary>
        /// All three dependencies are required; a null argument throws ArgumentNullException before
        /// any field is set.
        /// </summary>
        public DppMetaDataService(IMetadataDictionary metadataDictionary, IMetadataService metadataService, ICustomDescriptionService customDescriptionService)
        {
            _metadataDictionary = metadataDictionary ?? throw new ArgumentNullException("metadataDictionary");
            _metadataService = metadataService ?? throw new ArgumentNullException("metadataService");
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException("customDescriptionService");
        }

        /// <summary>
        /// Parses each name with Enum.TryParse, which is case-sensitive by default: "PJFLabor"
        /// parses and "pjflabor" does not. The first name that fails throws a
        /// ServiceValidationException with the RecordNotFound code, so no partial result is
        /// returned.
        /// </summary>
        public IEnumerable<PropertyMetadataList> GetPropertyMetadataList(IEnumerable<string> metadataAliasNames)
        {
            if (metadataAliasNames == null)
            {
                throw new ArgumentNullException("metadataAliasNames");
            }

            // All names are parsed before any metadata lookup, so a bad name fails fast without
            // loading any tables.
            var metadataAliases = new List<DppMetaDataAlias>();
            foreach (string metadataAliasName in metadataAliasNames)
            {
                var success = Enum.TryParse(metadataAliasName, out DppMetaDataAlias metadataAlias);
                if (!success)
                {
                    throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidMetadataAlias, metadataAliasName), (int)ValidationExceptionErrorCodes.RecordNotFound);
                }

                metadataAliases.Add(metadataAlias);
            }

            return GetPropertyMetadataList(metadataAliases);
        }

        /// <summary>
        /// Runs in three phases: collect the distinct entity types for all requested groups, load
        /// metadata once per type, then assemble and map each group's metadata to its DTO
        /// properties.
        /// </summary>
        public IEnumerable<PropertyMetadataList> GetPropertyMetadataList(IEnumerable<DppMetaDataAlias> metadataAliases)
        {
            // Used as a thread-safe set; the byte value is ignored. Types shared across groups are
            // loaded only once. For example, PJFEquipment and PJFEvent both list ABCompany, so
            // three types are collected, not four.
            var pervasiveTypes = new ConcurrentDictionary<Type, byte>();
            var result = new ConcurrentBag<PropertyMetadataList>();
            // An unknown group throws inside the parallel loop, which Parallel.ForEach reports as
            // an AggregateException wrapping the ServiceValidationException.
            Parallel.ForEach(metadataAliases, (metadataAlias) =>
            {
                var success = DppMetaDataTypeMappings.TryGetValue(metadataAlias, out var types);
                if (!success)
                {
                    throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidMetadataAlias, metadataAlias), (int)ValidationExceptionErrorCodes.RecordNotFound);
                }

                foreach (var type in types)
                {
                    pervasiveTypes.TryAdd(type, 0);
                }
            });

            // Returns null when no types were collected, which happens for an empty group list.
            var tablesPropertyMetadata = GetMetadataForTablesAsPropertyMetadata(pervasiveTypes.Keys);

            // An empty request yields null rather than an empty list.
            if (metadataAliases == null || !metadataAliases.Any())
            {
                return null;
            }

            // This loop is sequential, but the results go into an unordered bag, so the final
            // order comes only from the sort below.
            foreach (var metadataAlias in metadataAliases)
            {
                var tableMetadata = new List<PropertyMetadata>();
                // Each group's rows are concatenated in its mapping order. Every type is in the
                // lookup because the first phase added all of them.
                foreach (var type in DppMetaDataTypeMappings[metadataAlias])
                {
                    tableMetadata.AddRange(tablesPropertyMetadata[type]);
                }

                // The group's enum name becomes ClassName, which is also the sort key for the
                // returned list.
                result.Add(new PropertyMetadataList(metadataAlias.ToString(), CreatePropertyMetadataKeyValuePairs(metadataAlias, tableMetadata)));
            }

            var sortedResult = result.ToList();
            // Sorting makes the output order independent of request order. A request for PJFLabor
            // then PJDRFI returns PJDRFI first.
            sortedResult.Sort((x, y) => string.Compare(x.ClassName, y.ClassName, StringComparison.CurrentCulture));
            return sortedResult;
        }

        /// <summary>
        /// Turns one group's table rows into sorted key/metadata pairs. RFI custom fields use the
        /// rows directly; every other group is driven by its DTO properties, and properties with no
        /// matching row are dropped.
        /// </summary>
        private List<PropertyMetadataKeyValuePair> CreatePropertyMetadataKeyValuePairs(DppMetaDataAlias metadataGroupName, IEnumerable<PropertyMetadata> tableMetadata)
        {
            List<PropertyMetadataKeyValuePair> metadataPropertiesAsList;
            if (metadataGroupName == DppMetaDataAlias.PJDRFICustomFields)
            {
                // Every custom-field row except RCID is keyed by its custom description. These
                // rows are neither cloned nor changed here.
                metadataPropertiesAsList = tableMetadata.Where(m => m.Name != "RCID").Select(m => new PropertyMetadataKeyValuePair(m.CustomDescription, m)).ToList();
            }
            else
            {
                var result = new ConcurrentBag<PropertyMetadataKeyValuePair>();
                // PJDRFICustomFields has no entry in this mapping and never reaches this branch.
                // Any other alias added to the table mappings must also be added here, or this
                // indexer throws.
                var sortedMetadataDtoProperties  = MetaDataDtoPropertiesMappings[metadataGroupName];
                // Properties are matched in parallel, and each success is added to a concurrent
                // bag. A failed match adds nothing and only returns from that iteration.
                Parallel.ForEach(sortedMetadataDtoProperties, dtoProperty =>
                {
                    var success = TryMapTableMetadataToDtoProperty(dtoProperty, tableMetadata, out PropertyMetadata dtoPropertyMetadata);
                    if (!success)
                    {
                        return;
                    }
                    result.Add(new PropertyMetadataKeyValuePair(dtoProperty.Name, dtoPropertyMetadata));
                });
                metadataPropertiesAsList = result.ToList();
            }

            // Sorting uses the current culture, so keys come out in the same order no matter how
            // the parallel work finished.
            metadataPropertiesAsList.Sort((x, y) => string.Compare(x.Key, y.Key, StringComparison.CurrentCulture));
            return metadataPropertiesAsList;
        }

        /// <summary>
        /// Properties without a PervasiveName attribute are skipped silently. For each row,
        /// FirstOrDefault tests three conditions in turn: the label without spaces and dots against
        /// the pervasive name without underscores, the row name against the optional pervasive
        /// identifier, and the label without spaces against the DTO property name. For example,
        /// pervasive name "Ref_No" matches label "Ref. No" because both reduce to "RefNo", ignoring
        /// case.
        /// </summary>
        private bool TryMapTableMetadataToDtoProperty(PropertyInfo dtoProperty, IEnumerable<PropertyMetadata> tableMetadata, out PropertyMetadata dtoPropertyMetadata)
        {
            var pervasiveName = dtoProperty.GetCustomAttribute<PervasiveNameAttribute>();
            if (pervasiveName == null)
            {
                dtoPropertyMetadata = null;
                return false;
            }

            var pervasiveIdentifier = dtoProperty.GetCustomAttribute<PervasiveIdentifierAttribute>();

            dtoPropertyMetadata =
                tableMetadata.FirstOrDefault(
                    metadata => string.Equals(metadata.FieldLabel.Replace(" ", "").Replace(".", ""),
                                    pervasiveName.PervasiveName.Replace("_", ""),
                                    StringComparison.InvariantCultureIgnoreCase)
                                || string.Equals(metadata.Name,
                                    pervasiveIdentifier?.PervasiveIdentifier,
                                    StringComparison.InvariantCultureIgnoreCase)
                                || string.Equals(metadata.FieldLabel.Replace(" ", ""),
                                    dtoProperty.Name,
                                    StringComparison.InvariantCultureIgnoreCase));

            // A property with no matching row is logged as a warning and left out of the group's
            // result.
            if (dtoPropertyMetadata == null)
            {
                DppApiEventSource.Log.Warning("DppMetaDataService", nameof(TryMapTableMetadataToDtoProperty), $"Metadata not found for {dtoProperty.Name}.");
                return false;
            }

            // The lookup returns the definition shared by every alias and DTO property that matches
            // it. Cloning first means each one gets its own list, formats, flags, label and name,
            // instead of all of them overwriting one shared object.
            dtoPropertyMetadata = dtoPropertyMetadata.Clone();

            // When the attribute is present, its list replaces the one on the clone, including
            // with null when GetStaticCustomList cannot resolve it.
            var customListValuesAttribute = dtoProperty.GetCustomAttribute<CustomListValuesAttribute>();
            if (customListValuesAttribute != null)
            {
                dtoPropertyMetadata.CustomList = GetStaticCustomList(customListValuesAttribute);
            }

            // A FieldCode of 0 skips the key-field lookup. Otherwise the example formats are
            // copied from the key-field info fetched with a second argument of 0.
            if (dtoPropertyMetadata.FieldCode != 0)
            {
                var keyField = _customDescriptionService.GetKeyFieldInfo(dtoPropertyMetadata.FieldCode, 0);
                dtoPropertyMetadata.ExampleFormat = keyField.ExampleFormat;
                dtoPropertyMetadata.ExampleFormatWithSectionNames = keyField.ExampleFormatWithSectionNames;
            }

            // The required flag comes only from the DTO's ValueRequired attribute and replaces
            // whatever the table row said. Every mapped property is made visible.
            dtoPropertyMetadata.RequiredField = dtoProperty.GetCustomAttribute(typeof (ValueRequired)) != null;
            dtoPropertyMetadata.Visible = true;

            // for Contact, use Property Name instead of Fieldlabel
            if (pervasiveName.PervasiveName == "Contact_ID")
            {
                // Puts a space before each capital letter that does not start a word, so
                // "SiteContactName" becomes "Site Contact Name". That text becomes both the label
                // and the custom description.
                var metadataProperty = System.Text.RegularExpressions.Regex.Replace(dtoProperty.Name, @"(\B[A-Z])", " $1");
                dtoPropertyMetadata.CustomDescription = metadataProperty;
                dtoPropertyMetadata.FieldLabel = metadataProperty;

                // Contact properties keep their own DTO names. Several DTO properties that map to
                // Contact_ID therefore get distinct names instead of all becoming Contact_ID.
                dtoPropertyMetadata.Name = dtoProperty.Name;
            }
            else
            {
                dtoPropertyMetadata.Name = pervasiveName.PervasiveName;
            }

            return true;
        }

        /// <summary>
        /// Resolves a dotted path such as a containing constants class followed by nested class
        /// names. The Application value picks PJConstants or JCConstants, and any other value gives
        /// no list. The first segment must equal that class's name, and each later segment is
        /// looked up as a nested type. The list holds the class's public string constants with an
        /// empty default.
        /// </summary>
        private TSCustomList GetStaticCustomList(CustomListValuesAttribute customListInfo)
        {
            Type containingClass;
            switch (customListInfo.Application)
            {
                case "PJ":
                    containingClass = typeof (PJConstants);
                    break;
                case "JC":
                    containingClass = typeof (JCConstants);
                    break;
                default:
                    return null;
            }

            var className = customListInfo.ClassName;
            var inners = className.Split('.');
            // For example, Application "PJ" with a path starting "JCConstants" returns null
            // without any nested lookup.
            if (inners[0] != containingClass.Name)
            {
                return null;
            }

            var nestedClassType = containingClass;
            for (var i = 1; i < inners.Length; i++)
            {
                // A missing or non-public nested type returns null and stops the walk.
                nestedClassType = nestedClassType.GetNestedType(inners[i]);
                if (nestedClassType == null)
                {
                    return null;
                }
            }

            // IsLiteral together with !IsInitOnly keeps only const fields and excludes static
            // readonly ones. The query is deferred, so the reflection runs each time List is
            // enumerated.
            var allValues = nestedClassType.GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(fi => fi.IsLiteral && !fi.IsInitOnly && fi.FieldType == typeof(string))
                .Select(x => (string)x.GetRawConstantValue());

            return new TSCustomList
            {
                Default = "",
                List = allValues
            };
        }

        /// <summary>
        /// Returns a lookup from each entity type to its field metadata, or null for a null or
        /// empty list. Dictionary.Add throws on a repeated type; the type list passed by
        /// GetPropertyMetadataList has no repeats because it comes from the keys of a set.
        /// </summary>
        protected IDictionary<Type, IEnumerable<PropertyMetadata>> GetMetadataForTablesAsPropertyMetadata(IEnumerable<Type> typeList)
        {
            if (typeList == null || !typeList.Any())
            {
                return null;
            }

            var tables = new Dictionary<Type, IEnumerable<PropertyMetadata>>();
            foreach (var type in typeList)
            {
                var tableMetadata = new List<PropertyMetadata>();

                if(type == typeof(PJRFICustomField))
                {
                    // The custom-field marker type has no meaningful properties, so its rows come
                    // from the metadata service by a fixed table name.
                    var metadata = _metadataService.GetMetadata( new string[] {"PJD_DOCUMENT__RFI_CUSTOM_FIELDS"});
                    tableMetadata.AddRange(metadata);
                }
                else
                {
                    // Every public property of the entity type is looked up by its PropertyInfo,
                    // except the names in the excluded list.
                    foreach (var prop in type.GetProperties().Where(prop => !_fieldsWithoutFieldDefinitions.Contains(prop.Name)))
                    {
                        var propertyMetadata = _metadataDictionary[prop];
                        tableMetadata.Add(propertyMetadata);
                    }
                }
                tables.Add(type, tableMetadata);
            }

            return tables;
        }
    }
}

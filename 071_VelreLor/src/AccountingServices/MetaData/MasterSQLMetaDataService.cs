/*
 * Turns requested metadata alias names into per-alias lists of field metadata. The string overload
 * parses each name into a MetaDataMappings.MetaDataAlias and hands the result to the enum
 * overload. That overload gathers every table mapped to the requested aliases and fetches their
 * metadata in one base-class call. It then builds one PropertyMetadataList per alias, in the order
 * the aliases were supplied.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.MetaData.Interfaces;
using System;
using ValidationMessages = VelreLor.AccountingServices.Properties.ValidationMessages;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.MetaData
{
    public class MasterSQLMetaDataService : SQLMetaDataServiceBase, IMasterSQLMetaDataService
    {
        public MasterSQLMetaDataService(ISQLCustomDescriptionService sqlCustomDescriptionService) : base(sqlCustomDescriptionService)
        {
        }

        /// <summary>
        /// All names are parsed before any lookup starts, so a single bad name rejects the whole
        /// request and no metadata is fetched.
        /// </summary>
        public IEnumerable<PropertyMetadataList> GetPropertyMetadataList(IEnumerable<string> metadataAliasNames)
        {
            if (metadataAliasNames == null)
            {
                throw new ArgumentNullException(nameof(metadataAliasNames));
            }

            var metadataAliases = new List<MetaDataMappings.MetaDataAlias>();
            foreach (var metadataAliasName in metadataAliasNames)
            {
                // Enum.TryParse is case-sensitive here, and it also accepts numeric strings. A
                // name that fails to parse is reported back in the exception message.
                if (!Enum.TryParse(metadataAliasName, out MetaDataMappings.MetaDataAlias metadataAlias))
                {
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidMetadataAlias, metadataAliasName));
                }

                metadataAliases.Add(metadataAlias);
            }

            return GetPropertyMetadataList(metadataAliases);
        }

        /// <summary>
        /// The alias sequence is enumerated twice, once to collect tables and once to build
        /// results, so it must yield the same items both times.
        /// </summary>
        public IEnumerable<PropertyMetadataList> GetPropertyMetadataList(IEnumerable<MetaDataMappings.MetaDataAlias> metadataAliases)
        {
            // A set is used so that a table shared by several aliases is requested only once. Each
            // alias still receives that table's fields in its own list.
            var tableNames = new HashSet<string>();

            var propertyMetadataList = new List<PropertyMetadataList>();

            foreach (var metadataAlias in metadataAliases)
            {
                if (!MetaDataMappings.MetaDataTableMappings.TryGetValue(metadataAlias, out IEnumerable<string> listOfTablesForMetadataAlias))
                {
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidMetadataAlias, metadataAlias));
                }

                foreach (var tableName in listOfTablesForMetadataAlias)
                {
                    tableNames.Add(tableName);
                }
            }

            // Runs a single fetch for the union of all tables, rather than one fetch per alias.
            var metadataPairForTables =
                GetMetadataForTablesAsPropertyMetadata(tableNames);

            foreach (var metadataAlias in metadataAliases)
            {
                var metadataAliasPropertyList = new List<PropertyMetadata>();
                // The mapping was already checked in the first loop, so the indexer cannot miss
                // here. The result dictionary must, however, contain an entry for every mapped
                // table.
                foreach (var tableName in MetaDataMappings.MetaDataTableMappings[metadataAlias])
                {
                    metadataAliasPropertyList.AddRange(metadataPairForTables[tableName]);
                }

                // Each list is keyed by the alias name, and each pair by the property's Name.
                // Because the pairs sit in a List, two tables that share a column name produce
                // duplicate keys.
                propertyMetadataList.Add(new PropertyMetadataList(metadataAlias.ToString(),
                    metadataAliasPropertyList
                        .Select(propertyMetadata => new PropertyMetadataKeyValuePair(propertyMetadata.Name, propertyMetadata))
                        .ToList()));
            }

            return propertyMetadataList;
        }
    }
}

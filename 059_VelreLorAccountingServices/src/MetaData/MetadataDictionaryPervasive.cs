/*
 * Answers, for a reflected property, the Pervasive field metadata of the table its entity maps to,
 * or reports that there is none. A lookup reads the property's identifier attribute and finds the
 * entity's table once through FindTable. FindTable scores every mapped table by how many of the
 * entity's identifiers that table's field list holds. The chosen table's metadata is then read
 * once per instance, and the field is looked up by name ignoring case. Entity tables and table
 * field lists are static caches shared by all instances, filled through whichever instance's
 * repository first needs them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AcctgInfrastructure.Repositories.MetaData;

namespace VelreLor.AccountingServices.MetaData
{
    /// <summary>
    /// Property metadata read from the Pervasive data dictionary. A property's field is the one its
    /// <see cref="PervasiveIdentifierAttribute"/> names; the entity's table is the table, of those
    /// <see cref="MetaDataMappings"/> knows, that holds the most of the entity's fields.
    /// </summary>
    public class MetadataDictionaryPervasive : IMetadataDictionary
    {
        /// <summary>
        /// The table of each entity type and the field names of each table stay the same while the
        /// program runs, so they are found once for all instances.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, string> EntityTables = new ConcurrentDictionary<Type, string>();
        /// <summary>
        /// Field names of each table, compared ignoring case. ReadTableFieldNames fills an entry
        /// the first time FindTable scores that table, so the repository of the first instance that
        /// needs it does the read.
        /// </summary>
        private static readonly ConcurrentDictionary<string, HashSet<string>> TableFieldNames = new ConcurrentDictionary<string, HashSet<string>>();

        private readonly IMetaDataRepository _metaDataRepository;
        private readonly IMetadataService _metadataService;

        /// <summary>
        /// The metadata of each table read by this instance, keyed by field name.
        /// </summary>
        private readonly ConcurrentDictionary<string, IDictionary<string, PropertyMetadata>> _tableMetadata =
            new ConcurrentDictionary<string, IDictionary<string, PropertyMetadata>>();

        public MetadataDictionaryPervasive(IMetaDataRepository metaDataRepository, IMetadataService metadataService)
        {
            _metaDataRepository = metaDataRepository ?? throw new ArgumentNullException(nameof(metaDataRepository));
            _metadataService = metadataService ?? throw new ArgumentNullException(nameof(metadataService));
        }

        /// <summary>
        /// Throws KeyNotFoundException in exactly the cases where ContainsKey gives false; the
        /// message names the reflected type and the property.
        /// </summary>
        public PropertyMetadata this[PropertyInfo propertyInfo]
        {
            get
            {
                if (!TryGetMetadata(propertyInfo, out var metadata))
                {
                    throw new KeyNotFoundException(string.Format(CultureInfo.InvariantCulture, "No field metadata for {0}.{1}.", propertyInfo.ReflectedType?.Name, propertyInfo.Name));
                }

                return metadata;
            }
        }

        public bool ContainsKey(PropertyInfo propertyInfo)
        {
            return TryGetMetadata(propertyInfo, out _);
        }

        /// <summary>
        /// A null property throws instead of answering false. A property without an identifier, an
        /// entity that matches no table, or a field missing from the table's metadata each gives
        /// false with metadata null.
        /// </summary>
        private bool TryGetMetadata(PropertyInfo propertyInfo, out PropertyMetadata metadata)
        {
            if (propertyInfo == null)
            {
                throw new ArgumentNullException(nameof(propertyInfo));
            }

            metadata = null;
            var fieldName = propertyInfo.GetCustomAttribute<PervasiveIdentifierAttribute>()?.PervasiveIdentifier;
            if (string.IsNullOrEmpty(fieldName))
            {
                return false;
            }

            // The cache is keyed by ReflectedType, so an inherited property looked up through a
            // derived type uses the derived type's table. A null from FindTable is stored as well,
            // so a type that matches no table is never scored again. On concurrent first calls
            // FindTable may run more than once, but only one result is kept.
            var table = EntityTables.GetOrAdd(propertyInfo.ReflectedType, FindTable);
            // The short-circuit keeps a null table from being used as a key, which
            // ConcurrentDictionary rejects.
            return table != null
                && _tableMetadata.GetOrAdd(table, ReadTableMetadata).TryGetValue(fieldName, out metadata);
        }

        /// <summary>
        /// Returns the table with the highest count. For example, identifiers A, B and C against a
        /// table holding A and B (count 2) and one holding A, B and C (count 3) pick the second. On
        /// a tie the table met first in the mappings' key order is kept, and a best count of zero
        /// gives null.
        /// </summary>
        private string FindTable(Type entityType)
        {
            // Properties without an identifier drop out; duplicate identifiers stay, and each one
            // counts.
            var fieldNames = entityType.GetProperties()
                .Select(p => p.GetCustomAttribute<PervasiveIdentifierAttribute>()?.PervasiveIdentifier)
                .Where(name => !string.IsNullOrEmpty(name))
                .ToList();

            string bestTable = null;
            var bestCount = 0;
            foreach (var table in MetaDataMappings.PervasiveTableToTableNumberMappings.Keys)
            {
                var tableFields = TableFieldNames.GetOrAdd(table, ReadTableFieldNames);
                var count = fieldNames.Count(tableFields.Contains);
                if (count > bestCount)
                {
                    bestTable = table;
                    bestCount = count;
                }
            }

            return bestTable;
        }

        private HashSet<string> ReadTableFieldNames(string table)
        {
            var file = MetaDataMappings.PervasiveTableToDefaultFileNameMappings[table];
            // The field list is read using the table's number and its default file pair, both as
            // mapped for that table name.
            var fields = _metaDataRepository.GenerateDictionary(MetaDataMappings.PervasiveTableToTableNumberMappings[table], file.Item1, file.Item2, true, false);
            // Ignoring case lets identifiers match field names written in a different case.
            return new HashSet<string>(fields.Select(f => f.FieldName), StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Keys the table's metadata by name, ignoring case, and skips entries whose name is null.
        /// </summary>
        private IDictionary<string, PropertyMetadata> ReadTableMetadata(string table)
        {
            var byName = new Dictionary<string, PropertyMetadata>(StringComparer.OrdinalIgnoreCase);
            // Where runs lazily inside the loop, so each ContainsKey test sees the earlier Adds.
            // Of duplicate names only the first entry is kept, and Add is never reached for a
            // repeat.
            foreach (var metadata in _metadataService.GetMetadata(new[] { table }).Where(m => m.Name != null && !byName.ContainsKey(m.Name)))
            {
                byName.Add(metadata.Name, metadata);
            }

            return byName;
        }
    }
}

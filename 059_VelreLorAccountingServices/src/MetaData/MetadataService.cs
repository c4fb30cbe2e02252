using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.Logging;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AcctgInfrastructure.Repositories.MetaData;
using Sage.Data.MetaData;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.MetaData
{
    /// <summary>
    /// Provides the Metadata service functionality.
    /// </summary>
    public class MetadataService : IMetadataService
    {
        #region Fields

        private readonly IMetaDataRepository _metaDataRepository;
        private readonly ICtlSectionsRepository _ctlSectionsRepository;
        private readonly ICtlCustomListRepository _ctlCustomListRepository;
        private readonly ITsFieldDataRepository _tsFieldDataRepository;
        private readonly ICustomDescriptionService _customDescriptionService;
        #endregion Fields

        public MetadataService(IMetaDataRepository metaDataRepository, 
            ICustomDescriptionService customDescriptionService, ICtlSectionsRepository ctlSectionsRepository, 
            ICtlCustomListRepository ctlCustomListRepository, ITsFieldDataRepository tsFieldDataRepository)
        {
            _metaDataRepository = metaDataRepository ?? throw new ArgumentNullException(nameof(metaDataRepository));
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
            _ctlSectionsRepository = ctlSectionsRepository ?? throw new ArgumentNullException(nameof(ctlSectionsRepository));
            _ctlCustomListRepository = ctlCustomListRepository ?? throw new ArgumentNullException(nameof(ctlCustomListRepository));
            _tsFieldDataRepository = tsFieldDataRepository ?? throw new ArgumentNullException(nameof(tsFieldDataRepository));
        }

        #region METADATA

        /// <summary>
        /// Gets metadata definitions for all fields in the specified tables
        /// </summary>
        /// <param name="tables">list of table names for which to return metadata definitions</param>
        /// <returns>A collection of PropertyMetadata objects for all fields in the specified tables</returns>
        public IEnumerable<PropertyMetadata> GetMetadata(IEnumerable<string> tables)
        {
            var metadatas = new List<PropertyMetadata>();
            foreach (string requestedTable in tables)
            {
                // Both mapping lookups use the indexer, so a table name missing from either
                // mapping throws KeyNotFoundException and the whole call fails with no partial
                // result.
                int pervId = MetaDataMappings.PervasiveTableToTableNumberMappings[requestedTable];
                var defaultTableFileName = MetaDataMappings.PervasiveTableToDefaultFileNameMappings[requestedTable];

                //Builds the dictionary for a table.
                var metaFields = _metaDataRepository.GenerateDictionary(pervId, defaultTableFileName.Item1, defaultTableFileName.Item2, true, false);
                // Each field costs up to three repository calls, one for each list source and one
                // for the section, so time grows with the field count.
                foreach (var field in metaFields)
                {
                    var prop = new PropertyMetadata(field);

                    //Get the Custom List for this Data Field
                    prop.CustomList = this.GenerateCustomList(field);
                    //Get the Section data for this field
                    prop = this.GenerateSectionData(prop);

                    //log the Metadata object
                    AccountingServiceEventSource.Log.Metadata(field.ColumnName, $"Custom List: [{String.Join(", ", prop.CustomList?.List ?? Enumerable.Empty<string>())}]", nameof(GetMetadata));
                    AccountingServiceEventSource.Log.Metadata(field.ColumnName, $"Field Description: [{field.FieldDescription}]", nameof(GetMetadata));
                    AccountingServiceEventSource.Log.Metadata(field.ColumnName, $"Formatted Max Length: [{prop.FormattedMaxLength}]", nameof(GetMetadata));

                    metadatas.Add(prop);
                }
            }

            return metadatas;
        }
        /// <summary>
        /// Gets a list of custom field display values from the metadata and ctl_custom_list
        /// </summary>
        /// <param name="field">The metadata field for which to get custom list values</param>
        /// <returns>A collection of custom list entries</returns>
        private TSCustomList GenerateCustomList(IDataField field)
        {
            // Returning null means the field has no allowed values; callers must accept a null
            // CustomList.
            if (field == null) return null; //no custom list data to get

            // A CorrespondenceCode of 0 means no external list, so both stores are skipped and
            // only the field's own ListData is tried.
            if (field.CorrespondenceCode != 0)
            {
                TSCustomList customList;

                // CorrespondenceCode is cast to ushort for the custom list lookup, so a code
                // outside 0..65535 wraps instead of failing; the field data lookup below gets the
                // uncast value.
                customList = _ctlCustomListRepository.Get((ushort)field.CorrespondenceCode);
                // A list that is present but empty counts as no list, so lookup falls through to
                // the next source instead of returning an empty choice set.
                if (customList?.List != null && customList.List.Any())
                {
                    return customList;
                }
                else
                {
                    // Only reached when the custom list store gave nothing; the null-conditional
                    // covers a missing field data record as well as a record without a list.
                    customList = _tsFieldDataRepository.GetFieldData(field.CorrespondenceCode)?.CustomList;
                    if (customList?.List != null && customList.List.Any())
                    {
                        return customList;
                    }
                }
            }

            //try to pull from metadata list data
            if (field.ListData != null && field.ListData.Tables.Count > 0)
            {
                // Only radio, list and combo field types take their values from ListData; any
                // other type returns null even when list rows exist.
                if (field.FieldType == "X_RADIO" || field.FieldType == "X_LIST" || field.FieldType == "X_COMBO")
                {
                    List<string> customlist = new List<string>();
                    foreach (System.Data.DataRow row in field.ListData.Tables[0].Rows)
                    {
                        // Rows with no columns are skipped, and only the first column of each row
                        // becomes a value, so extra columns never appear in the list.
                        if (row.ItemArray.Count() > 0)
                        {
                            //Run the value through the GetCustomDescription to sanitize the data before adding.
                            string item = row.ItemArray.First().ToString();
                            item = _customDescriptionService.GetCustomDescription(item);

                            customlist.Add(item);
                        }
                    }
                    if (customlist != null && customlist.Any())
                    {
                        // Default is the first value in row order, so the row order of ListData
                        // decides the preselected entry.
                        return new TSCustomList()
                        {
                            List = customlist,
                            Default = customlist.FirstOrDefault()
                        };
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the Section values in ctl_sections
        /// </summary>
        /// <param name="metadata">The metadata for which to get Section values</param>
        /// <returns>The metadata with the Section values applied</returns>
        private PropertyMetadata GenerateSectionData(PropertyMetadata metadata)
        {
            // Section is always 0, so only that section row supplies settings; FieldCode is cast
            // to ushort and wraps above 65535.
            var key = new CtlSectionsKey() { Field_Code = (ushort)metadata.FieldCode, Section = 0 };
            var section = _ctlSectionsRepository.Get(key);
            // With no section row, AllCaps and RightJustify keep whatever PropertyMetadata already
            // holds.
            if (section == null) return metadata;
            metadata.AllCaps = section.Capitals;
            metadata.RightJustify = section.Right_Justify;
            return metadata;
        }
        #endregion
    }
}

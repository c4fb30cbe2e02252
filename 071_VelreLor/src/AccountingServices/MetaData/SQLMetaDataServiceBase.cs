using Sage.BISQL.Entities;
using Sage.BISQL.StoredProcedureDTOs;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Metadata;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.MetaData
{
    public abstract class SQLMetaDataServiceBase
    {
        private readonly ISQLCustomDescriptionService _sqlCustomDescriptionService;

        protected SQLMetaDataServiceBase(ISQLCustomDescriptionService sqlCustomDescriptionService)
        {
            ValidateParameter.IsNotNull(sqlCustomDescriptionService, nameof(sqlCustomDescriptionService));
            _sqlCustomDescriptionService = sqlCustomDescriptionService;
        }

        protected IDictionary<string, IEnumerable<PropertyMetadata>> GetMetadataForTablesAsPropertyMetadata(
            IEnumerable<string> tableNames)
        {
            var tableMetadataPair = _sqlCustomDescriptionService.GetFieldDefinitionsForTables(tableNames);
            var tableMetadataPairDictionary = new Dictionary<string, IEnumerable<PropertyMetadata>>();
            foreach (var metaDataPair in tableMetadataPair)
            {
                tableMetadataPairDictionary.Add(metaDataPair.TableName,
                    metaDataPair.TableMetaData.Select(tableMetaData => ConvertFullFieldDefinitionToMetadata(tableMetaData,
                            PervasiveDataTableNames.CustomFieldsTables.Contains(metaDataPair.TableName))
                    )
                );
            }

            return tableMetadataPairDictionary;
        }

        protected IEnumerable<TsTableMetaDataPair> GetMetadataPairsForTables(IEnumerable<string> tableNames)
        {
            return _sqlCustomDescriptionService.GetFieldDefinitionsForTables(tableNames);
        }

        private PropertyMetadata ConvertFullFieldDefinitionToMetadata(TsFieldMetaData fullFieldDefinition, bool isCustomFieldsTable = false)
        {
            var metaData = new PropertyMetadata();

            if (isCustomFieldsTable)
            {
                metaData.Name = fullFieldDefinition.FieldDefinition.DictionaryColumnName;
                metaData.Visible = fullFieldDefinition.IsVisible ?? true;
                metaData.RequiredField = fullFieldDefinition.IsRequired ?? fullFieldDefinition.FieldDefinition.RequiredInImport;
                metaData.FieldType = PervasiveCustomFieldTypes.TypeToString[(PervasiveCustomFieldTypes.Type) fullFieldDefinition.FieldDefinition.FieldType];
            }
            else
            {
                metaData.Name = fullFieldDefinition.FieldDefinition.DefaultStandardColumnName;
                metaData.Visible = fullFieldDefinition.IsVisible;
                metaData.RequiredField = fullFieldDefinition.IsRequired;
                metaData.FieldType = fullFieldDefinition.FieldDefinition.DataType;
            }

            metaData.FieldLabel = fullFieldDefinition.FieldDefinition.Description;
            metaData.CustomDescription = fullFieldDefinition.FieldDefinition.Description;
            metaData.UnformattedMaxLength = fullFieldDefinition.FieldDefinition.FieldLength == 0 ? fullFieldDefinition.FieldDefinition.DefaultWidth : fullFieldDefinition.FieldDefinition.FieldLength;
            metaData.FormattedMaxLength = fullFieldDefinition.FieldDefinition.Length > -1 ? fullFieldDefinition.FieldDefinition.Length + (fullFieldDefinition.Sections?.Count() > 2 ? fullFieldDefinition.Sections.Count() - 2 : 0) : metaData.UnformattedMaxLength;
            metaData.AllCaps = fullFieldDefinition.FieldDefinition.Capitalize;
            metaData.RightJustify = fullFieldDefinition.FieldDefinition.RightJustify;
            metaData.Percent = fullFieldDefinition.FieldDefinition.IsPercentValue;
            metaData.Signed = fullFieldDefinition.FieldDefinition.IsSignedValue;
            metaData.TotalThisField = fullFieldDefinition.FieldDefinition.IsTotalValue;
            metaData.Commas = fullFieldDefinition.FieldDefinition.DisplayWithCommas;
            metaData.ReadOnly = fullFieldDefinition.IsReadonly;
            metaData.DisallowZero = fullFieldDefinition.FieldDefinition.OnlyAllowNonzeroEntry;
            metaData.LeaveBlankIfZero = !fullFieldDefinition.FieldDefinition.DisplayIfZero;
            metaData.DecimalPlaces = fullFieldDefinition.FieldDefinition.NumberDecimalDigits;

            if (fullFieldDefinition.CustomList != null)
            {
                metaData.CustomList = new TSCustomList
                {
                    Default = fullFieldDefinition.CustomListDefault,
                    List = fullFieldDefinition.CustomList,
                };
            }

            metaData.DefaultValue = fullFieldDefinition.FieldDefinition.DefaultValue;
            if (fullFieldDefinition.FieldDefinition.FieldCode != 0)
            {
                var keyInfo = this._sqlCustomDescriptionService.GetKeyFieldInfo(fullFieldDefinition.FieldDefinition.FieldCode, 0);
                metaData.ExampleFormat = keyInfo?.ExampleFormat;
                metaData.ExampleFormatWithSectionNames = keyInfo?.ExampleFormatWithSectionNames;
            }

            metaData.FieldCode = fullFieldDefinition.FieldDefinition.FieldCode;
            metaData.UsesCustomizableList = fullFieldDefinition.FieldDefinition.UseComboBox;

            return metaData;
        }
    }
}

// Stands in for the AOF framework's metadata contract Sage.Data.MetaData.IDataField (members from its implementer, 062 MetaDataField, and its callers).
using System;
using System.Data;

namespace Sage.Data.MetaData
{
	/// <summary>Describes one field of a data file: names, type, size and display and edit options.</summary>
	public interface IDataField
	{
		bool AllowDBNull { get; }

		bool AlphaCapitals { get; }

		bool AlphaChoice { get; }

		bool AlphaOperatorStamp { get; }

		bool AlphaRightJustify { get; }

		bool AlphaSwitchName { get; }

		int AlphaTextType { get; }

		bool AuditRequired { get; }

		string BaseCatalogName { get; }

		string BaseColumnName { get; }

		string BaseSchemaName { get; }

		string BaseTableName { get; }

		int Bytes { get; }

		int ClassNum { get; }

		int ClassType { get; }

		string ColumnDescription { get; }

		string ColumnName { get; }

		int ColumnOrdinal { get; }

		int ColumnSize { get; }

		int CorrespondenceCode { get; }

		int CountryCode { get; }

		bool CustomField { get; }

		Type DataType { get; }

		bool DateMonthYear { get; }

		bool DateStamp { get; }

		int DefaultWidth { get; }

		int DescriptionBreak { get; }

		bool Encrypted { get; }

		Guid EntityId { get; }

		bool ExtendedEditionOnly { get; }

		string FieldDescription { get; }

		int FieldId { get; }

		int FieldLength { get; }

		string FieldName { get; }

		string FieldType { get; }

		int FileId { get; }

		bool Formatted { get; }

		int InitialValue { get; }

		bool IsKeyColumn { get; }

		DataSet ListData { get; }

		int MinHeadWidth { get; }

		bool Miscellaneous { get; }

		bool NoDelete { get; }

		bool NoReport { get; }

		int NumItems { get; }

		bool NumericCommas { get; }

		int NumericDecimalPlaces { get; }

		bool NumericNonZero { get; }

		bool NumericPercent { get; }

		bool NumericPrintZero { get; }

		int NumericScale { get; }

		bool NumericSigned { get; }

		int NumericSuppressPlaces { get; }

		bool NumericTotal { get; }

		int OdbcOptions { get; }

		bool PluralDescription { get; }

		bool PrimaryKeyField { get; }

		DbType ProviderType { get; }

		bool Required { get; }

		int SectionNumber { get; }

		int SortFlag { get; }

		bool TimeElapsed { get; }

		bool TimeStamp { get; }

		bool Verify { get; }
	}
}

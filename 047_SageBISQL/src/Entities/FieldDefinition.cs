using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.CodeAnalysis;

namespace Sage.BISQL.Entities
{
	/// <summary>Class mapping to the FLD_DEF_Mstr database table.</summary>
	[SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "Database layout")]
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	[SuppressMessage("ReSharper", "UnassignedField.Global")]
	public class FieldDefinition
	{
		/// <summary>Column corresponding to FLD_AppName in the database table FLD_DEF_Mstr.</summary>
		public string ApplicationName;

		/// <summary>Column corresponding to FLD_AdtRqd in the database table FLD_DEF_Mstr.</summary>
		public bool AuditRequired;

		/// <summary>Column corresponding to FLD_Cap in the database table FLD_DEF_Mstr.</summary>
		public bool Capitalize;

		/// <summary>Column corresponding to FLD_ClassNo in the database table FLD_DEF_Mstr.</summary>
		public int ClassNumber;

		/// <summary>Column corresponding to FLD_ClassType in the database table FLD_DEF_Mstr.</summary>
		public int ClassType;

		/// <summary>Column corresponding to FLD_COUNTRY_CODE in the database table FLD_DEF_Mstr.</summary>
		public int CountryCode;

		/// <summary>Column corresponding to FLD_CColName in the database table FLD_DEF_Mstr.</summary>
		public string CustomColumnName;

		/// <summary>Column corresponding to FLD_CShortColName in the database table FLD_DEF_Mstr.</summary>
		public string CustomShortColumnName;

		/// <summary>Column corresponding to FLD_CShortTblName in the database table FLD_DEF_Mstr.</summary>
		public string CustomShortTableName;

		/// <summary>Column corresponding to FLD_CTblName in the database table FLD_DEF_Mstr.</summary>
		public string CustomTableName;

		/// <summary>Column corresponding to FLD_DataType in the database table FLD_DEF_Mstr.</summary>
		public string DataType;

		/// <summary>Column corresponding to FLD_COL_NME in the database table FLD_DEF_Mstr.</summary>
		public string DefaultStandardColumnName;

		/// <summary>Column corresponding to FLD_DefValue in the database table FLD_DEF_Mstr.</summary>
		public int DefaultValue;

		/// <summary>Column corresponding to FLD_Width in the database table FLD_DEF_Mstr.</summary>
		public int DefaultWidth;

		/// <summary>Column corresponding to FLD_DESCRP in the database table FLD_DEF_Mstr.</summary>
		public string Description;

		/// <summary>Column corresponding to FLD_BrkPos in the database table FLD_DEF_Mstr.</summary>
		public int DescriptionBreakPosition;

		/// <summary>Column corresponding to FLD_WasFmt in the database table FLD_DEF_Mstr.</summary>
		public bool DescriptionWasFormatted;

		/// <summary>Column corresponding to FLD_WasPlurl in the database table FLD_DEF_Mstr.</summary>
		public bool DescriptionWasPluralized;

		/// <summary>Column corresponding to FLD_DictColName in the database table FLD_DEF_Mstr.</summary>
		public string DictionaryColumnName;

		/// <summary>Column corresponding to FLD_DictTblName in the database table FLD_DEF_Mstr.</summary>
		public string DictionaryTableName;

		/// <summary>Column corresponding to FLD_DispNone0 in the database table FLD_DEF_Mstr.</summary>
		public bool DisplayIfZero;

		/// <summary>Column corresponding to FLD_Comma in the database table FLD_DEF_Mstr.</summary>
		public bool DisplayWithCommas;

		/// <summary>Column corresponding to FLD_XRpt in the database table FLD_DEF_Mstr.</summary>
		public bool ExcludeFromReports;

		/// <summary>Column corresponding to FLD_XEEdTN in the database table FLD_DEF_Mstr.</summary>
		public bool ExtendedEditionOnly;

		/// <summary>Column corresponding to FLD_ID in the database table FLD_DEF_Mstr.</summary>
		public int FieldCode;

		/// <summary>Column corresponding to FLD_Length in the database table FLD_DEF_Mstr.</summary>
		public int FieldLength;

		/// <summary>Column corresponding to FLD_FieldNo in the database table FLD_DEF_Mstr.</summary>
		public int FieldNumber;

		/// <summary>Column corresponding to FLD_Type in the database table FLD_DEF_Mstr.</summary>
		public int FieldType;

		/// <summary>Column corresponding to FLD_FILECODE in the database table FLD_DEF_Mstr.</summary>
		public int FileCode;

		/// <summary>Column corresponding to FLD_FileExt in the database table FLD_DEF_Mstr.</summary>
		public string FileNameExtension;

		/// <summary>Column corresponding to FLD_IAdded in the database table FLD_DEF_Mstr.</summary>
		public bool IncludeInAddedChanges;

		/// <summary>Column corresponding to FLD_IWritten in the database table FLD_DEF_Mstr.</summary>
		public bool IncludeInWrittenChanges;

		/// <summary>Column corresponding to FLD_ELAPSED_TIME_VALUE in the database table FLD_DEF_Mstr.</summary>
		public bool IsElapsedTimeValue;

		/// <summary>Column corresponding to FLD_IsHead in the database table FLD_DEF_Mstr.</summary>
		public bool IsHeader;

		/// <summary>Column corresponding to FLD_MONTH_AND_YEAR_VALUE in the database table FLD_DEF_Mstr.</summary>
		public bool IsMonthAndYearValue;

		/// <summary>Column corresponding to FLD_UsePerc in the database table FLD_DEF_Mstr.</summary>
		public bool IsPercentValue;

		/// <summary>Column corresponding to FLD_KEY_COLUMN in the database table FLD_DEF_Mstr.</summary>
		public bool IsPrimaryKeyColumn;

		/// <summary>Column corresponding to FLD_SIGNED in the database table FLD_DEF_Mstr.</summary>
		public bool IsSignedValue;

		/// <summary>Column corresponding to FLD_IsSorted in the database table FLD_DEF_Mstr.</summary>
		public bool IsSorted;

		/// <summary>Column corresponding to FLD_STO_AS_ENCRYPTED in the database table FLD_DEF_Mstr.</summary>
		public bool IsStoredEncrypted;

		/// <summary>Column corresponding to FLD_UseTot in the database table FLD_DEF_Mstr.</summary>
		public bool IsTotalValue;

		/// <summary>Column corresponding to FLDD_USER_DEF_COLUMN in the database table FLD_DEF_Mstr.</summary>
		public bool IsUserDefinedColumn;

		/// <summary>Column corresponding to FLD_Size in the database table FLD_DEF_Mstr.</summary>
		public int Length;

		/// <summary>Column corresponding to FLD_MinHeadW in the database table FLD_DEF_Mstr.</summary>
		public int MinimumHeaderWidth;

		/// <summary>Column corresponding to FLD_Misc in the database table FLD_DEF_Mstr.</summary>
		public int Miscellaneous;

		/// <summary>Column corresponding to FLD_ODBCect in the database table FLD_DEF_Mstr.</summary>
		public int NumberDataBytes;

		/// <summary>Column corresponding to FLD_Decimal in the database table FLD_DEF_Mstr.</summary>
		public int NumberDecimalDigits;

		/// <summary>Column corresponding to FLD_Select in the database table FLD_DEF_Mstr.</summary>
		public int NumberSelections;

		/// <summary>Column corresponding to FLD_Zero in the database table FLD_DEF_Mstr.</summary>
		public int NumberSuppressedZeroes;

		/// <summary>Column corresponding to FLD_ODBCFlag in the database table FLD_DEF_Mstr.</summary>
		public int ODBCOptions;

		/// <summary>Column corresponding to FLD_NonZero in the database table FLD_DEF_Mstr.</summary>
		public bool OnlyAllowNonzeroEntry;

		/// <summary>Column corresponding to FLD_Precision in the database table FLD_DEF_Mstr.</summary>
		public int? Precision;

		/// <summary>Column corresponding to FLD_IsDelete in the database table FLD_DEF_Mstr.</summary>
		public bool PreventDeletingIfSet;

		/// <summary>Column corresponding to FLD_ImpReq in the database table FLD_DEF_Mstr.</summary>
		public bool RequiredInImport;

		/// <summary>Column corresponding to FLD_Reformat in the database table FLD_DEF_Mstr.</summary>
		public bool RequiresFormatting;

		/// <summary>Column corresponding to FLD_Right in the database table FLD_DEF_Mstr.</summary>
		public bool RightJustify;

		/// <summary>Column corresponding to FLD_Scale in the database table FLD_DEF_Mstr.</summary>
		public int? Scale;

		/// <summary>Column corresponding to FLD_SectionNo in the database table FLD_DEF_Mstr.</summary>
		public int SectionNumber;

		/// <summary>Column corresponding to FLD_StampDate in the database table FLD_DEF_Mstr.</summary>
		public bool StampWithCurrentDate;

		/// <summary>Column corresponding to FLD_StampTime in the database table FLD_DEF_Mstr.</summary>
		public bool StampWithCurrentTime;

		/// <summary>Column corresponding to FLD_StampUser in the database table FLD_DEF_Mstr.</summary>
		public bool StampWithCurrentUser;

		/// <summary>Column corresponding to FLD_COL_NME in the database table FLD_DEF_Mstr.</summary>
		public string StandardColumnName;

		/// <summary>Column corresponding to FLD_ShortColName in the database table FLD_DEF_Mstr.</summary>
		public string StandardShortColumnName;

		/// <summary>Column corresponding to FLD_ShortTblName in the database table FLD_DEF_Mstr.</summary>
		public string StandardShortTableName;

		/// <summary>Column corresponding to FLD_TBL_NME in the database table FLD_DEF_Mstr.</summary>
		public string StandardTableName;

		/// <summary>Column corresponding to FLD_SwitchNam in the database table FLD_DEF_Mstr.</summary>
		public bool SwitchName;

		/// <summary>Column corresponding to FLD_TBL_ID in the database table FLD_DEF_Mstr.</summary>
		public int TableID;

		/// <summary>Column corresponding to FLD_UseCBox in the database table FLD_DEF_Mstr.</summary>
		public bool UseComboBox;

		/// <summary>Column corresponding to FLD_UseText in the database table FLD_DEF_Mstr.</summary>
		public bool UseTextField;

		/// <summary>Column corresponding to FLD_UsePlural in the database table FLD_DEF_Mstr.</summary>
		public bool Verify;
	}
}

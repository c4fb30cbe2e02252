/*
 * Holds fixed values shared by report export code: MIME types for each output format, setting
 * keys, page and cell sizes with unit ratios, header and footer placeholder tokens, smart-tag
 * patterns, culture date patterns and a default text style. Everything is a const or a static
 * readonly field, so there is no state to set up and no call order. Const values are copied into
 * any assembly compiled against them, so changing one needs those assemblies rebuilt, while the
 * static readonly fields are read at run time.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Framework.Constants
{
    public static class ExportDataProperty
    {
        /// <summary>
        /// The string value differs from the field name, and any comparison uses the value, so
        /// renaming the field changes nothing but editing the text changes which key is matched.
        /// </summary>
        public const string ColumnPerExportedPage = "pivotColumnsPerExportedPage";

        #region Name Properties

        public const string ColumnName = "ColumnName";

        public const string GroupFieldLevel = "GroupFieldLevel";

        public const string NameAlias = "FieldNameAlias";

        public const string AddSideTotal = "addSideTotal";

        public const string SideTotal = "Total";
        #endregion

        #region MIME Data Type Properties

        public const string MIMETypeJson = "application/json";

        public const string MIMETypeXml = "application/xml";

        public const string MIMETypeCsv = "text/csv";

        public const string MIMETypeText = "text/plain";

        public const string SubTotalForColumnName = "SubTotalForColumnName";

        public const string MIMETypeHtml = "application/html";

        public const string MIMETypePdf = "application/pdf";

        public const string MIMETypeWord = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";

        public const string MIMETypeExcel = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";

        public const string MIMETypeImage = "image/png";

        public const int DefaultHeightSeparator = 20;
        #endregion
		
        public const int DefaultCellWidth = 90;

        /// <summary>
        /// Together with the 96 below these give the points-per-pixel ratio 72 / 96 = 0.75 that
        /// PxToFont holds, e.g. 16 px × 0.75 = 12 pt.
        /// </summary>
        public const int RatioPointToInch72PPI = 72;

        public const int RatioPointToInch96PPI = 96;
		
        /// <summary>
        /// Office Open XML measures drawings in English Metric Units, 914400 to an inch, so an
        /// image w pixels wide at 96 per inch is w × 914400 / 96 EMU, e.g. 96 px gives 914400.
        /// </summary>
        public const long DefaultEMU = 914400;

        /// <summary>
        /// Namespace URI that marks a DrawingML graphic as a picture; it must match the schema text
        /// exactly, since nothing checks the string at compile time.
        /// </summary>
        public const string GraphicDataUri = "http://schemas.openxmlformats.org/drawingml/2006/picture";

        public const string InlineEditId = "50D07946";

        public const int ColumnOffsetX = 1;

        public const int RowOffsetY = 1;

        public const double ExcelColumnWidth = 64;

        public const double ExcelRowHeight = 20d;

        public const string UseExpanders = "useExpanders";

        public const string DefaultFont = "Roboto";

        public const string DefaultFontSizeInWordPoints = "21";

        /// <summary>
        /// The six-digit and three-digit CSS forms of white are both kept, so a test for white must
        /// compare against each; an ordinal compare is case-sensitive, so "#FFFFFF" matches neither
        /// unless lower-cased first.
        /// </summary>
        public const string WhiteColorHex = "#ffffff";

        public const string WhiteColorHexAlt = "#fff";

        public const string View = "view";

        /// <summary>
        /// Equals RatioPointToInch72PPI / RatioPointToInch96PPI but is written out on its own, so
        /// changing either ratio does not update it.
        /// </summary>
        public const double PxToFont = 0.75;

        public const string DocTypeHtml = "<!DOCTYPE html>";

        public const uint BeginOfCustomNumFormat = 200;

        public const string WithLabel = "WithLabel";

        /// <summary>
        /// Unlike DefaultColumnsWidth, which is a double, this height is a string and has to be
        /// parsed before any arithmetic.
        /// </summary>
        public const string DefaultRowsHeight = "40";

        public const double DefaultColumnsWidth = 150;

        public const string NoRecordFound = "No record found";

        public const double DefaultSize = 14;

        public const int MaximumExcelColumn = 16000;

        public const string AlternativeBackgroundColor = "#efefef";

        public const double HtmlCellPadding = 10;

        /// <summary>
        /// These tokens use named braces, so they suit plain text replacement; a template holding
        /// them passed to string.Format would throw a FormatException because the items are not
        /// numeric.
        /// </summary>
        public const string ReportNamePlaceholder = "{reportName}";

        public const string CurrentDateTimePlaceholder = "{currentDateTime}";

        public const string CurrentUserNamePlaceholder = "{currentUserName}";

        public const string TenantNamePlaceholder = "{tenantName}";

        public const string PageNumberPlaceholder = "{pageNumber}";

        public const double MaxSizeWordTableInch = 22d;

        public const double HeaderFooterMinRowHeight = 0.125;
        public const string FilterDescriptions = "Filter Descriptions:";

        public const int TabPosition = 2000;

        public const string HyperlinkTextColor = "#1C4E89";

        public const string FieldTag = "field";

        public const string GrandtotalTag = "grandtotal";

        public const string SubtotalTag = "subtotal";

        public const string DatetimeTag = "datetime";
        public const string RepeaterTag = "repeater";

        // A form's smart tags: "[$key]" an embedded report, "[Field(alias)]" a field's value,
        // "[DateTime(format)]" the current time.
        public const string SubreportPartTag = "$";
        /// <summary>
        /// Group 1 captures the word Field and group 2 the text inside the parentheses; the lazy
        /// .*? stops at the first ")", so "Field(Amount)" gives "Amount" and "Field(a(b))" gives
        /// "a(b".
        /// </summary>
        public const string FieldUsage = @"(Field)\((.*?)\)";
        /// <summary>
        /// Works like FieldUsage, so "DateTime(yyyy-MM-dd)" yields "yyyy-MM-dd" in group 2 as the
        /// format text.
        /// </summary>
        public const string DateTimeUsage = @"(DateTime)\((.*?)\)";

        /// <summary>
        /// Nested, so the value is read as ExportDataProperty.DataTypes.Image; it is lower case and
        /// ordinal comparisons against it are case-sensitive.
        /// </summary>
        public static class DataTypes
        {
            public const string Image = "image";
        }

        public const string EmbeddedReport = "embedded-report";

        public const string ChartType = "chartType";

        public const string ColumnContainer = "columns";

        public const string RowContainer = "rows";

        public const string ValueContainer = "values";

        public const string SeparatorContainer = "separators";

        public const string PageNumberFormat = "Page Number";

        /// <summary>
        /// The named group Delimiter captures whatever sits between the two phrases, e.g. "Page
        /// Number of Total Page Numbers" gives "of" and "Page Number / Total Page Numbers" gives
        /// "/"; the spaces around it belong to the pattern and are not captured.
        /// </summary>
        public const string PageNumberOfTotalRegex = "Page Number (?<Delimiter>.*?) Total Page Numbers";

        /// <summary>
        /// PAGE and NUMPAGES are the Word field codes for the current page number and the total
        /// page count.
        /// </summary>
        public const string WordCurrentPageFieldCode = "PAGE";

        public const string WordTotalPageFieldCode = "NUMPAGES";

        public const string NullValue = "null";

        /// <summary>
        /// The "T" is a literal separator between date and time, and no fraction of a second is
        /// written.
        /// </summary>
        public const string DefaultDateTimeFormat = "yyyy-MM-ddTHH:mm:ss";

        /// <summary>
        /// Each entry is a two-element array, culture name then a .NET date and time pattern; a
        /// culture can occur more than once, e.g. es-MX has four entries, so a search by culture
        /// name can return several patterns. In the patterns "ff" is hundredths of a second, "fff"
        /// milliseconds and "tt" the AM/PM designator.
        /// </summary>
        public static readonly List<string[]> DateTimeFormats = new List<string[]>
        {
            new[]{"al-SA","dd/MM/yyy h:mm:ss:ff tt"},
            new[]{"al-SA","dd/MM/yyyy hh:mm:ss:ff tt"},
            new[]{"bg-BG","dd.MM.yyyy h:mm:ss ff"},
            new[]{"bg-BG","dd.MM.yyyy HH:mm:ss fff"},
            new[]{"ca-ES","dd/MM/yyyy H:mm:ss ff"},
            new[]{"ca-ES","dd/MM/yyyy HH:mm:ss fff"},
            new[]{"cs-CZ","d. M. yyyy H:mm:ss ff"},
            new[]{"cs-CZ","d. M. yyyy HH:mm:ss fff"},
            new[]{"da-DK","dd-MM-yyyy HH:mm:ss ff"},
            new[]{"da-DK","dd-MM-yyyy HH:mm:ss fff"},
            new[]{"de-DE","dd.MM.yyyy H:mm:ss ff"},
            new[]{"de-DE","dd.MM.yyyy HH:mm:ss fff"},
            new[]{"el-GR","d/M/yyyy h:mm:ss ff tt"},
            new[]{"el-GR","d/M/yyyy hh:mm:ss fff tt"},
            new[]{"en-US","M/d/yyyy h:mm:ss ff tt"},
            new[]{"en-US","M/d/yyyy hh:mm:ss fff tt"},
            new[]{"es-ES","d/M/yyyy H:mm:ss ff"},
            new[]{"es-ES","d/M/yyyy HH:mm:ss fff"},
            new[]{"es-MX","dd/MM/yyyy h:mm:ss ff tt"},
            new[]{"es-MX","dd/MM/yyyy hh:mm:ss fff tt"},
            new[]{"es-MX","dd/MM/yyyy HH:mm:ss ff"},
            new[]{"es-MX","dd/MM/yyyy HH:mm:ss fff"},
            new[]{"et-EE","d.MM.yyyy H:mm:ss ff"},
            new[]{"et-EE","d.MM.yyyy HH:mm:ss fff"},
            new[]{"fi-FI","d.M.yyyy H:mm:ss ff"},
            new[]{"fi-FI","d.M.yyyy HH:mm:ss fff"},
            new[]{"fr-FR","dd/MM/yyyy HH:mm:ss ff"},
            new[]{"fr-FR","dd/MM/yyyy HH:mm:ss fff"},
            new[]{"he-IL","dd/MM/yyyy HH:mm:ss ff"},
            new[]{"he-IL","dd/MM/yyyy HH:mm:ss fff"},
            new[]{"hi-IN","yyyy-MM-dd h:mm:ss:ff tt"},
            new[]{"hi-IN","yyyy-MM-dd hh:mm:ss:ff tt"},
            new[]{"hu-HU","yyyy.MM.dd. H:mm:ss ff"},
            new[]{"hu-HU","yyyy.MM.dd. HH:mm:ss fff"},
            new[]{"id-ID","dd/MM/yyyy h:mm:ss ff"},
            new[]{"id-ID","dd/MM/yyyy hh:mm:ss fff"},
            new[]{"it-IT","dd/MM/yyyy H:mm:ss ff"},
            new[]{"it-IT","dd/MM/yyyy HH:mm:ss fff"},
            new[]{"ja-JP","yyyy/MM/dd H:mm:ss ff"},
            new[]{"ja-JP","yyyy/MM/dd HH:mm:ss fff"},
            new[]{"ko-KR","yyyy-MM-dd tt h:mm:ss ff"},
            new[]{"ko-KR","yyyy-MM-dd tt hh:mm:ss fff"},
            new[]{"lt-LT","yyyy.M.d HH:mm:ss ff"},
            new[]{"lt-LT","yyyy.M.d HH:mm:ss fff"},
            new[]{"lv-LV","yyyy.d.M. HH:mm:ss ff"},
            new[]{"lv-LV","yyyy.d.M. HH:mm:ss fff"},
            new[]{"nb-NO","dd.MM.yyyy HH:mm:ss ff"},
            new[]{"nb-NO","dd.MM.yyyy HH:mm:ss fff"},
            new[]{"nl-NL","dd-M-yyyy H:mm:ss ff"},
            new[]{"nl-NL","dd-M-yyyy HH:mm:ss fff"},
            new[]{"pl-PL","dd.MM.yyyy H:mm:ss ff"},
            new[]{"pl-PL","dd.MM.yyyy HH:mm:ss fff"},
            new[]{"pt-BR","dd/MM/yyyy H:mm:ss ff"},
            new[]{"pt-BR","dd/MM/yyyy HH:mm:ss fff"},
            new[]{"pt-PT","dd/MM/yyyy H:mm:ss ff"},
            new[]{"pt-PT","dd/MM/yyyy HH:mm:ss fff"},
            new[]{"ro-RO","dd.MM.yyyy HH:mm:ss ff"},
            new[]{"ro-RO","dd.MM.yyyy HH:mm:ss fff"},
            new[]{"ru-RU","dd.MM.yyyy H:mm:ss ff"},
            new[]{"ru-RU","dd.MM.yyyy HH:mm:ss fff"},
            new[]{"sk-SK","d. M. yyyy H:mm:ss ff"},
            new[]{"sk-SK","d. M. yyyy HH:mm:ss fff"},
            new[]{"sv-SE","yyyy-MM-dd HH:mm:ss ff"},
            new[]{"sv-SE","yyyy-MM-dd HH:mm:ss fff"},
            new[]{"th-TH","d/M/yyyy H:mm:ss ff"},
            new[]{"th-TH","d/M/yyyy HH:mm:ss fff"},
            new[]{"tr-TR","dd.MM.yyyy HH:mm:ss ff"},
            new[]{"tr-TR","dd.MM.yyyy HH:mm:ss fff"},
            new[]{"uk-UA","dd.MM.yyyy H:mm:ss ff"},
            new[]{"uk-UA","dd.MM.yyyy HH:mm:ss fff"},
            new[]{"vi-VN","dd/MM/yyyy h:mm:ss ff tt"},
            new[]{"vi-VN","dd/MM/yyyy hh:mm:ss fff tt"},
            new[]{"zh-CN","yyyy/M/d H:mm:ss ff"},
            new[]{"zh-CN","yyyy/M/d HH:mm:ss fff"}
        };

        /// <summary>
        /// Positional default style holding family, colour, size and alignment as strings; size
        /// "14" agrees with DefaultSize and "Left" with AlignmentStyle, and reading it relies on
        /// this index order.
        /// </summary>
        public static readonly string[] RobotoFont = { "Roboto", "#000000", "14", "Left" };

        /// <summary>
        /// Static readonly rather than const, so these are not compile-time constants: they can't
        /// be used as a case label or attribute argument, but changing them needs no rebuild of
        /// callers.
        /// </summary>
        public static readonly bool BoldStyle = false;

        public static readonly bool ItalicStyle = false;

        public static readonly bool UnderlineStyle = false;

        public static readonly string ColorStyle = string.Empty;

        public static readonly string BackgroundColorStyle = string.Empty;

        public static readonly string AlignmentStyle = "Left";

        /// <summary>
        /// Null, unlike the empty ColorStyle and BackgroundColorStyle, so a test with == null or ??
        /// treats it differently from those two, while string.IsNullOrEmpty treats all three alike.
        /// </summary>
        public static readonly string HighlightColorStyle = null;
    }
}

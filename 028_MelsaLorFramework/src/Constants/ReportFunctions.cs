/*
 * Builds a fixed, read-only table of built-in report functions, with one row for each pairing of a
 * storage data type and a FieldFunction name. Each of the 60 rows enables its function for
 * subtotals, grand totals and field properties, and most rows also name a FormatDataType. Number,
 * Decimal, Single, UInt32, UInt64, UInt16, Byte and DateTime each carry the same seven functions,
 * Average through Minimum. String gets only Average, Count, Count Distinct and Group Days Old. The
 * static initializer builds the table once, before the field is first read.
 */
using MelsaLor.Framework.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// BuiltInFunctions is the class's only member. An Id is not unique in the table: every row
    /// with a given function name reuses that name's Guid across data types, so only the pair of
    /// DataType and Name, or DataType and Id, picks out one row. For example, Sum appears under
    /// eight data types, all sharing one Id, and Average under nine. Group Days Old on String is
    /// the only row whose Guid appears nowhere else.
    /// </summary>
    public static class ReportFunctions
    {
        /// <summary>
        /// FormatDataType follows a fixed pattern. Average rows never set it, and Count and Count
        /// Distinct always use Integer. Sum and Sum Distinct use Decimal on Decimal, DateTime on
        /// DateTime and Number everywhere else. Maximum and Minimum keep the field's own type,
        /// except on Single and UInt64, which use Number. AsReadOnly wraps the list, so rows cannot
        /// be added, removed or replaced through this field, and readonly stops the field being
        /// reassigned.
        /// </summary>
        public static readonly ReadOnlyCollection<BuiltInReportFunction> BuiltInFunctions =
            new List<BuiltInReportFunction>
            {
                new BuiltInReportFunction
                {
                    // Traced through the table, a Byte field gives FormatDataType Byte with
                    // Maximum, Number with Sum and Integer with Count. A String field with Group
                    // Days Old gives Number, and a DateTime field with Sum Distinct gives
                    // DateTime. Rows are grouped by DataType in the order Number, Decimal, Single,
                    // UInt32, UInt64, UInt16, Byte, String, DateTime. Within each non-String group
                    // they run Average, Count, Count Distinct, Sum, Sum Distinct, Maximum,
                    // Minimum, so code walking the list in order meets all of a type's rows
                    // together.
                    DataType = StorageProvider.StorageFieldType.Number,
                    Id = new Guid("bae62fb7-b93f-4851-b487-db0b5429d42d"),
                    Name = FieldFunction.Average,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Number,
                    Id = new Guid("3ee67c94-b060-45dc-8cfa-2c609efa7424"),
                    Name = FieldFunction.Count,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Number,
                    Id = new Guid("d053c2b1-de05-41af-8395-2ed83ca28280"),
                    Name = FieldFunction.CountDistinct,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Number,
                    Id = new Guid("934ebcd6-fd3f-4b52-9050-ba77a92008ee"),
                    Name = FieldFunction.Sum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Number,
                    Id = new Guid("a9fec135-8ba7-4e73-8c97-610892ba3d81"),
                    Name = FieldFunction.SumDistinct,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Number,
                    Id = new Guid("f4e54e1a-b583-47d0-83e7-a0ab8c666f40"),
                    Name = FieldFunction.Maximum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Number,
                    Id = new Guid("527c1633-8b29-4754-ae7f-c33a536a19f5"),
                    Name = FieldFunction.Minimum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Decimal,
                    Id = new Guid("bae62fb7-b93f-4851-b487-db0b5429d42d"),
                    Name = FieldFunction.Average,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Decimal,
                    Id = new Guid("3ee67c94-b060-45dc-8cfa-2c609efa7424"),
                    Name = FieldFunction.Count,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Decimal,
                    Id = new Guid("d053c2b1-de05-41af-8395-2ed83ca28280"),
                    Name = FieldFunction.CountDistinct,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Decimal,
                    Id = new Guid("934ebcd6-fd3f-4b52-9050-ba77a92008ee"),
                    Name = FieldFunction.Sum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Decimal
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Decimal,
                    Id = new Guid("a9fec135-8ba7-4e73-8c97-610892ba3d81"),
                    Name = FieldFunction.SumDistinct,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Decimal
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Decimal,
                    Id = new Guid("f4e54e1a-b583-47d0-83e7-a0ab8c666f40"),
                    Name = FieldFunction.Maximum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Decimal
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Decimal,
                    Id = new Guid("527c1633-8b29-4754-ae7f-c33a536a19f5"),
                    Name = FieldFunction.Minimum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Decimal
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Single,
                    Id = new Guid("bae62fb7-b93f-4851-b487-db0b5429d42d"),
                    Name = FieldFunction.Average,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Single,
                    Id = new Guid("3ee67c94-b060-45dc-8cfa-2c609efa7424"),
                    Name = FieldFunction.Count,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Single,
                    Id = new Guid("d053c2b1-de05-41af-8395-2ed83ca28280"),
                    Name = FieldFunction.CountDistinct,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Single,
                    Id = new Guid("934ebcd6-fd3f-4b52-9050-ba77a92008ee"),
                    Name = FieldFunction.Sum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Single,
                    Id = new Guid("a9fec135-8ba7-4e73-8c97-610892ba3d81"),
                    Name = FieldFunction.SumDistinct,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Single,
                    Id = new Guid("f4e54e1a-b583-47d0-83e7-a0ab8c666f40"),
                    Name = FieldFunction.Maximum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Single,
                    Id = new Guid("527c1633-8b29-4754-ae7f-c33a536a19f5"),
                    Name = FieldFunction.Minimum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt32,
                    Id = new Guid("bae62fb7-b93f-4851-b487-db0b5429d42d"),
                    Name = FieldFunction.Average,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt32,
                    Id = new Guid("3ee67c94-b060-45dc-8cfa-2c609efa7424"),
                    Name = FieldFunction.Count,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt32,
                    Id = new Guid("d053c2b1-de05-41af-8395-2ed83ca28280"),
                    Name = FieldFunction.CountDistinct,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt32,
                    Id = new Guid("934ebcd6-fd3f-4b52-9050-ba77a92008ee"),
                    Name = FieldFunction.Sum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt32,
                    Id = new Guid("a9fec135-8ba7-4e73-8c97-610892ba3d81"),
                    Name = FieldFunction.SumDistinct,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt32,
                    Id = new Guid("f4e54e1a-b583-47d0-83e7-a0ab8c666f40"),
                    Name = FieldFunction.Maximum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.UInt32
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt32,
                    Id = new Guid("527c1633-8b29-4754-ae7f-c33a536a19f5"),
                    Name = FieldFunction.Minimum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.UInt32
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt64,
                    Id = new Guid("bae62fb7-b93f-4851-b487-db0b5429d42d"),
                    Name = FieldFunction.Average,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt64,
                    Id = new Guid("3ee67c94-b060-45dc-8cfa-2c609efa7424"),
                    Name = FieldFunction.Count,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt64,
                    Id = new Guid("d053c2b1-de05-41af-8395-2ed83ca28280"),
                    Name = FieldFunction.CountDistinct,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt64,
                    Id = new Guid("934ebcd6-fd3f-4b52-9050-ba77a92008ee"),
                    Name = FieldFunction.Sum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt64,
                    Id = new Guid("a9fec135-8ba7-4e73-8c97-610892ba3d81"),
                    Name = FieldFunction.SumDistinct,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt64,
                    Id = new Guid("f4e54e1a-b583-47d0-83e7-a0ab8c666f40"),
                    Name = FieldFunction.Maximum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt64,
                    Id = new Guid("527c1633-8b29-4754-ae7f-c33a536a19f5"),
                    Name = FieldFunction.Minimum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt16,
                    Id = new Guid("bae62fb7-b93f-4851-b487-db0b5429d42d"),
                    Name = FieldFunction.Average,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt16,
                    Id = new Guid("3ee67c94-b060-45dc-8cfa-2c609efa7424"),
                    Name = FieldFunction.Count,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt16,
                    Id = new Guid("d053c2b1-de05-41af-8395-2ed83ca28280"),
                    Name = FieldFunction.CountDistinct,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt16,
                    Id = new Guid("934ebcd6-fd3f-4b52-9050-ba77a92008ee"),
                    Name = FieldFunction.Sum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt16,
                    Id = new Guid("a9fec135-8ba7-4e73-8c97-610892ba3d81"),
                    Name = FieldFunction.SumDistinct,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt16,
                    Id = new Guid("f4e54e1a-b583-47d0-83e7-a0ab8c666f40"),
                    Name = FieldFunction.Maximum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.UInt16
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.UInt16,
                    Id = new Guid("527c1633-8b29-4754-ae7f-c33a536a19f5"),
                    Name = FieldFunction.Minimum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.UInt16
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Byte,
                    Id = new Guid("bae62fb7-b93f-4851-b487-db0b5429d42d"),
                    Name = FieldFunction.Average,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Byte,
                    Id = new Guid("3ee67c94-b060-45dc-8cfa-2c609efa7424"),
                    Name = FieldFunction.Count,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Byte,
                    Id = new Guid("d053c2b1-de05-41af-8395-2ed83ca28280"),
                    Name = FieldFunction.CountDistinct,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Byte,
                    Id = new Guid("934ebcd6-fd3f-4b52-9050-ba77a92008ee"),
                    Name = FieldFunction.Sum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Byte,
                    Id = new Guid("a9fec135-8ba7-4e73-8c97-610892ba3d81"),
                    Name = FieldFunction.SumDistinct,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Byte,
                    Id = new Guid("f4e54e1a-b583-47d0-83e7-a0ab8c666f40"),
                    Name = FieldFunction.Maximum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Byte
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.Byte,
                    Id = new Guid("527c1633-8b29-4754-ae7f-c33a536a19f5"),
                    Name = FieldFunction.Minimum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Byte
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.String,
                    Id = new Guid("bae62fb7-b93f-4851-b487-db0b5429d42d"),
                    Name = FieldFunction.Average,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.String,
                    Id = new Guid("3ee67c94-b060-45dc-8cfa-2c609efa7424"),
                    Name = FieldFunction.Count,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.String,
                    Id = new Guid("d053c2b1-de05-41af-8395-2ed83ca28280"),
                    Name = FieldFunction.CountDistinct,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.String,
                    Id = new Guid("93a6210b-ab6d-4284-81e2-2a18213ddb3b"),
                    Name = FieldFunction.GroupDaysOld,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Number
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.DateTime,
                    Id = new Guid("bae62fb7-b93f-4851-b487-db0b5429d42d"),
                    Name = FieldFunction.Average,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.DateTime,
                    Id = new Guid("3ee67c94-b060-45dc-8cfa-2c609efa7424"),
                    Name = FieldFunction.Count,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.DateTime,
                    Id = new Guid("d053c2b1-de05-41af-8395-2ed83ca28280"),
                    Name = FieldFunction.CountDistinct,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.Integer
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.DateTime,
                    Id = new Guid("934ebcd6-fd3f-4b52-9050-ba77a92008ee"),
                    Name = FieldFunction.Sum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.DateTime
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.DateTime,
                    Id = new Guid("a9fec135-8ba7-4e73-8c97-610892ba3d81"),
                    Name = FieldFunction.SumDistinct,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.DateTime
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.DateTime,
                    Id = new Guid("f4e54e1a-b583-47d0-83e7-a0ab8c666f40"),
                    Name = FieldFunction.Maximum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.DateTime
                },
                new BuiltInReportFunction
                {
                    DataType = StorageProvider.StorageFieldType.DateTime,
                    Id = new Guid("527c1633-8b29-4754-ae7f-c33a536a19f5"),
                    Name = FieldFunction.Minimum,
                    UseInSubTotal = true,
                    UseInGrandTotal = true,
                    UseInFieldProperty = true,
                    FormatDataType = StorageProvider.StorageFieldType.DateTime
                },
            }.AsReadOnly();
    }
}

/*
 * Defines the upper-case names of report field functions as string constants, along with a list of
 * CLR types given as the data types that can use a function. ReportFunctions uses these names as
 * the Name of its built-in entries, so a multi-word value such as COUNT DISTINCT keeps its single
 * inner space there too.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Constants
{
    public static class FieldFunction
    {
        public const string Average = "AVERAGE";
        public const string Count = "COUNT";
        public const string CountDistinct = "COUNT DISTINCT";
        public const string Sum = "SUM";
        public const string SumDistinct = "SUM DISTINCT";
        public const string Maximum = "MAXIMUM";
        public const string Minimum = "MINIMUM";
        public const string Group = "GROUP";
        /// <summary>
        /// DaysOld, AverageDaysOld, SumDaysOld and GroupDaysOld share a suffix. Of these, only
        /// GroupDaysOld appears in ReportFunctions, and only on its String row.
        /// </summary>
        public const string DaysOld = "DAYS OLD";
        public const string AverageDaysOld = "AVERAGE DAYS OLD";
        public const string SumDaysOld = "SUM DAYS OLD";
        public const string GroupDaysOld = "GROUP DAYS OLD";
        /// <summary>
        /// None of the three running functions has a built-in row in ReportFunctions.
        /// </summary>
        public const string RunningSum = "RUNNING SUM";
        public const string RunningCount = "RUNNING COUNT";
        public const string RunningAVG = "RUNNING AVG";
        public const string Default = "DEFAULT";
        // Function choices of a data-formatting entry: no function, or a custom expression.
        public const string NONE = "NONE";
        public const string CUSTOM = "CUSTOM";

        /// <summary>
        /// DataType of can be used function  
        /// </summary>
        public static List<Type> DefaultTotalWhiteListTokens = new List<Type> {
            typeof(Int16),
            typeof(Int32),
            typeof(Int64),
            typeof(Double),
            typeof(Single),
            typeof(Decimal),
            typeof(UInt32),
            typeof(UInt64),
            typeof(UInt16),
            typeof(Byte),
            typeof(SByte),
            typeof(Object),
            typeof(DateTime)
        };
    }
}

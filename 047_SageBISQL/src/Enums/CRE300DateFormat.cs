using System.Collections.Generic;

namespace Sage.BISQL.Enums
{
  /// <summary>Enumerates the formats available for dates in CRE.</summary>
  public static class CRE300DateFormat
  {
    /// <summary>Enumerates the formats available for dates in CRE.</summary>
    public enum CRE300DateFormatOption
    {
      /// <summary>
      /// Default is shown in the Month-Day-Year dashed format, the same as MonthDayYearDashed.
      /// </summary>
      Default = 0,
      MonthDayYearDashed = 1,
      DayMonthYearDashed = 2,
      YearMonthDayDashed = 3,
      MonthDayYearSlashed = 4,
      DayMonthYearSlashed = 5,
      YearMonthDaySlashed = 6
    }

    /// <summary>The <see cref="string"/> represenation of the <see cref="CRE300DateFormatOption.MonthDayYearDashed"/> CRE date format.</summary>
    public const string MonthDayYearDashed = @"Month-Day-Year";

    /// <summary>The <see cref="string"/> represenation of the <see cref="CRE300DateFormatOption.DayMonthYearDashed"/> CRE date format.</summary>
    public const string DayMonthYearDashed = @"Day-Month-Year";

    /// <summary>The <see cref="string"/> represenation of the <see cref="CRE300DateFormatOption.YearMonthDayDashed"/> CRE date format.</summary>
    public const string YearMonthDayDashed = @"Year-Month-Day";

    /// <summary>The <see cref="string"/> represenation of the <see cref="CRE300DateFormatOption.MonthDayYearSlashed"/> CRE date format.</summary>
    public const string MonthDayYearSlashed = @"Month/Day/Year";

    /// <summary>The <see cref="string"/> represenation of the <see cref="CRE300DateFormatOption.DayMonthYearSlashed"/> CRE date format.</summary>
    public const string DayMonthYearSlashed = @"Day/Month/Year";

    /// <summary>The <see cref="string"/> represenation of the <see cref="CRE300DateFormatOption.YearMonthDaySlashed"/> CRE date format.</summary>
    public const string YearMonthDaySlashed = @"Year/Month/Day";

    /// <summary>Mapping of <see cref="CRE300DateFormatOption"/> to its <see cref="string"/> representation.</summary>
    public static IDictionary<CRE300DateFormatOption, string> DateFormatOptionToString =
      new Dictionary<CRE300DateFormatOption, string>()
      {
        {CRE300DateFormatOption.Default, MonthDayYearDashed},
        {CRE300DateFormatOption.MonthDayYearDashed, MonthDayYearDashed},
        {CRE300DateFormatOption.DayMonthYearDashed, DayMonthYearDashed},
        {CRE300DateFormatOption.YearMonthDayDashed, YearMonthDayDashed},
        {CRE300DateFormatOption.MonthDayYearSlashed, MonthDayYearSlashed},
        {CRE300DateFormatOption.DayMonthYearSlashed, DayMonthYearSlashed},
        {CRE300DateFormatOption.YearMonthDaySlashed, YearMonthDaySlashed},
      };
  }
}

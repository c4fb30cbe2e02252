/*
 * Lists the date-and-time filter operators, tagging each with a Display key and caption, a Uid
 * string, a SymbolPattern with numbered placeholders and a Group attribute. All twenty-one members
 * carry the same Group Uid and the Description "Date & Time", so anything reading that attribute
 * finds them in one group. The patterns differ in how many placeholders they hold: the two Blank
 * members use only {0}, and the six Between members go up to {2}.
 */
using MelsaLor.Framework.CustomAttributes;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace MelsaLor.Framework.Enums
{
    /// <summary>
    /// Every member has an explicit value from 0 to 20, so reordering the declarations leaves each
    /// member's integer unchanged; default(DateTimeOperator) is 0, which is DateTimeBlank.
    /// </summary>
    public enum DateTimeOperator
    {
        /// <summary>
        /// DateTimeBlank and DateTimeNotBlank take their Display keys from BlankFilterGenerator and
        /// NotBlankFilterGenerator. Every other member here uses the DateTimeFilterGenerator
        /// prefix, and their patterns name no value beyond {0}.
        /// </summary>
        [Display(Name = "BlankFilterGenerator.Blank", Description = "Blank"), Uid("98E2EC4A-F34F-4BF1-B2B2-108FBEC8FA5B"), SymbolPattern("{0} = Blank"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        DateTimeBlank = 0,

        [Display(Name = "NotBlankFilterGenerator.NotBlank", Description = "Not Blank"), Uid("63F26C6A-F763-4947-8517-10FD79DE5E2A"), SymbolPattern("{0} = Not Blank"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        DateTimeNotBlank = 1,

        /// <summary>
        /// The three Between members share the pattern "{0} Between {1} and {2}" and differ only in
        /// Display name, Description and Uid. The pattern alone therefore does not tell Date, Date
        /// &amp; Time and Time apart.
        /// </summary>
        [Display(Name = "DateTimeFilterGenerator.BetweenDate", Description = "Between (Date)"), Uid("26F4E86E-26CB-497A-98C0-BC194BC785AC"), SymbolPattern("{0} Between {1} and {2}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        BetweenDate = 2,

        [Display(Name = "DateTimeFilterGenerator.BetweenDateTime", Description = "Between (Date & Time)"), Uid("78376AEA-4D3C-4E8D-AB97-25C6C249BE62"), SymbolPattern("{0} Between {1} and {2}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        BetweenDateTime = 3,

        [Display(Name = "DateTimeFilterGenerator.BetweenTime", Description = "Between (Time)"), Uid("3F2378BD-4470-48F8-B951-6CA0FF2BAAC7"), SymbolPattern("{0} Between {1} and {2}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        BetweenTime = 4,

        /// <summary>
        /// The three Not Between members likewise share one pattern, "{0} Not Between {1} and {2}",
        /// and are told apart only by Display name and Uid.
        /// </summary>
        [Display(Name = "DateTimeFilterGenerator.NotBetweenDate", Description = "Not Between (Date)"), Uid("E830FBC3-CB92-4251-AD9F-3A84FD99FCB2"), SymbolPattern("{0} Not Between {1} and {2}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        NotBetweenDate = 5,

        [Display(Name = "DateTimeFilterGenerator.NotBetweenDateTime", Description = "Not Between (Date & Time)"), Uid("5522A5D7-0456-432B-B1FB-02A4283BAA3D"), SymbolPattern("{0} Not Between {1} and {2}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        NotBetweenDateTime = 6,

        [Display(Name = "DateTimeFilterGenerator.NotBetweenTime", Description = "Not Between (Time)"), Uid("B8F665E9-9753-4716-9D6E-688DF6DCCAE4"), SymbolPattern("{0} Not Between {1} and {2}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        NotBetweenTime = 7,

        /// <summary>
        /// "{0} = {1}" is shared by four members: the three Equals members and EqualsDaysOld at
        /// value 16.
        /// </summary>
        [Display(Name = "DateTimeFilterGenerator.EqualsDate", Description = "Equals (Date)"), Uid("496BE89B-305A-4B5E-A361-C2CC8124DC69"), SymbolPattern("{0} = {1}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        EqualsDate = 8,

        [Display(Name = "DateTimeFilterGenerator.EqualsDateTime", Description = "Equals (Date & Time)"), Uid("CB64B1FD-6DEC-4B18-B348-02B5B984E6C6"), SymbolPattern("{0} = {1}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        EqualsDateTime = 9,

        [Display(Name = "DateTimeFilterGenerator.EqualsTime", Description = "Equals (Time)"), Uid("F7E3CEF8-5B60-4A72-87C7-CCA6452A4C31"), SymbolPattern("{0} = {1}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        EqualsTime = 10,

        /// <summary>
        /// The three Not Equal members use "&lt;&gt;" as their operator symbol, and no other member
        /// does.
        /// </summary>
        [Display(Name = "DateTimeFilterGenerator.NotEqualDate", Description = "Not Equal (Date)"), Uid("FBD954E2-BEBF-4892-9B90-4134FCE1F6DC"), SymbolPattern("{0} <> {1}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        NotEqualDate = 11,

        [Display(Name = "DateTimeFilterGenerator.NotEqualDateTime", Description = "Not Equal (Date & Time)"), Uid("4D68D4A2-05AC-4F24-8496-02C1CFE75460"), SymbolPattern("{0} <> {1}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        NotEqualDateTime = 12,

        [Display(Name = "DateTimeFilterGenerator.NotEqualTime", Description = "Not Equal (Time)"), Uid("EC661DC4-12BF-4CE8-8691-CB2BD94C7888"), SymbolPattern("{0} <> {1}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        NotEqualTime = 13,

        /// <summary>
        /// LessThanDaysOld shares "{0} &lt; {1}" with the two Less Than Calendar members, so three
        /// members in all use that pattern.
        /// </summary>
        [Display(Name = "DateTimeFilterGenerator.LessThanDaysOld", Description = "Less Than Days Old"), Uid("05F7EA30-001D-4779-AD3B-2732ED97D61E"), SymbolPattern("{0} < {1}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        LessThanDaysOld = 14,

        /// <summary>
        /// GreaterThanDaysOld and GreaterThanCalender both use "{0} &gt; {1}", so only their
        /// Display names and Uids separate them.
        /// </summary>
        [Display(Name = "DateTimeFilterGenerator.GreaterThanDaysOld", Description = "Greater Than Days Old"), Uid("1C6B9FBD-6377-4C8B-9ACC-286FF0E853C5"), SymbolPattern("{0} > {1}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        GreaterThanDaysOld = 15,

        [Display(Name = "DateTimeFilterGenerator.EqualsDaysOld", Description = "Equals Days Old"), Uid("A8D45242-F5F0-4839-AE98-287DDC178C96"), SymbolPattern("{0} = {1}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        EqualsDaysOld = 16,

        /// <summary>
        /// Both Less Than Calendar members use the pattern "{0} &lt; {1}". Their Display names and Uids
        /// are what tell them apart.
        /// </summary>
        [Display(Name = "DateTimeFilterGenerator.LessThanCalendar", Description = "Less Than Calendar"), Uid("81B83D78-9C22-4A94-904A-4F85AF56CCE5"), SymbolPattern("{0} < {1}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        LessThanCalendar = 17,

        [Display(Name = "DateTimeFilterGenerator.LessThanOrEqualsCalendar", Description = "Less Than Or Equals Calendar"), Uid("970C7545-F105-438A-9540-87C0DF38E403"), SymbolPattern("{0} < {1}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        LessThanOrEqualsCalendar = 18,

        [Display(Name = "DateTimeFilterGenerator.GreaterThanCalender", Description = "Greater Than Calendar"), Uid("8E6B86BB-5A5E-4622-A51A-B9CDEFC47131"), SymbolPattern("{0} > {1}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        GreaterThanCalender = 19,

        /// <summary>
        /// GreaterThanOrEqualsCalender is the only member whose pattern uses "&gt;=", and its
        /// value, 20, is the highest in the enum.
        /// </summary>
        [Display(Name = "DateTimeFilterGenerator.GreaterThanOrEqualsCalender", Description = "Greater Than Or Equals Calender"), Uid("1741FD74-E663-486B-B2DF-E82830CCACB2"), SymbolPattern("{0} >= {1}"), Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        GreaterThanOrEqualsCalender = 20,
    }
}

/*
 * Lists the relative date ranges a filter can name: open-ended past and future, fiscal and
 * calendar years and quarters, months, weeks, and single or rolling days. Each member carries a
 * Display key whose prefix names its family, such as FiscalQuarter or Day, along with a caption
 * and a Uid string. Unlike DateTimeOperator, no member has a SymbolPattern or Group attribute.
 * Members are declared family by family, so the declaration order groups them the same way their
 * Display prefixes do.
 */
using MelsaLor.Framework.CustomAttributes;
using System.ComponentModel.DataAnnotations;

namespace MelsaLor.Framework.Enums.FilterOperator
{
    /// <summary>
    /// No member has an explicit value, so the 43 members are numbered 0 to 42 in declaration
    /// order: InTheFuture is 0, CurrentYear is 13 and NextAndLast30Days is 42. Inserting or moving
    /// a member shifts the number of every member after it, and default(DateTimeType) is
    /// InTheFuture.
    /// </summary>
    public enum DateTimeType
    {
        /// <summary>
        /// InTheFuture and InThePast are the only two members under the LongTermPeriod prefix.
        /// </summary>
        [Display(Name = "LongTermPeriod.InTheFuture", Description = "In the Future"), Uid("B8EF8AD0-7A90-4F70-B3F3-52CBAF518335")]
        InTheFuture,

        [Display(Name = "LongTermPeriod.InThePast", Description = "In the Past"), Uid("DAE256BE-21D4-45C1-8D34-52CF05BA7CF5")]
        InThePast,

        /// <summary>
        /// The FiscalYear family holds values 2 to 6: the three single years come first, then the
        /// two combined ranges.
        /// </summary>
        [Display(Name = "FiscalYear.CurrentFiscalYear", Description = "Current Fiscal Year"), Uid("1559A72D-22A1-4C8E-B3B4-53414E5B7FF5")]
        CurrentFiscalYear,

        [Display(Name = "FiscalYear.PreviousFiscalYear", Description = "Previous Fiscal Year"), Uid("4C35BE45-4B5E-4FC2-931F-53ACF34BF7DD")]
        PreviousFiscalYear,

        [Display(Name = "FiscalYear.NextFiscalYear", Description = "Next Fiscal Year"), Uid("7aad066f-fbcc-4494-9343-54a803244fa0")]
        NextFiscalYear,

        [Display(Name = "FiscalYear.CurrentAndPreviousFiscalYear", Description = "Current and Previous Fiscal Year"), Uid("6BC051A5-85A1-401E-B5BB-55480EC6485E")]
        CurrentAndPreviousFiscalYear,

        [Display(Name = "FiscalYear.CurrentAndNextFiscalYear", Description = "Current and Next Fiscal Year"), Uid("F1E19C1E-0970-4B3A-B1FA-5561EFC783E5")]
        CurrentAndNextFiscalYear,

        /// <summary>
        /// The FiscalQuarter family holds values 7 to 12 and ends with
        /// CurrentAndNext3FiscalQuarter, whose caption reads "Current &amp; Next 3 Fiscal Quarter".
        /// </summary>
        [Display(Name = "FiscalQuarter.CurrentFiscalQuarter", Description = "Current Fiscal Quarter"), Uid("52CC45AB-3D7C-4814-A237-55D43B41B385")]
        CurrentFiscalQuarter,

        [Display(Name = "FiscalQuarter.CurrentAndNextFiscalQuarter", Description = "Current and Next Fiscal Quarter"), Uid("F64EE3B3-0F5D-4AC4-A0DB-561CFED6D00C")]
        CurrentAndNextFiscalQuarter,

        [Display(Name = "FiscalQuarter.CurrentAndPreviousFiscalQuarter", Description = "Current and Previous Fiscal Quarter"), Uid("4A689982-D21E-41A8-9EE6-565B6E23985A")]
        CurrentAndPreviousFiscalQuarter,

        [Display(Name = "FiscalQuarter.NextFiscalQuarter", Description = "Next Fiscal Quarter"), Uid("EAAE70A0-CE64-45DF-9A43-5737BB110BD4")]
        NextFiscalQuarter,

        [Display(Name = "FiscalQuarter.PreviousFiscalQuarter", Description = "Previous Fiscal Quarter"), Uid("35E57B59-A63B-47BB-80D8-574B9E7FD4B0")]
        PreviousFiscalQuarter,

        [Display(Name = "FiscalQuarter.CurrentAndNext3FiscalQuarter", Description = "Current & Next 3 Fiscal Quarter"), Uid("D41CF2A0-41EC-4E62-A9BD-57916B9EA6BC")]
        CurrentAndNext3FiscalQuarter,

        /// <summary>
        /// CalendarYear has two members, CurrentYear at 13 and PreviousYear at 14.
        /// </summary>
        [Display(Name = "CalendarYear.CurrentYear", Description = "Current Year"), Uid("FA1B763B-206F-42F7-A99B-597D7C97582E")]
        CurrentYear,

        [Display(Name = "CalendarYear.PreviousYear", Description = "Previous Year"), Uid("EEDD820B-3A54-47A1-8C6E-59FC077464DD")]
        PreviousYear,

        /// <summary>
        /// The CalendarQuarter family, values 15 to 20, lists the same six ranges in the same order
        /// as FiscalQuarter. Each calendar member is therefore eight above its fiscal counterpart;
        /// for example, CurrentFiscalQuarter is 7 and CurrentCalendarQuarter is 15.
        /// </summary>
        [Display(Name = "CalendarQuarter.CurrentCalendarQuarter", Description = "Current Calendar Quarter"), Uid("BFD892B0-F905-48E1-9766-5A894DA73115")]
        CurrentCalendarQuarter,

        [Display(Name = "CalendarQuarter.CurrentAndNextCalendarQuarter", Description = "Current & Next Calendar Quarter"), Uid("EBE01191-9C66-4324-9FC2-5AA7497BA130")]
        CurrentAndNextCalendarQuarter,

        [Display(Name = "CalendarQuarter.CurrentAndPreviousCalendarQuarter", Description = "Current & Previous Calendar Quarter"), Uid("12A7FF3A-CBE0-437B-B0F0-5BB731C69A40")]
        CurrentAndPreviousCalendarQuarter,

        [Display(Name = "CalendarQuarter.NextCalendarQuarter", Description = "Next Calendar Quarter"), Uid("AD5DCAD5-CF2F-4207-82F1-5BCDDE289ED1")]
        NextCalendarQuarter,

        [Display(Name = "CalendarQuarter.PreviousCalendarQuarter", Description = "Previous Calendar Quarter"), Uid("5497B872-BF2F-4E2A-9E69-5C6B4A5917CE")]
        PreviousCalendarQuarter,

        [Display(Name = "CalendarQuarter.CurrentAndNext3CalendarQuarter", Description = "Current & Next 3 Calendar Quarter"), Uid("66716758-155F-46A2-A03D-5CA2E2D31894")]
        CurrentAndNext3CalendarQuarter,

        /// <summary>
        /// The CalendarMonth family holds values 21 to 25; the single earlier month is LastMonth,
        /// while the combined range says Previous.
        /// </summary>
        [Display(Name = "CalendarMonth.LastMonth", Description = "Last Month"), Uid("007F892B-1DE2-4BCB-B0C4-5D0A91007A54")]
        LastMonth,

        [Display(Name = "CalendarMonth.ThisMonth", Description = "This Month"), Uid("3A94DC2B-E390-4226-B28B-5D20CDD07D17")]
        ThisMonth,

        [Display(Name = "CalendarMonth.NextMonth", Description = "Next Month"), Uid("39e5d006-df2b-4c53-b137-5d930a527247")]
        NextMonth,

        [Display(Name = "CalendarMonth.CurrentAndPreviousMonth", Description = "Current & Previous Month"), Uid("115A294E-E0ED-405B-82FC-5EE4083BB7BC")]
        CurrentAndPreviousMonth,

        [Display(Name = "CalendarMonth.CurrentAndNextMonth", Description = "Current & Next Month"), Uid("36552D12-B977-433F-A5ED-5F052ABE5D94")]
        CurrentAndNextMonth,

        /// <summary>
        /// The CalendarWeek family has three members, values 26 to 28.
        /// </summary>
        [Display(Name = "CalendarWeek.LastWeek", Description = "Last Week"), Uid("1773CBCB-7B8B-4E08-A0DD-5F27CB0EB0D8")]
        LastWeek,

        [Display(Name = "CalendarWeek.ThisWeek", Description = "This Week"), Uid("DE89026F-F5F2-4914-98D8-5FBB626D5EC6")]
        ThisWeek,

        [Display(Name = "CalendarWeek.NextWeek", Description = "Next Week"), Uid("EDAB4B2D-86C9-415B-8C9F-60CAB8356BA6")]
        NextWeek,

        /// <summary>
        /// The Day family is the largest, with fourteen members from 29 to 42: three single days,
        /// five rolling spans back, five forward and one span in both directions.
        /// </summary>
        [Display(Name = "Day.Today", Description = "Today"), Uid("607596FD-1E09-4DBA-A929-611B0E729522")]
        Today,

        [Display(Name = "Day.Yesterday", Description = "Yesterday"), Uid("110AC414-0C3B-4B16-879E-6249BBDC7751")]
        Yesterday,

        [Display(Name = "Day.Tomorrow", Description = "Tomorrow"), Uid("FE7E33D7-3B51-4727-B759-62F891153987")]
        Tomorrow,

        /// <summary>
        /// The Last and Next day spans use the same lengths in the same order (7, 30, 60, 90 and
        /// 120). Each Next member is five above its Last counterpart; for example, Last30Days is 33
        /// and Next30Days is 38.
        /// </summary>
        [Display(Name = "Day.Last7Days", Description = "Last 7 Days"), Uid("FAC2EE3E-0A31-4322-876C-642E4CBB17A6")]
        Last7Days,

        [Display(Name = "Day.Last30Days", Description = "Last 30 Days"), Uid("10C3733C-6743-4E94-B78A-651DA8594689")]
        Last30Days,

        [Display(Name = "Day.Last60Days", Description = "Last 60 Days"), Uid("655B7087-CF4D-4065-AD5B-65296E678DB9")]
        Last60Days,

        [Display(Name = "Day.Last90Days", Description = "Last 90 Days"), Uid("94290104-B096-48A1-90D2-657E0FD6FC22")]
        Last90Days,

        [Display(Name = "Day.Last120Days", Description = "Last 120 Days"), Uid("CBF65FFB-5FD4-499C-8034-65C709AF533C")]
        Last120Days,

        [Display(Name = "Day.Next7Days", Description = "Next 7 Days"), Uid("20B7A28B-6A09-4BB1-9400-65C863F19C56")]
        Next7Days,

        [Display(Name = "Day.Next30Days", Description = "Next 30 Days"), Uid("013781DA-925B-4CD7-A75B-67EF1F58252A")]
        Next30Days,

        [Display(Name = "Day.Next60Days", Description = "Next 60 Days"), Uid("BC00EE20-B7C6-47EB-8233-686E9813DA32")]
        Next60Days,

        [Display(Name = "Day.Next90Days", Description = "Next 90 Days"), Uid("2CB2BD5B-5228-470C-8EF7-68E8CC030F61")]
        Next90Days,

        [Display(Name = "Day.Next120Days", Description = "Next 120 Days"), Uid("5A0B0B87-E153-4047-97D7-6934BD0742E2")]
        Next120Days,

        /// <summary>
        /// NextAndLast30Days, value 42, is the last member and the only Day member whose name
        /// covers both directions.
        /// </summary>
        [Display(Name = "Day.NextAndLast30Days", Description = "Next and Last 30 Days"), Uid("923FC0DD-6D08-483B-A9F9-6A2997698F1B")]
        NextAndLast30Days,
    }
}

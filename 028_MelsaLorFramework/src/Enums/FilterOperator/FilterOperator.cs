using System.ComponentModel.DataAnnotations;
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework.Enums.FilterOperator
{
    /// <summary>
    /// Each member carries a Uid, a Group, a Display entry and a SymbolPattern, and some also carry
    /// TextFormatter, NonCompareWithField or Negative. Every category restarts with its own "..."
    /// entry followed by blank and null tests. The numeric values run without gaps from 0 to 77.
    /// The Uid strings, not the numbers or names, are what Negative attributes point at, so a Uid
    /// must not be changed or reused while any NegativeUid still names it.
    /// </summary>
    public enum FilterOperator
    {
        /// <summary>
        /// Entries whose Group description is "All" share one group Uid. ThreeDots and every other
        /// "..." member have a pattern with no {0} placeholder, so no operand is substituted into
        /// it.
        /// </summary>
        [Uid("1476ED4B-17AC-4E39-BE1B-0A25F705EBEA")]
        [Display(Name = "ThreeDotsFilterGenerator.ThreeDots", Description = "Three Dots")]
        [Group("95051ABC-70EB-4908-8D13-04032AAB3C66", Description = "All")]
        [SymbolPattern(@"...")]
        ThreeDots = 0,		

        /// <summary>
        /// In SymbolPattern, {0} is the first operand, {1} the second and {2} the third. Blank and
        /// not-blank patterns use only {0}, so these operators take a single operand.
        /// </summary>
        [SymbolPattern(@"{0} = Blank")]
        [Uid("98FB6CC3-DCCC-4795-A248-0B10475E09A6")]
        [Group("95051ABC-70EB-4908-8D13-04032AAB3C66", Description = "All")]
        [Display(Name = "BlankFilterGenerator.Blank", Description = "Blank")]
        Blank = 1, //All		

        [SymbolPattern(@"{0} = Not Blank")]
        [Uid("FF380013-FD12-4D13-8B4D-0B5011243878")]
        [Group("95051ABC-70EB-4908-8D13-04032AAB3C66", Description = "All")]
        [Display(Name = "NotBlankFilterGenerator.NotBlank", Description = "Not Blank")]
        NotBlank = 2, //All


        /// <summary>
        /// Every category opens with a "..." member that has its own Uid and the same Display key
        /// as ThreeDots. Display keys therefore repeat across groups, and only the Uid or the enum
        /// value tells these members apart.
        /// </summary>
        [Uid("f8a69ec3-bc01-40fd-8dc1-0b7a259ee83e")]
        [SymbolPattern(@"...")]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "ThreeDotsFilterGenerator.ThreeDots", Description = "Three Dots")]
        ComparisonThreeDots = 3,		

        /// <summary>
        /// TextFormatter appears on the blank and null members of the Comparison, Equivalence,
        /// Field Comparison and String groups. It is absent from the matching members of the All,
        /// Date &amp; Time and Boolean groups.
        /// </summary>
        [SymbolPattern(@"{0} = Blank")]
        [Uid("6BAC46BA-768F-4764-9109-0BC2736BCBFD")]
        [TextFormatter]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "BlankFilterGenerator.Blank", Description = "Blank")]
        ComparisonBlank = 4, //Comparison		

        [SymbolPattern(@"{0} = Not Blank")]
        [Uid("CE0FDA8A-4515-409C-9D00-0BF56C2B4C4D")]
        [TextFormatter]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "NotBlankFilterGenerator.NotBlank", Description = "Not Blank")]
        ComparisonNotBlank = 5, //Comparison

        /// <summary>
        /// Null tests use "Is Null" and a separate Display key, NullFilterGenerator, so they are a
        /// distinct operator from the "= Blank" tests above.
        /// </summary>
        [SymbolPattern(@"{0} Is Null")]
        [Uid("F15FF59E-837B-415B-9191-4392944F3AD4")]
        [TextFormatter]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "NullFilterGenerator.IsNull", Description = "Null")]
        ComparisonNull = 6, //Comparison Null		

        [SymbolPattern(@"{0} Is Not Null")]
        [Uid("588C8B41-AFA5-45E7-9A00-188125FA20B1")]
        [TextFormatter]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "NotNullFilterGenerator.IsNotNull", Description = "NotNull")]
        ComparisonNotNull = 7, //ComparisonNotNull		

        /// <summary>
        /// In the comparison group, "Not Less Than" maps to &gt;= and "Not Greater Than" maps to
        /// &lt;=, as the patterns below show.
        /// </summary>
        [SymbolPattern(@"{0} < {1}")]
        [Uid("B78305B3-70F4-4724-A02C-1617A0EF95D3")]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "ComparisonFilterGenerator.IsLessThan", Description = "Is Less Than")]
        IsLessThan = 8, //Comparison		

        [SymbolPattern(@"{0} > {1}")]
        [Uid("53D73892-3A12-45CD-8B69-163FF6C41989")]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "ComparisonFilterGenerator.IsGreaterThan", Description = "Is Greater Than")]
        IsGreaterThan = 9, //Comparison

        /// <summary>
        /// Between patterns carry three placeholders: the operand and then the two bounds, {1} and
        /// {2}.
        /// </summary>
        [SymbolPattern(@"{0} Between {1} and {2}")]
        [Uid("94C4FB2E-C5D3-4160-A2F7-173418CA4E66")]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "ComparisonFilterGenerator.Between", Description = "Between")]
        Between = 10, //Comparison		

        [SymbolPattern(@"{0} >= {1}")]
        [Uid("9FE2AFD6-8FB6-4A34-B2E2-1822323AF768")]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "ComparisonFilterGenerator.NotLessThan", Description = "Not Less Than")]
        NotLessThan = 11, //Comparison		

        [SymbolPattern(@"{0} <= {1}")]
        [Uid("0526507D-901B-4D41-8C4B-1831F90B180C")]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "ComparisonFilterGenerator.NotGreaterThan", Description = "Not Greater Than")]
        NotGreaterThan = 12, //Comparison		

        [SymbolPattern(@"{0} Not Between {1} and {2}")]
        [Uid("6EA8396B-49E3-4ED2-B9B6-18C1A737CFFC")]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "ComparisonFilterGenerator.NotBetween", Description = "Not Between")]
        NotBetween = 13,

        [Uid("0f043b65-e45d-4c22-9634-0da9e96493bc")]
        [SymbolPattern(@"...")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Display(Name = "ThreeDotsFilterGenerator.ThreeDots", Description = "Three Dots")]
        EquivalenceThreeDots = 14,		

        [SymbolPattern(@"{0} = Blank")]
        [Uid("D7096BD5-09E5-433D-924E-0E038BDC81FB")]
        [TextFormatter]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Display(Name = "BlankFilterGenerator.Blank", Description = "Blank")]
        EquivalenceBlank = 15, //Equivalence		

        [SymbolPattern(@"{0} = Not Blank")]
        [Uid("85252E31-7588-438F-85FF-0E0E9C16DF8D")]
        [TextFormatter]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Display(Name = "NotBlankFilterGenerator.NotBlank", Description = "Not Blank")]
        EquivalenceNotBlank = 16, //Equivalence

        [SymbolPattern(@"{0} Is Null")]
        [Uid("AE1AF3EB-D1CC-4C27-90E3-97A2903581FC")]
        [TextFormatter]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Display(Name = "NullFilterGenerator.IsNull", Description = "Null")]
        EquivalenceNull = 17, //EquivalenceNull		

        [SymbolPattern(@"{0} Is Not Null")]
        [Uid("6383BDD3-73BD-4C0F-97C7-F41553B3D5DA")]
        [TextFormatter]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Display(Name = "NotNullFilterGenerator.IsNotNull", Description = "NotNull")]
        EquivalencenNotNull = 18, //EquivalenceNotNull		

        /// <summary>
        /// Several Equivalence members share the pattern "{0} = {1}". They differ only by Uid,
        /// Display key and, for some, a Negative link, so the pattern alone cannot identify the
        /// operator.
        /// </summary>
        [SymbolPattern(@"{0} = {1}")]
        [Uid("737307D1-1E5F-407F-889F-1B3C9A66DD6F")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Display(Name = "EquivalenceFilterGenerator.EqualsManualEntry", Description = "Equals (Manual Entry)")]
        EqualsManualEntry = 19, //Equivalence		

        /// <summary>
        /// The display text is "Equals (1=1)" while the pattern is still "{0} = {1}".
        /// </summary>
        [SymbolPattern(@"{0} = {1}")]
        [Uid("60573FF5-4FAF-49DF-B3B7-0AC6E385E190")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Display(Name = "EquivalenceFilterGenerator.TrueCondition", Description = "Equals (1=1)")]
        EqualsManualTruly = 20, //EquivalenceTrueFalse		

        [SymbolPattern(@"{0} = {1}")]
        [Uid("5B654E75-D293-4E7E-9102-CDB74286E717")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Display(Name = "EquivalenceFilterGenerator.EqualsManualEntryNoAutoComplete", Description = "Equals (Manual Entry No Auto-Complete)")]
        EqualsManualEntryNoAutoComplete = 21, //Equivalence		

        /// <summary>
        /// The Negative links pair each input style with its opposite, and every link is answered
        /// by the partner. EqualsSelection points to NotEqualsSelection (75FCF433…), and
        /// NotEqualsSelection points back to 042A04A3…. If one side's Uid changes, the other side's
        /// NegativeUid has to change too.
        /// </summary>
        [SymbolPattern(@"{0} = {1}")]
        [Uid("042A04A3-DFE1-4EF9-BD27-1B657886F02E")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Negative(NegativeUid = "75FCF433-81F2-4767-94B7-1E4257B826C4")]
        [Display(Name = "EquivalenceFilterGenerator.EqualsSelection", Description = "Equals (Selection)")]
        EqualsSelection = 22, //Equivalence

        /// <summary>
        /// Paired with NotEqualsPopup, which points back to this Uid.
        /// </summary>
        [SymbolPattern(@"{0} = {1}")]
        [Uid("BB2F8E2D-753E-4FC9-9646-1B977A043B9A")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Negative(NegativeUid = "5CDACF39-8EED-4ED3-8684-1E4461E85E1B")]
        [Display(Name = "EquivalenceFilterGenerator.EqualsPopup", Description = "Equals (Popup)")]
        EqualsPopup = 23, //Equivalence

        /// <summary>
        /// Paired with NotEqualsTree, which points back to this Uid.
        /// </summary>
        [SymbolPattern(@"{0} = {1}")]
        [Uid("003C0E13-CC3C-412F-8FEE-1CF21AA51E31")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Negative(NegativeUid = "6BC89182-AA4C-4FA5-B151-208AF7E8CD59")]
        [Display(Name = "EquivalenceFilterGenerator.EqualsTree", Description = "Equals (Tree)")]
        EqualsTree = 24, //Equivalence		

        /// <summary>
        /// Paired with NotEqualsCheckbox, which points back to this Uid.
        /// </summary>
        [SymbolPattern(@"{0} = {1}")]
        [Uid("5CE630BC-6615-42C4-B11E-1D09C651EAAE")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Negative(NegativeUid = "DE9AB97B-4E57-4C8C-8415-1E5030415B50")]
        [Display(Name = "EquivalenceFilterGenerator.EqualsCheckbox", Description = "Equals (Checkbox)")]
        EqualsCheckbox = 25, // Equivalence

        /// <summary>
        /// The manual-entry operators, with or without auto-complete, carry no Negative attribute.
        /// Only the selection, popup, tree and checkbox styles are linked to an opposite.
        /// </summary>
        [SymbolPattern(@"{0} <> {1}")]
        [Uid("78BA4663-E8A4-407F-BAB2-1DC014A4DF56")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Display(Name = "EquivalenceFilterGenerator.NotEqualsManualEntry", Description = "Not Equals (Manual Entry)")]
        NotEqualsManualEntry = 26, // Equivalence		

        [SymbolPattern(@"{0} <> {1}")]
        [Uid("ECA0A47D-CBA9-406E-8C8C-9FB48314E685")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Display(Name = "EquivalenceFilterGenerator.NotEqualsManualEntryNoAutoComplete", Description = "Not Equals (Manual Entry No Auto-Complete)")]
        NotEqualsManualEntryNoAutoComplete = 27, // Equivalence		

        /// <summary>
        /// Points back to EqualsSelection and closes that pair.
        /// </summary>
        [SymbolPattern(@"{0} <> {1}")]
        [Uid("75FCF433-81F2-4767-94B7-1E4257B826C4")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Negative(NegativeUid = "042A04A3-DFE1-4EF9-BD27-1B657886F02E")]
        [Display(Name = "EquivalenceFilterGenerator.NotEqualsSelection", Description = "Not Equals (Selection)")]
        NotEqualsSelection = 28, // Equivalence

        /// <summary>
        /// Points back to EqualsPopup.
        /// </summary>
        [SymbolPattern(@"{0} <> {1}")]
        [Uid("5CDACF39-8EED-4ED3-8684-1E4461E85E1B")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Negative(NegativeUid = "BB2F8E2D-753E-4FC9-9646-1B977A043B9A")]
        [Display(Name = "EquivalenceFilterGenerator.NotEqualsPopup", Description = "Not Equals (Popup)")]
        NotEqualsPopup = 29, // Equivalence		

        /// <summary>
        /// Points back to EqualsCheckbox.
        /// </summary>
        [SymbolPattern(@"{0} <> {1}")]
        [Uid("DE9AB97B-4E57-4C8C-8415-1E5030415B50")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Negative(NegativeUid = "5CE630BC-6615-42C4-B11E-1D09C651EAAE")]
        [Display(Name = "EquivalenceFilterGenerator.NotEqualsCheckbox", Description = "Not Equals (Checkbox)")]
        NotEqualsCheckbox = 30, // Equivalence		

        /// <summary>
        /// Points back to EqualsTree.
        /// </summary>
        [SymbolPattern(@"{0} <> {1}")]
        [Uid("6BC89182-AA4C-4FA5-B151-208AF7E8CD59")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Negative(NegativeUid = "003C0E13-CC3C-412F-8FEE-1CF21AA51E31")]
        [Display(Name = "EquivalenceFilterGenerator.NotEqualsTree", Description = "Not Equals (Tree)")]
        NotEqualsTree = 31, // Equivalence

        [Uid("444b32e1-5ba5-4829-a8dc-0e3a0e6a69f3")]
        [SymbolPattern(@"...")]
        [Group("6938E8A8-C810-4044-BE0B-05709FAA4734", Description = "Field Comparison")]
        [Display(Name = "ThreeDotsFilterGenerator.ThreeDots", Description = "Three Dots")]
        FieldComparisonThreeDots = 32,

        /// <summary>
        /// NonCompareWithField appears only on the blank and null members of the Field Comparison
        /// group. Each of these uses a single-operand pattern, so there is no second field to
        /// compare against.
        /// </summary>
        [Uid("83849954-987F-4213-B5B3-0FEBF0251D5C")]
        [SymbolPattern(@"{0} = Blank")]
        [TextFormatter]
        [NonCompareWithField]
        [Group("6938E8A8-C810-4044-BE0B-05709FAA4734", Description = "Field Comparison")]
        [Display(Name = "BlankFilterGenerator.Blank", Description = "Blank")]
        FieldComparisonBlank = 33, // FieldComparison		

        [Uid("38A333FB-39CF-424C-BBAF-1043600CA055")]
        [SymbolPattern(@"{0} = Not Blank")]
        [TextFormatter]
        [NonCompareWithField]
        [Group("6938E8A8-C810-4044-BE0B-05709FAA4734", Description = "Field Comparison")]
        [Display(Name = "NotBlankFilterGenerator.NotBlank", Description = "Not Blank")]
        FieldComparisonNotBlank = 34, // FieldComparison

        [Uid("12D4C133-96DD-422C-90C7-1B0E02E0BDC1")]
        [SymbolPattern(@"{0} Is Null")]
        [TextFormatter]
        [NonCompareWithField]
        [Group("6938E8A8-C810-4044-BE0B-05709FAA4734", Description = "Field Comparison")]
        [Display(Name = "NullFilterGenerator.IsNull", Description = "Null")]
        FieldComparisonNull = 35, // FieldComparisonNull		

        [Uid("ED9B3B36-26FC-4B2B-A696-2D5A4322427E")]
        [SymbolPattern(@"{0} Is Not Null")]
        [TextFormatter]
        [NonCompareWithField]
        [Group("6938E8A8-C810-4044-BE0B-05709FAA4734", Description = "Field Comparison")]
        [Display(Name = "NotNullFilterGenerator.IsNotNull", Description = "NotNull")]
        FieldComparisonNotNull = 36, // FieldComparisonNotNull		

        /// <summary>
        /// In the field group, {1} in the pattern stands for a second field rather than a typed
        /// value. The patterns match the plain comparison members even though these are separate
        /// operators.
        /// </summary>
        [Uid("C506759F-C000-46C3-A35A-21B7D5BBD447")]
        [SymbolPattern(@"{0} < {1}")]
        [Group("6938E8A8-C810-4044-BE0B-05709FAA4734", Description = "Field Comparison")]
        [Display(Name = "FieldComparisonFilterGenerator.IsLessThanField", Description = "Is Less Than For Field")]
        IsLessThanField = 37, // FieldComparison		

        [Uid("DE669D47-D040-494C-91D9-21DF45009964")]
        [SymbolPattern(@"{0} > {1}")]
        [Group("6938E8A8-C810-4044-BE0B-05709FAA4734", Description = "Field Comparison")]
        [Display(Name = "FieldComparisonFilterGenerator.IsGreaterThanField", Description = "Is Greater Than (Field)")]
        IsGreaterThanField = 38, // FieldComparison

        [Uid("ECD32D5D-32CE-493E-8F9F-225647357325")]
        [SymbolPattern(@"{0} = {1}")]
        [Group("6938E8A8-C810-4044-BE0B-05709FAA4734", Description = "Field Comparison")]
        [Display(Name = "FieldComparisonFilterGenerator.EqualsField", Description = "Equals (Field)")]
        EqualsField = 39, // FieldComparison		

        [Uid("1E9FBB61-8A77-48A6-B95E-2357646360A5")]
        [SymbolPattern(@"{0} <> {1}")]
        [Group("6938E8A8-C810-4044-BE0B-05709FAA4734", Description = "Field Comparison")]
        [Display(Name = "FieldComparisonFilterGenerator.NotEqualsField", Description = "Not Equals (Field)")]
        NotEqualsField = 40, // FieldComparison

        [Uid("27a17b83-4b6a-4700-91a7-10558ef6ab23")]
        [SymbolPattern(@"...")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "ThreeDotsFilterGenerator.ThreeDots", Description = "Three Dots")]
        DateTimeThreeDots = 41,		

        /// <summary>
        /// The Date &amp; Time blank and null members have no TextFormatter attribute, unlike the
        /// same tests in the text-oriented groups.
        /// </summary>
        [Uid("98E2EC4A-F34F-4BF1-B2B2-108FBEC8FA5B")]
        [SymbolPattern(@"{0} = Blank")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "BlankFilterGenerator.Blank", Description = "Blank")]
        DateTimeBlank = 42, // DateAndTime		

        [Uid("63F26C6A-F763-4947-8517-10FD79DE5E2A")]
        [SymbolPattern(@"{0} = Not Blank")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "NotBlankFilterGenerator.NotBlank", Description = "Not Blank")]
        DateTimeNotBlank = 43, // DateAndTime		

        [Uid("AB2712B7-5016-448F-88CB-422848D22424")]
        [SymbolPattern(@"{0} Is Null")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "NullFilterGenerator.IsNull", Description = "Null")]
        DateTimeNull = 44, // DateAndTimeNull		

        [Uid("C3344C6C-3DD1-40D7-A68E-70DD9E89001A")]
        [SymbolPattern(@"{0} Is Not Null")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "NotNullFilterGenerator.IsNotNull", Description = "NotNull")]
        DateTimeNotNull = 45, // DateAndTimeNotNull

        /// <summary>
        /// The Date &amp; Time group has a separate member for each precision: date, date and time,
        /// and time. Each precision has its own Between, Not Between, Equals and Not Equal member,
        /// and all of them share the same pattern.
        /// </summary>
        [Uid("26F4E86E-26CB-497A-98C0-BC194BC785AC")]
        [SymbolPattern(@"{0} Between {1} and {2}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.BetweenDate", Description = "Between (Date)")]
        BetweenDate = 46, // BetweenDate		

        [Uid("78376AEA-4D3C-4E8D-AB97-25C6C249BE62")]
        [SymbolPattern(@"{0} Between {1} and {2}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.BetweenDateTime", Description = "Between (Date & Time)")]
        BetweenDateTime = 47, // BetweenDateTime

        [Uid("3F2378BD-4470-48F8-B951-6CA0FF2BAAC7")]
        [SymbolPattern(@"{0} Between {1} and {2}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.BetweenTime", Description = "Between (Time)")]
        BetweenTime = 48, // BetweenTime

        [Uid("E830FBC3-CB92-4251-AD9F-3A84FD99FCB2")]
        [SymbolPattern(@"{0} Not Between {1} and {2}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.NotBetweenDate", Description = "Not Between (Date)")]
        NotBetweenDate = 49, // NotBetweenDate		

        [Uid("5522A5D7-0456-432B-B1FB-02A4283BAA3D")]
        [SymbolPattern(@"{0} Not Between {1} and {2}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.NotBetweenDateTime", Description = "Not Between (Date & Time)")]
        NotBetweenDateTime = 50, // NotBetweenDateTime

        [Uid("B8F665E9-9753-4716-9D6E-688DF6DCCAE4")]
        [SymbolPattern(@"{0} Not Between {1} and {2}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.NotBetweenTime", Description = "Not Between (Time)")]
        NotBetweenTime = 51, // NotBetweenTime

        [Uid("496BE89B-305A-4B5E-A361-C2CC8124DC69")]
        [SymbolPattern(@"{0} = {1}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.EqualsDate", Description = "Equals (Date)")]
        EqualsDate = 52, // EqualsDate		

        [Uid("CB64B1FD-6DEC-4B18-B348-02B5B984E6C6")]
        [SymbolPattern(@"{0} = {1}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.EqualsDateTime", Description = "Equals (Date & Time)")]
        EqualsDateTime = 53, // EqualsDateTime

        [Uid("F7E3CEF8-5B60-4A72-87C7-CCA6452A4C31")]
        [SymbolPattern(@"{0} = {1}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.EqualsTime", Description = "Equals (Time)")]
        EqualsTime = 54, // EqualsTime

        [Uid("FBD954E2-BEBF-4892-9B90-4134FCE1F6DC")]
        [SymbolPattern(@"{0} <> {1}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.NotEqualDate", Description = "Not Equal (Date)")]
        NotEqualDate = 55, // NotEqualDate		

        [Uid("4D68D4A2-05AC-4F24-8496-02C1CFE75460")]
        [SymbolPattern(@"{0} <> {1}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.NotEqualDateTime", Description = "Not Equal (Date & Time)")]
        NotEqualDateTime = 56, //NotEqualDateTime

        [Uid("EC661DC4-12BF-4CE8-8691-CB2BD94C7888")]
        [SymbolPattern(@"{0} <> {1}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.NotEqualTime", Description = "Not Equal (Time)")]
        NotEqualTime = 57, // NotEqualTime

        /// <summary>
        /// InTimePeriod uses the "{0} = {1}" pattern, so the period is supplied as the single
        /// second operand.
        /// </summary>
        [Uid("F6B2F9D3-464D-4399-BFD2-265009D3FCF1")]
        [SymbolPattern(@"{0} = {1}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.InTimePeriod", Description = "In Time Period")]
        InTimePeriod = 58, // InTimePeriod		

        /// <summary>
        /// The days-old members compare {0} with {1}, where {1} is the number of days. For example,
        /// "{0} &lt; {1}" with 30 reads as younger than 30 days.
        /// </summary>
        [Uid("05F7EA30-001D-4779-AD3B-2732ED97D61E")]
        [SymbolPattern(@"{0} < {1}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.LessThanDaysOld", Description = "Less Than Days Old")]
        LessThanDaysOld = 59,

        [Uid("1C6B9FBD-6377-4C8B-9ACC-286FF0E853C5")]
        [SymbolPattern(@"{0} > {1}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.GreaterThanDaysOld", Description = "Greater Than Days Old")]
        GreaterThanDaysOld = 60, // GreaterThanDaysOld		

        [Uid("A8D45242-F5F0-4839-AE98-287DDC178C96")]
        [SymbolPattern(@"{0} = {1}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.EqualsDaysOld", Description = "Equals Days Old")]
        EqualsDaysOld = 61, // EqualsDaysOld

        [Uid("97040a0e-7c33-4088-90ac-1146428428df")]
        [SymbolPattern(@"...")]
        [Group("C1B10232-6C6F-4BD5-91A1-09317A2B2E67", Description = "String")]
        [Display(Name = "ThreeDotsFilterGenerator.ThreeDots", Description = "Three Dots")]
        StringThreeDots = 62,

        [Uid("C16BC286-3238-4A36-85E5-123EB989BEE8")]
        [SymbolPattern(@"{0} = Blank")]
        [TextFormatter]
        [Group("C1B10232-6C6F-4BD5-91A1-09317A2B2E67", Description = "String")]
        [Display(Name = "BlankFilterGenerator.Blank", Description = "Blank")]
        StringBlank = 63, // String		

        [Uid("966019DE-D541-4EE4-9235-125732ABB75A")]
        [SymbolPattern(@"{0} = Not Blank")]
        [TextFormatter]
        [Group("C1B10232-6C6F-4BD5-91A1-09317A2B2E67", Description = "String")]
        [Display(Name = "NotBlankFilterGenerator.NotBlank", Description = "Not Blank")]
        StringNotBlank = 64, // String		

        [Uid("E62A6E5B-B25C-4567-8A5A-0D42EE223DE3")]
        [SymbolPattern(@"{0} Is Null")]
        [TextFormatter]
        [Group("C1B10232-6C6F-4BD5-91A1-09317A2B2E67", Description = "String")]
        [Display(Name = "NullFilterGenerator.IsNull", Description = "Null")]
        StringNull = 65, // StringNull		

        [Uid("FB22A60C-72B1-4F3B-BDCA-DFAB8402FC80")]
        [SymbolPattern(@"{0} Is Not Null")]
        [TextFormatter]
        [Group("C1B10232-6C6F-4BD5-91A1-09317A2B2E67", Description = "String")]
        [Display(Name = "NotNullFilterGenerator.IsNotNull", Description = "NotNull")]
        StringNotNull = 66, // StringNotNull		

        /// <summary>
        /// The String group's matching members use word patterns such as Like, Begins with and End
        /// with, not symbols.
        /// </summary>
        [Uid("3396325A-4233-4180-8513-2BB991627800")]
        [SymbolPattern(@"{0} Like {1}")]
        [Group("C1B10232-6C6F-4BD5-91A1-09317A2B2E67", Description = "String")]
        [Display(Name = "StringFilterGenerator.Like", Description = "Like")]
        Like = 67, // Like		

        [Uid("0AC3A76F-CF80-4CD7-8CFD-2C74FADB330A")]
        [SymbolPattern(@"{0} Begins with {1}")]
        [Group("C1B10232-6C6F-4BD5-91A1-09317A2B2E67", Description = "String")]
        [Display(Name = "StringFilterGenerator.BeginsWith", Description = "Begins With")]
        BeginsWith = 68, // BeginsWith		

        [Uid("09B9B1BA-21C5-4F05-808C-2CAE6CCA56D9")]
        [SymbolPattern(@"{0} End with {1}")]
        [Group("C1B10232-6C6F-4BD5-91A1-09317A2B2E67", Description = "String")]
        [Display(Name = "StringFilterGenerator.EndsWith", Description = "Ends With")]
        EndWith = 69, // EndsWith		

        [Uid("30DD377C-5217-4665-8896-2D61EFC73CFC")]
        [SymbolPattern(@"{0} Not Like {1}")]
        [Group("C1B10232-6C6F-4BD5-91A1-09317A2B2E67", Description = "String")]
        [Display(Name = "StringFilterGenerator.NotLike", Description = "Not Like")]
        NotLike = 70, // NotLike

        [Uid("a52e09eb-8867-45e5-88bc-12ba9434f16f")]
        [SymbolPattern(@"...")]
        [Group("7B127C0C-4996-4DF8-AA72-09CF07569F5E", Description = "Boolean")]
        [Display(Name = "ThreeDotsFilterGenerator.ThreeDots", Description = "Three Dots")]
        BooleanThreeDots = 71,

        [SymbolPattern(@"{0} = Blank")]
        [Uid("C77E5AB6-890D-4BF6-8773-13CC9C3BF67E")]
        [Group("7B127C0C-4996-4DF8-AA72-09CF07569F5E", Description = "Boolean")]
        [Display(Name = "BlankFilterGenerator.Blank", Description = "Blank")]
        BooleanBlank = 72, // Boolean		

        [SymbolPattern(@"{0} = Not Blank")]
        [Uid("A8339C19-7B65-4EE7-8EF4-13E340FBA2E9")]
        [Group("7B127C0C-4996-4DF8-AA72-09CF07569F5E", Description = "Boolean")]
        [Display(Name = "NotBlankFilterGenerator.NotBlank", Description = "Not Blank")]
        BooleanNotBlank = 73, // Boolean		

        [SymbolPattern(@"{0} Is Null")]
        [Uid("BCF08DFE-EA7C-4EEE-BB91-4217D2BF67DB")]
        [Group("7B127C0C-4996-4DF8-AA72-09CF07569F5E", Description = "Boolean")]
        [Display(Name = "NullFilterGenerator.IsNull", Description = "Null")]
        BooleanNull = 74, // BooleanNull		

        [SymbolPattern(@"{0} Is Not Null")]
        [Uid("30467A1F-B54A-4D1A-A7EF-FDE70E4C5274")]
        [Group("7B127C0C-4996-4DF8-AA72-09CF07569F5E", Description = "Boolean")]
        [Display(Name = "NotNullFilterGenerator.IsNotNull", Description = "NotNull")]
        BooleanNotNull = 75, // Boolean		

        /// <summary>
        /// True and False have the literal value written into the pattern, so they take only the
        /// {0} operand.
        /// </summary>
        [SymbolPattern(@"{0} = True")]
        [Uid("31D3E116-BDE2-40D1-B259-2D750348299C")]
        [Group("7B127C0C-4996-4DF8-AA72-09CF07569F5E", Description = "Boolean")]
        [Display(Name = "BooleanFilterGenerator.True", Description = "True")]
        True = 76, // Boolean		

        [SymbolPattern(@"{0} = False")]
        [Uid("086DC2FC-23E3-4B54-BC46-2E5F572D2D3F")]
        [Group("7B127C0C-4996-4DF8-AA72-09CF07569F5E", Description = "Boolean")]
        [Display(Name = "BooleanFilterGenerator.False", Description = "False")]
        False = 77, // Boolean		
    }
}

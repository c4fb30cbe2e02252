/*
 * Declares the filter operators as an int-backed enum and attaches metadata to each member through
 * attributes: a Uid GUID, a Display name and description, and usually a Group GUID with a group
 * description plus a SymbolPattern whose {0}, {1} and {2} slots hold the field and its operand
 * values. Members fall into seven groups: All, Comparison, Equivalence, Field Comparison, Date &
 * Time, String and Boolean. In the block from 0 to 77, each group opens with a Three Dots member,
 * then Blank and Not Blank and, in every group except All, Null and Not Null, before the group's
 * own operators. Marker attributes pick out subsets: TextFormatter, NonCompareWithField, and
 * Negative, which links an Equivalence operator to its opposite by Uid. Every member has an
 * explicit value, and the values run without gaps from 0 to 151, so moving a declaration does not
 * renumber anything.
 */
using System.ComponentModel.DataAnnotations;
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework.Enums.FilterOperator
{
    /// <summary>
    /// Values are explicit ints, so anything that stores or casts a FilterOperator as a number
    /// relies on them staying fixed. An int outside 0 to 151 still casts to this type without
    /// error, but it is not a defined member, and Enum.IsDefined returns false for it. ToString on
    /// a defined value gives the member name, not the Display text.
    /// </summary>
    public enum FilterOperator
    {
        /// <summary>
        /// Value 0 makes ThreeDots the default of the enum, so an unassigned FilterOperator field
        /// or default(FilterOperator) reads as this member. Its pattern has no placeholder, so when
        /// it is filled as a composite format string it yields "..." whatever field is passed.
        /// Group 95051ABC is the one described as All.
        /// </summary>
        [Uid("1476ED4B-17AC-4E39-BE1B-0A25F705EBEA")]
        [Display(Name = "ThreeDotsFilterGenerator.ThreeDots", Description = "Three Dots")]
        [Group("95051ABC-70EB-4908-8D13-04032AAB3C66", Description = "All")]
        [SymbolPattern(@"...")]
        ThreeDots = 0,		

        /// <summary>
        /// Blank and NotBlank in the All group carry no TextFormatter, unlike their counterparts in
        /// Comparison, Equivalence, Field Comparison and String. With field Name, the pattern fills
        /// to "Name = Blank".
        /// </summary>
        [SymbolPattern(@"{0} = Blank")]
        [Uid("98FB6CC3-DCCC-4795-A248-0B10475E09A6")]
        [Group("95051ABC-70EB-4908-8D13-04032AAB3C66", Description = "All")]
        [Display(Name = "BlankFilterGenerator.Blank", Description = "Blank")]
        Blank = 1, //All		

        /// <summary>
        /// Before value 78, the All group holds only Three Dots, Blank and Not Blank. It has no
        /// Null or Not Null member, and its remaining operators start at Equal.
        /// </summary>
        [SymbolPattern(@"{0} = Not Blank")]
        [Uid("FF380013-FD12-4D13-8B4D-0B5011243878")]
        [Group("95051ABC-70EB-4908-8D13-04032AAB3C66", Description = "All")]
        [Display(Name = "NotBlankFilterGenerator.NotBlank", Description = "Not Blank")]
        NotBlank = 2, //All


        /// <summary>
        /// Opens the Comparison group (08B322E2). Every group's Three Dots member reuses the
        /// Display Name ThreeDotsFilterGenerator.ThreeDots, so display text alone cannot tell the
        /// seven apart; only the Uid and Group GUID can.
        /// </summary>
        [Uid("f8a69ec3-bc01-40fd-8dc1-0b7a259ee83e")]
        [SymbolPattern(@"...")]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "ThreeDotsFilterGenerator.ThreeDots", Description = "Three Dots")]
        ComparisonThreeDots = 3,		

        /// <summary>
        /// Has the same Display and SymbolPattern as Blank (value 1), but its own Uid, its own
        /// Group and the TextFormatter marker. Display sets no ResourceType, so GetName returns the
        /// Name text itself rather than resolving it from resources.
        /// </summary>
        [SymbolPattern(@"{0} = Blank")]
        [Uid("6BAC46BA-768F-4764-9109-0BC2736BCBFD")]
        [TextFormatter]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "BlankFilterGenerator.Blank", Description = "Blank")]
        ComparisonBlank = 4, //Comparison		

        /// <summary>
        /// Pairs with ComparisonBlank. Both carry TextFormatter, as do the Null and Not Null
        /// members that follow in this group.
        /// </summary>
        [SymbolPattern(@"{0} = Not Blank")]
        [Uid("CE0FDA8A-4515-409C-9D00-0BF56C2B4C4D")]
        [TextFormatter]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "NotBlankFilterGenerator.NotBlank", Description = "Not Blank")]
        ComparisonNotBlank = 5, //Comparison

        /// <summary>
        /// Null and Blank are separate members with separate Uids and patterns: "{0} Is Null"
        /// against "{0} = Blank". With field Code, this member fills to "Code Is Null".
        /// </summary>
        [SymbolPattern(@"{0} Is Null")]
        [Uid("F15FF59E-837B-415B-9191-4392944F3AD4")]
        [TextFormatter]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "NullFilterGenerator.IsNull", Description = "Null")]
        ComparisonNull = 6, //Comparison Null		

        /// <summary>
        /// The Description here is the single word NotNull, the same text used by every Not Null
        /// member in the other groups.
        /// </summary>
        [SymbolPattern(@"{0} Is Not Null")]
        [Uid("588C8B41-AFA5-45E7-9A00-188125FA20B1")]
        [TextFormatter]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "NotNullFilterGenerator.IsNotNull", Description = "NotNull")]
        ComparisonNotNull = 7, //ComparisonNotNull		

        /// <summary>
        /// The ordering operators in Comparison take one operand in {1]; with field Price and
        /// operand 10, the pattern fills to "Price &lt; 10". LessThan (82) in the All group has the
        /// same pattern under a different Uid and Group, so the pattern alone does not identify the
        /// member.
        /// </summary>
        [SymbolPattern(@"{0} < {1}")]
        [Uid("B78305B3-70F4-4724-A02C-1617A0EF95D3")]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "ComparisonFilterGenerator.IsLessThan", Description = "Is Less Than")]
        IsLessThan = 8, //Comparison		

        /// <summary>
        /// Mirrors IsLessThan. GreaterThan (80) in the All group uses the same "{0} &gt; {1}"
        /// pattern.
        /// </summary>
        [SymbolPattern(@"{0} > {1}")]
        [Uid("53D73892-3A12-45CD-8B69-163FF6C41989")]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "ComparisonFilterGenerator.IsGreaterThan", Description = "Is Greater Than")]
        IsGreaterThan = 9, //Comparison

        /// <summary>
        /// First pattern with three slots: the field, then a lower and an upper bound. Age with 18
        /// and 65 fills to "Age Between 18 and 65". The pattern only places the bounds in that
        /// order; nothing in this declaration checks that the first is the smaller.
        /// </summary>
        [SymbolPattern(@"{0} Between {1} and {2}")]
        [Uid("94C4FB2E-C5D3-4160-A2F7-173418CA4E66")]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "ComparisonFilterGenerator.Between", Description = "Between")]
        Between = 10, //Comparison		

        /// <summary>
        /// NotLessThan uses &gt;=, the same pattern as GreaterThanOrEqual (81). NotGreaterThan
        /// below uses &lt;=, as LessThanOrEqual (83) does.
        /// </summary>
        [SymbolPattern(@"{0} >= {1}")]
        [Uid("9FE2AFD6-8FB6-4A34-B2E2-1822323AF768")]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "ComparisonFilterGenerator.NotLessThan", Description = "Not Less Than")]
        NotLessThan = 11, //Comparison		

        /// <summary>
        /// With field Qty and operand 5, this fills to "Qty &lt;= 5".
        /// </summary>
        [SymbolPattern(@"{0} <= {1}")]
        [Uid("0526507D-901B-4D41-8C4B-1831F90B180C")]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "ComparisonFilterGenerator.NotGreaterThan", Description = "Not Greater Than")]
        NotGreaterThan = 12, //Comparison		

        /// <summary>
        /// Closes the Comparison group. Like Between, it needs two operand values, placed in {1}
        /// and {2}.
        /// </summary>
        [SymbolPattern(@"{0} Not Between {1} and {2}")]
        [Uid("6EA8396B-49E3-4ED2-B9B6-18C1A737CFFC")]
        [Group("08B322E2-AC79-406D-8367-046437B4FCD9", Description = "Comparison")]
        [Display(Name = "ComparisonFilterGenerator.NotBetween", Description = "Not Between")]
        NotBetween = 13,

        /// <summary>
        /// Opens the Equivalence group (E023C1F4), the only group whose members carry Negative
        /// links.
        /// </summary>
        [Uid("0f043b65-e45d-4c22-9634-0da9e96493bc")]
        [SymbolPattern(@"...")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Display(Name = "ThreeDotsFilterGenerator.ThreeDots", Description = "Three Dots")]
        EquivalenceThreeDots = 14,		

        /// <summary>
        /// Equivalence repeats the Blank, Not Blank, Null and Not Null set with TextFormatter.
        /// These match the Comparison copies except for Uid and Group.
        /// </summary>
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

        /// <summary>
        /// Name lookups such as Enum.Parse must use the spelling EquivalencenNotNull exactly as
        /// declared.
        /// </summary>
        [SymbolPattern(@"{0} Is Not Null")]
        [Uid("6383BDD3-73BD-4C0F-97C7-F41553B3D5DA")]
        [TextFormatter]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Display(Name = "NotNullFilterGenerator.IsNotNull", Description = "NotNull")]
        EquivalencenNotNull = 18, //EquivalenceNotNull		

        /// <summary>
        /// Members 19 to 25 all use the pattern "{0} = {1}". They differ only in Uid and in the
        /// Display entry, which names the entry style in parentheses. This manual-entry form has no
        /// Negative partner.
        /// </summary>
        [SymbolPattern(@"{0} = {1}")]
        [Uid("737307D1-1E5F-407F-889F-1B3C9A66DD6F")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Display(Name = "EquivalenceFilterGenerator.EqualsManualEntry", Description = "Equals (Manual Entry)")]
        EqualsManualEntry = 19, //Equivalence		

        /// <summary>
        /// The Description reads "Equals (1=1)", yet the pattern is still "{0} = {1}". The operand
        /// that fills {1} comes from the caller, not from this declaration.
        /// </summary>
        [SymbolPattern(@"{0} = {1}")]
        [Uid("60573FF5-4FAF-49DF-B3B7-0AC6E385E190")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Display(Name = "EquivalenceFilterGenerator.TrueCondition", Description = "Equals (1=1)")]
        EqualsManualTruly = 20, //EquivalenceTrueFalse		

        /// <summary>
        /// Like the plain manual-entry member, this one has no Negative link. Neither of the
        /// manual-entry not-equals members (26, 27) links back to it.
        /// </summary>
        [SymbolPattern(@"{0} = {1}")]
        [Uid("5B654E75-D293-4E7E-9102-CDB74286E717")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Display(Name = "EquivalenceFilterGenerator.EqualsManualEntryNoAutoComplete", Description = "Equals (Manual Entry No Auto-Complete)")]
        EqualsManualEntryNoAutoComplete = 21, //Equivalence		

        /// <summary>
        /// Negative holds the Uid of NotEqualsSelection (28), and that member's Negative points
        /// back here, so the link works from either side. The same two-way pairing holds for Popup
        /// (23 and 29), Tree (24 and 31) and Checkbox (25 and 30).
        /// </summary>
        [SymbolPattern(@"{0} = {1}")]
        [Uid("042A04A3-DFE1-4EF9-BD27-1B657886F02E")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Negative(NegativeUid = "75FCF433-81F2-4767-94B7-1E4257B826C4")]
        [Display(Name = "EquivalenceFilterGenerator.EqualsSelection", Description = "Equals (Selection)")]
        EqualsSelection = 22, //Equivalence

        /// <summary>
        /// Negative resolves to NotEqualsPopup (29), whose own Negative returns this member's Uid,
        /// BB2F8E2D.
        /// </summary>
        [SymbolPattern(@"{0} = {1}")]
        [Uid("BB2F8E2D-753E-4FC9-9646-1B977A043B9A")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Negative(NegativeUid = "5CDACF39-8EED-4ED3-8684-1E4461E85E1B")]
        [Display(Name = "EquivalenceFilterGenerator.EqualsPopup", Description = "Equals (Popup)")]
        EqualsPopup = 23, //Equivalence

        /// <summary>
        /// Tree pairs with NotEqualsTree (31), which is declared last in the group, not with value
        /// 30. Pairing goes by Uid, not by numeric order.
        /// </summary>
        [SymbolPattern(@"{0} = {1}")]
        [Uid("003C0E13-CC3C-412F-8FEE-1CF21AA51E31")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Negative(NegativeUid = "6BC89182-AA4C-4FA5-B151-208AF7E8CD59")]
        [Display(Name = "EquivalenceFilterGenerator.EqualsTree", Description = "Equals (Tree)")]
        EqualsTree = 24, //Equivalence		

        /// <summary>
        /// Checkbox pairs with NotEqualsCheckbox (30). The attribute names a Uid, not an enum
        /// value, so finding the opposite means searching the members for a matching Uid.
        /// </summary>
        [SymbolPattern(@"{0} = {1}")]
        [Uid("5CE630BC-6615-42C4-B11E-1D09C651EAAE")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Negative(NegativeUid = "DE9AB97B-4E57-4C8C-8415-1E5030415B50")]
        [Display(Name = "EquivalenceFilterGenerator.EqualsCheckbox", Description = "Equals (Checkbox)")]
        EqualsCheckbox = 25, // Equivalence

        /// <summary>
        /// Not-equals operators use "{0} &lt;&gt; {1}"; with Status and 3, the pattern fills to
        /// "Status &lt;&gt; 3". The two manual-entry forms here carry no Negative.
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
        /// Points back to EqualsSelection's Uid, 042A04A3. If either Uid changes, the Negative on
        /// its partner must change with it, or a search for the partner finds nothing.
        /// </summary>
        [SymbolPattern(@"{0} <> {1}")]
        [Uid("75FCF433-81F2-4767-94B7-1E4257B826C4")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Negative(NegativeUid = "042A04A3-DFE1-4EF9-BD27-1B657886F02E")]
        [Display(Name = "EquivalenceFilterGenerator.NotEqualsSelection", Description = "Not Equals (Selection)")]
        NotEqualsSelection = 28, // Equivalence

        /// <summary>
        /// Points back to EqualsPopup (23), completing that pair.
        /// </summary>
        [SymbolPattern(@"{0} <> {1}")]
        [Uid("5CDACF39-8EED-4ED3-8684-1E4461E85E1B")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Negative(NegativeUid = "BB2F8E2D-753E-4FC9-9646-1B977A043B9A")]
        [Display(Name = "EquivalenceFilterGenerator.NotEqualsPopup", Description = "Not Equals (Popup)")]
        NotEqualsPopup = 29, // Equivalence		

        /// <summary>
        /// Declared before NotEqualsTree even though Checkbox follows Tree among the equals
        /// members. Values 30 and 31 are therefore swapped relative to 24 and 25.
        /// </summary>
        [SymbolPattern(@"{0} <> {1}")]
        [Uid("DE9AB97B-4E57-4C8C-8415-1E5030415B50")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Negative(NegativeUid = "5CE630BC-6615-42C4-B11E-1D09C651EAAE")]
        [Display(Name = "EquivalenceFilterGenerator.NotEqualsCheckbox", Description = "Not Equals (Checkbox)")]
        NotEqualsCheckbox = 30, // Equivalence		

        /// <summary>
        /// Points back to EqualsTree (24). It is the last Negative-linked member in the enum.
        /// </summary>
        [SymbolPattern(@"{0} <> {1}")]
        [Uid("6BC89182-AA4C-4FA5-B151-208AF7E8CD59")]
        [Group("E023C1F4-42B3-469B-A8D9-04684FEEB4ED", Description = "Equivalence")]
        [Negative(NegativeUid = "003C0E13-CC3C-412F-8FEE-1CF21AA51E31")]
        [Display(Name = "EquivalenceFilterGenerator.NotEqualsTree", Description = "Not Equals (Tree)")]
        NotEqualsTree = 31, // Equivalence

        /// <summary>
        /// Opens Field Comparison (6938E8A8). DateIsEqual and DateIsNotEqual join this group at
        /// values 132 and 133, declared far below.
        /// </summary>
        [Uid("444b32e1-5ba5-4829-a8dc-0e3a0e6a69f3")]
        [SymbolPattern(@"...")]
        [Group("6938E8A8-C810-4044-BE0B-05709FAA4734", Description = "Field Comparison")]
        [Display(Name = "ThreeDotsFilterGenerator.ThreeDots", Description = "Three Dots")]
        FieldComparisonThreeDots = 32,

        /// <summary>
        /// Only the Blank, Not Blank, Null and Not Null members of this group carry
        /// NonCompareWithField. The ordering and equality members from 37 to 40, and 132 and 133,
        /// do not.
        /// </summary>
        [Uid("83849954-987F-4213-B5B3-0FEBF0251D5C")]
        [SymbolPattern(@"{0} = Blank")]
        [TextFormatter]
        [NonCompareWithField]
        [Group("6938E8A8-C810-4044-BE0B-05709FAA4734", Description = "Field Comparison")]
        [Display(Name = "BlankFilterGenerator.Blank", Description = "Blank")]
        FieldComparisonBlank = 33, // FieldComparison		

        /// <summary>
        /// Carries the same markers as FieldComparisonBlank: TextFormatter and NonCompareWithField.
        /// </summary>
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
        /// Its pattern matches IsLessThan (8) and LessThan (82); only the Uid, Group and Display
        /// mark this as the field form.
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

        /// <summary>
        /// EqualsField and DateIsEqual (132) share the "{0} = {1}" pattern and the group; only
        /// their Uid and Display differ.
        /// </summary>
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

        /// <summary>
        /// Opens Date &amp; Time (01076B28), the largest group. It holds values 41 to 61 here and
        /// 87 to 131 further down.
        /// </summary>
        [Uid("27a17b83-4b6a-4700-91a7-10558ef6ab23")]
        [SymbolPattern(@"...")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "ThreeDotsFilterGenerator.ThreeDots", Description = "Three Dots")]
        DateTimeThreeDots = 41,		

        /// <summary>
        /// The Date &amp; Time Blank, Not Blank, Null and Not Null members carry no TextFormatter,
        /// unlike the copies in Comparison, Equivalence, Field Comparison and String.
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

        /// <summary>
        /// Keeps the same pattern as the Null members of the other groups. Only the missing
        /// TextFormatter and the Group set it apart from the Comparison copy.
        /// </summary>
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
        /// The Date, Date &amp; Time and Time forms of Between share one three-slot pattern, so
        /// only the member tells the three apart.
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

        /// <summary>
        /// The Not Between members mirror 46 to 48 one for one (Date, Date &amp; Time, Time) at
        /// values 49 to 51.
        /// </summary>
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

        /// <summary>
        /// Equals and Not Equal each come in the same three forms, at 52 to 54 and 55 to 57.
        /// </summary>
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

        /// <summary>
        /// Within every Between, Not Between, Equals and Not Equal triple, the Time form comes
        /// last, so its value is the first of the triple plus 2. For example, Equals starts at 52
        /// and EqualsTime is 52 + 2 = 54.
        /// </summary>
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
        /// In Time Period uses the plain equality pattern; what fills {1} is not set in this
        /// declaration.
        /// </summary>
        [Uid("F6B2F9D3-464D-4399-BFD2-265009D3FCF1")]
        [SymbolPattern(@"{0} = {1}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.InTimePeriod", Description = "In Time Period")]
        InTimePeriod = 58, // InTimePeriod		

        /// <summary>
        /// The Days Old members take a count in {1}; with field Created and 30, LessThanDaysOld
        /// fills to "Created &lt; 30".
        /// </summary>
        [Uid("05F7EA30-001D-4779-AD3B-2732ED97D61E")]
        [SymbolPattern(@"{0} < {1}")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.LessThanDaysOld", Description = "Less Than Days Old")]
        LessThanDaysOld = 59,

        /// <summary>
        /// With Created and 90, this fills to "Created &gt; 90". EqualsDaysOld below uses the "="
        /// form with the same slots.
        /// </summary>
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

        /// <summary>
        /// Opens String (C1B10232). Its Blank, Not Blank, Null and Not Null members all carry
        /// TextFormatter.
        /// </summary>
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

        /// <summary>
        /// String Null and Not Null (65 and 66) carry TextFormatter like their Blank siblings.
        /// </summary>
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
        /// Like and Not Like insert the operand into {1} as given; with Name and A%, the result is
        /// "Name Like A%". Nothing in this declaration adds wildcard characters.
        /// </summary>
        [Uid("3396325A-4233-4180-8513-2BB991627800")]
        [SymbolPattern(@"{0} Like {1}")]
        [Group("C1B10232-6C6F-4BD5-91A1-09317A2B2E67", Description = "String")]
        [Display(Name = "StringFilterGenerator.Like", Description = "Like")]
        Like = 67, // Like		

        /// <summary>
        /// Begins with and End with put their own wording in the pattern. Their negated forms,
        /// NotBeginsWith (134) and NotEndWith (135), have no SymbolPattern or Group.
        /// </summary>
        [Uid("0AC3A76F-CF80-4CD7-8CFD-2C74FADB330A")]
        [SymbolPattern(@"{0} Begins with {1}")]
        [Group("C1B10232-6C6F-4BD5-91A1-09317A2B2E67", Description = "String")]
        [Display(Name = "StringFilterGenerator.BeginsWith", Description = "Begins With")]
        BeginsWith = 68, // BeginsWith		

        /// <summary>
        /// The member name EndWith, the Display Name ending in EndsWith and the pattern text "End
        /// with" all differ; lookups by member name must use EndWith.
        /// </summary>
        [Uid("09B9B1BA-21C5-4F05-808C-2CAE6CCA56D9")]
        [SymbolPattern(@"{0} End with {1}")]
        [Group("C1B10232-6C6F-4BD5-91A1-09317A2B2E67", Description = "String")]
        [Display(Name = "StringFilterGenerator.EndsWith", Description = "Ends With")]
        EndWith = 69, // EndsWith		

        /// <summary>
        /// Not Like is the only negated String operator that has a pattern; the other String
        /// negations sit at 134 and 135 without one.
        /// </summary>
        [Uid("30DD377C-5217-4665-8896-2D61EFC73CFC")]
        [SymbolPattern(@"{0} Not Like {1}")]
        [Group("C1B10232-6C6F-4BD5-91A1-09317A2B2E67", Description = "String")]
        [Display(Name = "StringFilterGenerator.NotLike", Description = "Not Like")]
        NotLike = 70, // NotLike

        /// <summary>
        /// Opens Boolean (7B127C0C). None of its members carry TextFormatter.
        /// </summary>
        [Uid("a52e09eb-8867-45e5-88bc-12ba9434f16f")]
        [SymbolPattern(@"...")]
        [Group("7B127C0C-4996-4DF8-AA72-09CF07569F5E", Description = "Boolean")]
        [Display(Name = "ThreeDotsFilterGenerator.ThreeDots", Description = "Three Dots")]
        BooleanThreeDots = 71,

        /// <summary>
        /// Boolean Blank through Not Null (72 to 75) carry no TextFormatter, like the Date &amp;
        /// Time copies.
        /// </summary>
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
        /// True and False fix the value in the pattern and leave no {1} slot; field Active fills to
        /// "Active = True".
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

        // Operators named by FilterFieldOperator, FilterOperatorUtility and ReportCommon; values follow the original ones.
        [Uid("89B06654-DB0E-4B30-B084-FCB39C0361C3")]
        [SymbolPattern(@"{0} = {1}")]
        [Group("95051ABC-70EB-4908-8D13-04032AAB3C66", Description = "All")]
        [Display(Name = "ComparisonFilterGenerator.Equal", Description = "Equal")]
        Equal = 78,
        /// <summary>
        /// Like Equal above it, the All-group operators from 78 to 86 repeat patterns already used
        /// in Comparison and Equivalence, under new Uids. NotEqual shares "{0} &lt;&gt; {1}" with
        /// the Equivalence not-equals members.
        /// </summary>
        [Uid("C8D248B4-BE37-4B9B-AF55-A78715672F4E")]
        [SymbolPattern(@"{0} <> {1}")]
        [Group("95051ABC-70EB-4908-8D13-04032AAB3C66", Description = "All")]
        [Display(Name = "ComparisonFilterGenerator.NotEqual", Description = "Not Equal")]
        NotEqual = 79,
        /// <summary>
        /// GreaterThan (80) and IsGreaterThan (9) share a pattern but sit in different groups. Code
        /// keyed on Group sees them apart; code keyed on pattern text does not.
        /// </summary>
        [Uid("2B484476-AE26-42E3-9357-77AD7CAE2CD6")]
        [SymbolPattern(@"{0} > {1}")]
        [Group("95051ABC-70EB-4908-8D13-04032AAB3C66", Description = "All")]
        [Display(Name = "ComparisonFilterGenerator.GreaterThan", Description = "Greater Than")]
        GreaterThan = 80,
        /// <summary>
        /// GreaterThanOrEqual matches NotLessThan (11), and LessThanOrEqual below matches
        /// NotGreaterThan (12).
        /// </summary>
        [Uid("7F72ED11-3DB0-4992-9FB2-87AE4C8B6630")]
        [SymbolPattern(@"{0} >= {1}")]
        [Group("95051ABC-70EB-4908-8D13-04032AAB3C66", Description = "All")]
        [Display(Name = "ComparisonFilterGenerator.GreaterThanOrEqual", Description = "Greater Than Or Equal")]
        GreaterThanOrEqual = 81,
        [Uid("7F39068B-5956-44DC-9651-65DC5EE21BE8")]
        [SymbolPattern(@"{0} < {1}")]
        [Group("95051ABC-70EB-4908-8D13-04032AAB3C66", Description = "All")]
        [Display(Name = "ComparisonFilterGenerator.LessThan", Description = "Less Than")]
        LessThan = 82,
        [Uid("9090A8F9-3ED8-4D4A-84E7-87BA16E09719")]
        [SymbolPattern(@"{0} <= {1}")]
        [Group("95051ABC-70EB-4908-8D13-04032AAB3C66", Description = "All")]
        [Display(Name = "ComparisonFilterGenerator.LessThanOrEqual", Description = "Less Than Or Equal")]
        LessThanOrEqual = 83,
        /// <summary>
        /// In wraps {1} in parentheses, so the list must already be joined before it fills the
        /// slot: Code with "1, 2, 3" becomes "Code In (1, 2, 3)".
        /// </summary>
        [Uid("D4931D35-4125-4F31-B07E-44B479584ECD")]
        [SymbolPattern(@"{0} In ({1})")]
        [Group("95051ABC-70EB-4908-8D13-04032AAB3C66", Description = "All")]
        [Display(Name = "ComparisonFilterGenerator.In", Description = "In")]
        In = 84,
        /// <summary>
        /// Uses the same parenthesised slot as In.
        /// </summary>
        [Uid("A9CF505B-DAD9-4E00-AEE6-76655C8A0C66")]
        [SymbolPattern(@"{0} Not In ({1})")]
        [Group("95051ABC-70EB-4908-8D13-04032AAB3C66", Description = "All")]
        [Display(Name = "ComparisonFilterGenerator.NotIn", Description = "Not In")]
        NotIn = 85,
        /// <summary>
        /// One Of has the same parenthesised form as In, with different wording and its own Uid.
        /// </summary>
        [Uid("84FEA8A2-5593-4EFE-8F7F-DB2AE816FCB5")]
        [SymbolPattern(@"{0} One Of ({1})")]
        [Group("95051ABC-70EB-4908-8D13-04032AAB3C66", Description = "All")]
        [Display(Name = "ComparisonFilterGenerator.OneOf", Description = "One Of")]
        OneOf = 86,
        /// <summary>
        /// From Yesterday onward, the relative date operators fix their period in the pattern and
        /// use only {0}; field Due gives "Due = Yesterday".
        /// </summary>
        [Uid("F9E9DF0C-F9FA-44AD-96E9-8517C5925CBA")]
        [SymbolPattern(@"{0} = Yesterday")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.Yesterday", Description = "Yesterday")]
        Yesterday = 87,
        /// <summary>
        /// Today and Tomorrow are bare period members in the "{0} = ..." form. They are distinct
        /// from ON_TODAY and ON_TOMORROW (119, 124), whose patterns read "{0} On Today" and "{0} On
        /// Tomorrow".
        /// </summary>
        [Uid("3E751353-2CFA-43AF-83F3-7EBE0126C1B0")]
        [SymbolPattern(@"{0} = Today")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.Today", Description = "Today")]
        Today = 88,
        [Uid("6B2CBDA2-A63A-4D30-808F-059356998209")]
        [SymbolPattern(@"{0} = Tomorrow")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.Tomorrow", Description = "Tomorrow")]
        Tomorrow = 89,
        /// <summary>
        /// The span appears only in the pattern and Display text; the member stores nothing beyond
        /// its enum value and attributes.
        /// </summary>
        [Uid("DD381290-81B7-40CD-953C-EC362AB1D9B9")]
        [SymbolPattern(@"{0} = Last 7 Days")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.Last7Days", Description = "Last 7 Days")]
        Last7Days = 90,
        [Uid("364E1737-D719-49C4-9901-81D78F56E3AD")]
        [SymbolPattern(@"{0} = Last 30 Days")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.Last30Days", Description = "Last 30 Days")]
        Last30Days = 91,
        [Uid("748A25B8-8EF4-4051-AF25-F6ED75E49A1E")]
        [SymbolPattern(@"{0} = Last 12 Months")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.Last12Months", Description = "Last 12 Months")]
        Last12Months = 92,
        [Uid("2BC6299B-AB38-41BA-AC1E-91E3F7708C8E")]
        [SymbolPattern(@"{0} = Last Month")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.LastMonth", Description = "Last Month")]
        LastMonth = 93,
        /// <summary>
        /// LastMonth and LastYear are separate from Last30Days and Last12Months (91, 92), each with
        /// its own Uid and pattern.
        /// </summary>
        [Uid("27400915-E7EA-4D67-B18B-94EBACA343A6")]
        [SymbolPattern(@"{0} = Last Year")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.LastYear", Description = "Last Year")]
        LastYear = 94,
        [Uid("A96FD990-2CBE-44F4-B2CB-7B5AC595966D")]
        [SymbolPattern(@"{0} = This Month")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.ThisMonth", Description = "This Month")]
        ThisMonth = 95,
        [Uid("CD0716BD-5727-4285-B1C6-6EAE76E661BD")]
        [SymbolPattern(@"{0} = This Year")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.ThisYear", Description = "This Year")]
        ThisYear = 96,
        /// <summary>
        /// Month To Date and Year To Date are separate members from This Month and This Year, not
        /// flags on them.
        /// </summary>
        [Uid("17D85436-8412-4A2F-B009-8B168E5BB349")]
        [SymbolPattern(@"{0} = Month To Date")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.MonthToDate", Description = "Month To Date")]
        MonthToDate = 97,
        [Uid("080819ED-391A-4AC5-A69E-36E865A41EB7")]
        [SymbolPattern(@"{0} = Year To Date")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.YearToDate", Description = "Year To Date")]
        YearToDate = 98,
        /// <summary>
        /// Next 7 Days through Next Year (99 to 103) mirror the Last members at 90 to 94, in the
        /// same order.
        /// </summary>
        [Uid("D22D2F1D-9244-4B14-9DD3-E2E8572F4143")]
        [SymbolPattern(@"{0} = Next 7 Days")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.Next7Days", Description = "Next 7 Days")]
        Next7Days = 99,
        [Uid("2E527E95-A587-4AD2-B9EC-AC9F8ABC3786")]
        [SymbolPattern(@"{0} = Next 30 Days")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.Next30Days", Description = "Next 30 Days")]
        Next30Days = 100,
        [Uid("F37A8BB6-8C7E-44AB-84CA-F9D8724CE918")]
        [SymbolPattern(@"{0} = Next 12 Months")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.Next12Months", Description = "Next 12 Months")]
        Next12Months = 101,
        [Uid("E88F03A5-E004-41AE-9B09-56CA0277F7E3")]
        [SymbolPattern(@"{0} = Next Month")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.NextMonth", Description = "Next Month")]
        NextMonth = 102,
        [Uid("34FE69C2-2434-4BD0-A62A-CDCD79E98E0A")]
        [SymbolPattern(@"{0} = Next Year")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.NextYear", Description = "Next Year")]
        NextYear = 103,
        /// <summary>
        /// The members from ENDED (104) to ON_OR_BEFORE_YESTERDAY (131) use upper-case names with
        /// underscores, and their Display Names repeat those names after the
        /// DateTimeFilterGenerator prefix. Their patterns carry only {0}, so the pattern places no
        /// operand for them.
        /// </summary>
        [Uid("658AF8B2-F81D-42A8-9AE8-720B452E1624")]
        [SymbolPattern(@"{0} Ended")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.ENDED", Description = "Ended")]
        ENDED = 104,
        [Uid("B09CF106-B656-459E-9CBB-F99CE383A9BD")]
        [SymbolPattern(@"{0} Started On")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.STARTED_ON", Description = "Started On")]
        STARTED_ON = 105,
        /// <summary>
        /// ENDED_ON differs from ENDED (104) only by "On" in its name and pattern.
        /// </summary>
        [Uid("5FB523E3-B2C4-4B91-B20B-514DACD11212")]
        [SymbolPattern(@"{0} Ended On")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.ENDED_ON", Description = "Ended On")]
        ENDED_ON = 106,
        /// <summary>
        /// IN_PAST, IN_FUTURE and IN_PAST_OR_FUTURE are three distinct members. Nothing here builds
        /// the third from the other two.
        /// </summary>
        [Uid("1A361ADF-F815-47DE-BC0D-225D2612F803")]
        [SymbolPattern(@"{0} In Past")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.IN_PAST", Description = "In Past")]
        IN_PAST = 107,
        [Uid("6E940A3A-24EE-41B8-A97F-0AA1AB4ACD6C")]
        [SymbolPattern(@"{0} In Future")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.IN_FUTURE", Description = "In Future")]
        IN_FUTURE = 108,
        [Uid("67535B73-A50D-4640-8201-5F9DAD2A84F0")]
        [SymbolPattern(@"{0} In Past Or Future")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.IN_PAST_OR_FUTURE", Description = "In Past Or Future")]
        IN_PAST_OR_FUTURE = 109,
        /// <summary>
        /// AFTER, BEFORE, ON, ON_OR_AFTER and ON_OR_BEFORE (110 to 114) form the five-way set that
        /// the Today, Tomorrow and Yesterday blocks below repeat.
        /// </summary>
        [Uid("EC0CAB71-AA5A-48FF-83A7-E12552057055")]
        [SymbolPattern(@"{0} After")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.AFTER", Description = "After")]
        AFTER = 110,
        [Uid("B2681F77-DA71-4387-A051-F3028648BE1C")]
        [SymbolPattern(@"{0} Before")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.BEFORE", Description = "Before")]
        BEFORE = 111,
        /// <summary>
        /// ON has the pattern "{0} On" with no operand slot, unlike EqualsDate (52), which has {1}.
        /// </summary>
        [Uid("F26088F4-0D13-4F39-9B10-5A63B22B63E2")]
        [SymbolPattern(@"{0} On")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.ON", Description = "On")]
        ON = 112,
        [Uid("BB026510-3F39-4375-B583-E10B3442F089")]
        [SymbolPattern(@"{0} On Or After")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.ON_OR_AFTER", Description = "On Or After")]
        ON_OR_AFTER = 113,
        [Uid("630430A3-66F0-4BAF-96C9-B829740E8265")]
        [SymbolPattern(@"{0} On Or Before")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.ON_OR_BEFORE", Description = "On Or Before")]
        ON_OR_BEFORE = 114,
        /// <summary>
        /// The NEXT and LAST patterns name no span; with field Due they fill to "Due Next" and "Due
        /// Last".
        /// </summary>
        [Uid("3F4107BB-B888-456B-ADE5-B65A41BDE45A")]
        [SymbolPattern(@"{0} Next")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.NEXT", Description = "Next")]
        NEXT = 115,
        /// <summary>
        /// LAST (116) is distinct from the fixed-span Last members at 90 to 94.
        /// </summary>
        [Uid("C0EDA7F8-97AD-4BCF-9B6E-BC2E96F8378A")]
        [SymbolPattern(@"{0} Last")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.LAST", Description = "Last")]
        LAST = 116,
        /// <summary>
        /// Each anchor day gets five members in the same order: After, Before, On, On Or After, On
        /// Or Before. Today sits at 117 to 121, Tomorrow at 122 to 126 and Yesterday at 127 to 131.
        /// For a block starting at s, On Or After is s + 3; for Tomorrow that is 122 + 3 = 125.
        /// </summary>
        [Uid("68F6FE52-E24E-440F-8409-A062E56DEDD2")]
        [SymbolPattern(@"{0} After Today")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.AFTER_TODAY", Description = "After Today")]
        AFTER_TODAY = 117,
        [Uid("EC250EF0-A1B5-433A-83A5-1DB583360170")]
        [SymbolPattern(@"{0} Before Today")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.BEFORE_TODAY", Description = "Before Today")]
        BEFORE_TODAY = 118,
        [Uid("AF98BF82-ED87-43FB-8EC8-10F39360E724")]
        [SymbolPattern(@"{0} On Today")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.ON_TODAY", Description = "On Today")]
        ON_TODAY = 119,
        [Uid("516188C4-8854-41F2-A926-46A21720DE4F")]
        [SymbolPattern(@"{0} On Or After Today")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.ON_OR_AFTER_TODAY", Description = "On Or After Today")]
        ON_OR_AFTER_TODAY = 120,
        [Uid("48F8952F-F70B-443B-8C8C-11ED65209737")]
        [SymbolPattern(@"{0} On Or Before Today")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.ON_OR_BEFORE_TODAY", Description = "On Or Before Today")]
        ON_OR_BEFORE_TODAY = 121,
        [Uid("D25B5D42-57DB-40B2-BB5E-61DA6992855F")]
        [SymbolPattern(@"{0} After Tomorrow")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.AFTER_TOMORROW", Description = "After Tomorrow")]
        AFTER_TOMORROW = 122,
        [Uid("A6ADDE89-2F6F-4230-906D-4CB91F35AC70")]
        [SymbolPattern(@"{0} Before Tomorrow")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.BEFORE_TOMORROW", Description = "Before Tomorrow")]
        BEFORE_TOMORROW = 123,
        [Uid("97144739-C6A4-4969-86D1-31A7503E877E")]
        [SymbolPattern(@"{0} On Tomorrow")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.ON_TOMORROW", Description = "On Tomorrow")]
        ON_TOMORROW = 124,
        [Uid("6B04D236-B3AB-49C8-8825-DCE19895A295")]
        [SymbolPattern(@"{0} On Or After Tomorrow")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.ON_OR_AFTER_TOMORROW", Description = "On Or After Tomorrow")]
        ON_OR_AFTER_TOMORROW = 125,
        [Uid("634C86B2-825C-4BAA-9652-48EBB22FD444")]
        [SymbolPattern(@"{0} On Or Before Tomorrow")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.ON_OR_BEFORE_TOMORROW", Description = "On Or Before Tomorrow")]
        ON_OR_BEFORE_TOMORROW = 126,
        [Uid("165D43F0-33A9-4D49-B92C-7D2C72AD9829")]
        [SymbolPattern(@"{0} After Yesterday")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.AFTER_YESTERDAY", Description = "After Yesterday")]
        AFTER_YESTERDAY = 127,
        [Uid("DD8EF995-2D01-403C-AA91-C8D51B5E972D")]
        [SymbolPattern(@"{0} Before Yesterday")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.BEFORE_YESTERDAY", Description = "Before Yesterday")]
        BEFORE_YESTERDAY = 128,
        [Uid("189BC71F-C00C-478E-96D8-61CAA68AC188")]
        [SymbolPattern(@"{0} On Yesterday")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.ON_YESTERDAY", Description = "On Yesterday")]
        ON_YESTERDAY = 129,
        [Uid("B1A0E249-2D3F-4BDC-9942-E432953B6B45")]
        [SymbolPattern(@"{0} On Or After Yesterday")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.ON_OR_AFTER_YESTERDAY", Description = "On Or After Yesterday")]
        ON_OR_AFTER_YESTERDAY = 130,
        [Uid("57FD4D65-C3C4-47B1-B636-1DA6721C1471")]
        [SymbolPattern(@"{0} On Or Before Yesterday")]
        [Group("01076B28-8E77-4A54-95D8-060D142A77E6", Description = "Date & Time")]
        [Display(Name = "DateTimeFilterGenerator.ON_OR_BEFORE_YESTERDAY", Description = "On Or Before Yesterday")]
        ON_OR_BEFORE_YESTERDAY = 131,
        /// <summary>
        /// DateIsEqual and DateIsNotEqual belong to Field Comparison, not Date &amp; Time, even
        /// though they are declared after the date members. They carry no NonCompareWithField.
        /// </summary>
        [Uid("C5B42188-740C-4099-842C-D5D8ECB6DBA6")]
        [SymbolPattern(@"{0} = {1}")]
        [Group("6938E8A8-C810-4044-BE0B-05709FAA4734", Description = "Field Comparison")]
        [Display(Name = "FieldComparisonFilterGenerator.DateIsEqual", Description = "Date Equals (Field)")]
        DateIsEqual = 132,
        /// <summary>
        /// Shares "{0} &lt;&gt; {1}" with NotEqualsField (40) in the same group.
        /// </summary>
        [Uid("DC25C057-7DF3-4AA4-8C24-30CC46ACE6C1")]
        [SymbolPattern(@"{0} <> {1}")]
        [Group("6938E8A8-C810-4044-BE0B-05709FAA4734", Description = "Field Comparison")]
        [Display(Name = "FieldComparisonFilterGenerator.DateIsNotEqual", Description = "Date Not Equals (Field)")]
        DateIsNotEqual = 133,
        // Operators named by ReportDesignerLogic and ExportDataQuery that have no member above.
        [Uid("3B4AF641-74F1-4AA9-BA7D-780FB55376F2")]
        [Display(Name = "FilterGenerator.NotBeginsWith", Description = "Not Begins With")]
        NotBeginsWith = 134,
        /// <summary>
        /// The members from 134 to 151 carry only Uid and Display. A reflection lookup for
        /// SymbolPattern or Group on them finds no attribute and returns null, so any reader of
        /// those attributes must handle their absence.
        /// </summary>
        [Uid("0FCB54FE-5094-4863-AA94-6361887B4812")]
        [Display(Name = "FilterGenerator.NotEndWith", Description = "Not Ends With")]
        NotEndWith = 135,
        /// <summary>
        /// X Days From Today and X Days Ago each have a Not form, at values 136 to 139, alternating
        /// positive and negated.
        /// </summary>
        [Uid("981A84ED-5B5D-4018-A0FE-0271CA636A60")]
        [Display(Name = "FilterGenerator.XDaysFromToday", Description = "X Days From Today")]
        XDaysFromToday = 136,
        [Uid("1541A13D-8E18-4795-BBDA-0CB7B2C375CF")]
        [Display(Name = "FilterGenerator.NotXDaysFromToday", Description = "Not X Days From Today")]
        NotXDaysFromToday = 137,
        [Uid("D4FB619B-3262-4F8C-92F2-8A00BE8B1718")]
        [Display(Name = "FilterGenerator.XDaysAgo", Description = "X Days Ago")]
        XDaysAgo = 138,
        [Uid("8FBA9C24-BA39-4266-8043-CE362C43F569")]
        [Display(Name = "FilterGenerator.NotXDaysAgo", Description = "Not X Days Ago")]
        NotXDaysAgo = 139,
        /// <summary>
        /// The PARAMETER_ members from 140 to 147 come in pairs: equals and not equals, greater
        /// than and its or-equals form, less than and its or-equals form, in list and not in list.
        /// </summary>
        [Uid("75E21048-2BBE-4B32-ABC1-A2444D7DA5CE")]
        [Display(Name = "FilterGenerator.PARAMETER_EQUALS_TO", Description = "Parameter Equals To")]
        PARAMETER_EQUALS_TO = 140,
        [Uid("3442AC49-7C07-4BC9-A800-C793F0DFE844")]
        [Display(Name = "FilterGenerator.PARAMETER_NOT_EQUALS_TO", Description = "Parameter Not Equals To")]
        PARAMETER_NOT_EQUALS_TO = 141,
        [Uid("1581420A-5D32-44E4-B100-C97B094113C7")]
        [Display(Name = "FilterGenerator.PARAMETER_GREATER_THAN", Description = "Parameter Greater Than")]
        PARAMETER_GREATER_THAN = 142,
        [Uid("CEEC8AB5-972B-4B8D-BECB-81055E02829A")]
        [Display(Name = "FilterGenerator.PARAMETER_GREATER_THAN_OR_EQUALS_TO", Description = "Parameter Greater Than Or Equals To")]
        PARAMETER_GREATER_THAN_OR_EQUALS_TO = 143,
        [Uid("BB8C1D9C-0FD8-4421-BD1D-3F1340A92158")]
        [Display(Name = "FilterGenerator.PARAMETER_LESS_THAN", Description = "Parameter Less Than")]
        PARAMETER_LESS_THAN = 144,
        [Uid("9B659CAF-5FD7-4DB4-BE9B-9B3E8670DF95")]
        [Display(Name = "FilterGenerator.PARAMETER_LESS_THAN_OR_EQUALS_TO", Description = "Parameter Less Than Or Equals To")]
        PARAMETER_LESS_THAN_OR_EQUALS_TO = 145,
        [Uid("E8278A48-9FA4-4401-9DBE-13FFCE193849")]
        [Display(Name = "FilterGenerator.PARAMETER_IN_LIST", Description = "Parameter In List")]
        PARAMETER_IN_LIST = 146,
        [Uid("8E586AFB-9581-4EA9-87DF-D6D81A86505C")]
        [Display(Name = "FilterGenerator.PARAMETER_NOT_IN_LIST", Description = "Parameter Not In List")]
        PARAMETER_NOT_IN_LIST = 147,
        /// <summary>
        /// MODIFIED_IN_BETWEEN and MODIFIED_NOT_IN_BETWEEN have no Group or SymbolPattern, unlike
        /// Between and NotBetween (10, 13), which have both.
        /// </summary>
        [Uid("B8D76936-23D7-4A3E-BE47-A2E546F9617D")]
        [Display(Name = "FilterGenerator.MODIFIED_IN_BETWEEN", Description = "Modified In Between")]
        MODIFIED_IN_BETWEEN = 148,
        [Uid("65076816-1FFA-4719-8DAF-0A0F38BF808B")]
        [Display(Name = "FilterGenerator.MODIFIED_NOT_IN_BETWEEN", Description = "Modified Not In Between")]
        MODIFIED_NOT_IN_BETWEEN = 149,
        /// <summary>
        /// IsUnknown and ValueIsDesiredValue have no group or pattern. Their Display Names share
        /// the FilterGenerator prefix used by every member from 134 on.
        /// </summary>
        [Uid("B2D88B66-7700-44E5-9D12-8001BE86A2E6")]
        [Display(Name = "FilterGenerator.IsUnknown", Description = "Is Unknown")]
        IsUnknown = 150,
        /// <summary>
        /// The last member is at 151. A new member needs a value of 152 or higher: reusing an
        /// existing number would give two names one value, and converting that number back to a
        /// name would return only one of them.
        /// </summary>
        [Uid("C772309F-E16C-4381-9642-5E374CB035E1")]
        [Display(Name = "FilterGenerator.ValueIsDesiredValue", Description = "Value Is Desired Value")]
        ValueIsDesiredValue = 151,
    }
}

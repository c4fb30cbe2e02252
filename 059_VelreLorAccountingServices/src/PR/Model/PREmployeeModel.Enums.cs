/*
 * Defines the employee code sets for skill level, ETP payment type, lump sum payment A type,
 * gender and ethnicity. Every set is numbered from 1, and each member carries a Description
 * attribute with its display text.
 */
using VelreLor.AccountingCore.Entities;
using System.ComponentModel;

namespace VelreLor.AccountingServices.PR.Model
{
    /// <summary>
    /// Starting at 1 means default(PREmployeeSkillLevel), which is 0, names no member, so an unset
    /// value cannot be mistaken for Other.
    /// </summary>
    public enum PREmployeeSkillLevel
    {
        [Description("Other")]
        Other = 1,

        [Description("Journeyman")]
        Journeyman = 2,

        [Description("Apprentice")]
        Apprentice = 3,

        [Description("Trainee")]
        Trainee = 4,
    }

    public enum PREmployeeETPPaymentType
    {
        /// <summary>
        /// Descriptions are padded so the dash lines up: "Life Benefit   - R", "Death Benefit  - D"
        /// and "Mult same term - S" all have the dash at index 15, with the letter two places after
        /// it.
        /// </summary>
        [Description("Life Benefit   - R")]
        LifeBenefit_R = 1,

        [Description("Life Benefit   - O")]
        LifeBenefit_O = 2,

        [Description("Mult same term - S")]
        LifeBenefit_MultipleETPsForSameTermination_S = 3,

        [Description("Mult same term - P")]
        LifeBenefit_MultipleETPsForSameTermination_P = 4,

        [Description("Death Benefit  - D")]
        DeathBenefit_D = 5,

        [Description("Death Benefit  - B")]
        DeathBenefit_MultipleETPsForSameTermination_B = 6,

        [Description("Death Benefit  - N")]
        DeathBenefit_NotDependant_N = 7,

        [Description("Death Benefit  - T")]
        DeathBenefit_ToTrustee_T = 8,
    }

    public enum PREmployeeLumpSumPaymentAType
    {
        /// <summary>
        /// The Description here is the bare letter, so any display built from it shows only R or T.
        /// </summary>
        [Description("R")]
        LumpSumPaymentAType_R = 1,

        [Description("T")]
        LumpSumPaymentAType_T = 2,
    }

    public enum PREmployeeGender
    {
        [Description("Male")]
        Male = 1,

        [Description("Female")]
        Female = 2,

        /// <summary>
        /// The member name Other differs from its text, so code that matches on names and displays
        /// that read Description use different words.
        /// </summary>
        [Description("Intersex/indeterm")]
        Other = 3,
        
        [Description("Not stated")]
        NotStated = 4,
    }

    public enum PREmployeeEthnicity
    {
        [Description("Caucasian")]
        Caucasian = 1,

        [Description("Black")]
        Black = 2,

        [Description("Hispanic")]
        Hispanic = 3,

        [Description("Asian")]
        Asian = 4,

        [Description("American Indian")]
        AmericanIndian = 5,

        /// <summary>
        /// Other is 6, below PacificIslander 7 through TwoOrMoreRaces 9, so sorting by value does
        /// not put Other last, and renumbering would change what any stored integer maps to.
        /// </summary>
        [Description("Other")]
        Other = 6,

        [Description("Pacific Islander")]
        PacificIslander = 7,

        [Description("Alaskan Native")]
        AlaskanNative = 8,

        [Description("Two or more races")]
        TwoOrMoreRaces = 9,
    }
}

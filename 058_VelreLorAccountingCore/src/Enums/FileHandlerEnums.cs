namespace VelreLor.AccountingCore.Enums
{
    /// <summary>
    /// History is 4 instead of 3; these values must not be renumbered in sequence.
    /// </summary>
    public enum FileCode
    {
        Default = 0,
        NewActive = 1,
        CurrentStandard = 2,
        History = 4
    }

    public enum SectionCodes
    {
        // Unsegmented files.
        Entire = 0,

        // Segmented files.
        PrefixA = 1,

        /// <summary>
        /// Values 1 to 5 are single segments, and 6 to 11 name combinations of them.
        /// </summary>
        PrefixB = 2,
        PrefixC = 3,
        Base = 4,
        Suffix = 5,

        // Multi segments.
        FullPrefix = 6,

        BaseSuffix = 7,
        EntireBase = 8,
        PrefixAB = 9,
        PrefixABC = 10,
        PrefixBC = 11,

        // Special aliases. Files must be built with these sections of this name as indicated.
        // Generally, what this name stands for mnemonically.

        Section1 = 1,   // Default section.
        /// <summary>
        /// Section1 to Section4 reuse values 1 to 4, so they equal PrefixA to Base. A switch cannot
        /// use both names of a pair, and ToString may return either name.
        /// </summary>
        Section2 = 2,   // Account Group.
        Section3 = 3,   // Account Number.
        Section4 = 4    // Department.
    }
}

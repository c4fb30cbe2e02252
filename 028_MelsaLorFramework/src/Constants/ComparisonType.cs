namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Foil Logic Type
    /// </summary>
    public enum ComparisonType
    {
        /// <summary>
        /// Values are explicit, and Field is the default.
        /// </summary>
        Field = 0,

        Value = 1,

        NoneValue = 2,

        SpecificValue = 3
    }
}

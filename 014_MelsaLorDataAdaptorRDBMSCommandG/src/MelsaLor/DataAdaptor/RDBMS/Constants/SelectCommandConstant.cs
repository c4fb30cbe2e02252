namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    /// <summary>
    /// Characters the select generators strip from names.
    /// </summary>
    public static class SelectCommandConstant
    {
        /// <summary>Opening and closing square bracket, in that order.</summary>
        public static readonly char[] Bracket = { '[', ']' };
    }
}

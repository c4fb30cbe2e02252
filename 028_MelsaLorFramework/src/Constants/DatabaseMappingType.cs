namespace MelsaLor.Framework.Constants
{
    public enum DatabaseMappingType
    {
        /// <summary>
        /// Starts at one, so a default of 0 matches no member.
        /// </summary>
        Schema = 1,
        Database = 2,
    }
}

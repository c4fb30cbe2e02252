namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// The sort choices a filter field offers.
    /// </summary>
    public static class SortTypes
    {
        /// <summary>Ascending, descending or unsorted.</summary>
        public const string AscDescOff = "AscDescOff";
    }
}

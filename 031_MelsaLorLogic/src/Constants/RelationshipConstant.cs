namespace MelsaLor.Logic
{
    /// <summary>
    /// Join kinds of a relationship that the designer treats apart from the ordinary joins.
    /// </summary>
    public static class RelationshipConstant
    {
        // A lookup relationship may leave its join or foreign field unset.
        public const string Lookup = "Lookup";
    }
}

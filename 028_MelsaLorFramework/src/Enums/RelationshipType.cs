namespace MelsaLor.Framework.Enums
{
    /// <summary>
    /// Kind of a report relationship, stored as its number in Relationship.RelationshipType: a
    /// normal join the user made, or a virtual one that the designer turns into a normal one.
    /// </summary>
    public enum RelationshipType
    {
        Normal = 0,
        Virtual = 1
    }
}

namespace MelsaLor.Logic.ReportDesigner
{
    /// <summary>
    /// Holds a relationship for a key-join filter: a key join passes when it repeats the
    /// relationship's own join and foreign fields (as the duplicate-condition check does).
    /// </summary>
    internal sealed class RelationshipJoinFilter
    {
        public MelsaLor.Framework.Models.Relationship Relationship;

        internal bool Matches(MelsaLor.Framework.Models.RelationshipKeyJoin keyJoin)
        {
            return keyJoin.JoinFieldId == Relationship.JoinFieldId && keyJoin.ForeignFieldId == Relationship.ForeignFieldId;
        }
    }
}

/*
 * Names the keys under which a relationship's join side and foreign side are stored while it is
 * reversed. Each Join key has a Foreign twin for the connection, the category id and name, the
 * field alias, id, name, type and unique name, and the query source alias, id, name and unique
 * name. Every value equals its constant's name, so a key reads the same in code and in the stored
 * data.
 */
namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    /// <summary>
    /// Keys under which a relationship's join and foreign values are kept while the relationship is reversed.
    /// </summary>
    internal static class RelationshipFieldName
    {
        /// <summary>
        /// Plain Alias has no Join or Foreign twin.
        /// </summary>
        public const string Alias = "Alias";
        public const string ForeignAlias = "ForeignAlias";
        public const string ForeignConnectionId = "ForeignConnectionId";
        public const string ForeignDataSourceCategoryId = "ForeignDataSourceCategoryId";
        public const string ForeignDataSourceCategoryName = "ForeignDataSourceCategoryName";
        public const string ForeignFieldAlias = "ForeignFieldAlias";
        public const string ForeignFieldId = "ForeignFieldId";
        public const string ForeignFieldName = "ForeignFieldName";
        public const string ForeignFieldType = "ForeignFieldType";
        public const string ForeignFieldUniqueName = "ForeignFieldUniqueName";
        public const string ForeignQuerySourceAlias = "ForeignQuerySourceAlias";
        public const string ForeignQuerySourceId = "ForeignQuerySourceId";
        public const string ForeignQuerySourceName = "ForeignQuerySourceName";
        public const string ForeignQuerySourceUniqueName = "ForeignQuerySourceUniqueName";
        public const string JoinConnectionId = "JoinConnectionId";
        public const string JoinDataSourceCategoryId = "JoinDataSourceCategoryId";
        public const string JoinDataSourceCategoryName = "JoinDataSourceCategoryName";
        public const string JoinFieldAlias = "JoinFieldAlias";
        public const string JoinFieldId = "JoinFieldId";
        public const string JoinFieldName = "JoinFieldName";
        public const string JoinFieldType = "JoinFieldType";
        public const string JoinFieldUniqueName = "JoinFieldUniqueName";
        public const string JoinQuerySourceAlias = "JoinQuerySourceAlias";
        public const string JoinQuerySourceId = "JoinQuerySourceId";
        public const string JoinQuerySourceName = "JoinQuerySourceName";
        public const string JoinQuerySourceUniqueName = "JoinQuerySourceUniqueName";
        /// <summary>
        /// These two keys are matched exactly as written, including the Specifict spelling in both
        /// name and value.
        /// </summary>
        public const string SpecifictForeignFieldAlias = "SpecifictForeignFieldAlias";
        public const string SpecifictJoinFieldAlias = "SpecifictJoinFieldAlias";
    }
}

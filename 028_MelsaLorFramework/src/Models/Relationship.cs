using System.Collections.Generic;
using System.Linq;
using System;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// A report's join to another data source, made of one or more key pairs in
    /// RelationshipKeyJoins that share this join type and alias.
    /// </summary>
    [Entity(EntityProviderKey.Dictionary.TelteraRelationship)]
    public class Relationship : RelationshipBase, ICloneable
    {
        public bool Deleted { get; set; }
        /// <summary>Stored already, so saved by update rather than insert.</summary>
        public bool NeedUpdate { get; set; }

        private string _selectedForeignAlias = string.Empty;

        /// <summary>
        /// The key join list starts empty, not null, so Clone can project it without a null check.
        /// </summary>
        public Relationship()
        {
            RelationshipKeyJoins = new List<RelationshipKeyJoin>();
        }

#region Entity field
        private Guid _joinConnectionId;
        /// <summary>
        /// stored in both relationship and relationshipKeyJoin
        /// </summary>
        [HashCodeMember]
        public Guid JoinConnectionId {
            get { return _joinConnectionId; }
            set { _joinConnectionId = value; }
        }
        private Guid _foreignConnectionId;
        /// <summary>
        /// stored in both relationship and relationshipKeyJoin
        /// </summary>
        [HashCodeMember]
        public Guid ForeignConnectionId {
            get { return _foreignConnectionId; }
            set { _foreignConnectionId = value; }
        }

        private string _joinQuerySourceAlias;

        /// <summary>
        /// stored in both relationship and relationshipKeyJoin
        /// </summary>
        public string JoinQuerySourceAlias
        {
            get { return _joinQuerySourceAlias?.Trim(); }
            set { _joinQuerySourceAlias = value; }
        }

        private string _foreignQuerySourceAlias;

        /// <summary>
        /// stored in both relationship and relationshipKeyJoin
        /// </summary>
        public string ForeignQuerySourceAlias
        {
            get { return _foreignQuerySourceAlias?.Trim(); }
            set { _foreignQuerySourceAlias = value; }
        }

        private string _joinFieldAlias;

        /// <summary>
        /// stored in both relationship and relationshipKeyJoin
        /// </summary>
        public string JoinFieldAlias
        {
            get { return _joinFieldAlias?.Trim(); }
            set { _joinFieldAlias = value; }
        }

        private string _specifictJoinFieldAlias;

        /// <summary>
        /// stored in both relationship and relationshipKeyJoin
        /// </summary>
        public string SpecifictJoinFieldAlias
        {
            get { return _specifictJoinFieldAlias; }
            set { _specifictJoinFieldAlias = value; }
        }

        private string _foreignFieldAlias;

        /// <summary>
        /// stored in both relationship and relationshipKeyJoin
        /// </summary>
        public string ForeignFieldAlias
        {
            get { return _foreignFieldAlias?.Trim(); }
            set { _foreignFieldAlias = value; }
        }

        private string _specifictForeignFieldAlias;

        /// <summary>
        /// stored in both relationship and relationshipKeyJoin
        /// </summary>
        public string SpecifictForeignFieldAlias
        {
            get { return _specifictForeignFieldAlias; }
            set { _specifictForeignFieldAlias = value; }
        }

        private string _alias;
        /// <summary>
        /// stored in both relationship and relationshipKeyJoin
        /// </summary>
        [EntityMember]
        [HashCodeMember]
        public string Alias
        {
            get { return _alias?.Trim(); }
            set { _alias = value; }
        }

        private bool _systemRelationship;
        /// <summary>
        /// stored in both relationship and relationshipKeyJoin
        /// </summary>
        [EntityMember]
        public bool SystemRelationship
        {
            get { return _systemRelationship; }
            set { _systemRelationship = value; }
        }

        private string _joinType;
        /// <summary>
        /// stored in both relationship and relationshipKeyJoin
        /// </summary>
        [EntityMember]
        [HashCodeMember]
        public string JoinType
        {
            get { return _joinType?.Trim(); }
            set { _joinType = value; }
        }

        private Guid? _parentRelationshipId;

        /// <summary>
        /// stored in both relationship and relationshipKeyJoin
        /// </summary>
        [EntityMember]
        public Guid? ParentRelationshipId
        {
            get { return _parentRelationshipId; }
            set { _parentRelationshipId = value; }
        }

        private string _position;

        /// <summary>
        /// Stored in both relationship and relationshipKeyJoin as table relationships are listed top to bottom
        ///  and the subselect relationships are listed right to left
        /// </summary>
        public string Position
        {
            get { return _position?.Trim(); }
            set { _position = value; }
        }
        private int _relationshipPosition;
        /// <summary>
        /// stored in both relationship and relationshipKeyJoin
        /// </summary>
        [EntityMember]
        public int RelationshipPosition
        {
            get { return _relationshipPosition; }
            set { _relationshipPosition = value; }
        }

        private List<RelationshipKeyJoin> _relationshipKeyJoins;

        /// <summary>
        /// stored in both relationship and relationshipKeyJoin
        /// </summary>
        [HashCodeEntity]
        public List<RelationshipKeyJoin> RelationshipKeyJoins
        {
            get { return _relationshipKeyJoins; }
            set { _relationshipKeyJoins = value; }
        }

        private Guid? _reportId;
        /// <summary>
        /// stored in both relationship and relationshipKeyJoin
        /// </summary>
        [EntityMember]
        public Guid? ReportId
        {
            get { return _reportId; }
            set { _reportId = value; }
        }
        private string _foreignAlias;
        [HashCodeMember]
        [EntityMember]
        public string ForeignAlias
        {
            get { return _foreignAlias?.Trim(); }
            set { _foreignAlias = value; }
        }
        private string _joinQuerySourceUniqueName;
        public string JoinQuerySourceUniqueName
        {
            get { return _joinQuerySourceUniqueName; }
            set { _joinQuerySourceUniqueName = value; }
        }

        private string _joinFieldUniqueName;
        public string JoinFieldUniqueName
        {
            get { return _joinFieldUniqueName; }
            set { _joinFieldUniqueName = value; }
        }
        private string _forgeinQuerySourceUniqueName;
        public string ForgeinQuerySourceUniqueName
        {
            get { return _forgeinQuerySourceUniqueName; }
            set { _forgeinQuerySourceUniqueName = value; }
        }

        private string _forgeinFieldUniqueName;
        public string ForgeinFieldUniqueName
        {
            get { return _forgeinFieldUniqueName; }
            set { _forgeinFieldUniqueName = value; }
        }

        // The two ends and their field names as the schema loader reads them from the database.
        public QuerySource JoinQuerySource { get; set; }
        public QuerySource ForeignQuerySource { get; set; }
        public string OriginJoinFieldName { get; set; }
        public string OriginForeignFieldName { get; set; }

        [HashCodeMember]
        public string TempId { get; set; }

        public string AliasTempId { get; set; }

        /// <summary>The table or view the alias stands for: the foreign data source.</summary>
        public string TableViewName => ForeignQuerySourceName;

        /// <summary>The left-hand (join) side of the relationship.</summary>
        public string LhsVirtualDatabaseName => JoinDataSourceCategoryName;
        public string LhsVirtualQuerySourceName => JoinQuerySourceName;
        private Guid _originalId;
        public Guid OriginalId
        {
            get { return _originalId; }
            set { _originalId = value; }
        }

        private bool _isForeignDataObjectAlias;
        public bool IsForeignDataObjectAlias
        {
            get { return _isForeignDataObjectAlias; }
            set { _isForeignDataObjectAlias = value; }
        }
#endregion

        [HashCodeMember]
        public string SelectedForeignAlias
        {
            get
            {
                // Built lazily from ForeignQuerySourceId and the foreign alias, falling back to
                // ForeignQuerySourceName when the alias is empty; once built it is cached and not
                // rebuilt if those values change later.
                if (string.IsNullOrEmpty(_selectedForeignAlias))
                    _selectedForeignAlias = string.Format(FilterConstant.QuerySource.UNIQUE_ALIAS_FORMAT, ForeignQuerySourceId, (!string.IsNullOrEmpty(ForeignAlias) ? ForeignAlias : ForeignQuerySourceName));
                return _selectedForeignAlias;
            }
            set
            {
                _selectedForeignAlias = value;
                // A null value clears the cache, so the next get rebuilds the key from the current
                // id and alias.
                if (value == null) return;
                int pos = value.IndexOf(FilterConstant.QuerySource.UNIQUE_ALIAS_DELIMETER);
                // With no delimiter, or one at the very start, there is no id prefix to parse and
                // ForeignQuerySourceId is left unchanged.
                if (pos <= 0) return;
                //assume selected foreign alias is already valid (exist in available relationship)
                ForeignQuerySourceId = new Guid(value.Substring(0, pos));
            }
        }

        /// <summary>
        /// Unlike the key joins and other entities this does not call base.ResetId; it only clears
        /// the report link here and on each key join.
        /// </summary>
        public override void ResetId()
        {
            ReportId = Guid.Empty;
            if (RelationshipKeyJoins != null)
            {
                RelationshipKeyJoins.ForEach(x => x.ResetId());
            }            
        }

        /// <summary>
        /// Returns the alias part after the first delimiter of SelectedForeignAlias, or empty when
        /// there is no id prefix or the alias equals originQuerySourceName ignoring case.
        /// </summary>
        public string GetForeignAlias(string originQuerySourceName)
        {
            var pos = SelectedForeignAlias.IndexOf(FilterConstant.QuerySource.UNIQUE_ALIAS_DELIMETER);
            if (pos <= 0) return string.Empty;
            var foreignQsName = SelectedForeignAlias.Substring(pos + 1);
            if (foreignQsName.Equals(originQuerySourceName, StringComparison.OrdinalIgnoreCase)) return string.Empty;
            return foreignQsName;
        }

        /// <summary>
        /// The join-side alias, or the given name when the relationship has none.
        /// </summary>
        public string GetJoinAlias(string fallback)
        {
            return string.IsNullOrEmpty(Alias) ? fallback : Alias;
        }

        /// <summary>
        /// Each key join is cloned so the copy's list can be edited without touching this one;
        /// strings and other reference members stay shared. Throws if RelationshipKeyJoins is null.
        /// </summary>
        public object Clone()
        {
            var cloneObject = MemberwiseClone() as Relationship;
            cloneObject.RelationshipKeyJoins =
                RelationshipKeyJoins.Select(x => x.Clone() as RelationshipKeyJoin).ToList();
            return cloneObject;
        }
        public bool IsRelatedToDataSource { get; set; }
        public bool isNewRecord { get; set; }
        public List<Relationship> SubQueries { get; set; }
        public int SubqueryLevel { get; set; }
        public bool IsExpandedRelationship { get; set; }
        public List<Guid> PkTableIds { get; set; } = new List<Guid>();
        public int RelationshipType { get; set; }
        public bool? IsCheckedRelationship { get; set; }
        public bool IsDynamic { get; set; }
        public string InvalidMessage { get; set; }
        public bool IsExtraConnectionTable { get; set; }
        public Guid? ExtraTableQuerySourceId { get; set; }
        public Connection Connection { get; set; }
        public bool IsSameForeignRelationship(Relationship other) => other != null && JoinQuerySourceId == other.JoinQuerySourceId && ForeignQuerySourceId == other.ForeignQuerySourceId && JoinType == other.JoinType;
    }
}

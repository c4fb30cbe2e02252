/*
 * Models one key pair of a relationship join: a join-side and a foreign-side source and field, an
 * operator and an optional comparison value, linked to its parent by RelationshipId. The two
 * Selected…SourceAlias properties build, cache and parse a combined text of a source id and its
 * alias. Setting one of them writes the parsed id back into JoinQuerySourceId or
 * ForeignQuerySourceId on the base. GetForeignAlias reads the cached foreign text, so it sees a
 * value only after that property has been read or set. Relationship clones and resets each of its
 * key joins through Clone and ResetId.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Models
{
    [Entity(EntityProviderKey.Dictionary.TelteraRelationshipKeyJoin)]
    public class RelationshipKeyJoin : RelationshipBase, ICloneable
    {
        /// <summary>
        /// Empty means not yet computed. The Selected getters below fill these fields lazily and
        /// keep the result until it is set again.
        /// </summary>
        private string _selectedJoinSourceAlias = string.Empty;
        private string _selectedForeignSourceAlias = string.Empty;

        #region Properties
        private Guid _relationshipId;
        [HashCodeMember]
        [EntityMember]
        public Guid RelationshipId
        {
            get { return _relationshipId; }
            set { _relationshipId = value; }
        }

        // Operator of a key join made from a relationship.
        public const string OperatorIn = "IN";

        private string _operator;
        [EntityMember]
        [HashCodeMember]
        public string Operator
        {
            get { return _operator?.Trim(); }
            set { _operator = value; }
        }

        /// <summary>
        /// JoinSourceAlias and ForeignSourceAlias are returned trimmed, so a whitespace-only alias
        /// reads as empty and the Selected getters fall back to the query source name.
        /// </summary>
        private string _joinSourceAlias;
        [HashCodeMember]
        [EntityMember]
        public string JoinSourceAlias
        {
            get { return _joinSourceAlias?.Trim(); }
            set { _joinSourceAlias = value; }
        }

        /// <summary>
        /// Unlike the aliases, the Specifict field aliases are returned untrimmed.
        /// </summary>
        private string _specifictJoinFieldAlias;
        public string SpecifictJoinFieldAlias
        {
            get { return _specifictJoinFieldAlias; }
            set { _specifictJoinFieldAlias = value; }
        }
        private string _foreignSourceAlias;
        [EntityMember]
        [HashCodeMember]
        public string ForeignSourceAlias
        {
            get { return _foreignSourceAlias?.Trim(); }
            set { _foreignSourceAlias = value; }
        }

        private string _specifictForeignFieldAlias;
        public string SpecifictForeignFieldAlias
        {
            get { return _specifictForeignFieldAlias; }
            set { _specifictForeignFieldAlias = value; }
        }
        private int _position;
        [EntityMember]
        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }

        [HashCodeMember]
        public string TempId { get; set; }

        private string _joinQuerySourceUniqueName;
        [EntityMember]
        public string JoinQuerySourceUniqueName
        {
            get { return _joinQuerySourceUniqueName; }
            set { _joinQuerySourceUniqueName = value; }
        }

        private string _joinFieldUniqueName;
        [EntityMember]
        public string JoinFieldUniqueName
        {
            get { return _joinFieldUniqueName; }
            set { _joinFieldUniqueName = value; }
        }
        private string _forgeinQuerySourceUniqueName;
        [EntityMember]
        public string ForgeinQuerySourceUniqueName
        {
            get { return _forgeinQuerySourceUniqueName; }
            set { _forgeinQuerySourceUniqueName = value; }
        }

        private string _forgeinFieldUniqueName;
        [EntityMember]
        public string ForgeinFieldUniqueName
        {
            get { return _forgeinFieldUniqueName; }
            set { _forgeinFieldUniqueName = value; }
        }

        private string _comparisonValue;
        [EntityMember]
        public string ComparisonValue
        {
            get { return _comparisonValue; }
            set { _comparisonValue = value; }
        }

        private Guid? _convertedFromRelationshipId;
        /// <summary>
        /// this field support relationship conversion feature: from sql to design relationship
        /// </summary>
        public Guid? ConvertedFromRelationshipId
        {
            get { return _convertedFromRelationshipId; }
            set { _convertedFromRelationshipId = value; }
        }
        #endregion

        public string SelectedJoinSourceAlias
        {
            get
            {
                // Built once from JoinQuerySourceId and the alias, or from JoinQuerySourceName
                // when the alias is empty. Later changes to those values do not reach the cached
                // text until it is set to null or empty.
                if (string.IsNullOrEmpty(_selectedJoinSourceAlias))
                    _selectedJoinSourceAlias = string.Format(FilterConstant.QuerySource.UNIQUE_ALIAS_FORMAT, JoinQuerySourceId,
                        (!string.IsNullOrEmpty(JoinSourceAlias) ? JoinSourceAlias : JoinQuerySourceName));
                return _selectedJoinSourceAlias;
            }
            set
            {
                // The value is stored even when it cannot be parsed. When pos is 0 or less there
                // is no delimiter, or it sits at the very start, and JoinQuerySourceId keeps its
                // old value. A prefix that is not a Guid makes the Guid constructor throw
                // FormatException after the field has already been assigned.
                _selectedJoinSourceAlias = value;
                if (value == null) return;
                int pos = value.IndexOf(FilterConstant.QuerySource.UNIQUE_ALIAS_DELIMETER);
                if (pos <= 0) return;
                //assume selected join alias is already valid
                JoinQuerySourceId = new Guid(value.Substring(0, pos));
            }
        }
        

        public string SelectedForeignSourceAlias
        {
            get
            {
                // Cached the same way as the join side, from ForeignQuerySourceId and
                // ForeignSourceAlias, with ForeignQuerySourceName as the fallback.
                if (string.IsNullOrEmpty(_selectedForeignSourceAlias))
                    _selectedForeignSourceAlias = string.Format(FilterConstant.QuerySource.UNIQUE_ALIAS_FORMAT, ForeignQuerySourceId,
                        !string.IsNullOrEmpty(ForeignSourceAlias) ? ForeignSourceAlias : ForeignQuerySourceName);
                return _selectedForeignSourceAlias;
            }
            set
            {
                // Parsed like SelectedJoinSourceAlias, but updates ForeignQuerySourceId.
                _selectedForeignSourceAlias = value;
                if (value == null) return;
                int pos = value.IndexOf(FilterConstant.QuerySource.UNIQUE_ALIAS_DELIMETER);
                if (pos <= 0) return;
                //assume selected foreign alias is already valid (exist in available relationship)
                ForeignQuerySourceId = new Guid(value.Substring(0, pos));
            }
        }

        public string GetForeignAlias(string originQuerySourceName)
        {
            // Uses the backing field, not the property. If the foreign alias was never computed by
            // the getter or given to the setter, the field is empty, IndexOf returns -1 and the
            // result is empty.
            var pos = _selectedForeignSourceAlias.IndexOf(FilterConstant.QuerySource.UNIQUE_ALIAS_DELIMETER);
            if (pos <= 0) return string.Empty;
            // Takes the text starting one character past the delimiter position. It is dropped
            // when it equals originQuerySourceName, ignoring case, so a source named by its own
            // name yields empty rather than an alias.
            var foreignQsName = _selectedForeignSourceAlias.Substring(pos + 1);
            if (foreignQsName.Equals(originQuerySourceName, StringComparison.OrdinalIgnoreCase)) return string.Empty;
            return foreignQsName;
        }

        public override void ResetId()
        {
            // Clears the ids kept by the base, then the link to the parent relationship.
            // Relationship.ResetId runs this on each of its key joins.
            base.ResetId();            
            RelationshipId = Guid.Empty;
        }

        #region Clone()
        public object Clone()
        {
            // Shallow copy. The fields declared here are strings, Guids, ints and bools, and the
            // cached Selected alias texts carry over to the copy as they are.
            return MemberwiseClone();
        }
        #endregion

        #region CombinationKey
        //return a key concat of ds, field1, comparision operator, field2
        [HashCodeMember]
        [TelteraJsonIgnore]
        public override string CombinationKey
        {
            get
            {
                var list = new List<string>()
                {
                    JoinQuerySourceName,
                    JoinQuerySourceId.ToString(),
                    JoinFieldId?.ToString(),

                    ForeignQuerySourceName,
                    ForeignQuerySourceId.ToString(),
                    ForeignFieldId?.ToString(),

                    ComparisonOperator?.ToString(),
                    ComparisonValue
                };
                // Sorting makes the key independent of which side is join and which is foreign:
                // swapping the two sources and fields gives the same list and so the same key.
                // Null entries, such as a missing JoinFieldId, sort first and are joined as empty
                // text.
                list.Sort();
                return string.Join(FilterConstant.QuerySource.EQUAL_HASH, list.ToArray());
            }
        }
        #endregion CombinationKey
        public bool IsDynamic { get; set; }
    }
}

/*
 * Describes a join between two query sources, each side carrying a source name and id, an optional
 * field id, a field name and type, and a data source category, along with a comparison operator.
 * String getters return trimmed text while the stored values stay as set. CombinationKey builds
 * one string from the names, ids, field ids and operator, sorted so the result does not depend on
 * which source sits on the join side. Derived classes may override that key, since it is virtual.
 */
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.DBStructure
{
    public abstract class RelationshipBase : Entity
    {
        /// <summary>
        /// Backing fields hold values exactly as assigned; trimming happens only in the string
        /// getters, so a null stays null.
        /// </summary>
        private string joinQuerySourceName;
        private Guid joinQuerySourceId;
        private Guid? joinFieldId;
        private string joinFieldType;
        private string foreignQuerySourceName;
        private Guid foreignQuerySourceId;
        private Guid? foreignFieldId;
        private string foreignFieldType;
        private string joinFieldName;
        private string foreignFieldName;
        private Guid joinDataSourceCategoryId;
        private string joinDataSourceCategoryName;
        private Guid foreignDataSourceCategoryId;
        private string foreignDataSourceCategoryName;

        [HashCodeMember]
        public string JoinQuerySourceName
        {
            get { return joinQuerySourceName?.Trim(); }
            set { joinQuerySourceName = value; }
        }

        [EntityMember]
        [HashCodeMember]
        public Guid JoinQuerySourceId
        {
            get { return joinQuerySourceId; }
            set { joinQuerySourceId = value; }
        }

        [HashCodeMember]
        [EntityMember]
        public Guid? JoinFieldId
        {
            get { return joinFieldId; }
            set { joinFieldId = value; }
        }

        public string JoinFieldType
        {
            get { return joinFieldType?.Trim(); }
            set { joinFieldType = value; }
        }

        [HashCodeMember]
        public string ForeignQuerySourceName
        {
            get { return foreignQuerySourceName?.Trim(); }
            set { foreignQuerySourceName = value; }
        }

        [EntityMember]
        [HashCodeMember]
        public Guid ForeignQuerySourceId
        {
            get { return foreignQuerySourceId; }
            set { foreignQuerySourceId = value; }
        }

        [HashCodeMember]
        [EntityMember]
        public Guid? ForeignFieldId
        {
            get { return foreignFieldId; }
            set { foreignFieldId = value; }
        }

        public string ForeignFieldType
        {
            get { return foreignFieldType?.Trim(); }
            set { foreignFieldType = value; }
        }

        [HashCodeMember]
        public string JoinFieldName
        {
            get { return joinFieldName?.Trim(); }
            set { joinFieldName = value; }
        }

        [HashCodeMember]
        public string ForeignFieldName
        {
            get { return foreignFieldName?.Trim(); }
            set { foreignFieldName = value; }
        }

        public Guid JoinDataSourceCategoryId
        {
            get { return joinDataSourceCategoryId; }
            set { joinDataSourceCategoryId = value; }
        }

        public string JoinDataSourceCategoryName
        {
            get { return joinDataSourceCategoryName?.Trim(); }
            set { joinDataSourceCategoryName = value; }
        }

        public Guid ForeignDataSourceCategoryId
        {
            get { return foreignDataSourceCategoryId; }
            set { foreignDataSourceCategoryId = value; }
        }

        public string ForeignDataSourceCategoryName
        {
            get { return foreignDataSourceCategoryName?.Trim(); }
            set { foreignDataSourceCategoryName = value; }
        }

        /// <summary>
        /// Auto-property without trimming, unlike the other strings here, so surrounding spaces
        /// reach CombinationKey as given.
        /// </summary>
        [EntityMember]
        public string ComparisonOperator { get; set; }

        [HashCodeMember]
        [TelteraJsonIgnore]
        public virtual string CombinationKey
        {
            get
            {
                // Entries may be null when a field id or the operator is missing; the list still
                // keeps all eight slots, and string.Join writes nulls as empty text.
                var parts = new List<string>
                {
                    JoinQuerySourceName,
                    JoinQuerySourceId.ToString(),
                    JoinFieldId?.ToString(),
                    ForeignQuerySourceName,
                    ForeignQuerySourceId.ToString(),
                    ForeignFieldId?.ToString(),
                    ComparisonOperator?.ToString(),
                    string.Empty
                };
                // Sorting makes the key symmetric: with join side (A, id1, field f1) and foreign
                // side (B, id2, field f2), swapping the sides yields the same eight strings, hence
                // the same sorted order and key. Nulls and the empty entry sort to the front.
                parts.Sort();

                // Parts are joined with no separator, so the key is a plain concatenation of the
                // sorted values.
                return string.Join("", parts.ToArray());
            }
        }
    }
}

/*
 * Describes one field of a filter as an entity for the framework's entity layer: which query
 * source field it filters, how it compares, what value it holds and how it is shown. Each string
 * property stores the raw text it is given and trims it only on read, so a null stays null. The
 * copy constructor duplicates a field. ResetId, called on such a copy, runs the base reset and
 * then clears FilterId.
 */
using System;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models
{
    [Entity("TelteraFilterField")]
    public class FilterField : Entity
    {
        /// <summary>
        /// These backing fields keep the text exactly as assigned, and the matching getters return
        /// it trimmed; for example " Total " reads back as "Total".
        /// </summary>
        private string reportFieldAlias;
        private string reportPartTitle;
        private string querySourceType;
        private string alias;
        private string operatorSetting;
        private string value;
        private string sortType;
        private string fontFamily;
        private string textColor;
        private string backgroundColor;

        /// <summary>
        /// A new field starts visible, required and cascading, and every other member keeps its
        /// type default, such as FontSize 0 and empty ids.
        /// </summary>
        public FilterField()
        {
            Visible = true;
            Required = true;
            Cascading = true;
        }

        /// <summary>
        /// Copies each FilterField property from the given field, while members declared in Entity
        /// are not assigned here; a null argument throws NullReferenceException on the first read.
        /// </summary>
        public FilterField(FilterField filterField)
        {
            FilterId = filterField.FilterId;
            // Most strings are copied through their getters, so the copy receives the trimmed
            // text.
            ReportFieldAlias = filterField.ReportFieldAlias;
            // ReportPartTitle is copied from the backing field instead, so its untrimmed text
            // carries over unchanged.
            reportPartTitle = filterField.reportPartTitle;
            QuerySourceFieldId = filterField.QuerySourceFieldId;
            QuerySourceType = filterField.QuerySourceType;
            QuerySourceId = filterField.QuerySourceId;
            RelationshipId = filterField.RelationshipId;
            Alias = filterField.Alias;
            Position = filterField.Position;
            // These flags come from the source field, not from the defaults set by the
            // parameterless constructor.
            Visible = filterField.Visible;
            Required = filterField.Required;
            Cascading = filterField.Cascading;
            OperatorId = filterField.OperatorId;
            OperatorSetting = filterField.OperatorSetting;
            Value = filterField.Value;
            DataFormatId = filterField.DataFormatId;
            SortType = filterField.SortType;
            FontFamily = filterField.FontFamily;
            FontSize = filterField.FontSize;
            TextColor = filterField.TextColor;
            BackgroundColor = filterField.BackgroundColor;
            FontBold = filterField.FontBold;
            FontItalic = filterField.FontItalic;
            FontUnderline = filterField.FontUnderline;
            QuerySourceUniqueName = filterField.QuerySourceUniqueName;
            QuerySourceFieldName = filterField.QuerySourceFieldName;
            ComparisonFieldUniqueName = filterField.ComparisonFieldUniqueName;
            IsNegative = filterField.IsNegative;
        }

        [EntityMember]
        public Guid FilterId { get; set; }

        [EntityMember]
        public string ReportFieldAlias
        {
            get { return reportFieldAlias?.Trim(); }
            set { reportFieldAlias = value; }
        }

        [EntityMember]
        public string ReportPartTitle
        {
            get { return reportPartTitle?.Trim(); }
            set { reportPartTitle = value; }
        }

        /// <summary>
        /// QuerySourceFieldId, Alias, OperatorId and Value are the only members that carry
        /// HashCodeMember.
        /// </summary>
        [EntityMember]
        [HashCodeMember]
        public Guid QuerySourceFieldId { get; set; }

        [EntityMember]
        public string QuerySourceType
        {
            get { return querySourceType?.Trim(); }
            set { querySourceType = value; }
        }

        /// <summary>
        /// Unlike every other member, QuerySourceId also carries IgnoreUpdate and IgnoreInsert.
        /// </summary>
        [EntityMember]
        [IgnoreUpdate]
        [IgnoreInsert]
        public Guid? QuerySourceId { get; set; }

        [EntityMember]
        public Guid? RelationshipId { get; set; }

        [HashCodeMember]
        [EntityMember]
        public string Alias
        {
            get { return alias?.Trim(); }
            set { alias = value; }
        }

        [EntityMember]
        public int Position { get; set; }

        [EntityMember]
        public bool Visible { get; set; }

        [EntityMember]
        public bool Required { get; set; }

        [EntityMember]
        public bool Cascading { get; set; }

        [HashCodeMember]
        [EntityMember]
        public Guid? OperatorId { get; set; }

        [EntityMember]
        public string OperatorSetting
        {
            get { return operatorSetting?.Trim(); }
            set { operatorSetting = value; }
        }

        [HashCodeMember]
        [EntityMember]
        public string Value
        {
            // this.value names the backing field, because a bare value inside the setter is the
            // implicit parameter.
            get { return this.value?.Trim(); }
            set { this.value = value; }
        }

        [EntityMember]
        public Guid? DataFormatId { get; set; }

        [EntityMember]
        public string SortType
        {
            get { return sortType?.Trim(); }
            set { sortType = value; }
        }

        [EntityMember]
        public string FontFamily
        {
            get { return fontFamily?.Trim(); }
            set { fontFamily = value; }
        }

        [EntityMember]
        public int FontSize { get; set; }

        [EntityMember]
        public string TextColor
        {
            get { return textColor?.Trim(); }
            set { textColor = value; }
        }

        [EntityMember]
        public string BackgroundColor
        {
            get { return backgroundColor?.Trim(); }
            set { backgroundColor = value; }
        }

        [EntityMember]
        public bool FontBold { get; set; }

        [EntityMember]
        public bool FontItalic { get; set; }

        [EntityMember]
        public bool FontUnderline { get; set; }

        [EntityMember]
        public string QuerySourceUniqueName { get; set; }

        [EntityMember]
        public string QuerySourceFieldName { get; set; }

        [EntityMember]
        public string ComparisonFieldUniqueName { get; set; }

        [EntityMember]
        public bool IsNegative { get; set; }

        /// <summary>
        /// Runs the base reset first and then sets FilterId to Guid.Empty, so the field no longer
        /// points at its former filter.
        /// </summary>
        public override void ResetId()
        {
            base.ResetId();
            FilterId = Guid.Empty;
        }
    }
}

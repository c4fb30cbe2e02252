/*
 * Adds the ids of a filter and a field, plus a data type, to the report and paging settings
 * inherited from ReportParameter.
 */
using MelsaLor.Framework.CustomAttributes;
using System;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportFilterParameter : ReportParameter
    {
        private Guid _FilterId;
        private Guid _FieldId;
        private string _DataType;

        public ReportFilterParameter() : base() { }

        public Guid FilterId
        {
            get
            {
                return _FilterId;
            }
            set
            {
                _FilterId = value;
            }
        }

        public Guid FieldId
        {
            get
            {
                return _FieldId;
            }
            set
            {
                _FieldId = value;
            }
        }
        /// <summary>
        /// Stored and returned as given, without the trimming that ReportFilterField.DataType
        /// applies on read.
        /// </summary>
        public string DataType
        {
            get { return _DataType; }
            set { _DataType = value; }
        }
    }
}

/*
 * DatabaseDataType links a database column type name to a framework data type and a .NET type
 * name, and says whether distinct values are allowed. Its four entity-member properties are
 * mapped. DefaultDatabaseTypeLength carries no such attribute and is a string.
 */
using System;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;

namespace MelsaLor.Framework.Models
{
    public class DatabaseDataType : Entity
    {
        private string _dataType;
        private string _telteraDataType;
        private bool _allowDistinct;
        private string _netFrameworkType;

        public DatabaseDataType() { }

        [EntityMember]
        public string DataType
        {
            // The type names are trimmed on read, so padded values still compare equal to their
            // trimmed form, while null stays null.
            get { return _dataType == null ? null : _dataType.Trim(); }
            set { _dataType = value; }
        }

        [EntityMember]
        public string TelteraDataType
        {
            get { return _telteraDataType == null ? null : _telteraDataType.Trim(); }
            set { _telteraDataType = value; }
        }

        [EntityMember]
        public bool AllowDistinct
        {
            get { return _allowDistinct; }
            set { _allowDistinct = value; }
        }

        [EntityMember]
        public string NetFrameworkType
        {
            get { return _netFrameworkType == null ? null : _netFrameworkType.Trim(); }
            set { _netFrameworkType = value; }
        }

        public string DefaultDatabaseTypeLength { get; set; }
    }
}

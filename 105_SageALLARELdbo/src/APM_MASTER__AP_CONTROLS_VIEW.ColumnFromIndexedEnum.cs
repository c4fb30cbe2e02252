using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using System;
using System.CodeDom.Compiler;

namespace Sage.ALLAREL.dbo
{
    public partial class APM_MASTER__AP_CONTROLS_VIEW : GuidRecord, IPOCOCommon
    {
        /// <summary>
        /// Contains properties that give the column schema description of the underlying data source.
        /// </summary>
        public new partial class ColumnInformation
        {
            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id: return _Id;
                }
                throw new InvalidOperationException("Unknown indexed SQL column Name");
            }
        }
    }
}

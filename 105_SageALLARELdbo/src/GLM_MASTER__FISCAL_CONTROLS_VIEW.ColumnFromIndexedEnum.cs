/*
 * Maps a value of the IndexedSQLColumns enum to its Column metadata; the switch handles _Id alone.
 */
#region Using
using System;
using System.Data.SqlClient;
using System.CodeDom.Compiler;
using Newtonsoft.Json;

using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
#endregion Using

namespace Sage.ALLAREL.dbo
{
    public partial class GLM_MASTER__FISCAL_CONTROLS_VIEW : GuidRecord, IPOCOCommon
    {
        #region Metadata
        public partial class ColumnInformation
        {
            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id:
                        return ColumnInformation._Id;

                    // Any other value, including an integer cast to the enum, throws
                    // InvalidOperationException, so callers never receive null.
                    default:
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
        }
        #endregion Metadata
    }
}

/*
 * Supplies Oracle lookup tables for date handling: date-part names to Oracle format codes, GETDATE
 * to SYSDATE, and to_char-style templates by part name. Each property builds a new
 * case-insensitive dictionary on every get, so changing a returned table leaves later reads as
 * they were. Indexing with a missing key throws.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using MelsaLor.DataAdaptor.RDBMS.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.Constants
{
    public class OracleDatabaseConstants: DatabaseConstants
    {
        public OracleDatabaseConstants() { }

        public override Dictionary<string, string> DateParts
        {
            get
            {
                // Because the comparer ignores case, month and MONTH both map to MM.
                return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase){
                    { "YEAR", "YYYY" },
                    { "MONTH", "MM" },
                    { "DAY", "DD" },
                    { "HOUR", "HH24" },
                    { "MINUTE", "MI" },
                    { "SECOND", "SS" },
                };
            }
        }

        public override Dictionary<string, string> DateFunctions
        {
            get
            {
                return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase){
                    { "GETDATE", "SYSDATE" },
                };
            }
        }

        public override Dictionary<string, string> ToCharFunctions
        {
            get
            {
                return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase){
                    { "MONTH", "LPad(to_number(MM), 2, '00')" },
                    { "DAYOFWEEK", "to_number(to_char(SysDate, 'd'))" },
                    { "DAYOFYEAR", "to_number(to_char(SysDate, 'ddd'))" },
                    { "WEEKOFYEAR", "to_char(SysDate, 'ww')" },
                    { "YEARMONTH", "LPad(to_number(MM), 2, '00') || '-' || to_char(YYYY) " },
                };
            }

        }
    }
}

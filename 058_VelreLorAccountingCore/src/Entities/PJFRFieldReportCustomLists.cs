/*
 * Holds the TSCustomList of field report type options and its default.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class PJFRFieldReportCustomLists
    {
        #region Public Properties
        public TSCustomList Type { get; set; }
        #endregion Public Properties
    }
}

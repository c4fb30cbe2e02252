/*
 * Identifies a report by an optional key and tenant id and records when it was modified.
 */
using MelsaLor.Framework.CustomAttributes;
using System;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportKey
    {
        public ReportKey()
        {

        }

        private Guid? _Key;
        private Guid? _TenantId;
        private DateTime _Modified;

        public Guid? Key
        {
            get { return _Key; }
            set { this._Key = value; }
        }

        public Guid? TenantId
        {
            get { return _TenantId; }
            set { _TenantId = value; }
        }

        /// <summary>
        /// A non-nullable DateTime, so it holds DateTime.MinValue until set instead of null.
        /// </summary>
        [TelteraJsonIgnore]
        public DateTime Modified
        {
            get { return this._Modified; }
            set { this._Modified = value; }
        }
    }
}

/*
 * Groups a transmittal with its item list, its custom fields and its sequences of to and CC
 * contacts.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    public class PJTransmittalFull
    {
        #region Public Properties
        public PJTransmittal PJTransmittal { get; set; }
        /// <summary>
        /// These sequences are null until assigned, since no initializer is given.
        /// </summary>
        public IEnumerable<PJTransmittalItem> PJTransmittalItemList { get; set; }
        public IEnumerable<PJContact> CCContacts { get; set; }
        public CustomFields PJTransmittalCustomFields { get; set; }
        public IEnumerable<PJContact> ToContacts { get; set; }
        #endregion Public Properties
    }
}

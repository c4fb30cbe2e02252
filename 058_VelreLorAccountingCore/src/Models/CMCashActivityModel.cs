/*
 * Groups the transaction models of one cash activity under a batch and an origin. The entry list
 * starts empty and cannot be replaced from outside.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Models
{
    public class CMCashActivityModel
    {
        public CMCashActivityModel()
        {
            this.CMTranEntries = new List<CMTransactionModel>();
        }

        public IList<CMTransactionModel> CMTranEntries
        {
            get;
            private set;
        }

        public string Batch;

        public CMAppOfOrigin AppOfOrigin;
    }
}

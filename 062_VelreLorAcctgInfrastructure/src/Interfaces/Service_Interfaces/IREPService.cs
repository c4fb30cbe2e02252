using System.Collections.Generic;
using System.Data.Common;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// IREPService contains methods that create, update and validate REP records on the database.
    /// </summary>
    public interface IREPService
    {
        /// <summary>
        /// Create a new payment record on the REP file based off of a SPS Transaction
        /// </summary>
        /// <param name="spsResponse">IPaymentResponseReturned that contains all the information about the SPS Transaction</param>
        /// <param name="repEntity">Receivable Electronic Payment entity to write back a successful creation of a File.SPS.REP record</param>
        bool CreatePayment(IPaymentResponseReturned spsResponse, ReceivableElectronicPayment repEntity);

        /// <summary>
        /// Create a new payment record on the REP file based off of a SPS Transaction and create an association between that REP and
        /// the AR Deposit Item
        /// </summary>
        /// <param name="spsResponse">IPaymentResponseReturned that contains all the information about the SPS Transaction</param>
        /// <param name="repEntity">Receivable Electronic Payment entity to write back a successful creation of a File.SPS.REP record</param>
        bool CreatePayment(IPaymentResponseReturned spsResponse, ReceivableElectronicPayment repEntity, ARDepositItem arDepositItem);

        /// <summary>
        /// Update an existing REP based off of this REP's key
        /// </summary>
        /// <param name="repEntity">Receivable Electronic Payment entity to update</param>
        bool UpdatePayment(ReceivableElectronicPayment repEntity);

        /// <summary>
        /// Writes a payment record from the entity alone, without a gateway response.
        /// </summary>
        bool CreatePayment(ReceivableElectronicPayment repEntity);

        void InitializeNewPayment(ReceivableElectronicPayment rep);

        /// <summary>
        /// Match and return a subset of unlinked File.SPS.REP (Receivable Electronic Payment) records
        /// </summary>
        /// <param name="key">Records with a key greater than this value are returned</param>
        /// <param name="take">Maximum count of records to return</param>
        /// <returns>Receivable Electronic Payment Entities whose key is greater than <paramref name="key"/></returns>
        IEnumerable<ReceivableElectronicPayment> GetAllUnlinkedGTKey(string key, int take);

        /// <summary>
        /// Links one electronic payment to one AR deposit item by the payment id.
        /// </summary>
        void LinkDepositItemAndPayment(string electronicPaymentID, ARDepositItemKey arDepositItem);

        /// <summary>
        /// Removes the link held by the given deposit item.
        /// </summary>
        void UnlinkDepositItem(ARDepositItemKey arDepositItem);

        /// <summary>
        /// Removes a payment by key; the other overload takes the entity.
        /// </summary>
        bool RemovePayment(string key);

        bool RemovePayment(ReceivableElectronicPayment rep);

        /// <summary>
        /// Reads one payment by its key.
        /// </summary>
        ReceivableElectronicPayment GetPayment(string key);

        List<ARDepositItem> GetARDepositItemsForDeposit(ARDepositKey primaryKey);

        /// <summary>
        /// Finds deposit items not yet linked to a payment that match both customer and amount, for
        /// pairing with a payment.
        /// </summary>
        List<ARDepositItem> GetUnlinkedARDepositItemsForCustomerAndAmount(string customer, double amount);
    }
}

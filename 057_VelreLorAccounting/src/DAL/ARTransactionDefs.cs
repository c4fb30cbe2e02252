/*
 * Holds numeric codes for AR transaction data: header and record numbers, two task IDs each paired
 * with a display name, and enums for source, edit type and transaction type.
 */
namespace VelreLor.Accounting.DAL;

/// <summary>
/// Represents data transaction definitions for ARTransaction.
/// </summary>
public class ARTransactionDefs
{
    public const int GeneralHeaderNum = 1;
    public const int TransactionRecordNum = 1;
    public const int BatchRecordNum = 2;
    public const short ManageElectronicPaymentsTaskID = 3206;
    public const short ElectronicPaymentInterfaceTaskID = 3220;
    public const string ManageElectronicPaymentsTaskName = "Manage Electronic Payments";
    public const string ElectronicPaymentInterfaceTaskName = "Electronic Payment Interface";

    /// <summary>
    /// Numbering starts at 1 and rises by one, so ManageElectronicPayments is 8 and
    /// ElectronicPaymentInterface is 9.
    /// </summary>
    public enum ARBatchOrTransactionSourceValues : int
    {
        InterfaceTrans = 1,
        EnterInvoice,
        Adjustment,
        EnterCashReceipt,
        BillRetainage,
        Import,
        GenerateFinanceCharge,
        ManageElectronicPayments,
        ElectronicPaymentInterface
    }

    /// <summary>
    /// Values run from 1 to 5, ending with Refuld.
    /// </summary>
    public enum AREditTypeValues : int
    {
        NotUsed = 1,
        ApplyUnapply,
        Edit,
        Void,
        Refuld
    }

    /// <summary>
    /// Values run from 1 for IssuedInvoice to 4 for InvoiceAdjustment.
    /// </summary>
    public enum ARTransactionTypeValues : int
    {
        IssuedInvoice = 1,
        Invoice,
        CashReceipt,
        InvoiceAdjustment
    }
}

namespace VelreLor.Accounting.DAL;

/// <summary>
/// Record and header numbers used to locate receivables master data; the same number can name
/// different records in other definition classes.
/// </summary>
public class ARMasterDefs
{
    public enum ARMSettingsBalanceSheetAccountType
    {
        AccountsReceivable,
        RetainageReceivable,
        CustomerCashReceipt,
        OverbilledRetainage,
    }

    public enum ARMSettingsJournalType
    {
        EnterCashReceipts,
        AdjustReceivables,
        EnterInvoices,
        AgeBalances,
        BillRetainage,
        // The journal of the AR transaction file's general record, which cash receipt transactions are written under.
        ARTGeneral
    }

    public const int ProcessingControlsHeaderNum = 1;
    public const int SettingsHeaderNum = 2;
    public const int CustomersRecordNum = 1;
}

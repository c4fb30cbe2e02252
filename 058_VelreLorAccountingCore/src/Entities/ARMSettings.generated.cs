using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;


namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// ARMSettings
    /// </summary>
    public class ARMSettings : EntityBase<Int16>
    {

        /// <summary>
        /// Holds all settings values; strings start as null, the booleans as false and the journal
        /// counts as zero.
        /// </summary>
        private struct ARMSettingsData
        {
            internal DateTime? _YearEndDate;
            internal bool _UsingTaxes;
            internal string _DefaultPrefix;
            internal string _BalanceSheetAccounts_AccountsReceivable;
            internal string _BalanceSheetAccounts_RetainageReceivable;
            internal string _BalanceSheetAccounts_CustomerCashReceipt;
            internal string _BalanceSheetAccounts_OverbilledRetainage;
            internal byte _EnterCashReceiptsJournal;
            internal byte _AdjustReceivablesJournal;
            internal byte _EnterInvoicesJournal;
            internal byte _FinanceChargeJournal;
            internal byte _BillRetainageJournal;
            internal bool _UsingFinanceCharges;
        }

        private ARMSettingsData _data;

        /// <summary>
        /// Primary Key build from one or more fields of class.
        ///</summary>
        public override Int16 PrimaryKey
        {
            // Always returns 0 and the setter ignores its value, so this is a single settings
            // record.
            get
            {
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// Year-end date for the company
        /// </summary>
        public DateTime? YearEndDate
        {
            get
            {
                return _data._YearEndDate;
            }
            // None of these setters raise change notifications, so any change must be read back
            // explicitly.
            set
            {
                _data._YearEndDate = value;
            }
        }

        /// <summary>
        /// Is Sales Tax used as a company's default
        /// </summary>
        public bool UsingTaxes
        {
            get
            {
                return _data._UsingTaxes;
            }
            set
            {
                _data._UsingTaxes = value;
            }
        }

        /// <summary>
        /// The Default General Ledger Prefix.
        /// </summary>
        public string DefaultPrefix
        {
            get
            {
                return _data._DefaultPrefix;
            }
            set
            {
                _data._DefaultPrefix = value;
            }
        }

        /// <summary>
        /// A/R Account in the Balance Sheet
        /// </summary>
        public string BalanceSheetAccounts_AccountsReceivable
        {
            get
            {
                return _data._BalanceSheetAccounts_AccountsReceivable;
            }
            set
            {
                _data._BalanceSheetAccounts_AccountsReceivable = value;
            }
        }

        /// <summary>
        /// The default Retainage Receivable account.
        /// </summary>
        public string BalanceSheetAccounts_RetainageReceivable
        {
            get
            {
                return _data._BalanceSheetAccounts_RetainageReceivable;
            }
            set
            {
                _data._BalanceSheetAccounts_RetainageReceivable = value;
            }
        }

        /// <summary>
        /// The default Customer Cash Receipt account.
        /// </summary>
        public string BalanceSheetAccounts_CustomerCashReceipt
        {
            get
            {
                return _data._BalanceSheetAccounts_CustomerCashReceipt;
            }
            set
            {
                _data._BalanceSheetAccounts_CustomerCashReceipt = value;
            }
        }

        /// <summary>
        /// The default Overbilled Retainage account.
        /// </summary>
        public string BalanceSheetAccounts_OverbilledRetainage
        {
            get
            {
                return _data._BalanceSheetAccounts_OverbilledRetainage;
            }
            set
            {
                _data._BalanceSheetAccounts_OverbilledRetainage = value;
            }
        }

        /// <summary>
        /// The Enter Cash Receipts Journal Count - Company Level.
        /// </summary>
        public byte EnterCashReceiptsJournal
        {
            get
            {
                return _data._EnterCashReceiptsJournal;
            }
            // The byte type limits each journal count to 0 through 255; adding 1 at 255 wraps
            // around to 0 unless checked arithmetic is used.
            set
            {
                _data._EnterCashReceiptsJournal = value;
            }
        }

        /// <summary>
        /// The Adjust Receivables Journal Count - Company Level.
        /// </summary>
        public byte AdjustReceivablesJournal
        {
            get
            {
                return _data._AdjustReceivablesJournal;
            }
            set
            {
                _data._AdjustReceivablesJournal = value;
            }
        }

        /// <summary>
        /// The Enter Invoices Journal Count - Company Level.
        /// </summary>
        public byte EnterInvoicesJournal
        {
            get
            {
                return _data._EnterInvoicesJournal;
            }
            set
            {
                _data._EnterInvoicesJournal = value;
            }
        }

        /// <summary>
        /// The Finance Charge Journal Count - Company Level.
        /// </summary>
        public byte FinanceChargeJournal
        {
            get
            {
                return _data._FinanceChargeJournal;
            }
            set
            {
                _data._FinanceChargeJournal = value;
            }
        }

        /// <summary>
        /// The Bill Retainage Journal Count - Company Level.
        /// </summary>
        public byte BillRetainageJournal
        {
            get
            {
                return _data._BillRetainageJournal;
            }
            set
            {
                _data._BillRetainageJournal = value;
            }
        }

        /// <summary>
        /// Are Finance Charges used as a company's default.
        /// </summary>
        public bool UsingFinanceCharges
        {
            get
            {
                return _data._UsingFinanceCharges;
            }
            set
            {
                _data._UsingFinanceCharges = value;
            }
        }

    }
}

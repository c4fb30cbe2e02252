/*
 * Copies bank account data between CMMBankAccount entities and a flat record whose columns are
 * named by short codes such as BANKACC, so a caller can read and write bank account rows by field
 * name. GetFields supplies the column names and GetKeyFields the key column. SetField copies one
 * column value into an entity, and GetField reads one back out as a boxed object. BeginLoadData
 * and EndLoadData bracket a load by notifying the entity if it implements INotifyLoadData. The
 * mapper keeps no state of its own; the only value carried between calls is the entity's
 * DateTimeStamp, which is assembled from two separate date and time columns.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// The class has no fields, so one instance can serve any number of entities and calls in any
    /// order; everything it reads or changes lives on the entity passed in.
    /// </summary>
    public class CMMBankAccountDataMapper : IDataMapper
    {
        /// <summary>
        /// Tells the entity a batch of SetField calls is starting. Objects that do not implement
        /// INotifyLoadData, including null, are skipped without error, so the call is always
        /// harmless to make.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
            {
                notifyLoadData.BeginLoadData();
            }
        }

        /// <summary>
        /// Closes the bracket opened by BeginLoadData with the same silent skip for objects that do
        /// not implement INotifyLoadData. Nothing here checks that BeginLoadData was called first;
        /// pairing the two is up to the caller.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
            {
                notifyLoadData.EndLoadData();
            }
        }

        /// <summary>
        /// Returns the column names this mapper understands, in the same order as the cases in
        /// SetField and GetField. Each name here has a matching case in both methods. A new list is
        /// built on every call, so a caller may change the returned list without affecting later
        /// calls.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>{"BANKACC","BDESC","BSECID","BRGBLNC","BRGVBLN","BNKBLNC","BNKVBLN","BPSBLNC","BRECDT","BRECBAL","BATYPE","BNAME","BADDR1","BADDR2","BCITY","BSTATE","BZIP","BBRANCH","BMISC1","BCONTCT","BPHONE","BFAX","BEMAIL","BMSCPH1","BMSCPH2","BACCT","BPRVALD","BRECVLD","BAPVALD","BPMVALD","BRMVALD","BAPCSHB","BAPCSHF","BPMCSHB","BPMCSHF","BRMCSHB","BRCCASH","BPRCASH","BGENCSH","BMLTCSH","BAPCABF","BPMCABF","BRMCAB","BOPNCHK","BOPNDEP","BOPNWDL","BOPNAJM","BOPNAJP","BOPNALL","BURCHK","BURDEP","BURWDL","BURADJM","BURADJP","BURALL","BYTDINT","BNYINT","BLYINT","BAPFORM","BAPMAX","BPRFORM","BPRMAX","BSASTAT","BTRFRTY","BABN","BOSTAMP","BDSTAMP","BTSTAMP"};
        }

        /// <summary>
        /// Maps a key number to the columns that make up that key. Key 0 is the single column
        /// BANKACC, which SetField stores as BankAccount.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var keys = new List<string>();
            switch(keyNum)
            {
                case 0:
                    keys.Add("BANKACC");
                    break;
                // Any key number other than 0, negative numbers included, ends in
                // NotImplementedException instead of an empty list, so callers must ask only for
                // key 0.
                default:
                    throw new NotImplementedException();
            }

            return keys;
        }

        /// <summary>
        /// Writes one column value into the entity by unboxing it to the property's type. Each cast
        /// requires the boxed value to be exactly that type: a double column given a boxed float or
        /// decimal throws InvalidCastException rather than converting. A field name that matches no
        /// case, or different letter case such as "bankacc", is ignored without error.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // A dataObject that is null or not a CMMBankAccount makes the whole method a no-op, so
            // a mismatched call fails silently rather than throwing.
            var entity = (dataObject as CMMBankAccount);
            if(entity != null)
            {
                switch(fieldName)
                {
                    case "BANKACC":
                        entity.BankAccount = (string)value;
                        break;
                    case "BDESC":
                        entity.Description = (string)value;
                        break;
                    case "BSECID":
                        entity.SecurityID = (string)value;
                        break;
                    case "BRGBLNC":
                        // Balances and amounts are held as double; a boxed DBNull here, or in any
                        // column other than BRECDT, throws InvalidCastException.
                        entity.RegisterBalance = (double)value;
                        break;
                    case "BRGVBLN":
                        entity.RegisterViewBalance = (double)value;
                        break;
                    case "BNKBLNC":
                        entity.BankBalance = (double)value;
                        break;
                    case "BNKVBLN":
                        entity.BankViewBalance = (double)value;
                        break;
                    case "BPSBLNC":
                        entity.PostedCMBalance = (double)value;
                        break;
                    case "BRECDT":
                        // BRECDT is the only column that accepts DBNull; it becomes a null
                        // LastReconciledDate, meaning no reconciliation date is recorded. Any
                        // other value must be a boxed DateTime.
                        entity.LastReconciledDate = (value is System.DBNull) ? null : (DateTime?)value;
                        break;
                    case "BRECBAL":
                        entity.LastReconciledBalance = (double)value;
                        break;
                    case "BATYPE":
                        // AccountType is unboxed as Int16, so the column must deliver a short; a
                        // boxed int with the same number still fails the cast.
                        entity.AccountType = (Int16)value;
                        break;
                    case "BNAME":
                        entity.BankName = (string)value;
                        break;
                    case "BADDR1":
                        entity.Address1 = (string)value;
                        break;
                    case "BADDR2":
                        entity.Address2 = (string)value;
                        break;
                    case "BCITY":
                        entity.City = (string)value;
                        break;
                    case "BSTATE":
                        entity.State = (string)value;
                        break;
                    case "BZIP":
                        entity.ZIP = (string)value;
                        break;
                    case "BBRANCH":
                        entity.Branch = (string)value;
                        break;
                    case "BMISC1":
                        entity.Misc1 = (string)value;
                        break;
                    case "BCONTCT":
                        entity.ContactName = (string)value;
                        break;
                    case "BPHONE":
                        entity.PhoneNumber = (string)value;
                        break;
                    case "BFAX":
                        entity.FaxNumber = (string)value;
                        break;
                    case "BEMAIL":
                        entity.EmailAddress = (string)value;
                        break;
                    case "BMSCPH1":
                        entity.MiscPhoneNumber1 = (string)value;
                        break;
                    case "BMSCPH2":
                        entity.MiscPhoneNumber2 = (string)value;
                        break;
                    case "BACCT":
                        entity.AccountNumber = (string)value;
                        break;
                    case "BPRVALD":
                        // The validity flags are unboxed straight to bool with no numeric
                        // conversion, so a 0 or 1 arriving as a number throws.
                        entity.ValidPRBankAccount = (bool)value;
                        break;
                    case "BRECVLD":
                        entity.ValidRcvblsBankAcct = (bool)value;
                        break;
                    case "BAPVALD":
                        entity.ValidAPBankAccount = (bool)value;
                        break;
                    case "BPMVALD":
                        entity.ValidPMBankAccount = (bool)value;
                        break;
                    case "BRMVALD":
                        entity.ValidRMBankAccount = (bool)value;
                        break;
                    case "BAPCSHB":
                        entity.APCashAccountBase = (string)value;
                        break;
                    case "BAPCSHF":
                        entity.APCashAccountFull = (string)value;
                        break;
                    case "BPMCSHB":
                        entity.PMCashAccountBase = (string)value;
                        break;
                    case "BPMCSHF":
                        entity.PMCashAccountFull = (string)value;
                        break;
                    case "BRMCSHB":
                        entity.RMCashAccountBase = (string)value;
                        break;
                    case "BRCCASH":
                        entity.ReceivablesCashAccount = (string)value;
                        break;
                    case "BPRCASH":
                        entity.PayrollCashAccount = (string)value;
                        break;
                    case "BGENCSH":
                        entity.GeneralCashAccount = (string)value;
                        break;
                    case "BMLTCSH":
                        entity.MultipleCashAccounts = (bool)value;
                        break;
                    case "BAPCABF":
                        // The column holds a short code that is compared with
                        // CashAccountType.Base. Code 2 sets APUseBaseCashAccount to true; code 1,
                        // and any other code such as 0 or 3, sets it to false. The value must be a
                        // boxed short before it is cast to the enum.
                        entity.APUseBaseCashAccount = ((CashAccountType)(short)value == CashAccountType.Base);
                        break;
                    case "BPMCABF":
                        entity.PMUseBaseCashAccount = ((CashAccountType)(short)value == CashAccountType.Base);
                        break;
                    case "BRMCAB":
                        // Unlike BAPCABF and BPMCABF, this column is unboxed directly as a bool,
                        // so it takes no 1 and 2 code translation.
                        entity.RMUseBaseCashAccount = (bool)value;
                        break;
                    case "BOPNCHK":
                        entity.OpenChecks = (double)value;
                        break;
                    case "BOPNDEP":
                        entity.OpenDeposits = (double)value;
                        break;
                    case "BOPNWDL":
                        entity.OpenWithdrawals = (double)value;
                        break;
                    case "BOPNAJM":
                        entity.OpenAdjustmentsNegative = (double)value;
                        break;
                    case "BOPNAJP":
                        entity.OpenAdjustmentsPositive = (double)value;
                        break;
                    case "BOPNALL":
                        entity.OpenTransactions = (double)value;
                        break;
                    case "BURCHK":
                        entity.UnreconciledChecks = (double)value;
                        break;
                    case "BURDEP":
                        entity.UnreconciledDeposits = (double)value;
                        break;
                    case "BURWDL":
                        entity.UnreconciledWithdrawals = (double)value;
                        break;
                    case "BURADJM":
                        entity.UnreconciledAdjustsNegative = (double)value;
                        break;
                    case "BURADJP":
                        entity.UnreconciledAdjustsPositive = (double)value;
                        break;
                    case "BURALL":
                        entity.UnreconciledTransactions = (double)value;
                        break;
                    case "BYTDINT":
                        entity.YeartoDateInterest = (double)value;
                        break;
                    case "BNYINT":
                        entity.NextYearsInterest = (double)value;
                        break;
                    case "BLYINT":
                        entity.LastYearsInterest = (double)value;
                        break;
                    case "BAPFORM":
                        entity.APCheckFormat = (string)value;
                        break;
                    case "BAPMAX":
                        entity.APMaxCheckAmount = (double)value;
                        break;
                    case "BPRFORM":
                        entity.PRCheckFormat = (string)value;
                        break;
                    case "BPRMAX":
                        entity.PRMaxCheckAmount = (double)value;
                        break;
                    case "BSASTAT":
                        entity.SetupAssistantStatus = (Int16)value;
                        break;
                    case "BTRFRTY":
                        entity.TransferType = (Int16)value;
                        break;
                    case "BABN":
                        entity.ABN = (string)value;
                        break;
                    case "BOSTAMP":
                        entity.OperatorStamp = (string)value;
                        break;
                    case "BDSTAMP":
                        // The date column replaces only the year, month and day of DateTimeStamp
                        // and keeps the hour, minute and second already held, so BDSTAMP and
                        // BTSTAMP can arrive in either order and still combine. Example: a stamp
                        // at 14:30:05 given a date column for day D becomes day D at 14:30:05.
                        // Milliseconds are always reset to zero by this constructor.
                        DateTime dateValue = (DateTime)value;
                        entity.DateTimeStamp = new DateTime(dateValue.Year,
                            dateValue.Month,
                            dateValue.Day,
                            entity.DateTimeStamp.Hour,
                            entity.DateTimeStamp.Minute,
                            entity.DateTimeStamp.Second);
                        break;
                    case "BTSTAMP":
                        // The mirror of BDSTAMP: takes hour, minute and second from the time
                        // column and keeps the date already on the entity. Example: a stamp on day
                        // D at 00:00:00 given a time column of 09:15:40 becomes day D at 09:15:40,
                        // whatever date the time column itself carries.
                        DateTime timeValue = (DateTime)value;
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year,
                            entity.DateTimeStamp.Month,
                            entity.DateTimeStamp.Day,
                            timeValue.Hour,
                            timeValue.Minute,
                            timeValue.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Numeric codes for the BAPCABF and BPMCABF columns: 1 selects the full cash account and 2
        /// the base one. SetField treats every value other than 2 as full, and GetField writes only
        /// 1 or 2.
        /// </summary>
        private enum CashAccountType : int
        {
            Full = 1,
            Base = 2
        }

        /// <summary>
        /// Reads one column value from the entity and returns it boxed in the property's own type,
        /// the reverse of SetField. It returns null when dataObject is not a CMMBankAccount and
        /// when the field name matches no case, so a null result can mean either of those or an
        /// empty value.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            var entity = (dataObject as CMMBankAccount);
            // Starts at null so every path that sets nothing returns null rather than leaving the
            // result unassigned.
            object value = null;
            if(entity != null)
            {
                switch(fieldName)
                {
                    case "BANKACC":
                        value = entity.BankAccount;
                        break;
                    case "BDESC":
                        value = entity.Description;
                        break;
                    case "BSECID":
                        value = entity.SecurityID;
                        break;
                    case "BRGBLNC":
                        value = entity.RegisterBalance;
                        break;
                    case "BRGVBLN":
                        value = entity.RegisterViewBalance;
                        break;
                    case "BNKBLNC":
                        value = entity.BankBalance;
                        break;
                    case "BNKVBLN":
                        value = entity.BankViewBalance;
                        break;
                    case "BPSBLNC":
                        value = entity.PostedCMBalance;
                        break;
                    case "BRECDT":
                        // Boxing a DateTime? with no value yields a plain null rather than DBNull,
                        // so an unset reconciliation date reads back as null.
                        value = entity.LastReconciledDate;
                        break;
                    case "BRECBAL":
                        value = entity.LastReconciledBalance;
                        break;
                    case "BATYPE":
                        value = entity.AccountType;
                        break;
                    case "BNAME":
                        value = entity.BankName;
                        break;
                    case "BADDR1":
                        value = entity.Address1;
                        break;
                    case "BADDR2":
                        value = entity.Address2;
                        break;
                    case "BCITY":
                        value = entity.City;
                        break;
                    case "BSTATE":
                        value = entity.State;
                        break;
                    case "BZIP":
                        value = entity.ZIP;
                        break;
                    case "BBRANCH":
                        value = entity.Branch;
                        break;
                    case "BMISC1":
                        value = entity.Misc1;
                        break;
                    case "BCONTCT":
                        value = entity.ContactName;
                        break;
                    case "BPHONE":
                        value = entity.PhoneNumber;
                        break;
                    case "BFAX":
                        value = entity.FaxNumber;
                        break;
                    case "BEMAIL":
                        value = entity.EmailAddress;
                        break;
                    case "BMSCPH1":
                        value = entity.MiscPhoneNumber1;
                        break;
                    case "BMSCPH2":
                        value = entity.MiscPhoneNumber2;
                        break;
                    case "BACCT":
                        value = entity.AccountNumber;
                        break;
                    case "BPRVALD":
                        value = entity.ValidPRBankAccount;
                        break;
                    case "BRECVLD":
                        value = entity.ValidRcvblsBankAcct;
                        break;
                    case "BAPVALD":
                        value = entity.ValidAPBankAccount;
                        break;
                    case "BPMVALD":
                        value = entity.ValidPMBankAccount;
                        break;
                    case "BRMVALD":
                        value = entity.ValidRMBankAccount;
                        break;
                    case "BAPCSHB":
                        value = entity.APCashAccountBase;
                        break;
                    case "BAPCSHF":
                        value = entity.APCashAccountFull;
                        break;
                    case "BPMCSHB":
                        value = entity.PMCashAccountBase;
                        break;
                    case "BPMCSHF":
                        value = entity.PMCashAccountFull;
                        break;
                    case "BRMCSHB":
                        value = entity.RMCashAccountBase;
                        break;
                    case "BRCCASH":
                        value = entity.ReceivablesCashAccount;
                        break;
                    case "BPRCASH":
                        value = entity.PayrollCashAccount;
                        break;
                    case "BGENCSH":
                        value = entity.GeneralCashAccount;
                        break;
                    case "BMLTCSH":
                        value = entity.MultipleCashAccounts;
                        break;
                    case "BAPCABF":
                        // Turns the flag back into its short code: true gives 2 and false gives 1.
                        // The cast to short matches the unboxing in SetField, so a value read here
                        // can be written back unchanged; a stored code such as 0 reads in as false
                        // and comes back out as 1.
                        value = (short)(entity.APUseBaseCashAccount ? CashAccountType.Base : CashAccountType.Full);
                        break;
                    case "BPMCABF":
                        value = (short)(entity.PMUseBaseCashAccount ? CashAccountType.Base : CashAccountType.Full);
                        break;
                    case "BRMCAB":
                        // Returned as a bool, matching the direct bool unboxing in SetField for
                        // the same column.
                        value = entity.RMUseBaseCashAccount;
                        break;
                    case "BOPNCHK":
                        value = entity.OpenChecks;
                        break;
                    case "BOPNDEP":
                        value = entity.OpenDeposits;
                        break;
                    case "BOPNWDL":
                        value = entity.OpenWithdrawals;
                        break;
                    case "BOPNAJM":
                        value = entity.OpenAdjustmentsNegative;
                        break;
                    case "BOPNAJP":
                        value = entity.OpenAdjustmentsPositive;
                        break;
                    case "BOPNALL":
                        value = entity.OpenTransactions;
                        break;
                    case "BURCHK":
                        value = entity.UnreconciledChecks;
                        break;
                    case "BURDEP":
                        value = entity.UnreconciledDeposits;
                        break;
                    case "BURWDL":
                        value = entity.UnreconciledWithdrawals;
                        break;
                    case "BURADJM":
                        value = entity.UnreconciledAdjustsNegative;
                        break;
                    case "BURADJP":
                        value = entity.UnreconciledAdjustsPositive;
                        break;
                    case "BURALL":
                        value = entity.UnreconciledTransactions;
                        break;
                    case "BYTDINT":
                        value = entity.YeartoDateInterest;
                        break;
                    case "BNYINT":
                        value = entity.NextYearsInterest;
                        break;
                    case "BLYINT":
                        value = entity.LastYearsInterest;
                        break;
                    case "BAPFORM":
                        value = entity.APCheckFormat;
                        break;
                    case "BAPMAX":
                        value = entity.APMaxCheckAmount;
                        break;
                    case "BPRFORM":
                        value = entity.PRCheckFormat;
                        break;
                    case "BPRMAX":
                        value = entity.PRMaxCheckAmount;
                        break;
                    case "BSASTAT":
                        value = entity.SetupAssistantStatus;
                        break;
                    case "BTRFRTY":
                        value = entity.TransferType;
                        break;
                    case "BABN":
                        value = entity.ABN;
                        break;
                    case "BOSTAMP":
                        value = entity.OperatorStamp;
                        break;
                    case "BDSTAMP":
                        // Both BDSTAMP and BTSTAMP return the whole combined DateTimeStamp,
                        // including the part the column does not hold, since no date or time is
                        // split off here.
                        value = entity.DateTimeStamp;
                        break;
                    case "BTSTAMP":
                        value = entity.DateTimeStamp;
                        break;
                }
            }

            // The object is whatever the chosen property held, so reference-typed columns such as
            // strings may return null even for a recognized field.
            return value;
        }
    }
}

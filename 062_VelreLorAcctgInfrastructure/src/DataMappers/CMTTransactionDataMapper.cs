/*
 * Maps the CMTTransaction entity to and from a flat record of named columns, with one switch on
 * the column name for each direction. A data provider can read the column list from GetFields and
 * the key columns from GetKeyFields. When loading, it pushes each raw value into an entity through
 * SetField; when saving, it pulls each value out through GetField. BeginLoadData and EndLoadData
 * only pass start and end notices on to objects that implement INotifyLoadData. The mapper holds
 * no state of its own, and the only link between calls is that the two stamp columns TDSTAMP and
 * TTSTAMP both write and read the single DateTimeStamp property.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Data Mapper for the CMTTransaction entity.
    ///
    /// These methods then provide direct repository access to a specific data source, such as SQL Server or XML files, in this case the dBase-like format of the existing accounting system.
    /// </summary>
    public class CMTTransactionDataMapper : IDataMapper
    {
        /// <summary>
        ///   Special handling for load and unload.
        /// </summary>
        /// <param name="dataObject">This will always be a BaseWrapper. Entities do not get loaded directly.
        ///   BaseWrapper is the wrapper for the entity in the UIR.
        ///</param>
        public void BeginLoadData(object dataObject)
        {
            // The "as" cast yields null rather than throwing for objects that do not implement
            // INotifyLoadData, so passing a bare entity or null does nothing and raises no error.
            var notify = dataObject as INotifyLoadData;
            if (notify != null)
                notify.BeginLoadData();
        }

        /// <summary>
        /// Special handling for load and unload.
        /// </summary>
        /// <param name="dataObject">This will always be a BaseWrapper. Entities do not get loaded directly.
        ///   BaseWrapper is the wrapper for the entity in the UIR.
        ///</param>
        public void EndLoadData(object dataObject)
        {
            // Uses the same tolerant cast as BeginLoadData: only objects implementing
            // INotifyLoadData receive the end notice, and anything else, including null, is
            // ignored.
            var notify = dataObject as INotifyLoadData;
            if (notify != null)
                notify.EndLoadData();
        }

        /// <summary>
        /// Gets a list of fields for the transaction object based on key number (used by sorting, searching and paging).
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on every call, so callers may change the result without
            // affecting later calls. The names are the same set handled by SetField and GetField.
            // A column added here also needs a case in both switches; otherwise SetField silently
            // drops it and GetField returns null for it.
            return new List<string>()
            {
                "TBNKACC","TRUN","TSEQ","TRANTYP","TDESC","TACTGDT","TTRANDT","TSUBTR","TADD","TPOSTED",
                "TGLDBT","TGLCRDT","TGLICPY","TGLICRC","TGLJRN","TRECOND","TRECAMT","TRECDT","TCURREC","TLSTREC",
                "TSTMTDT","TPMTID","TPTYPE","TCHECK","TCPAYEE","TCJPYEE","TCTYPE","TCVOID","TCVOIDT","TCVDAMT",
                "TSTOP","TSTOPDT","TCREPLA","TCASSOC","TDEPDTE","TDEPID","TDTYPE","TWDTYPE","TWDDRUN","TWEPRUN",
                "TATYPE","TADPDTE","TADEPID","TADJID","TAPPL","TBATCH","TSOURCE","TDPLOC","TUPGSRC","TRTRSEQ",
                "TRTRDIR","TTXGRP","TTAXAMT",
                "TCRTDT","TOSTAMP","TDSTAMP","TTSTAMP"
            };
        }

        /// <summary>
        ///   Gets a list of key fields for the transaction objectbased on key number (used by sorting, searching
        ///  and paging).
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // Key 0 is the only key defined. It is a composite key ordered bank account, then run,
            // then sequence, and the order of the Add calls below is the order callers receive.
            List<string> retVal = new List<string>();
            // Any other key number, including negative ones, throws NotImplementedException rather
            // than returning an empty list. A caller sorting, searching or paging by another key
            // therefore fails at this call.
            if (keyNum == 0)
            {
                retVal.Add("TBNKACC");
                retVal.Add("TRUN");
                retVal.Add("TSEQ");
            }
            else
                throw new NotImplementedException();
            // Like GetFields, a new list is returned for each call.
            return retVal;
        }

        /// <summary>
        /// This method is called by data providers to set data in your entities.
        /// Data providers send the raw data from a persistent data source and this method
        /// manipulates the data and sets the appropriate properties on the entity.
        /// </summary>
        /// <param name="dataObject">The data object (entity)</param>
        /// <param name="fieldName">The name of the field for which you are setting data.</param>
        /// <param name="value">The value to be set.</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // The pattern match skips anything that is not a CMTTransaction, so a wrapper object
            // or null passed here changes nothing and raises no error.
            if (dataObject is CMTTransaction obj)
            {
                // Field names must match exactly and case-sensitively, and an unknown name falls
                // through the switch with no effect. Every cast below is an unboxing cast, so the
                // boxed value must be exactly the stated type. DBNull in any column that lacks the
                // DBNull check throws InvalidCastException, and that includes text columns such as
                // TDESC.
                switch (fieldName)
                {
                    case "TBNKACC":     obj.BankAccount             = (string)value;                                                break;
                    // TRUN and TSEQ, two of the three key columns, must arrive as a boxed uint. A
                    // boxed int or long holding the same number fails the unboxing cast.
                    case "TRUN":        obj.Run                     = (uint)value;                                                  break;
                    case "TSEQ":        obj.Sequence                = (uint)value;                                                  break;
                    // The value is first unboxed as a short and then converted to the enum. A
                    // number with no named enum member still converts and is kept as an unnamed
                    // enum value.
                    case "TRANTYP":     obj.Type                    = (CMTTransaction.TransactionType)((short)value);               break;
                    case "TDESC":       obj.Description             = (string)value;                                                break;
                    // Only the date columns written with this DBNull check accept a missing value,
                    // and they turn DBNull into null. A boxed DateTime unboxes into the nullable
                    // property unchanged.
                    case "TACTGDT":     obj.AccountingDate          = value is DBNull ? null : (DateTime?)value;         break;
                    // Unlike the guarded date columns, TTRANDT must always hold a date, because
                    // DBNull here throws InvalidCastException.
                    case "TTRANDT":     obj.ReferenceDate           = (DateTime)value;                                              break;
                    case "TSUBTR":      obj.Subtraction             = (double)value;                                                break;
                    case "TADD":        obj.Addition                = (double)value;                                                break;
                    case "TPOSTED":     obj.Posted                  = (bool)value;                                                  break;
                    case "TGLDBT":      obj.GLDebitAccount          = (string)value;                                                break;
                    case "TGLCRDT":     obj.GLCreditAccount         = (string)value;                                                break;
                    case "TGLICPY":     obj.GLICPayableAccount      = (string)value;                                                break;
                    case "TGLICRC":     obj.GLICReceivableAccount   = (string)value;                                                break;
                    case "TGLJRN":      obj.Journal                 = (byte)value;                                                  break;
                    case "TRECOND":     obj.ReconciliationStatus    = (short)value;                                                 break;
                    case "TRECAMT":     obj.ClearedAmount           = (double)value;                                                break;
                    case "TRECDT":      obj.ClearedDate             = value is DBNull ? null : (DateTime?)value;         break;
                    case "TCURREC":     obj.ReconcileinProgress     = (short)value;                                                 break;
                    case "TLSTREC":     obj.LastUnreconciledState   = (short)value;                                                 break;
                    case "TSTMTDT":     obj.StatementDate           = value is DBNull ? null : (DateTime?)value;         break;
                    case "TPMTID":      obj.APPaymentID             = (double)value;                                                break;
                    case "TPTYPE":      obj.PaymentType             = (short)value;                                                 break;
                    case "TCHECK":      obj.Check                   = (uint)value;                                                  break;
                    case "TCPAYEE":     obj.Payee                   = (string)value;                                                break;
                    case "TCJPYEE":     obj.JointPayee              = (string)value;                                                break;
                    case "TCTYPE":      obj.CheckType               = (short)value;                                                 break;
                    case "TCVOID":      obj.Voided                  = (bool)value;                                                  break;
                    case "TCVOIDT":     obj.VoidDate                = value is DBNull ? null : (DateTime?)value;         break;
                    case "TCVDAMT":     obj.VoidedAmount            = (double)value;                                                break;
                    case "TSTOP":       obj.StopPayment             = (bool)value;                                                  break;
                    case "TSTOPDT":     obj.StopPaymentDate         = value is DBNull ? null : (DateTime?)value;         break;
                    case "TCREPLA":     obj.ReplacementCheck        = (uint)value;                                                  break;
                    case "TCASSOC":     obj.AssociatedCheck         = (uint)value;                                                  break;
                    case "TDEPDTE":     obj.DepositDate             = value is DBNull ? null : (DateTime?)value;         break;
                    case "TDEPID":      obj.DepositID               = (string)value;                                                break;
                    case "TDTYPE":      obj.DepositType             = (string)value;                                                break;
                    case "TWDTYPE":     obj.WithdrawalType          = (string)value;                                                break;
                    case "TWDDRUN":     obj.DirectDepositRun        = (double)value;                                                break;
                    case "TWEPRUN":     obj.ElecPmtRunNumber        = (double)value;                                                break;
                    case "TATYPE":      obj.AdjustmentType          = (string)value;                                                break;
                    case "TADPDTE":     obj.AssociatedDepositDate   = value is DBNull ? null : (DateTime?)value;         break;
                    case "TADEPID":     obj.AssociatedDepositID     = (string)value;                                                break;
                    case "TADJID":      obj.AdjustmentID            = (uint)value;                                                  break;
                    case "TAPPL":       obj.ApplicationofOrigin     = (string)value;                                                break; 
                    case "TBATCH":      obj.Batch                   = (string)value;                                                break;
                    case "TSOURCE":     obj.BatchSource             = (short)value;                                                 break;
                    case "TDPLOC":      obj.DPOriginalLocation      = (string)value;                                                break;
                    case "TUPGSRC" :    obj.UpgradeSource           = (short)value;                                                 break;
                    case "TRTRSEQ":     obj.TransferSequence        = (uint)value;                                                  break;
                    case "TRTRDIR":     obj.TransferDirection       = (short)value;                                                 break;    
                    case "TTXGRP":      obj.TaxGroup                = (string)value;                                                break;
                    case "TTAXAMT":     obj.Tax                     = (double)value;                                                break;
                    case "TCRTDT":      obj.TransactionDate         = value is DBNull ? null : (DateTime?)value;         break;
                    case "TOSTAMP":     obj.OperatorStamp           = (string)value;                                                break;
                    // TDSTAMP supplies only the date half of DateTimeStamp. The year, month and
                    // day come from it, while the hour, minute and second are kept from the
                    // current property value. Because each case preserves the other half, the
                    // TTSTAMP case may run before or after this one.
                    case "TDSTAMP":     var dstamp = (DateTime)value;
                                        // Example: if TTSTAMP has already set 14:30:05 and TDSTAMP
                                        // now brings day D, the result is day D at 14:30:05. Had
                                        // TDSTAMP come first, TTSTAMP would later replace only the
                                        // time, giving the same result. Fractions of a second are
                                        // dropped, and the rebuilt value has
                                        // DateTimeKind.Unspecified.
                                        obj.DateTimeStamp = new DateTime(dstamp.Year, dstamp.Month, dstamp.Day, obj.DateTimeStamp.Hour, obj.DateTimeStamp.Minute, obj.DateTimeStamp.Second);                                
                                                                                                                                        break;
                    // TTSTAMP supplies only the time half. The hour, minute and second come from
                    // it and the date from whatever DateTimeStamp already holds, so any date part
                    // carried in the TTSTAMP value is discarded.
                    case "TTSTAMP":     var tstamp = (DateTime)value;
                                        obj.DateTimeStamp = new DateTime(obj.DateTimeStamp.Year, obj.DateTimeStamp.Month, obj.DateTimeStamp.Day, tstamp.Hour, tstamp.Minute, tstamp.Second);                                       
                                                                                                                                        break;
                }
            }
                
        }

        /// <summary>
        /// This method is called by data providers to get data from your entities.
        /// Data providers call this method to get the data and then send it to a persistent
        /// datasource such as a SQL Server database.
        /// </summary>
        /// <param name="dataObject">The data object to save to a repository. This object is an entity.</param>
        /// <param name="fieldName">A field name to get.</param>
        public object GetField(object dataObject, string fieldName)
        {
            // Starts as null, so an object that is not a CMTTransaction, or an unrecognised field
            // name, returns null instead of throwing.
            object retVal = null;
            if (dataObject is CMTTransaction obj)
            {
                switch (fieldName)
                {
                    case "TBNKACC":     retVal = obj.BankAccount;                       break;
                    case "TRUN":        retVal = obj.Run;                               break;
                    case "TSEQ":        retVal = obj.Sequence;                          break;
                    // Converts the enum back to a boxed short, the reverse of the TRANTYP case in
                    // SetField. A value read by SetField and written back here therefore keeps the
                    // short form it arrived in.
                    case "TRANTYP":     retVal = (short)obj.Type;                       break;
                    case "TDESC":       retVal = obj.Description;                       break;
                    // A nullable date with no value boxes to a null reference, so a missing date
                    // comes back as null from this method.
                    case "TACTGDT":     retVal = obj.AccountingDate;                    break;
                    case "TTRANDT":     retVal = obj.ReferenceDate;                     break;
                    case "TSUBTR":      retVal = obj.Subtraction;                       break;
                    case "TADD":        retVal = obj.Addition;                          break;
                    case "TPOSTED":     retVal = obj.Posted;                            break;
                    case "TGLDBT":      retVal = obj.GLDebitAccount;                    break;
                    case "TGLCRDT":     retVal = obj.GLCreditAccount;                   break;
                    case "TGLICPY":     retVal = obj.GLICPayableAccount;                break;
                    case "TGLICRC":     retVal = obj.GLICReceivableAccount;             break;
                    case "TGLJRN":      retVal = obj.Journal;                           break;
                    case "TRECOND":     retVal = obj.ReconciliationStatus;              break;
                    case "TRECAMT":     retVal = obj.ClearedAmount;                     break;
                    case "TRECDT":      retVal = obj.ClearedDate;                       break;
                    case "TCURREC":     retVal = obj.ReconcileinProgress;               break;
                    case "TLSTREC":     retVal = obj.LastUnreconciledState;             break;
                    case "TSTMTDT":     retVal = obj.StatementDate;                     break;
                    case "TPMTID":      retVal = obj.APPaymentID;                       break;
                    case "TPTYPE":      retVal = obj.PaymentType;                       break;
                    case "TCHECK":      retVal = obj.Check;                             break;
                    case "TCPAYEE":     retVal = obj.Payee;                             break;
                    case "TCJPYEE":     retVal = obj.JointPayee;                        break;
                    case "TCTYPE":      retVal = obj.CheckType;                         break;
                    case "TCVOID":      retVal = obj.Voided;                            break;
                    case "TCVOIDT":     retVal = obj.VoidDate;                          break;
                    case "TCVDAMT":     retVal = obj.VoidedAmount;                      break;
                    case "TSTOP":       retVal = obj.StopPayment;                       break;
                    case "TSTOPDT":     retVal = obj.StopPaymentDate;                   break;
                    case "TCREPLA":     retVal = obj.ReplacementCheck;                  break;
                    case "TCASSOC":     retVal = obj.AssociatedCheck;                   break;
                    case "TDEPDTE":     retVal = obj.DepositDate;                       break;
                    case "TDEPID":      retVal = obj.DepositID;                         break;
                    case "TDTYPE":      retVal = obj.DepositType;                       break;
                    case "TWDTYPE":     retVal = obj.WithdrawalType;                    break;
                    case "TWDDRUN":     retVal = obj.DirectDepositRun;                  break;
                    case "TWEPRUN":     retVal = obj.ElecPmtRunNumber;                  break;
                    case "TATYPE":      retVal = obj.AdjustmentType;                    break;
                    case "TADPDTE":     retVal = obj.AssociatedDepositDate;             break;
                    case "TADEPID":     retVal = obj.AssociatedDepositID;               break;
                    case "TADJID":      retVal = obj.AdjustmentID;                      break;
                    case "TAPPL":       retVal = obj.ApplicationofOrigin;               break;
                    case "TBATCH":      retVal = obj.Batch;                             break;
                    case "TSOURCE":     retVal = obj.BatchSource;                       break;
                    case "TDPLOC":      retVal = obj.DPOriginalLocation;                break;
                    case "TUPGSRC":     retVal = obj.UpgradeSource;                     break;
                    case "TRTRSEQ":     retVal = obj.TransferSequence;                  break;
                    case "TRTRDIR":     retVal = obj.TransferDirection;                 break;
                    case "TTXGRP":      retVal = obj.TaxGroup;                          break;
                    case "TTAXAMT":     retVal = obj.Tax;                               break;
                    case "TCRTDT":      retVal = obj.TransactionDate;                   break;
                    case "TOSTAMP":     retVal = obj.OperatorStamp;                     break;
                    // Both stamp columns return the same full DateTimeStamp with date and time
                    // together. This method does no splitting, so the TDSTAMP value still carries
                    // the time and the TTSTAMP value still carries the date.
                    case "TDSTAMP":
                    case "TTSTAMP":     retVal = obj.DateTimeStamp;                     break;

                }
            }
            // Each value is returned boxed as its property holds it. TRANTYP is the only case that
            // converts the value first.
            return retVal;
        }
    }
}

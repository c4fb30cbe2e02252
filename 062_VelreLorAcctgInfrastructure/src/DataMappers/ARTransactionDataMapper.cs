/*
 * Maps between named record fields and the properties of an ARTransaction entity for the
 * Sage.Data.CRE data layer. GetFields and GetKeyFields describe the record layout and its single
 * key, while SetField writes one boxed column value into the entity and GetField reads one back,
 * both dispatching on the field name. Date columns accept DBNull as a missing date, and the two
 * stamp columns share one DateTimeStamp property, each filling its own half. BeginLoadData and
 * EndLoadData pass load notifications on to entities that implement INotifyLoadData. The mapper
 * has no fields, so one instance can serve any number of entities.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Stateless IDataMapper for ARTransaction, where each field name is a column code that pairs
	/// with one entity property in both SetField and GetField.
	/// </summary>
	public class ARTransactionDataMapper : Sage.Data.CRE.IDataMapper
	{
		/// <summary>
		/// Forwards the start-of-load notification only when the object implements INotifyLoadData,
		/// and does nothing for any other object, including null.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			if (dataObject is Sage.Data.CRE.INotifyLoadData notify) notify.BeginLoadData();
		}

		/// <summary>
		/// Mirror of BeginLoadData that forwards the end-of-load notification under the same type
		/// check.
		/// </summary>
		public void EndLoadData(object dataObject)
		{
			if (dataObject is Sage.Data.CRE.INotifyLoadData notify) notify.EndLoadData();
		}

		/// <summary>
		/// A new list is built on each call, so a caller that changes the returned list cannot
		/// affect later calls. The names match the cases handled by both switches below, so adding
		/// a column means adding it here and in both switches.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			return new List<string>
			{
				"TCUST", "TDATE", "TRUN", "TSEQ", "TYPE", "TATYPE", "TINV", "TDRAW", "TREFDAT", "TDUEDAT", "TDISDAT", "TDEPTYN", "TDEPTYA", "TPMTTYP", "TPMT", "TBANK", "TDEPDAT", "TDEPID", "TDEPSEQ", "TADJTA", "TADJTYN", "TADJTYA", "TADJ", "TEDITTY", "TCNTRT", "TCNTRTI", "TJOB", "TEXTRA", "TPHASE", "TCAT", "TTAXGP", "TTAXID", "TTAXST", "TTAXEX", "TTAXRAT", "TTAXABL", "TVEND", "TAPINV", "TAPID", "TREF", "TDESC", "TDA", "TCA", "TRETACT", "TTXRTA", "TDA2", "TCA2", "TICP", "TICR", "TADATE", "TGLJRN", "TUNTBIL", "TAMT", "TRETAMT", "TENTLIN", "TSTATYP", "TACTDAT", "TSTASEQ", "TACTSEQ", "TDSTSEQ", "TORTYPE", "TORDATE", "TORSEQ", "TORASEQ", "TORDSEQ", "TGDAT", "TGSEQ", "TAPPL", "TBATCH", "TSOURCE", "TRDPLOC", "TRDPRUN", "TRDPSEQ", "TWRKORD", "TWOITEM", "TSLNAME", "TCHGCST", "TOSTAMP", "TDSTAMP", "TTSTAMP"
			};
		}

		/// <summary>
		/// Only key number 0 exists, and it is a composite key made of four fields.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			List<string> keyFieldList = new List<string>();
			// The key fields are returned in the order customer, date, run, then sequence, so a
			// caller comparing or building keys positionally depends on this order.
			if (keyNum == 0)
			{
				keyFieldList.Add("TCUST");
				keyFieldList.Add("TDATE");
				keyFieldList.Add("TRUN");
				keyFieldList.Add("TSEQ");
			}
			else
			{
				// Any key number other than 0, including negative ones, is rejected here rather
				// than returning an empty list.
				throw new ArgumentOutOfRangeException(nameof(keyNum));
			}
			
			return keyFieldList;
		}

		/// <summary>
		/// Writes one column value into the entity by unboxing it to the exact property type. An
		/// object that is not an ARTransaction, or a field name with no case, is ignored without an
		/// error.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			// The pattern match also rejects null, so a null dataObject falls through and nothing
			// is written.
			if (dataObject is ARTransaction arTransaction)
			{
				switch (fieldName)
				{
					case "TCUST":
						// String columns are cast directly, so null is stored as a null string. A
						// DBNull here is not converted, and the cast throws InvalidCastException.
						arTransaction.Customer = (String)value;
						break;
					case "TDATE":
						// Date columns are the only ones that translate DBNull, turning it into a
						// null date. Any other value must be a boxed DateTime, which unboxes into
						// the nullable property.
						arTransaction.TransactionDate = value.GetType() == typeof(System.DBNull) ? null : (DateTime?)value;
						break;
					case "TRUN":
						// Unboxing requires the boxed value to be exactly UInt32. A boxed Int32 or
						// Int64 with the same number still throws InvalidCastException, so the
						// data source must supply this precise type.
						arTransaction.Run = (UInt32)value;
						break;
					case "TSEQ":
						arTransaction.Sequence = (UInt32)value;
						break;
					case "TYPE":
						// The same exact-type rule applies to every Int16, UInt16, Double, Byte
						// and Boolean column below. For example, a boxed Single for TTAXRAT would
						// fail to unbox as Double.
						arTransaction.TransactionType = (Int16)value;
						break;
					case "TATYPE":
						arTransaction.AmountType = (Int16)value;
						break;
					case "TINV":
						arTransaction.Invoice = (String)value;
						break;
					case "TDRAW":
						arTransaction.Draw = (String)value;
						break;
					case "TREFDAT":
						arTransaction.ReferenceDate = value.GetType() == typeof(System.DBNull) ? null : (DateTime?)value;
						break;
					case "TDUEDAT":
						arTransaction.DueDate = value.GetType() == typeof(System.DBNull) ? null : (DateTime?)value;
						break;
					case "TDISDAT":
						arTransaction.DiscountDate = value.GetType() == typeof(System.DBNull) ? null : (DateTime?)value;
						break;
					case "TDEPTYN":
						arTransaction.DepItemType_Number = (UInt16)value;
						break;
					case "TDEPTYA":
						arTransaction.DepItemType = (String)value;
						break;
					case "TPMTTYP":
						arTransaction.CashReceiptType = (Int16)value;
						break;
					case "TPMT":
						arTransaction.CashReceipt = (String)value;
						break;
					case "TBANK":
						arTransaction.BankAccount = (String)value;
						break;
					case "TDEPDAT":
						arTransaction.DepositDate = value.GetType() == typeof(System.DBNull) ? null : (DateTime?)value;
						break;
					case "TDEPID":
						arTransaction.DepositId = (String)value;
						break;
					case "TDEPSEQ":
						arTransaction.DepositItem = (UInt16)value;
						break;
					case "TADJTA":
						arTransaction.TypeAdjusted = (Int16)value;
						break;
					case "TADJTYN":
						arTransaction.AdjustmentType_Number = (UInt16)value;
						break;
					case "TADJTYA":
						arTransaction.AdjustmentType = (String)value;
						break;
					case "TADJ":
						arTransaction.Adjustment = (String)value;
						break;
					case "TEDITTY":
						arTransaction.EditType = (Int16)value;
						break;
					case "TCNTRT":
						arTransaction.Contract = (String)value;
						break;
					case "TCNTRTI":
						arTransaction.ContractItem = (String)value;
						break;
					case "TJOB":
						arTransaction.Job = (String)value;
						break;
					case "TEXTRA":
						arTransaction.Extra = (String)value;
						break;
					case "TPHASE":
						arTransaction.CostCode = (String)value;
						break;
					case "TCAT":
						arTransaction.Category = (String)value;
						break;
					case "TTAXGP":
						arTransaction.TaxGroup = (String)value;
						break;
					case "TTAXID":
						arTransaction.TaxID = (String)value;
						break;
					case "TTAXST":
						arTransaction.State = (String)value;
						break;
					case "TTAXEX":
						arTransaction.ExemptStatus = (String)value;
						break;
					case "TTAXRAT":
						arTransaction.TaxRate = (Double)value;
						break;
					case "TTAXABL":
						arTransaction.Taxable = (Double)value;
						break;
					case "TVEND":
						arTransaction.Vendor = (String)value;
						break;
					case "TAPINV":
						arTransaction.APInvoice = (String)value;
						break;
					case "TAPID":
						arTransaction.APDistSeq = (UInt16)value;
						break;
					case "TREF":
						arTransaction.Reference = (String)value;
						break;
					case "TDESC":
						arTransaction.Description = (String)value;
						break;
					case "TDA":
						arTransaction.DebitAccount_Accrual = (String)value;
						break;
					case "TCA":
						arTransaction.CreditAccount_Accrual = (String)value;
						break;
					case "TRETACT":
						arTransaction.RetainageAccount = (String)value;
						break;
					case "TTXRTA":
						arTransaction.TaxRetainageAccount = (String)value;
						break;
					case "TDA2":
						arTransaction.DebitAccount_Cash = (String)value;
						break;
					case "TCA2":
						arTransaction.CreditAccount_Cash = (String)value;
						break;
					case "TICP":
						arTransaction.IntercompanyPayable = (String)value;
						break;
					case "TICR":
						arTransaction.IntercompanyReceivable = (String)value;
						break;
					case "TADATE":
						arTransaction.AccountingDate = value.GetType() == typeof(System.DBNull) ? null : (DateTime?)value;
						break;
					case "TGLJRN":
						// TGLJRN is the only single-byte column, and the value must be a boxed
						// Byte, not a boxed Int32.
						arTransaction.GLJournal = (Byte)value;
						break;
					case "TUNTBIL":
						arTransaction.Units = (Double)value;
						break;
					case "TAMT":
						arTransaction.Amount = (Double)value;
						break;
					case "TRETAMT":
						arTransaction.Retainage = (Double)value;
						break;
					case "TENTLIN":
						arTransaction.EntryLine = (UInt32)value;
						break;
					case "TSTATYP":
						arTransaction.StatusType = (Int16)value;
						break;
					case "TACTDAT":
						arTransaction.StatusDate = value.GetType() == typeof(System.DBNull) ? null : (DateTime?)value;
						break;
					case "TSTASEQ":
						arTransaction.StatusSeq = (UInt16)value;
						break;
					case "TACTSEQ":
						arTransaction.ActvtySeq = (UInt16)value;
						break;
					case "TDSTSEQ":
						arTransaction.DistSeq = (UInt16)value;
						break;
					case "TORTYPE":
						arTransaction.RelatedStatusType = (Int16)value;
						break;
					case "TORDATE":
						arTransaction.RelatedStatusDate = value.GetType() == typeof(System.DBNull) ? null : (DateTime?)value;
						break;
					case "TORSEQ":
						arTransaction.RelatedStatusSeq = (UInt16)value;
						break;
					case "TORASEQ":
						arTransaction.RelatedActvtySeq = (UInt16)value;
						break;
					case "TORDSEQ":
						arTransaction.RelatedDistSeq = (UInt16)value;
						break;
					case "TGDAT":
						arTransaction.GenerationDate = value.GetType() == typeof(System.DBNull) ? null : (DateTime?)value;
						break;
					case "TGSEQ":
						arTransaction.GenerationSeq = (UInt16)value;
						break;
					case "TAPPL":
						arTransaction.ApplicationofOrigin = (String)value;
						break;
					case "TBATCH":
						arTransaction.Batch = (String)value;
						break;
					case "TSOURCE":
						arTransaction.BatchSource = (Int16)value;
						break;
					case "TRDPLOC":
						arTransaction.DPOriginalLocation = (String)value;
						break;
					case "TRDPRUN":
						arTransaction.DPRunNumber = (Double)value;
						break;
					case "TRDPSEQ":
						arTransaction.DPSequence = (UInt32)value;
						break;
					case "TWRKORD":
						arTransaction.SMWorkOrder = (Double)value;
						break;
					case "TWOITEM":
						arTransaction.SMWorkOrderItem = (Double)value;
						break;
					case "TSLNAME":
						arTransaction.LocationName = (String)value;
						break;
					case "TCHGCST":
						// The change-customer flag must arrive as a boxed Boolean. A numeric 0 or
						// 1 will not unbox to bool.
						arTransaction.ChangeCustomer = (Boolean)value;
						break;
					case "TOSTAMP":
						arTransaction.OperatorStamp = (String)value;
						break;
					case "TDSTAMP":
						// TDSTAMP supplies only the calendar date of DateTimeStamp. Year, month
						// and day come from the value, while hour, minute and second are kept from
						// the current stamp. For example, if the stamp holds 14:30:05 and the
						// value carries day D, the stamp becomes day D at 14:30:05.
						DateTime timeStamp = (DateTime)value;
						EntityBase<ARTransactionKey> dateEntity = arTransaction;
						// The DateTime constructor used here has no milliseconds argument, so any
						// fractional seconds in the old stamp are dropped.
						dateEntity.DateTimeStamp = new DateTime(timeStamp.Year, timeStamp.Month, timeStamp.Day, dateEntity.DateTimeStamp.Hour, dateEntity.DateTimeStamp.Minute, dateEntity.DateTimeStamp.Second);
						break;
					case "TTSTAMP":
						// TTSTAMP is the counterpart to TDSTAMP. It takes hour, minute and second
						// from the value and keeps the stamp's year, month and day, so the date
						// portion of the value is discarded.
						DateTime timeStamp2 = (DateTime)value;
						EntityBase<ARTransactionKey> timeEntity = arTransaction;
						// Because each stamp column replaces only its own half, loading TDSTAMP
						// and TTSTAMP in either order produces the same combined stamp, provided
						// both are set.
						timeEntity.DateTimeStamp = new DateTime(timeEntity.DateTimeStamp.Year, timeEntity.DateTimeStamp.Month, timeEntity.DateTimeStamp.Day, timeStamp2.Hour, timeStamp2.Minute, timeStamp2.Second);
						break;
				}
			}
		}

		/// <summary>
		/// Reads one column back as a boxed object, using the same field names as SetField. It
		/// returns null when the object is not an ARTransaction or the field name has no case.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			// The as-cast yields null for a wrong type or a null object, and result then stays
			// null.
			ARTransaction arTransaction = dataObject as ARTransaction;
			object result = null;
			if (arTransaction != null)
			{
				switch (fieldName)
				{
					case "TCUST":
						result = arTransaction.Customer;
						break;
					case "TDATE":
						// A nullable date property boxes to a null reference when it has no value,
						// so a missing date comes back as null, not as DBNull.
						result = arTransaction.TransactionDate;
						break;
					case "TRUN":
						// Numeric properties are boxed with their own type, so a caller unboxing
						// the result must use that exact type, for example UInt32 for TRUN.
						result = arTransaction.Run;
						break;
					case "TSEQ":
						result = arTransaction.Sequence;
						break;
					case "TYPE":
						result = arTransaction.TransactionType;
						break;
					case "TATYPE":
						result = arTransaction.AmountType;
						break;
					case "TINV":
						result = arTransaction.Invoice;
						break;
					case "TDRAW":
						result = arTransaction.Draw;
						break;
					case "TREFDAT":
						result = arTransaction.ReferenceDate;
						break;
					case "TDUEDAT":
						result = arTransaction.DueDate;
						break;
					case "TDISDAT":
						result = arTransaction.DiscountDate;
						break;
					case "TDEPTYN":
						result = arTransaction.DepItemType_Number;
						break;
					case "TDEPTYA":
						result = arTransaction.DepItemType;
						break;
					case "TPMTTYP":
						result = arTransaction.CashReceiptType;
						break;
					case "TPMT":
						result = arTransaction.CashReceipt;
						break;
					case "TBANK":
						result = arTransaction.BankAccount;
						break;
					case "TDEPDAT":
						result = arTransaction.DepositDate;
						break;
					case "TDEPID":
						result = arTransaction.DepositId;
						break;
					case "TDEPSEQ":
						result = arTransaction.DepositItem;
						break;
					case "TADJTA":
						result = arTransaction.TypeAdjusted;
						break;
					case "TADJTYN":
						result = arTransaction.AdjustmentType_Number;
						break;
					case "TADJTYA":
						result = arTransaction.AdjustmentType;
						break;
					case "TADJ":
						result = arTransaction.Adjustment;
						break;
					case "TEDITTY":
						result = arTransaction.EditType;
						break;
					case "TCNTRT":
						result = arTransaction.Contract;
						break;
					case "TCNTRTI":
						result = arTransaction.ContractItem;
						break;
					case "TJOB":
						result = arTransaction.Job;
						break;
					case "TEXTRA":
						result = arTransaction.Extra;
						break;
					case "TPHASE":
						result = arTransaction.CostCode;
						break;
					case "TCAT":
						result = arTransaction.Category;
						break;
					case "TTAXGP":
						result = arTransaction.TaxGroup;
						break;
					case "TTAXID":
						result = arTransaction.TaxID;
						break;
					case "TTAXST":
						result = arTransaction.State;
						break;
					case "TTAXEX":
						result = arTransaction.ExemptStatus;
						break;
					case "TTAXRAT":
						result = arTransaction.TaxRate;
						break;
					case "TTAXABL":
						result = arTransaction.Taxable;
						break;
					case "TVEND":
						result = arTransaction.Vendor;
						break;
					case "TAPINV":
						result = arTransaction.APInvoice;
						break;
					case "TAPID":
						result = arTransaction.APDistSeq;
						break;
					case "TREF":
						result = arTransaction.Reference;
						break;
					case "TDESC":
						result = arTransaction.Description;
						break;
					case "TDA":
						result = arTransaction.DebitAccount_Accrual;
						break;
					case "TCA":
						result = arTransaction.CreditAccount_Accrual;
						break;
					case "TRETACT":
						result = arTransaction.RetainageAccount;
						break;
					case "TTXRTA":
						result = arTransaction.TaxRetainageAccount;
						break;
					case "TDA2":
						result = arTransaction.DebitAccount_Cash;
						break;
					case "TCA2":
						result = arTransaction.CreditAccount_Cash;
						break;
					case "TICP":
						result = arTransaction.IntercompanyPayable;
						break;
					case "TICR":
						result = arTransaction.IntercompanyReceivable;
						break;
					case "TADATE":
						result = arTransaction.AccountingDate;
						break;
					case "TGLJRN":
						result = arTransaction.GLJournal;
						break;
					case "TUNTBIL":
						result = arTransaction.Units;
						break;
					case "TAMT":
						result = arTransaction.Amount;
						break;
					case "TRETAMT":
						result = arTransaction.Retainage;
						break;
					case "TENTLIN":
						result = arTransaction.EntryLine;
						break;
					case "TSTATYP":
						result = arTransaction.StatusType;
						break;
					case "TACTDAT":
						result = arTransaction.StatusDate;
						break;
					case "TSTASEQ":
						result = arTransaction.StatusSeq;
						break;
					case "TACTSEQ":
						result = arTransaction.ActvtySeq;
						break;
					case "TDSTSEQ":
						result = arTransaction.DistSeq;
						break;
					case "TORTYPE":
						result = arTransaction.RelatedStatusType;
						break;
					case "TORDATE":
						result = arTransaction.RelatedStatusDate;
						break;
					case "TORSEQ":
						result = arTransaction.RelatedStatusSeq;
						break;
					case "TORASEQ":
						result = arTransaction.RelatedActvtySeq;
						break;
					case "TORDSEQ":
						result = arTransaction.RelatedDistSeq;
						break;
					case "TGDAT":
						result = arTransaction.GenerationDate;
						break;
					case "TGSEQ":
						result = arTransaction.GenerationSeq;
						break;
					case "TAPPL":
						result = arTransaction.ApplicationofOrigin;
						break;
					case "TBATCH":
						result = arTransaction.Batch;
						break;
					case "TSOURCE":
						result = arTransaction.BatchSource;
						break;
					case "TRDPLOC":
						result = arTransaction.DPOriginalLocation;
						break;
					case "TRDPRUN":
						result = arTransaction.DPRunNumber;
						break;
					case "TRDPSEQ":
						result = arTransaction.DPSequence;
						break;
					case "TWRKORD":
						result = arTransaction.SMWorkOrder;
						break;
					case "TWOITEM":
						result = arTransaction.SMWorkOrderItem;
						break;
					case "TSLNAME":
						result = arTransaction.LocationName;
						break;
					case "TCHGCST":
						result = arTransaction.ChangeCustomer;
						break;
					case "TOSTAMP":
						result = arTransaction.OperatorStamp;
						break;
					case "TDSTAMP":
						// The date column returns the whole DateTimeStamp, including its time, and
						// the caller must take the date part itself.
						result = arTransaction.DateTimeStamp;
						break;
					case "TTSTAMP":
						// The time column returns the same full DateTimeStamp as TDSTAMP. Writing
						// both values back through SetField restores the stamp to the second.
						result = arTransaction.DateTimeStamp;
						break;
				}
			}

			// Null is returned for both an unknown field name and a property that genuinely holds
			// null, so callers cannot tell these cases apart from the result alone.
			return result;
		}
	}
}

/*
 * Maps a job-cost transaction object to and from a record store whose columns are named by short
 * codes. A caller brackets a load with BeginLoadData and EndLoadData, gets column codes from
 * GetFields or from one index through GetKeyFields, and then calls SetField to push a raw column
 * value into a JCTransaction or GetField to read one back. SetField turns stored short codes into
 * enum values. It rounds amount columns to the decimal places of a field definition, found by
 * passing the property name from ReverseFieldMappings to the constructor's delegate. It builds one
 * DateTimeStamp from a separate date column and time column. FieldMappings runs the other way,
 * from property name to column code, for GetFieldMapping.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.JC;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Every member takes the data object as a plain object and checks its type. If the object is
	/// not a JCTransaction, the load hooks, SetField and GetField do nothing or return null rather
	/// than throw.
	/// </summary>
	public class JCTransactionDataMapper : IDataMapper
	{
		/// <summary>
		/// Property name to column code, read only by GetFieldMapping. OperatorStamp and
		/// DateTimeStamp have no entry, so their lookups return null. Because this is a public
		/// mutable field, entries added or removed at run time change GetFieldMapping results
		/// straight away.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string> {
{"Job", "TJOB"},
{"Extra", "TEXTRA"},
{"CostCode", "TPHASE"},
{"Category", "TCAT"},
{"TransactionType", "TRANTYP"},
{"Run", "TRUN"},
{"Sequence", "TSEQ"},
{"TransactionDate", "TRANDAT"},
{"AccountingDate", "TACTDAT"},
{"Description", "TDESC"},
{"Units", "TUNITS"},
{"UnitCost", "TUNTCST"},
{"Amount", "TAMOUNT"},
{"DebitAccount", "TDRACCT"},
{"CreditAccount", "TCRACCT"},
{"GLJournal", "TGLJRN"},
{"ApplicationofOrigin", "TAPPL"},
{"Batch", "TBATCH"},
{"Source", "TSOURCE"},
{"Noncosted_Tax", "TNCSTTX"},
{"Vendor", "TVENDOR"},
{"Commitment", "TSUB"},
{"Commitment_Line_Item", "TSITEM"},
{"AmountType", "TATYPE"},
{"Tax_ID", "TTXTAX"},
{"Contract", "TCNT"},
{"ContractItem", "TCNI"},
{"Change_Request_Index", "TCEID"},
{"Change_Request_Detail_Index", "TCEDID"},
{"Addon_Index", "TAOID"},
{"Change_Order_Index", "ACOID"},
{"Commitment_CO_Index", "TCCOID"},
{"CCOD_Index", "TCCODID"},
{"ChangeMgmtURL", "TCHGURL"},
{"ChangeMgmtRef1", "TCHGAR1"},
{"ChangeMgmtRef2", "TCHGAR2"},
		};

		/// <summary>
		/// Column code to property name, the inverse of FieldMappings. SetField reads it only for
		/// TUNITS, TUNTCST, TAMOUNT and TNCSTTX, to get the property name handed to the
		/// field-definition delegate. If one of those four codes is missing here, SetField throws
		/// KeyNotFoundException, so a new rounded column needs an entry in both dictionaries.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string> {
{"TJOB", "Job"},
{"TEXTRA", "Extra"},
{"TPHASE", "CostCode"},
{"TCAT", "Category"},
{"TRANTYP", "TransactionType"},
{"TRUN", "Run"},
{"TSEQ", "Sequence"},
{"TRANDAT", "TransactionDate"},
{"TACTDAT", "AccountingDate"},
{"TDESC", "Description"},
{"TUNITS", "Units"},
{"TUNTCST", "UnitCost"},
{"TAMOUNT", "Amount"},
{"TDRACCT", "DebitAccount"},
{"TCRACCT", "CreditAccount"},
{"TGLJRN", "GLJournal"},
{"TAPPL", "ApplicationofOrigin"},
{"TBATCH", "Batch"},
{"TSOURCE", "Source"},
{"TNCSTTX", "Noncosted_Tax"},
{"TVENDOR", "Vendor"},
{"TSUB", "Commitment"},
{"TSITEM", "Commitment_Line_Item"},
{"TATYPE", "AmountType"},
{"TTXTAX", "Tax_ID"},
{"TCNT", "Contract"},
{"TCNI", "ContractItem"},
{"TCEID", "Change_Request_Index"},
{"TCEDID", "Change_Request_Detail_Index"},
{"TAOID", "Addon_Index"},
{"ACOID", "Change_Order_Index"},
{"TCCOID", "Commitment_CO_Index"},
{"TCCODID", "CCOD_Index"},
{"TCHGURL", "ChangeMgmtURL"},
{"TCHGAR1", "ChangeMgmtRef1"},
{"TCHGAR2", "ChangeMgmtRef2"},
		};

		/// <summary>
		/// Turns a property name into its FieldDef; only NumericDecimalPlaces is read. It runs on
		/// every SetField call for a rounded column, and nothing is cached between calls.
		/// </summary>
		private readonly Func<string, FieldDef> _getFieldDefDelegate;

		/// <summary>
		/// The delegate is stored without a null check. A null delegate only fails, with
		/// NullReferenceException, when SetField first reaches a rounded column.
		/// </summary>
		public JCTransactionDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		/// <summary>
		/// Objects that do not implement INotifyLoadData are ignored. Call this before a run of
		/// SetField calls and EndLoadData after it, so the object can handle the batch as one load.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			var notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null)
				notifyLoadData.BeginLoadData();
		}

		public void EndLoadData(object dataObject)
		{
			var notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null)
				notifyLoadData.EndLoadData();
		}

		/// <summary>
		/// Lists the mapped columns in FieldMappings order, followed by the operator, date and time
		/// stamp columns that only SetField and GetField handle. A new list is built on each call,
		/// so a caller may change it freely.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			var fields = new List<string>
			{
				"TJOB","TEXTRA","TPHASE","TCAT","TRANTYP","TRUN","TSEQ","TRANDAT","TACTDAT","TDESC","TUNITS","TUNTCST","TAMOUNT","TDRACCT","TCRACCT","TGLJRN","TAPPL","TBATCH","TSOURCE","TNCSTTX","TVENDOR","TSUB","TSITEM","TATYPE","TTXTAX","TCNT","TCNI","TCEID","TCEDID","TAOID","ACOID","TCCOID","TCCODID","TCHGURL","TCHGAR1","TCHGAR2","TOSTAMP","TDSTAMP","TTSTAMP",
			};

			return fields;
		}

		/// <summary>
		/// Returns the column codes that make up the segments of index keyNum, in segment order;
		/// valid numbers run from 0 to 12. Some indexes name columns that are not in GetFields,
		/// such as TRDPLOC, TBANK, TWIPID, TRWID and TRWVR. SetField ignores those codes and
		/// GetField returns null for them.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var fields = new List<string>();

			switch (keyNum)
			{
				// Key 0 orders by job, extra, cost code and category, then by type, run and
				// sequence. Key 1 puts the application, batch and source columns in front of that
				// same list.
				case 0:
				{
					fields.Add("TJOB");
					fields.Add("TEXTRA");
					fields.Add("TPHASE");
					fields.Add("TCAT");
					fields.Add("TRANTYP");
					fields.Add("TRUN");
					fields.Add("TSEQ");
					break;
				}
				case 1:
				{
					fields.Add("TAPPL");
					fields.Add("TBATCH");
					fields.Add("TSOURCE");
					fields.Add("TJOB");
					fields.Add("TEXTRA");
					fields.Add("TPHASE");
					fields.Add("TCAT");
					fields.Add("TRANTYP");
					fields.Add("TRUN");
					fields.Add("TSEQ");
					break;
				}
				case 2:
				{
					fields.Add("TAPPL");
					fields.Add("TBATCH");
					fields.Add("TSOURCE");
					fields.Add("TRDPLOC");
					fields.Add("TRUN");
					fields.Add("TSEQ");
					break;
				}
				case 3:
				{
					fields.Add("TSOURCE");
					fields.Add("TJOB");
					fields.Add("TEXTRA");
					fields.Add("TPHASE");
					fields.Add("TCAT");
					break;
				}
				case 4:
				{
					fields.Add("TSUB");
					fields.Add("TSITEM");
					fields.Add("TRANTYP");
					break;
				}
				case 5:
				{
					fields.Add("TRDPLOC");
					fields.Add("TJOB");
					fields.Add("TEXTRA");
					fields.Add("TPHASE");
					fields.Add("TCAT");
					fields.Add("TRANTYP");
					fields.Add("TRDPRUN");
					fields.Add("TRDPSEQ");
					break;
				}
				case 6:
				{
					fields.Add("TBANK");
					fields.Add("TDEPDAT");
					fields.Add("TDEPID");
					break;
				}
				case 7:
				{
					fields.Add("TWIPID");
					break;
				}
				case 8:
				{
					fields.Add("TJOB");
					fields.Add("TCEID");
					fields.Add("TRANDAT");
					fields.Add("TRUN");
					fields.Add("TSEQ");
					break;
				}
				case 9:
				{
					fields.Add("TRANTYP");
					fields.Add("TACTDAT");
					fields.Add("TJOB");
					break;
				}
				case 10:
				{
					fields.Add("TACTDAT");
					fields.Add("TJOB");
					break;
				}
				case 11:
				{
					fields.Add("TRWID");
					break;
				}
				case 12:
				{
					fields.Add("TRWVR");
					break;
				}
				// Any number outside 0 to 12, including a negative one, throws here rather than
				// returning an empty list.
				default:
					throw new ArgumentOutOfRangeException("keyNum");
			}

			return fields;
		}

		/// <summary>
		/// Unknown column codes fall through the switch and change nothing. Every conversion is an
		/// unboxing cast, so the value must be boxed as exactly the stated type. For example, a
		/// boxed int for TRUN throws InvalidCastException instead of being converted to uint.
		/// DBNull is handled only for the two date columns; a DBNull passed for a string column
		/// throws on the cast.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			var jCTransaction = dataObject as JCTransaction;

			if (jCTransaction != null)
			{
				// Set only by the four rounding cases, each from the decimal places of its own
				// field.
				int numDecimals = 0;

				switch (fieldName)
				{
					case "TJOB":
					{
						jCTransaction.Job = (string)value;
						break;
					}
					case "TEXTRA":
					{
						jCTransaction.Extra = (string)value;
						break;
					}
					case "TPHASE":
					{
						jCTransaction.CostCode = (string)value;
						break;
					}
					case "TCAT":
					{
						jCTransaction.Category = (string)value;
						break;
					}
					case "TRANTYP":
					{
						// Unlisted codes, such as 7 or 0, become NoneAssigned. Reading the field
						// back through GetField then gives the short value of NoneAssigned, not
						// the code that was stored.
						switch((short)value)
						{
							case 1:
								jCTransaction.TransactionType = JCTransactionTypes.InvoiceCost;
								break;
							case 2:
								jCTransaction.TransactionType = JCTransactionTypes.AdjustmentCostCode;
								break;
							case 3:
								jCTransaction.TransactionType = JCTransactionTypes.AdjustmentCategory;
								break;
							case 4:
								jCTransaction.TransactionType = JCTransactionTypes.AdjustmentBankCode;
								break;
							case 5:
								jCTransaction.TransactionType = JCTransactionTypes.Journal;
								break;
							case 6:
								jCTransaction.TransactionType = JCTransactionTypes.AdjustmentCompensatingCategory;
								break;
							case 16:
								jCTransaction.TransactionType = JCTransactionTypes.ProductionUnits;
								break;
							case 17:
								jCTransaction.TransactionType = JCTransactionTypes.MemoChange;
								break;
							case 24:
								jCTransaction.TransactionType = JCTransactionTypes.CashReceipt;
								break;
							case 25:
								jCTransaction.TransactionType = JCTransactionTypes.TimeUnpostedAdjust;
								break;
							case 26:
								jCTransaction.TransactionType = JCTransactionTypes.WipEntry;
								break;
							case 33:
								jCTransaction.TransactionType = JCTransactionTypes.InvoiceTax;
								break;
							case 34:
								jCTransaction.TransactionType = JCTransactionTypes.InvoiceRetainage;
								break;
							default:
								jCTransaction.TransactionType = JCTransactionTypes.NoneAssigned;
								break;
						}
						break;
					}
					case "TRUN":
					{
						jCTransaction.Run = (uint)value;
						break;
					}
					case "TSEQ":
					{
						jCTransaction.Sequence = (uint)value;
						break;
					}
					case "TRANDAT":
					{
						// DBNull clears the date. Any other value is unboxed as DateTime?, which
						// takes either a boxed DateTime or null.
						if ((value is DBNull))
							jCTransaction.TransactionDate = null;
						else
							jCTransaction.TransactionDate = (DateTime?)value;
						break;
					}
					case "TACTDAT":
					{
						if ((value is DBNull))
							jCTransaction.AccountingDate = null;
						else
							jCTransaction.AccountingDate = (DateTime?)value;
						break;
					}
					case "TDESC":
					{
						jCTransaction.Description = (string)value;
						break;
					}
					case "TUNITS":
					{
						// Looks up "Units" through the reverse map, asks the delegate for that
						// field's definition, and rounds the stored double to its decimal places.
						// With NumericDecimalPlaces of 2, a stored 12.3456 is kept to two places.
						numDecimals = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						jCTransaction.Units = AcctgMath.Round((double)value, numDecimals);
						break;
					}
					case "TUNTCST":
					{
						numDecimals = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						jCTransaction.UnitCost = AcctgMath.Round((double)value, numDecimals);
						break;
					}
					case "TAMOUNT":
					{
						numDecimals = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						jCTransaction.Amount = AcctgMath.Round((double)value, numDecimals);
						break;
					}
					case "TDRACCT":
					{
						jCTransaction.DebitAccount = (string)value;
						break;
					}
					case "TCRACCT":
					{
						jCTransaction.CreditAccount = (string)value;
						break;
					}
					case "TGLJRN":
					{
						jCTransaction.GLJournal = (byte)value;
						break;
					}
					case "TAPPL":
					{
						jCTransaction.ApplicationofOrigin = (string)value;
						break;
					}
					case "TBATCH":
					{
						jCTransaction.Batch = (string)value;
						break;
					}
					case "TSOURCE":
					{
						jCTransaction.Source = (short)value;
						break;
					}
					case "TNCSTTX":
					{
						numDecimals = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						jCTransaction.Noncosted_Tax = AcctgMath.Round((double)value, numDecimals);
						break;
					}
					case "TVENDOR":
					{
						jCTransaction.Vendor = (string)value;
						break;
					}
					case "TSUB":
					{
						jCTransaction.Commitment = (string)value;
						break;
					}
					case "TSITEM":
					{
						jCTransaction.Commitment_Line_Item = (ushort)value;
						break;
					}
					case "TATYPE":
					{
						// Unlisted codes fall back to Cost, whereas TRANTYP falls back to
						// NoneAssigned. A stored 0 or 8 therefore reads back as the short value of
						// Cost.
						switch((short)value)
						{
							case 1:
								jCTransaction.AmountType = JCAmountTypes.Cost;
								break;
							case 2:
								jCTransaction.AmountType = JCAmountTypes.Management;
								break;
							case 3:
								jCTransaction.AmountType = JCAmountTypes.Billing;
								break;
							case 4:
								jCTransaction.AmountType = JCAmountTypes.Quantity;
								break;
							case 5:
								jCTransaction.AmountType = JCAmountTypes.Revenue;
								break;
							case 6:
								jCTransaction.AmountType = JCAmountTypes.Pricing;
								break;
							case 7:
								jCTransaction.AmountType = JCAmountTypes.Invoicing;
								break;
							default:
								jCTransaction.AmountType = JCAmountTypes.Cost;
								break;
						}
						break;
					}
					case "TTXTAX":
					{
						jCTransaction.Tax_ID = (string)value;
						break;
					}
					case "TCNT":
					{
						jCTransaction.Contract = (string)value;
						break;
					}
					case "TCNI":
					{
						jCTransaction.ContractItem = (string)value;
						break;
					}
					// The change-management index columns are unboxed as double and are assigned
					// without rounding, unlike the amount columns.
					case "TCEID":
					{
						jCTransaction.Change_Request_Index = (double)value;
						break;
					}
					case "TCEDID":
					{
						jCTransaction.Change_Request_Detail_Index = (double)value;
						break;
					}
					case "TAOID":
					{
						jCTransaction.Addon_Index = (double)value;
						break;
					}
					case "ACOID":
					{
						jCTransaction.Change_Order_Index = (double)value;
						break;
					}
					case "TCCOID":
					{
						jCTransaction.Commitment_CO_Index = (double)value;
						break;
					}
					case "TCCODID":
					{
						jCTransaction.CCOD_Index = (double)value;
						break;
					}
					case "TCHGURL":
					{
						jCTransaction.ChangeMgmtURL = (string)value;
						break;
					}
					case "TCHGAR1":
					{
						jCTransaction.ChangeMgmtRef1 = (string)value;
						break;
					}
					case "TCHGAR2":
					{
						jCTransaction.ChangeMgmtRef2 = (string)value;
						break;
					}
					case "TOSTAMP":
					{
						jCTransaction.OperatorStamp = (string)value;
						break;
					}
					// Replaces only the date of DateTimeStamp and keeps its current hour, minute
					// and second. TTSTAMP does the reverse, so the date column and the time column
					// can arrive in either order and the stamp ends up holding both. Milliseconds
					// are dropped, and the rebuilt DateTime has DateTimeKind.Unspecified.
					case "TDSTAMP":
					{
						var valueDate = (DateTime)value;
						jCTransaction.DateTimeStamp = new DateTime(valueDate.Year, valueDate.Month, valueDate.Day, 
							jCTransaction.DateTimeStamp.Hour, jCTransaction.DateTimeStamp.Minute, jCTransaction.DateTimeStamp.Second);
						break;
					}
					case "TTSTAMP":
					{
						// Keeps the stamp's current date and takes only the hour, minute and
						// second from the value. For example, a stamp at 10:30:15 given a value at
						// 14:05:00 becomes 14:05:00 on the same day.
						var valueTime = (DateTime)value;
						jCTransaction.DateTimeStamp = new DateTime(jCTransaction.DateTimeStamp.Year, jCTransaction.DateTimeStamp.Month, jCTransaction.DateTimeStamp.Day, 
							valueTime.Hour, valueTime.Minute, valueTime.Second);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Returns the property boxed as an object, or null when the object is not a JCTransaction
		/// or the column code is unknown. A nullable date with no value boxes to null, not DBNull.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			var jCTransaction = dataObject as JCTransaction;
			object value = null;

			if (jCTransaction != null)
			{
				switch (fieldName)
				{
					case "TJOB":
					{
						value = jCTransaction.Job;
						break;
					}
					case "TEXTRA":
					{
						value = jCTransaction.Extra;
						break;
					}
					case "TPHASE":
					{
						value = jCTransaction.CostCode;
						break;
					}
					case "TCAT":
					{
						value = jCTransaction.Category;
						break;
					}
					// The enum is cast to short here, matching the short that SetField expects for
					// this column.
					case "TRANTYP":
					{
						value = (short)jCTransaction.TransactionType;
						break;
					}
					case "TRUN":
					{
						value = jCTransaction.Run;
						break;
					}
					case "TSEQ":
					{
						value = jCTransaction.Sequence;
						break;
					}
					case "TRANDAT":
					{
						value = jCTransaction.TransactionDate;
						break;
					}
					case "TACTDAT":
					{
						value = jCTransaction.AccountingDate;
						break;
					}
					case "TDESC":
					{
						value = jCTransaction.Description;
						break;
					}
					case "TUNITS":
					{
						value = jCTransaction.Units;
						break;
					}
					case "TUNTCST":
					{
						value = jCTransaction.UnitCost;
						break;
					}
					case "TAMOUNT":
					{
						value = jCTransaction.Amount;
						break;
					}
					case "TDRACCT":
					{
						value = jCTransaction.DebitAccount;
						break;
					}
					case "TCRACCT":
					{
						value = jCTransaction.CreditAccount;
						break;
					}
					case "TGLJRN":
					{
						value = jCTransaction.GLJournal;
						break;
					}
					case "TAPPL":
					{
						value = jCTransaction.ApplicationofOrigin;
						break;
					}
					case "TBATCH":
					{
						value = jCTransaction.Batch;
						break;
					}
					case "TSOURCE":
					{
						value = jCTransaction.Source;
						break;
					}
					case "TNCSTTX":
					{
						value = jCTransaction.Noncosted_Tax;
						break;
					}
					case "TVENDOR":
					{
						value = jCTransaction.Vendor;
						break;
					}
					case "TSUB":
					{
						value = jCTransaction.Commitment;
						break;
					}
					case "TSITEM":
					{
						value = jCTransaction.Commitment_Line_Item;
						break;
					}
					case "TATYPE":
					{
						value = (short)jCTransaction.AmountType;
						break;
					}
					case "TTXTAX":
					{
						value = jCTransaction.Tax_ID;
						break;
					}
					case "TCNT":
					{
						value = jCTransaction.Contract;
						break;
					}
					case "TCNI":
					{
						value = jCTransaction.ContractItem;
						break;
					}
					case "TCEID":
					{
						value = jCTransaction.Change_Request_Index;
						break;
					}
					case "TCEDID":
					{
						value = jCTransaction.Change_Request_Detail_Index;
						break;
					}
					case "TAOID":
					{
						value = jCTransaction.Addon_Index;
						break;
					}
					case "ACOID":
					{
						value = jCTransaction.Change_Order_Index;
						break;
					}
					case "TCCOID":
					{
						value = jCTransaction.Commitment_CO_Index;
						break;
					}
					case "TCCODID":
					{
						value = jCTransaction.CCOD_Index;
						break;
					}
					case "TCHGURL":
					{
						value = jCTransaction.ChangeMgmtURL;
						break;
					}
					case "TCHGAR1":
					{
						value = jCTransaction.ChangeMgmtRef1;
						break;
					}
					case "TCHGAR2":
					{
						value = jCTransaction.ChangeMgmtRef2;
						break;
					}
					case "TOSTAMP":
					{
						value = jCTransaction.OperatorStamp;
						break;
					}
					// TDSTAMP and TTSTAMP both return the whole combined DateTimeStamp, not only
					// its date part or its time part.
					case "TDSTAMP":
					{
						value = jCTransaction.DateTimeStamp;
						break;
					}
					case "TTSTAMP":
					{
						value = jCTransaction.DateTimeStamp;
						break;
					}
				}
			}

			return value;
		}

		/// <summary>
		/// Throws for a null name. Otherwise it returns the column code, or null when the property
		/// has no entry, because TryGetValue leaves the out value null on a miss. Lookup uses the
		/// default ordinal comparer, so "job" does not match "Job".
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null)
				throw new ArgumentNullException("propertyName");

			string field;
			FieldMappings.TryGetValue(propertyName, out field);
			return field;
		}
	}
}

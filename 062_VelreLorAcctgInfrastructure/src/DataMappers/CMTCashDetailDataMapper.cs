/*
 * Copies values between a CMTCashDetail entity and a record addressed by short field codes.
 * GetFields lists all nineteen codes, and GetKeyFields names the five that form key 0. SetField
 * unboxes a value into the matching property, and GetField boxes a property back out.
 * BeginLoadData and EndLoadData pass through to the object only when it implements
 * INotifyLoadData, so a caller can bracket a run of SetField calls. CDDSTMP and CDTSTMP share the
 * single DateTimeStamp property: one writes its date half and the other its time half.
 */
using System;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System.Collections.Generic;


namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class CMTCashDetailDataMapper: IDataMapper 
	{
		/// <summary>
		/// Objects that do not implement INotifyLoadData are skipped without error.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			INotifyLoadData dataObjectPreLoad = dataObject as INotifyLoadData;
			if (dataObjectPreLoad != null)
				dataObjectPreLoad.BeginLoadData();
		}

		public void EndLoadData(object dataObject)
		{
			INotifyLoadData dataObjectPostLoad = dataObject as INotifyLoadData;
			if (dataObjectPostLoad != null)
				dataObjectPostLoad.EndLoadData();
		}

		public IEnumerable<string> GetFields()
		{
			return new List<string>{"CDBNKAC", "CDTRUN", "CDTSEQ", "CDRUN", "CDSEQ", "CDACCDT", "CDCSHAC", "CDAMT", "CDAPP", "CDBATCH", "CDSORCE", "CDDPLOC", "CDTASK", "CDTYPE", "CDPYID", "CDUPSRC", "CDOSTMP", "CDDSTMP", "CDTSTMP", };
		}

		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			List<string> result = new List<string>();
			// Only key number 0 is defined; any other number throws NotImplementedException.
			if (keyNum == 0)
			{
				result.Add("CDBNKAC");
				result.Add("CDTRUN");
				result.Add("CDTSEQ");
				result.Add("CDRUN");
				result.Add("CDSEQ");
			}
			else
				throw new NotImplementedException();
			return result;
		}

		/// <summary>
		/// Does nothing for an unknown field name or for an object that is not a CMTCashDetail.
		/// Each cast is an unboxing cast, so the value must be boxed as exactly that type: for
		/// example, a boxed int for CDTRUN throws InvalidCastException.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			CMTCashDetail data = dataObject as CMTCashDetail;
			if (data != null)
			{
				switch (fieldName)
				{
					case "CDBNKAC":
						data.BankAccount = (string)value;
						break;
					case "CDTRUN":
						data.TranRun = (uint)value;
						break;
					case "CDTSEQ":
						data.TranSequence = (uint)value;
						break;
					case "CDRUN":
						data.CashDetailRun = (uint)value;
						break;
					case "CDSEQ":
						data.CashDetailSequence = (uint)value;
						break;
					case "CDACCDT":
						// CDACCDT is the only field that turns DBNull into null; DBNull sent to
						// any other field fails its cast.
						if (value is System.DBNull)
							data.AccountingDate = null;
						else
							data.AccountingDate = (DateTime)value;
						break;
					case "CDCSHAC":
						data.CashAccount = (string)value;
						break;
					case "CDAMT":
						data.Amount = (double)value;
						break;
					case "CDAPP":
						data.ApplicationofOrigin = (string)value;
						break;
					case "CDBATCH":
						data.Batch = (string)value;
						break;
					case "CDSORCE":
						data.BatchSource = (short)value;
						break;
					case "CDDPLOC":
						data.DPOriginalLocation = (string)value;
						break;
					case "CDTASK":
						// The value is unboxed as short and then converted to the enum, so a
						// number with no named member is still stored.
						data.Task = (CMTCashDetail.TaskType)(short)value;
						break;
					case "CDTYPE":
						data.CashDetailType = (CMTCashDetail.Type)(short)value;
						break;
					case "CDPYID":
						data.PaymentID = (double)value;
						break;
					case "CDUPSRC":
						data.UpgradeSource = (short)value;
						break;
					case "CDOSTMP":
						data.OperatorStamp = (string)value;
						break;
					case "CDDSTMP":
					{
						// Keeps the existing time of day and takes only the date from the value.
						// If the stamp holds 10:15:30, the result is the supplied day at 10:15:30;
						// milliseconds are dropped.
						DateTime newValue = (DateTime)value;
						data.DateTimeStamp = new DateTime(newValue.Year, newValue.Month, newValue.Day, data.DateTimeStamp.Hour, data.DateTimeStamp.Minute, data.DateTimeStamp.Second);
					}
						break;
					case "CDTSTMP":
					{
						DateTime newValue = (DateTime)value;
						// Keeps the existing date and takes hour, minute and second from the
						// value, so CDDSTMP and CDTSTMP give the same result in either order.
						data.DateTimeStamp = new DateTime(data.DateTimeStamp.Year, data.DateTimeStamp.Month, data.DateTimeStamp.Day, newValue.Hour, newValue.Minute, newValue.Second);
					}
						break;
				}
			}
		}

		public object GetField(object dataObject, string fieldName)
		{
			CMTCashDetail data = dataObject as CMTCashDetail;
			// Stays null for an unknown field, a non-CMTCashDetail object, or a missing accounting
			// date (null, not DBNull).
			object result = null;
			if (data != null)
			{
				switch (fieldName)
				{
					case "CDBNKAC":
						result = data.BankAccount;
						break;
					case "CDTRUN":
						result = data.TranRun;
						break;
					case "CDTSEQ":
						result = data.TranSequence;
						break;
					case "CDRUN":
						result = data.CashDetailRun;
						break;
					case "CDSEQ":
						result = data.CashDetailSequence;
						break;
					case "CDACCDT":
						result = data.AccountingDate;
						break;
					case "CDCSHAC":
						result = data.CashAccount;
						break;
					case "CDAMT":
						result = data.Amount;
						break;
					case "CDAPP":
						result = data.ApplicationofOrigin;
						break;
					case "CDBATCH":
						result = data.Batch;
						break;
					case "CDSORCE":
						result = data.BatchSource;
						break;
					case "CDDPLOC":
						result = data.DPOriginalLocation;
						break;
					case "CDTASK":
						// Enums are returned as short so the value round-trips through SetField's
						// (short) unboxing.
						result = (short)data.Task;
						break;
					case "CDTYPE":
						result = (short)data.CashDetailType;
						break;
					case "CDPYID":
						result = data.PaymentID;
						break;
					case "CDUPSRC":
						result = data.UpgradeSource;
						break;
					case "CDOSTMP":
						result = data.OperatorStamp;
						break;
					case "CDDSTMP":
						// Both stamp fields return the whole DateTimeStamp; the reader uses only
						// the date or time part it needs.
						result = data.DateTimeStamp;
						break;
					case "CDTSTMP":
						result = data.DateTimeStamp;
						break;
				}
			}
			return result;
		}
	}
}

using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Data Mapper class for ARStatus entities using Connect for .NET.
	/// </summary>
	public class ARStatusDataMapper : IDataMapper
	{
		/// <summary>
		/// Notifies the data access provider that the specified data object has begun being populated with results 
		/// following a read request that specified that the data object's properties are to be populated progressively. 
		/// The data access provider might have internal-bookkeeping to perform in response to this notification.
		/// </summary>
		/// <param name="dataObject">The data object instance.</param>
		public void BeginLoadData(object dataObject)
		{
			// Only objects that implement INotifyLoadData are told that loading began; any other
			// object is passed over.
			INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null)
			{
				notifyLoadData.BeginLoadData();
			}
		}

		/// <summary>
		/// Notifies the data access provider that the specified data object is about to be populated with results following a read 
		/// request that specified that the data object's properties are to be populated progressively. The data 
		/// access provider might have internal-bookkeeping to perform in response to this notification.
		/// </summary>
		/// <param name="dataObject">The data object instance.</param>
		public void EndLoadData(object dataObject)
		{
			// The end notification goes only to INotifyLoadData objects; any other object is
			// passed over without error.
			INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null)
			{
				notifyLoadData.EndLoadData();
			}
		}

		/// <summary>
		/// Gets the names of all of the fields.
		/// </summary>
		/// <returns>The names of all of the fields.</returns>
		public System.Collections.Generic.IEnumerable<string> GetFields()
		{
			// SDSTAMP and STSTAMP both map to the single DateTimeStamp property, one holding its
			// date part and the other its time part.
			return new List<string> {
				"SCUST", "STYPE", "SDATE", "SSEQ"
				, "SSTAT", "SINV", "SDRAW", "SCNTRT", "SCNTRTI", "SCJOB", "SCEXTRA", "SCPHASE", "SDUEDAT"
				, "SDISDAT", "SINVAMT", "SDISAMT", "SFCAMT", "SPMTAMT", "SADJAMT", "SRETHLD", "SRETBLD", "SPPAMT"
				, "SBALAMT", "SBALFC", "SBLINV", "SBLCHG", "SSMINV", "SIGDAT", "SIGSEQ", "SACTSEQ", "SNDID"
				, "SOSTAMP", "SDSTAMP", "STSTAMP"
			};
		}

		/// <summary>
		/// Gets the names of the fields that make up a specified primary or alternate key.
		/// </summary>
		/// <param name="keyNum">The index number of the key to fetch the field names for.</param>
		/// <returns>The names of the fields that make up the key specified by keyNum. The first field in the list has an index number of 0.</returns>
		public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
		{
			// The result lists the key fields in order; key 0 is customer, type, date and
			// sequence.
			List<string> keyFields = new List<string> { };
			switch (keyNum)
			{
				case 0:
					keyFields.Add("SCUST");
					keyFields.Add("STYPE");
					keyFields.Add("SDATE");
					keyFields.Add("SSEQ");
					break;
				default:
					// Only the primary key, 0, is defined; every alternate key number throws.
					throw new NotImplementedException();
			}
			return keyFields;
		}

		/// <summary>
		/// Sets the value of the specified field.
		/// </summary>
		/// <param name="dataObject">The data object instance.</param>
		/// <param name="fieldName">The name of the field to set the value of.</param>
		/// <param name="value">The value to set the field to.</param>
		public void SetField(object dataObject, string fieldName, object value)
		{
			// A data object of any other type leaves this method without any change or error.
			ARStatus arStatus = dataObject as ARStatus;
			if (arStatus != null)
			{
				switch (fieldName)
				{
					case "SCUST":
						arStatus.Customer = (string)value;
						break;
					case "STYPE":
						// Unboxing requires an exact short; a value boxed as int throws even when
						// it fits.
						arStatus.StatusType = (short)value;
						break;
					case "SDATE":
						// Only the date columns accept DBNull; an integer, amount or flag column
						// that comes back as DBNull throws on its cast.
						if (value.GetType() == typeof(DBNull)) { arStatus.StatusDate = null; }
						else { arStatus.StatusDate = (DateTime?)value; }
						break;
					case "SSEQ":
						// The sequence fields are unboxed as ushort, so the value must be boxed as
						// exactly that type.
						arStatus.StatusSeq = (ushort)value;
						break;
					case "SSTAT":
						arStatus.Status = (short)value;
						break;
					case "SINV":
						arStatus.Invoice = (string)value;
						break;
					case "SDRAW":
						arStatus.Draw = (string)value;
						break;
					case "SCNTRT":
						arStatus.Contract = (string)value;
						break;
					case "SCNTRTI":
						arStatus.ContractItem = (string)value;
						break;
					case "SCJOB":
						arStatus.Job = (string)value;
						break;
					case "SCEXTRA":
						arStatus.Extra = (string)value;
						break;
					case "SCPHASE":
						arStatus.CostCode = (string)value;
						break;
					case "SDUEDAT":
						if (value.GetType() == typeof(DBNull)) { arStatus.DueDate = null; }
						else { arStatus.DueDate = (DateTime?)value; }
						break;
					case "SDISDAT":
						if (value.GetType() == typeof(DBNull)) { arStatus.DiscountDate = null; }
						else { arStatus.DiscountDate = (DateTime?)value; }
						break;
					case "SINVAMT":
						// Amounts are held as double, so sums of many records can pick up binary
						// rounding error.
						arStatus.Amount = (double)value;
						break;
					case "SDISAMT":
						arStatus.Discount = (double)value;
						break;
					case "SFCAMT":
						arStatus.FinanceCharge = (double)value;
						break;
					case "SPMTAMT":
						arStatus.CashReceipt = (double)value;
						break;
					case "SADJAMT":
						arStatus.Adjustment = (double)value;
						break;
					case "SRETHLD":
						arStatus.RetainageHeld = (double)value;
						break;
					case "SRETBLD":
						arStatus.RetainageBilled = (double)value;
						break;
					case "SPPAMT":
						arStatus.Reserved = (double)value;
						break;
					case "SBALAMT":
						arStatus.OutstandingAmount = (double)value;
						break;
					case "SBALFC":
						// OutstandngFincChrgAmnt is the property name as it is declared and must
						// be spelled this way.
						arStatus.OutstandngFincChrgAmnt = (double)value;
						break;
					case "SBLINV":
						arStatus.BLInvoice = (bool)value;
						break;
					case "SBLCHG":
						arStatus.BLInvoiceChanged = (bool)value;
						break;
					case "SSMINV":
						arStatus.SMInvoice = (bool)value;
						break;
					case "SIGDAT":
						if (value.GetType() == typeof(DBNull)) { arStatus.GenerationDate = null; }
						else { arStatus.GenerationDate = (DateTime?)value; }
						break;
					case "SIGSEQ":
						arStatus.GenerationSeq = (ushort)value;
						break;
					case "SACTSEQ":
						arStatus.LastActvtySeq = (ushort)value;
						break;
					case "SNDID":
						arStatus.LastDistSeq = (ushort)value;
						break;
					case "SOSTAMP":
						arStatus.OperatorStamp = (string)value;
						break;
					case "SDSTAMP":
						// A DBNull value throws here because the stamp date cannot be null.
						DateTime valueDatePart = (DateTime)value;
						// Preserve the time.
						arStatus.DateTimeStamp = new DateTime(valueDatePart.Year, valueDatePart.Month, valueDatePart.Day
							, arStatus.DateTimeStamp.Hour, arStatus.DateTimeStamp.Minute, arStatus.DateTimeStamp.Second);
						break;
					case "STSTAMP":
						DateTime valueTimePart = (DateTime)value;
						// Preserve the date.
						arStatus.DateTimeStamp = new DateTime(arStatus.DateTimeStamp.Year, arStatus.DateTimeStamp.Month, arStatus.DateTimeStamp.Day
							, valueTimePart.Hour, valueTimePart.Minute, valueTimePart.Second);
						break;
				}
			}
		}

		/// <summary>
		/// Gets the value of the specified field.
		/// </summary>
		/// <param name="dataObject">The data object instance.</param>
		/// <param name="fieldName">The name of the field to fetch the value of.</param>
		/// <returns>The value of the field matching the fieldName value.</returns>
		public object GetField(object dataObject, string fieldName)
		{
			// An unknown field code or a wrong object type gives null, the same value as an empty
			// date field.
			object retVal = null;
			ARStatus arStatus = dataObject as ARStatus;
			if (arStatus != null)
			{
				switch (fieldName)
				{
					case "SCUST":
						retVal = arStatus.Customer;
						break;
					case "STYPE":
						retVal = arStatus.StatusType;
						break;
					case "SDATE":
						retVal = arStatus.StatusDate;
						break;
					case "SSEQ":
						retVal = arStatus.StatusSeq;
						break;
					case "SSTAT":
						retVal = arStatus.Status;
						break;
					case "SINV":
						retVal = arStatus.Invoice;
						break;
					case "SDRAW":
						retVal = arStatus.Draw;
						break;
					case "SCNTRT":
						retVal = arStatus.Contract;
						break;
					case "SCNTRTI":
						retVal = arStatus.ContractItem;
						break;
					case "SCJOB":
						retVal = arStatus.Job;
						break;
					case "SCEXTRA":
						retVal = arStatus.Extra;
						break;
					case "SCPHASE":
						retVal = arStatus.CostCode;
						break;
					case "SDUEDAT":
						retVal = arStatus.DueDate;
						break;
					case "SDISDAT":
						retVal = arStatus.DiscountDate;
						break;
					case "SINVAMT":
						retVal = arStatus.Amount;
						break;
					case "SDISAMT":
						retVal = arStatus.Discount;
						break;
					case "SFCAMT":
						retVal = arStatus.FinanceCharge;
						break;
					case "SPMTAMT":
						retVal = arStatus.CashReceipt;
						break;
					case "SADJAMT":
						retVal = arStatus.Adjustment;
						break;
					case "SRETHLD":
						retVal = arStatus.RetainageHeld;
						break;
					case "SRETBLD":
						retVal = arStatus.RetainageBilled;
						break;
					case "SPPAMT":
						retVal = arStatus.Reserved;
						break;
					case "SBALAMT":
						retVal = arStatus.OutstandingAmount;
						break;
					case "SBALFC":
						retVal = arStatus.OutstandngFincChrgAmnt;
						break;
					case "SBLINV":
						retVal = arStatus.BLInvoice;
						break;
					case "SBLCHG":
						retVal = arStatus.BLInvoiceChanged;
						break;
					case "SSMINV":
						retVal = arStatus.SMInvoice;
						break;
					case "SIGDAT":
						retVal = arStatus.GenerationDate;
						break;
					case "SIGSEQ":
						retVal = arStatus.GenerationSeq;
						break;
					case "SACTSEQ":
						retVal = arStatus.LastActvtySeq;
						break;
					case "SNDID":
						retVal = arStatus.LastDistSeq;
						break;
					case "SOSTAMP":
						retVal = arStatus.OperatorStamp;
						break;
					case "SDSTAMP":
						// The full date and time go out for both stamp fields, so the writer has
						// to keep only the part each column needs.
						retVal = arStatus.DateTimeStamp;
						break;
					case "STSTAMP":
						retVal = arStatus.DateTimeStamp;
						break;
				}
			}
			return retVal;
		}
	}
}

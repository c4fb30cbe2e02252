/*
 * Copies invoice data in both directions between an IAPInvoice domain object and a flat record
 * whose fields are named by short string keys. GetFields lists the field names and GetKeyFields
 * gives the key fields. SetField writes one record value into the object by field name, and
 * GetField reads one back. A loader can bracket its SetField calls with BeginLoadData and
 * EndLoadData, which reach the object only when it implements INotifyLoadData. The fields OIDSTMP
 * and OITSTMP both feed the single DateTimeStamp property, so each write keeps the part the other
 * one set.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Holds no fields, so its results depend only on the object and arguments passed to each call.
    /// </summary>
    public class APInvoiceDataMapper : IDataMapper
	{
		public void BeginLoadData(object dataObject)
		{
			// The as-cast yields null for a null argument or an object without INotifyLoadData,
			// which makes the call a no-op instead of an error.
			INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null) notifyLoadData.BeginLoadData();
		}

		public void EndLoadData(object dataObject)
		{
			// Same null-tolerant forwarding as BeginLoadData, so an object that ignores the begin
			// call also ignores the end call.
			INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null) notifyLoadData.EndLoadData();
		}
	
		/// <summary>
		/// Returns a new list on every call, so a caller may change it freely. Its 57 names appear
		/// in the same order as the case labels in SetField and GetField.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			List<string> list = new List<string>();
			list.Add("OIVND");
			list.Add("OIINV");
			list.Add("OIDESC");
			list.Add("OISTAT");
			list.Add("OIAMT");
			list.Add("OITAX");
			list.Add("OIDSC");
			list.Add("OIRET");
			list.Add("OIMDED");
			list.Add("OIAMTPD");
			list.Add("OITAXPD");
			list.Add("OIDSCT");
			list.Add("OIDSCL");
			list.Add("OIRETH");
			list.Add("OIRETPD");
			list.Add("OIMDEDA");
			list.Add("OIPPSD");
			list.Add("OIDATE");
			list.Add("OIDTRCV");
			list.Add("OIDSCDT");
			list.Add("OIPMTDT");
			list.Add("OIACCDT");
			list.Add("OICRTBY");
			list.Add("OIAPPL");
			list.Add("OIBATCH");
			list.Add("OISRC");
			list.Add("OIDPLOC");
			list.Add("OIDPMAP");
			list.Add("OIRUN");
			list.Add("OISEQ");
			list.Add("OIPNDNG");
			list.Add("OISESSN");
			list.Add("OIDUEDT");
			list.Add("OICMPLT");
			list.Add("OIAPRVD");
			list.Add("OICODE1");
			list.Add("OICODE2");
			list.Add("OIOJRN");
			list.Add("OISNAME");
			list.Add("OISADR1");
			list.Add("OISADR2");
			list.Add("OISCITY");
			list.Add("OISST");
			list.Add("OISZIP");
			list.Add("OIGENDT");
			list.Add("OIHOLD");
			list.Add("OIINCLD");
			list.Add("OIPAMT");
			list.Add("OIPRETP");
			list.Add("OIPDSC");
			list.Add("OIPRETH");
			list.Add("OIPMDED");
			list.Add("OIMEMO");
			list.Add("OISAMTV");
			list.Add("OIOSTMP");
			list.Add("OIDSTMP");
			list.Add("OITSTMP");
			return list;
		}

		/// <summary>
		/// Only key number 0 is defined: the composite of vendor then invoice. Any other number,
		/// such as 1, throws NotImplementedException rather than returning an empty list.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			List<string> result = new List<string>();
			switch (keyNum)
			{
			case 0:
				result.Add("OIVND");
				result.Add("OIINV");
				break;
			default:
				throw new NotImplementedException();
			}
			return result;
		}
	
		/// <summary>
		/// Unknown field names and objects that are not IAPInvoice are skipped without error. The
		/// casts are unboxing casts, so each value must be boxed as exactly the property's type: an
		/// int passed for OISTAT (short) or OIRUN (uint) throws InvalidCastException instead of
		/// being converted.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			// A failed as-cast leaves obj null, and the whole switch is then bypassed.
			IAPInvoice obj = dataObject as IAPInvoice;

			if (obj != null)
			{
				switch (fieldName)
				{
				case "OIVND":
					// A string cast accepts null but throws on DBNull, so only date fields get
					// DBNull handling here.
					obj.Vendor = (string)value;
					break;
				case "OIINV":
					obj.Invoice = (string)value;
					break;
				case "OIDESC":
					obj.Description = (string)value;
					break;
				case "OISTAT":
					obj.Status = (short)value;
					break;
				case "OIAMT":
					obj.Amount = (double)value;
					break;
				case "OITAX":
					obj.Tax = (double)value;
					break;
				case "OIDSC":
					obj.DiscountOffered = (double)value;
					break;
				case "OIRET":
					obj.Retainage = (double)value;
					break;
				case "OIMDED":
					obj.WorkersComp = (double)value;
					break;
				case "OIAMTPD":
					obj.AmountPaid = (double)value;
					break;
				case "OITAXPD":
					obj.TaxPaid = (double)value;
					break;
				case "OIDSCT":
					obj.DiscountTaken = (double)value;
					break;
				case "OIDSCL":
					obj.DiscountLost = (double)value;
					break;
				case "OIRETH":
					obj.RetainageHeld = (double)value;
					break;
				case "OIRETPD":
					obj.RetainagePaid = (double)value;
					break;
				case "OIMDEDA":
					obj.WorkersCompApplied = (double)value;
					break;
				case "OIPPSD":
					obj.MiscDeduction2Deducted = (double)value;
					break;
				case "OIDATE":
					// DBNull becomes a null date. A plain null value is not caught here; it
					// reaches GetType and throws NullReferenceException.
					if (value.GetType() == typeof(System.DBNull))
					{
						obj.InvoiceDate = null;
					}
					else
					{
						// Unboxing a boxed DateTime to DateTime? succeeds, so the database value
						// is stored as-is.
						obj.InvoiceDate = (DateTime?)value;
					}
					break;
				case "OIDTRCV":
					if (value.GetType() == typeof(System.DBNull))
					{
						obj.DateReceived = null;
					}
					else
					{
						obj.DateReceived = (DateTime?)value;
					}
					break;
				case "OIDSCDT":
					if (value.GetType() == typeof(System.DBNull))
					{
						obj.DiscountDate = null;
					}
					else
					{
						obj.DiscountDate = (DateTime?)value;
					}
					break;
				case "OIPMTDT":
					if (value.GetType() == typeof(System.DBNull))
					{
						obj.PaymentDate = null;
					}
					else
					{
						obj.PaymentDate = (DateTime?)value;
					}
					break;
				case "OIACCDT":
					if (value.GetType() == typeof(System.DBNull))
					{
						obj.AccountingDate = null;
					}
					else
					{
						obj.AccountingDate = (DateTime?)value;
					}
					break;
				case "OICRTBY":
					obj.Createdby = (string)value;
					break;
				case "OIAPPL":
					obj.ApplofOrigin = (string)value;
					break;
				case "OIBATCH":
					obj.Batch = (string)value;
					break;
				case "OISRC":
					obj.BatchSource = (short)value;
					break;
				case "OIDPLOC":
					obj.DPLocation = (string)value;
					break;
				case "OIDPMAP":
					obj.DPMapID = (string)value;
					break;
				case "OIRUN":
					// Run and Sequence need a boxed uint; a boxed int or long fails the cast.
					obj.Run = (uint)value;
					break;
				case "OISEQ":
					obj.Sequence = (uint)value;
					break;
				case "OIPNDNG":
					// Flag fields need a boxed bool; numeric 0 or 1 would throw.
					obj.PendingInvoice = (bool)value;
					break;
				case "OISESSN":
					obj.Session = (string)value;
					break;
				case "OIDUEDT":
					if (value.GetType() == typeof(System.DBNull))
					{
						obj.DueBackDate = null;
					}
					else
					{
						obj.DueBackDate = (DateTime?)value;
					}
					break;
				case "OICMPLT":
					obj.Completed = (bool)value;
					break;
				case "OIAPRVD":
					obj.Approved = (bool)value;
					break;
				case "OICODE1":
					obj.InvoiceCode1 = (string)value;
					break;
				case "OICODE2":
					obj.InvoiceCode2 = (string)value;
					break;
				case "OIOJRN":
					// Journal and OnholdStatus (OIHOLD) are bytes and need values boxed as byte.
					obj.Journal = (byte)value;
					break;
				case "OISNAME":
					obj.SmryPayeeName = (string)value;
					break;
				case "OISADR1":
					obj.SmryPayeeAddress1 = (string)value;
					break;
				case "OISADR2":
					obj.SmryPayeeAddress2 = (string)value;
					break;
				case "OISCITY":
					obj.SmryPayeeCity = (string)value;
					break;
				case "OISST":
					obj.SmryPayeeState = (string)value;
					break;
				case "OISZIP":
					obj.SmryPayeeZIP = (string)value;
					break;
				case "OIGENDT":
					if (value.GetType() == typeof(System.DBNull))
					{
						obj.GenerateDate = null;
					}
					else
					{
						obj.GenerateDate = (DateTime?)value;
					}
					break;
				case "OIHOLD":
					obj.OnholdStatus = (byte)value;
					break;
				case "OIINCLD":
					obj.IncludedforPmt = (bool)value;
					break;
				case "OIPAMT":
					obj.PmtAmount = (double)value;
					break;
				case "OIPRETP":
					obj.PmtRetainagetoPay = (double)value;
					break;
				case "OIPDSC":
					obj.PmtDisctoApply = (double)value;
					break;
				case "OIPRETH":
					obj.PmtRetainagetoHold = (double)value;
					break;
				case "OIPMDED":
					obj.PmtWorkersCompDeduct = (double)value;
					break;
				case "OIMEMO":
					obj.PaymentMemo = (string)value;
					break;
				case "OISAMTV":
					obj.SkipAmountVerifications = (bool)value;
					break;
				case "OIOSTMP":
					obj.OperatorStamp = (string)value;
					break;
				case "OIDSTMP":
					// Only the year, month and day come from the value, while hour, minute and
					// second are kept from the current stamp. For example, with a stamp time of
					// 14:30:05, the result carries the new date at 14:30:05. Because each of the
					// two stamp fields writes only its own part, OIDSTMP and OITSTMP can arrive in
					// either order.
					DateTime dateValue = (DateTime)value;
					// The six-argument constructor drops milliseconds and gives Kind Unspecified,
					// whatever the old stamp held.
					obj.DateTimeStamp = new DateTime(dateValue.Year, dateValue.Month, dateValue.Day, obj.DateTimeStamp.Hour, obj.DateTimeStamp.Minute, obj.DateTimeStamp.Second);
					break;
				case "OITSTMP":
					// Only hour, minute and second come from the value, so an input of 09:15:42 on
					// any date keeps the existing stamp date and sets the time to 09:15:42.
					DateTime timeValue = (DateTime)value;
					obj.DateTimeStamp = new DateTime(obj.DateTimeStamp.Year, obj.DateTimeStamp.Month, obj.DateTimeStamp.Day, timeValue.Hour, timeValue.Minute, timeValue.Second);
					break;
				}
			}
		}

		public object GetField(object dataObject, string fieldName)
		{
			IAPInvoice obj = dataObject as IAPInvoice;
			// Stays null for an unknown field name or a non-IAPInvoice object, so the caller
			// cannot tell these cases from a null property.
			object result = null;

			if (obj != null)
			{
				switch (fieldName)
				{
				case "OIVND":
					// Value-type properties come back boxed, for example a double boxed as double,
					// matching the exact types SetField expects on the way in.
					result = obj.Vendor;
					break;
				case "OIINV":
					result = obj.Invoice;
					break;
				case "OIDESC":
					result = obj.Description;
					break;
				case "OISTAT":
					result = obj.Status;
					break;
				case "OIAMT":
					result = obj.Amount;
					break;
				case "OITAX":
					result = obj.Tax;
					break;
				case "OIDSC":
					result = obj.DiscountOffered;
					break;
				case "OIRET":
					result = obj.Retainage;
					break;
				case "OIMDED":
					result = obj.WorkersComp;
					break;
				case "OIAMTPD":
					result = obj.AmountPaid;
					break;
				case "OITAXPD":
					result = obj.TaxPaid;
					break;
				case "OIDSCT":
					result = obj.DiscountTaken;
					break;
				case "OIDSCL":
					result = obj.DiscountLost;
					break;
				case "OIRETH":
					result = obj.RetainageHeld;
					break;
				case "OIRETPD":
					result = obj.RetainagePaid;
					break;
				case "OIMDEDA":
					result = obj.WorkersCompApplied;
					break;
				case "OIPPSD":
					result = obj.MiscDeduction2Deducted;
					break;
				case "OIDATE":
					// An empty nullable date boxes to null, not DBNull, so a null read here is the
					// reverse of SetField's DBNull-to-null step.
					result = obj.InvoiceDate;
					break;
				case "OIDTRCV":
					result = obj.DateReceived;
					break;
				case "OIDSCDT":
					result = obj.DiscountDate;
					break;
				case "OIPMTDT":
					result = obj.PaymentDate;
					break;
				case "OIACCDT":
					result = obj.AccountingDate;
					break;
				case "OICRTBY":
					result = obj.Createdby;
					break;
				case "OIAPPL":
					result = obj.ApplofOrigin;
					break;
				case "OIBATCH":
					result = obj.Batch;
					break;
				case "OISRC":
					result = obj.BatchSource;
					break;
				case "OIDPLOC":
					result = obj.DPLocation;
					break;
				case "OIDPMAP":
					result = obj.DPMapID;
					break;
				case "OIRUN":
					result = obj.Run;
					break;
				case "OISEQ":
					result = obj.Sequence;
					break;
				case "OIPNDNG":
					result = obj.PendingInvoice;
					break;
				case "OISESSN":
					result = obj.Session;
					break;
				case "OIDUEDT":
					result = obj.DueBackDate;
					break;
				case "OICMPLT":
					result = obj.Completed;
					break;
				case "OIAPRVD":
					result = obj.Approved;
					break;
				case "OICODE1":
					result = obj.InvoiceCode1;
					break;
				case "OICODE2":
					result = obj.InvoiceCode2;
					break;
				case "OIOJRN":
					result = obj.Journal;
					break;
				case "OISNAME":
					result = obj.SmryPayeeName;
					break;
				case "OISADR1":
					result = obj.SmryPayeeAddress1;
					break;
				case "OISADR2":
					result = obj.SmryPayeeAddress2;
					break;
				case "OISCITY":
					result = obj.SmryPayeeCity;
					break;
				case "OISST":
					result = obj.SmryPayeeState;
					break;
				case "OISZIP":
					result = obj.SmryPayeeZIP;
					break;
				case "OIGENDT":
					result = obj.GenerateDate;
					break;
				case "OIHOLD":
					result = obj.OnholdStatus;
					break;
				case "OIINCLD":
					result = obj.IncludedforPmt;
					break;
				case "OIPAMT":
					result = obj.PmtAmount;
					break;
				case "OIPRETP":
					result = obj.PmtRetainagetoPay;
					break;
				case "OIPDSC":
					result = obj.PmtDisctoApply;
					break;
				case "OIPRETH":
					result = obj.PmtRetainagetoHold;
					break;
				case "OIPMDED":
					result = obj.PmtWorkersCompDeduct;
					break;
				case "OIMEMO":
					result = obj.PaymentMemo;
					break;
				case "OISAMTV":
					result = obj.SkipAmountVerifications;
					break;
				case "OIOSTMP":
					result = obj.OperatorStamp;
					break;
				case "OIDSTMP":
					// OIDSTMP and OITSTMP both return the full combined DateTimeStamp, unlike
					// SetField, which writes only one part. For example, reading OIDSTMP also
					// returns the time of day.
					result = obj.DateTimeStamp;
					break;
				case "OITSTMP":
					result = obj.DateTimeStamp;
					break;
				}
			}
		
			// Every path reaches this single return, including the null and unknown-field cases.
			return result;
		}
	}
}

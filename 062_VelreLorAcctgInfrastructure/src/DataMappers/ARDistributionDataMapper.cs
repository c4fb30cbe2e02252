/*
 * Copies values between an ARDistribution entity and named record fields, and describes those
 * fields and their keys, through the IDataMapper interface. GetFields gives the field names that
 * SetField and GetField handle, and GetKeyFields gives the ordered key field lists. SetField
 * writes a raw value into the matching property, and GetField reads the property back as a boxed
 * object. BeginLoadData and EndLoadData bracket a load by forwarding to the entity when it
 * implements INotifyLoadData. RDSTAMP and RTSTAMP share the single DateTimeStamp property, each
 * owning only its date or time half.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class ARDistributionDataMapper : IDataMapper
	{
		/// <summary>
		/// Passes the start of a load on to the object only when it implements INotifyLoadData; a
		/// null object or any other type is skipped without error.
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
		/// Counterpart of BeginLoadData with the same type check, so an object that receives one
		/// notification also receives the other when callers pair the two.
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
		/// A new list is built on every call, so a caller may change the returned list without
		/// affecting later calls; RDSTAMP and RTSTAMP appear as two fields even though they map to
		/// one property.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			return new List<String>{ 
				"RCUST", 
				"RSTYPE", 
				"RDATE", 
				"RSSEQ", 
				"RASEQ", 
				"RDSEQ", 
				"RTYPE", 
				"RCNTRT", 
				"RCNTRTI", 
				"RJOB", 
				"REXTRA", 
				"RPHASE", 
				"RTAXGP", 
				"RTAXID", 
				"RTAXST", 
				"RTAXEX", 
				"RTAXRAT", 
				"RTAXABL", 
				"RVENDOR", 
				"RAPINV", 
				"RAPINVD", 
				"RADA", 
				"RACA", 
				"RRETA", 
				"RTXRTA", 
				"RCDA", 
				"RCCA", 
				"RICP", 
				"RICR", 
				"RADATE", 
				"RUNTBIL", 
				"RAMT", 
				"RRETAMT", 
				"RPPAMT", 
				"RORTYPE", 
				"RORDATE", 
				"RORSSEQ", 
				"RORASEQ", 
				"RORDSEQ", 
				"RWRKORD", 
				"RWOITEM", 
				"RSLNAME", 
				"ROSTAMP", 
				"RDSTAMP"
				, "RTSTAMP"
               };
		}

		/// <summary>
		/// Key 0 and key 15 hold the same six fields but differ in the order of the last two: key 0
		/// ends RASEQ, RDSEQ and key 15 ends RDSEQ, RASEQ; any other key number throws
		/// NotImplementedException.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var keyList = new List<String>();
			switch (keyNum)
			{
				case 0:
					keyList.Add("RCUST");
					keyList.Add("RSTYPE");
					keyList.Add("RDATE");
					keyList.Add("RSSEQ");
					keyList.Add("RASEQ");
					keyList.Add("RDSEQ");
					break;
				case 15:
					keyList.Add("RCUST");
					keyList.Add("RSTYPE");
					keyList.Add("RDATE");
					keyList.Add("RSSEQ");
					keyList.Add("RDSEQ");
					keyList.Add("RASEQ");
					break;
				default:
					throw new NotImplementedException();
			}
			return keyList;
		}

		/// <summary>
		/// Nothing happens when dataObject is not an ARDistribution or fieldName matches no case.
		/// The casts are unboxing casts, so value must be boxed as exactly the property's type: a
		/// boxed int passed for RSSEQ throws InvalidCastException, and a null passed for a
		/// value-type field throws NullReferenceException.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			var ARDistribution = dataObject as ARDistribution;
			if (ARDistribution != null)
			{
				// Type codes such as RSTYPE, RTYPE and RORTYPE unbox as Int16, while the sequence
				// fields RSSEQ, RASEQ, RDSEQ, RAPINVD and the RORxSEQ fields unbox as UInt16, so a
				// value read as the wrong width fails here.
				switch (fieldName)
				{
					case "RCUST":
						ARDistribution.Customer = (string)value;
						return;

					case "RSTYPE":
						ARDistribution.StatusType = (System.Int16)value;
						return;

					case "RDATE":
						// A database null arrives as DBNull rather than null and is stored as a
						// missing date; RDATE, RADATE and RORDATE are the only fields that accept
						// DBNull, and a plain null value throws at GetType.
						if (value.GetType() == typeof(System.DBNull))
						{
							ARDistribution.StatusDate = null;
						}
						else
						{ 
							ARDistribution.StatusDate = (DateTime?)value;
						}
						return;

					case "RSSEQ":
						ARDistribution.StatusSeq = (System.UInt16)value;
						return;

					case "RASEQ":
						ARDistribution.ActvtySeq = (System.UInt16)value;
						return;

					case "RDSEQ":
						ARDistribution.DistSeq = (System.UInt16)value;
						return;

					case "RTYPE":
						ARDistribution.AmountType = (System.Int16)value;
						return;

					case "RCNTRT":
						ARDistribution.Contract = (string)value;
						return;

					case "RCNTRTI":
						ARDistribution.ContractItem = (string)value;
						return;

					case "RJOB":
						ARDistribution.Job = (string)value;
						return;

					case "REXTRA":
						ARDistribution.Extra = (string)value;
						return;

					case "RPHASE":
						ARDistribution.CostCode = (string)value;
						return;

					case "RTAXGP":
						ARDistribution.TaxGroup = (string)value;
						return;

					case "RTAXID":
						ARDistribution.TaxID = (string)value;
						return;

					case "RTAXST":
						ARDistribution.State = (string)value;
						return;

					case "RTAXEX":
						ARDistribution.ExemptStatus = (string)value;
						return;

					case "RTAXRAT":
						ARDistribution.TaxRate = (System.Double)value;
						return;

					case "RTAXABL":
						ARDistribution.Taxable = (System.Double)value;
						return;

					case "RVENDOR":
						ARDistribution.Vendor = (string)value;
						return;

					case "RAPINV":
						ARDistribution.APInvoice = (string)value;
						return;

					case "RAPINVD":
						ARDistribution.APInvoiceDistSeq = (System.UInt16)value;
						return;

					case "RADA":
						ARDistribution.DebitAccountAccrual = (string)value;
						return;

					case "RACA":
						ARDistribution.CreditAccountAccrual = (string)value;
						return;

					case "RRETA":
						ARDistribution.RetainageAccount = (string)value;
						return;

					case "RTXRTA":
						ARDistribution.TaxRetainageAccount = (string)value;
						return;

					case "RCDA":
						ARDistribution.DebitAccountCash = (string)value;
						return;

					case "RCCA":
						ARDistribution.CreditAccountCash = (string)value;
						return;

					case "RICP":
						ARDistribution.IntercompanyPayable = (string)value;
						return;

					case "RICR":
						ARDistribution.IntercompanyReceivable = (string)value;
						return;

					case "RADATE":
						if (value.GetType() == typeof(System.DBNull))
						{
							ARDistribution.AccountingDate = null;
						}
						else
						{ 
							ARDistribution.AccountingDate = (DateTime?)value;
						}
						return;

					case "RUNTBIL":
						ARDistribution.Units = (System.Double)value;
						return;

					case "RAMT":
						ARDistribution.Amount = (System.Double)value;
						return;

					case "RRETAMT":
						ARDistribution.Retainage = (System.Double)value;
						return;

					case "RPPAMT":
						ARDistribution.Reserved = (System.Double)value;
						return;

					case "RORTYPE":
						ARDistribution.RelatedDistStatusType = (System.Int16)value;
						return;

					case "RORDATE":
						if (value.GetType() == typeof(System.DBNull))
						{
							ARDistribution.RelatedDistStatusDate = null;
						}
						else
						{
							ARDistribution.RelatedDistStatusDate = (DateTime?)value;
						}
						return;

					case "RORSSEQ":
						ARDistribution.RelatedDistStatusSeq = (System.UInt16)value;
						return;

					case "RORASEQ":
						ARDistribution.RelatedDistActvtySeq = (System.UInt16)value;
						return;

					case "RORDSEQ":
						ARDistribution.RelatedDistDistSeq = (System.UInt16)value;
						return;

					case "RWRKORD":
						// The work order number and item are stored as Double, so value must be a
						// boxed Double even when it holds a whole number.
						ARDistribution.SMWorkOrder = (System.Double)value;
						return;

					case "RWOITEM":
						ARDistribution.SMWorkOrderItem = (System.Double)value;
						return;

					case "RSLNAME":
						ARDistribution.LocationName = (string)value;
						return;

					case "ROSTAMP":
						ARDistribution.OperatorStamp = (string)value;
						return;

					case "RDSTAMP":
						// Keeps the hour, minute and second already in DateTimeStamp and replaces
						// only the date. For example, if the stamp holds 10:15:30 and value
						// carries a new date at midnight, the result is the new date at 10:15:30.
						// Any fractional seconds in the old stamp are lost, because this DateTime
						// constructor takes nothing below seconds.
						var tempDate = (DateTime)value;
						ARDistribution.DateTimeStamp = new DateTime(tempDate.Year, tempDate.Month, tempDate.Day,
							ARDistribution.DateTimeStamp.Hour, ARDistribution.DateTimeStamp.Minute, ARDistribution.DateTimeStamp.Second);
						return;
					
					case "RTSTAMP":
						// Mirrors RDSTAMP by keeping the stored date and taking only the hour,
						// minute and second from value. Because each case keeps the other half,
						// setting RDSTAMP and RTSTAMP in either order gives the same combined
						// stamp.
						var tempTime = (DateTime)value;
						ARDistribution.DateTimeStamp = new DateTime(ARDistribution.DateTimeStamp.Year, ARDistribution.DateTimeStamp.Month,
							ARDistribution.DateTimeStamp.Day, tempTime.Hour, tempTime.Minute, tempTime.Second);
						return;
				}
			}
		}

		/// <summary>
		/// Returns the property value boxed as object, or null when dataObject is not an
		/// ARDistribution or fieldName is unknown, so a null result does not tell those cases apart
		/// from an empty string property.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			var arDistribution = dataObject as ARDistribution;
			// Starting at null gives the final return its result when no case matches.
			object value = null;

			if (arDistribution != null)
			{
				switch (fieldName)
				{
					case "RCUST":
						value = arDistribution.Customer;
						return value;

					case "RSTYPE":
						value = arDistribution.StatusType;
						return value;

					case "RDATE":
						// A nullable date with no value boxes to a plain null, not DBNull, so a
						// caller writing to a database must convert it itself.
						value = arDistribution.StatusDate;
						return value;

					case "RSSEQ":
						value = arDistribution.StatusSeq;
						return value;

					case "RASEQ":
						value = arDistribution.ActvtySeq;
						return value;

					case "RDSEQ":
						value = arDistribution.DistSeq;
						return value;

					case "RTYPE":
						value = arDistribution.AmountType;
						return value;

					case "RCNTRT":
						value = arDistribution.Contract;
						return value;

					case "RCNTRTI":
						value = arDistribution.ContractItem;
						return value;

					case "RJOB":
						value = arDistribution.Job;
						return value;

					case "REXTRA":
						value = arDistribution.Extra;
						return value;

					case "RPHASE":
						value = arDistribution.CostCode;
						return value;

					case "RTAXGP":
						value = arDistribution.TaxGroup;
						return value;

					case "RTAXID":
						value = arDistribution.TaxID;
						return value;

					case "RTAXST":
						value = arDistribution.State;
						return value;

					case "RTAXEX":
						value = arDistribution.ExemptStatus;
						return value;

					case "RTAXRAT":
						value = arDistribution.TaxRate;
						return value;

					case "RTAXABL":
						value = arDistribution.Taxable;
						return value;
						
					case "RVENDOR":
						value = arDistribution.Vendor;
						return value;

					case "RAPINV":
						value = arDistribution.APInvoice;
						return value;

					case "RAPINVD":
						value = arDistribution.APInvoiceDistSeq;
						return value;

					case "RADA":
						value = arDistribution.DebitAccountAccrual;
						return value;

					case "RACA":
						value = arDistribution.CreditAccountAccrual;
						return value;

					case "RRETA":
						value = arDistribution.RetainageAccount;
						return value;

					case "RTXRTA":
						value = arDistribution.TaxRetainageAccount;
						return value;

					case "RCDA":
						value = arDistribution.DebitAccountCash;
						return value;

					case "RCCA":
						value = arDistribution.CreditAccountCash;
						return value;

					case "RICP":
						value = arDistribution.IntercompanyPayable;
						return value;

					case "RICR":
						value = arDistribution.IntercompanyReceivable;
						return value;

					case "RADATE":
						value = arDistribution.AccountingDate;
						return value;

					case "RUNTBIL":
						value = arDistribution.Units;
						return value;

					case "RAMT":
						value = arDistribution.Amount;
						return value;

					case "RRETAMT":
						value = arDistribution.Retainage;
						return value;

					case "RPPAMT":
						value = arDistribution.Reserved;
						return value;

					case "RORTYPE":
						value = arDistribution.RelatedDistStatusType;
						return value;

					case "RORDATE":
						value = arDistribution.RelatedDistStatusDate;
						return value;

					case "RORSSEQ":
						value = arDistribution.RelatedDistStatusSeq;
						return value;

					case "RORASEQ":
						value = arDistribution.RelatedDistActvtySeq;
						return value;

					case "RORDSEQ":
						value = arDistribution.RelatedDistDistSeq;
						return value;

					case "RWRKORD":
						value = arDistribution.SMWorkOrder;
						return value;

					case "RWOITEM":
						value = arDistribution.SMWorkOrderItem;
						return value;

					case "RSLNAME":
						value = arDistribution.LocationName;
						return value;

					case "ROSTAMP":
						value = arDistribution.OperatorStamp;
						return value;

					case "RDSTAMP":
						// RDSTAMP and RTSTAMP both return the whole DateTimeStamp, date and time
						// together; the caller must take the date or the time part it needs.
						value = arDistribution.DateTimeStamp;
						return value;

					case "RTSTAMP":
						value = arDistribution.DateTimeStamp;
						return value;

				}
			}
			return value;
		}
	}
}

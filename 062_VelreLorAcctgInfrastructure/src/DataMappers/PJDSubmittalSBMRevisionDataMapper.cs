/*
 * Converts between PJDSubmittalSBMRevision entities and a record addressed by field codes, in the
 * same way as the submittal mapper but without property-name dictionaries or a constructor
 * argument. GetFields lists the twenty codes handled, and GetKeyFields defines a single key.
 * SetField and GetField copy one value per call through a switch on the code. BeginLoadData and
 * EndLoadData forward start and end signals to an entity that implements INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Holds no state at all, so one instance can serve any number of revision entities.
	/// </summary>
	public class PJDSubmittalSBMRevisionDataMapper : IDataMapper
	{		
		public void BeginLoadData(object dataObject)
		{
			var dataObj = dataObject as INotifyLoadData;
			if (dataObj != null)
			{
				dataObj.BeginLoadData();
			}
		}

		public void EndLoadData(object dataObject)
		{
			var dataObj = dataObject as INotifyLoadData;
			if (dataObj != null)
			{
				dataObj.EndLoadData();
			}
		}
		
		public IEnumerable<string> GetFields()
		{
			return new List<string> { "SRSUBID", "SRSEQ", "SRREV", "SRRECDU", "SRRECDA", "SRCPREC", "SRSENT", "SRCPSNT", "SRRETDU", "SRRETDA", "SRCPRET", "SRSTAT", "SRFWDDA", "SRCPFWD", "SRREM", "SRSTART", "SREND", "SROSTMP", "SRDSTMP", "SRTSTMP" };
		}

		/// <summary>
		/// Only key 0 exists, made of SRSUBID followed by SRSEQ, which pairs the submittal index
		/// with the revision sequence. Any other key number throws NotImplementedException.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var fields = new List<string>();
			switch(keyNum)
			{
				case 0:
					fields.Add("SRSUBID");
					fields.Add("SRSEQ");
					break;
				default:
					throw new NotImplementedException();
			}
			return fields;
		}

		/// <summary>
		/// As in the submittal mapper, the casts unbox and need the exact boxed type, so a boxed
		/// int for SRSEQ throws instead of narrowing to byte. Objects of another type and unknown
		/// codes are ignored without error.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			var entity = dataObject as PJDSubmittalSBMRevision;
			if (entity != null)
			{
				switch (fieldName)
				{
					case "SRSUBID":
						entity.SubmittalIndex = (Double)value;
						break;
					case "SRSEQ":
						entity.RevisionSequence = (Byte)value;
						break;
					case "SRREV":
						entity.Revision = (String)value;
						break;
					// Only the date fields map DBNull to null; DBNull for SRSEQ, SRREM or a copies
					// count throws InvalidCastException.
					case "SRRECDU":
						if(value is System.DBNull) { entity.ReceivedDueDate = null; break; }
						entity.ReceivedDueDate = (DateTime?)value;
						break;
					case "SRRECDA":
						if(value is System.DBNull) { entity.ReceivedDate = null; break; }
						entity.ReceivedDate = (DateTime?)value;
						break;
					case "SRCPREC":
						entity.CopiesReceived = (Byte)value;
						break;
					case "SRSENT":
						if(value is System.DBNull) { entity.SentDate = null; break; }
						entity.SentDate = (DateTime?)value;
						break;
					case "SRCPSNT":
						entity.CopiesSent = (Byte)value;
						break;
					case "SRRETDU":
						if(value is System.DBNull) { entity.ReturnedDueDate = null; break; }
						entity.ReturnedDueDate = (DateTime?)value;
						break;
					case "SRRETDA":
						if(value is System.DBNull) { entity.ReturnedDate = null; break; }
						entity.ReturnedDate = (DateTime?)value;
						break;
					case "SRCPRET":
						entity.CopiesReturned = (Byte)value;
						break;
					case "SRSTAT":
						entity.RevisionStatus = (String)value;
						break;
					case "SRFWDDA":
						if(value is System.DBNull) { entity.DateForwarded = null; break; }
						entity.DateForwarded = (DateTime?)value;
						break;
					case "SRCPFWD":
						entity.CopiesForwarded = (Byte)value;
						break;
					case "SRREM":
						entity.Remarks = (String)value;
						break;
					case "SRSTART":
						if(value is System.DBNull) { entity.RevisionStartDate = null; break; }
						entity.RevisionStartDate = (DateTime?)value;
						break;
					case "SREND":
						if(value is System.DBNull) { entity.RevisionEndDate = null; break; }
						entity.RevisionEndDate = (DateTime?)value;
						break;
					case "SROSTMP":
						entity.OperatorStamp = (String)value;
						break;
					// SRDSTMP sets the date part of DateTimeStamp and keeps its stored time, and
					// SRTSTMP below does the reverse. Setting both in either order therefore gives
					// the full stamp, with milliseconds dropped.
					case "SRDSTMP":
						var SRDateTimeValue = (DateTime)value;
						entity.DateTimeStamp = new DateTime(SRDateTimeValue.Year, SRDateTimeValue.Month, SRDateTimeValue.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
						break;
					// Example: a stored stamp at 00:00:00 and a value whose time is 09:15:40 give
					// 09:15:40 on the stored day.
					case "SRTSTMP":
						var SRTimeValue = (DateTime)value;
						entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, SRTimeValue.Hour, SRTimeValue.Minute, SRTimeValue.Second);
						break;
				}
			}
		}

		/// <summary>
		/// Returns null for an object that is not a PJDSubmittalSBMRevision or for an unknown code.
		/// An empty nullable date also comes back as null, because a nullable with no value boxes
		/// to null.
		/// </summary>
		public Object GetField(Object dataObject, string fieldName)
		{
			var entity = dataObject as PJDSubmittalSBMRevision;
			var returnValue = default(Object);
			if (entity != null)
			{
				switch (fieldName)
				{
					case "SRSUBID":
						returnValue = entity.SubmittalIndex;
						break;
					case "SRSEQ":
						returnValue = entity.RevisionSequence;
						break;
					case "SRREV":
						returnValue = entity.Revision;
						break;
					case "SRRECDU":
						returnValue = entity.ReceivedDueDate;
						break;
					case "SRRECDA":
						returnValue = entity.ReceivedDate;
						break;
					case "SRCPREC":
						returnValue = entity.CopiesReceived;
						break;
					case "SRSENT":
						returnValue = entity.SentDate;
						break;
					case "SRCPSNT":
						returnValue = entity.CopiesSent;
						break;
					case "SRRETDU":
						returnValue = entity.ReturnedDueDate;
						break;
					case "SRRETDA":
						returnValue = entity.ReturnedDate;
						break;
					case "SRCPRET":
						returnValue = entity.CopiesReturned;
						break;
					case "SRSTAT":
						returnValue = entity.RevisionStatus;
						break;
					case "SRFWDDA":
						returnValue = entity.DateForwarded;
						break;
					case "SRCPFWD":
						returnValue = entity.CopiesForwarded;
						break;
					case "SRREM":
						returnValue = entity.Remarks;
						break;
					case "SRSTART":
						returnValue = entity.RevisionStartDate;
						break;
					case "SREND":
						returnValue = entity.RevisionEndDate;
						break;
					case "SROSTMP":
						returnValue = entity.OperatorStamp;
						break;
					// SRDSTMP and SRTSTMP both return the full DateTimeStamp rather than only its
					// date or time part.
					case "SRDSTMP":
						returnValue = entity.DateTimeStamp;
						break;
					case "SRTSTMP":
						returnValue = entity.DateTimeStamp;
						break;
				}
			}
			return returnValue;
		}
	}
}

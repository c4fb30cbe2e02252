/*
 * Converts between PJDSubmittal entities and a record whose fields are addressed by short code
 * strings, so a generic loader can read and write entity properties by field code. GetFields lists
 * every code the mapper handles, GetKeyFields gives the codes that make up each numbered key, and
 * SetField and GetField copy one value per call through a switch on the code. The two public
 * dictionaries translate entity property names to codes and back, and GetFieldMapping reads the
 * forward one. BeginLoadData and EndLoadData pass start and end signals to an entity that
 * implements INotifyLoadData, so a caller can bracket a run of SetField calls with them.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Keeps no per-entity state: each call works only on the object passed to it, so one instance
	/// can serve many entities.
	/// </summary>
	public class PJDSubmittalDataMapper : IDataMapper
	{		
		readonly Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate = null;
		/// <summary>
		/// Keys are entity property names and values are field codes. The operator, date and time
		/// stamp codes from GetFields have no entry here, so OperatorStamp and DateTimeStamp cannot
		/// be looked up by name. A change here is not mirrored in ReverseFieldMappings.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string> 
		{		
			{ "SubmittalIndex" , "SID" },
			{ "JobIndex" , "SJOB" },
			{ "SpecSection" , "SSS" },
			{ "Number" , "SNUM" },
			{ "Description" , "SDESC" },
			{ "Closed" , "SCLOSED" },
			{ "Urgency" , "SURGEN" },
			{ "ItemsinSubmittal" , "SITEMS" },
			{ "TransmittalSentTo" , "STRSENT" },
			{ "TransmittalForwardedTo" , "STRFORW" },
			{ "RequiredStartDate" , "SRQSTRT" },
			{ "RequiredFinishDate" , "SRQFIN" },
			{ "RequiredOnSiteDate" , "SRQSITE" },
			{ "ActualStartDate" , "SACSTRT" },
			{ "ActualFinishDate" , "SACFIN" },
			{ "ActualOnSiteDate" , "SACSITE" },
			{ "Task" , "STASK" },
			{ "SbmType" , "STYPE" },
			{ "CopiesToSend" , "SCPSEND" },
			{ "CopiesToForward" , "SCPFWD" },
			{ "SubmittalState" , "SSTATE" },
			{ "StateDueDate" , "SSTDUE" },
			{ "EarliestRevision" , "SEARREV" },
			{ "EarliestRevisionSequenc" , "SEAREVS" },
			{ "CurrentRevision" , "SCURREV" },
			{ "CurrentRevisionSequence" , "SCURRVS" },
			{ "CurrentRevisionStatus" , "SCURRST" },
			{ "Row_ID" , "SRWID" },
			{ "Row_Version" , "SRWVR" }
			 
		};
		/// <summary>
		/// Inverse of FieldMappings, keyed by field code; the two must be edited together, since
		/// nothing keeps them in step.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string> 
		{		
			{ "SID" , "SubmittalIndex" },
			{ "SJOB" , "JobIndex" },
			{ "SSS" , "SpecSection" },
			{ "SNUM" , "Number" },
			{ "SDESC" , "Description" },
			{ "SCLOSED" , "Closed" },
			{ "SURGEN" , "Urgency" },
			{ "SITEMS" , "ItemsinSubmittal" },
			{ "STRSENT" , "TransmittalSentTo" },
			{ "STRFORW" , "TransmittalForwardedTo" },
			{ "SRQSTRT" , "RequiredStartDate" },
			{ "SRQFIN" , "RequiredFinishDate" },
			{ "SRQSITE" , "RequiredOnSiteDate" },
			{ "SACSTRT" , "ActualStartDate" },
			{ "SACFIN" , "ActualFinishDate" },
			{ "SACSITE" , "ActualOnSiteDate" },
			{ "STASK" , "Task" },
			{ "STYPE" , "SbmType" },
			{ "SCPSEND" , "CopiesToSend" },
			{ "SCPFWD" , "CopiesToForward" },
			{ "SSTATE" , "SubmittalState" },
			{ "SSTDUE" , "StateDueDate" },
			{ "SEARREV" , "EarliestRevision" },
			{ "SEAREVS" , "EarliestRevisionSequenc" },
			{ "SCURREV" , "CurrentRevision" },
			{ "SCURRVS" , "CurrentRevisionSequence" },
			{ "SCURRST" , "CurrentRevisionStatus" },
			{ "SRWID" , "Row_ID" },
			{ "SRWVR" , "Row_Version" }
			 
		};

		public PJDSubmittalDataMapper(Func<string, Sage.Data.CRE.Transactional.FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}
		
		public void BeginLoadData(object dataObject)
		{
			// A data object that does not implement INotifyLoadData, or a null one, is skipped
			// without error.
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
			// Builds a new list on each call, so a caller may change it freely. It includes
			// SOSTMP, SDSTMP and STSTMP, which SetField and GetField handle but FieldMappings does
			// not.
			return new List<string> { "SID", "SJOB", "SSS", "SNUM", "SDESC", "SCLOSED", "SURGEN", "SITEMS", "STRSENT", "STRFORW", "SRQSTRT", "SRQFIN", "SRQSITE", "SACSTRT", "SACFIN", "SACSITE", "STASK", "STYPE", "SCPSEND", "SCPFWD", "SSTATE", "SSTDUE", "SEARREV", "SEAREVS", "SCURREV", "SCURRVS", "SCURRST", "SOSTMP", "SDSTMP", "STSTMP", "SRWID", "SRWVR" };
		}

		/// <summary>
		/// Only key numbers 0, 2, 3, 5, 85 and 86 are recognised; any other, such as 1 or 4, throws
		/// NotImplementedException rather than returning an empty list. For example, key 2 yields
		/// SJOB, SSS and SNUM in that order.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var fields = new List<string>();
			switch(keyNum)
			{
				case 0:
					fields.Add("SID");
					break;
				case 2:
					fields.Add("SJOB");
					fields.Add("SSS");
					fields.Add("SNUM");
					break;
				case 3:
					fields.Add("SJOB");
					fields.Add("STYPE");
					fields.Add("SNUM");
					break;
				case 5:
					fields.Add("SJOB");
					fields.Add("SRQSTRT");
					fields.Add("SNUM");
					break;
				case 85:
					fields.Add("SRWID");
					break;
				case 86:
					fields.Add("SRWVR");
					break;
				default:
					throw new NotImplementedException();
			}
			return fields;
		}

		/// <summary>
		/// The casts unbox, so value must be boxed as exactly the property's type: a boxed int for
		/// SID throws InvalidCastException rather than converting to double. An object that is not
		/// a PJDSubmittal, or a code with no case, leaves everything unchanged without error.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			var entity = dataObject as PJDSubmittal;
			if (entity != null)
			{
				switch (fieldName)
				{
					case "SID":
						entity.SubmittalIndex = (Double)value;
						break;
					case "SJOB":
						entity.JobIndex = (Double)value;
						break;
					case "SSS":
						entity.SpecSection = (String)value;
						break;
					case "SNUM":
						entity.Number = (String)value;
						break;
					case "SDESC":
						entity.Description = (String)value;
						break;
					case "SCLOSED":
						entity.Closed = (Boolean)value;
						break;
					case "SURGEN":
						entity.Urgency = (String)value;
						break;
					case "SITEMS":
						entity.ItemsinSubmittal = (UInt16)value;
						break;
					case "STRSENT":
						entity.TransmittalSentTo = (Boolean)value;
						break;
					case "STRFORW":
						entity.TransmittalForwardedTo = (Boolean)value;
						break;
					case "SRQSTRT":
						// Date fields turn DBNull into null, and a plain null also works, since
						// casting null to DateTime? gives null. Other fields have no such check,
						// so DBNull for SITEMS or SSS throws InvalidCastException.
						if(value is System.DBNull) { entity.RequiredStartDate = null; break; }
						entity.RequiredStartDate = (DateTime?)value;
						break;
					case "SRQFIN":
						if(value is System.DBNull) { entity.RequiredFinishDate = null; break; }
						entity.RequiredFinishDate = (DateTime?)value;
						break;
					case "SRQSITE":
						if(value is System.DBNull) { entity.RequiredOnSiteDate = null; break; }
						entity.RequiredOnSiteDate = (DateTime?)value;
						break;
					case "SACSTRT":
						if(value is System.DBNull) { entity.ActualStartDate = null; break; }
						entity.ActualStartDate = (DateTime?)value;
						break;
					case "SACFIN":
						if(value is System.DBNull) { entity.ActualFinishDate = null; break; }
						entity.ActualFinishDate = (DateTime?)value;
						break;
					case "SACSITE":
						if(value is System.DBNull) { entity.ActualOnSiteDate = null; break; }
						entity.ActualOnSiteDate = (DateTime?)value;
						break;
					case "STASK":
						entity.Task = (String)value;
						break;
					case "STYPE":
						entity.SbmType = (String)value;
						break;
					case "SCPSEND":
						entity.CopiesToSend = (Byte)value;
						break;
					case "SCPFWD":
						entity.CopiesToForward = (Byte)value;
						break;
					case "SSTATE":
						entity.SubmittalState = (String)value;
						break;
					case "SSTDUE":
						if(value is System.DBNull) { entity.StateDueDate = null; break; }
						entity.StateDueDate = (DateTime?)value;
						break;
					case "SEARREV":
						entity.EarliestRevision = (String)value;
						break;
					case "SEAREVS":
						entity.EarliestRevisionSequenc = (Byte)value;
						break;
					case "SCURREV":
						entity.CurrentRevision = (String)value;
						break;
					case "SCURRVS":
						entity.CurrentRevisionSequence = (Byte)value;
						break;
					case "SCURRST":
						entity.CurrentRevisionStatus = (String)value;
						break;
					case "SOSTMP":
						entity.OperatorStamp = (String)value;
						break;
					case "SDSTMP":
						// SDSTMP and STSTMP each fill half of the single DateTimeStamp. This case
						// takes year, month and day from value and keeps the hour, minute and
						// second already stored, so the two codes can be set in either order.
						// Milliseconds are dropped, and a null value throws on unboxing.
						var SDateTimeValue = (DateTime)value;
						entity.DateTimeStamp = new DateTime(SDateTimeValue.Year, SDateTimeValue.Month, SDateTimeValue.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
						break;
					case "STSTMP":
						var STimeValue = (DateTime)value;
						// Keeps the stored date and replaces only the time. If DateTimeStamp holds
						// 08:00:00 on some day and value's time is 14:30:05, the result is
						// 14:30:05 on that same day, whatever date value carries.
						entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, STimeValue.Hour, STimeValue.Minute, STimeValue.Second);
						break;
					case "SRWID":
						entity.Row_ID = (String)value;
						break;
					case "SRWVR":
						entity.Row_Version = (String)value;
						break;
				}
			}
		}

		/// <summary>
		/// Returns the property boxed as object, or null when dataObject is not a PJDSubmittal or
		/// the code has no case. A nullable date with no value boxes to null, not DBNull.
		/// </summary>
		public Object GetField(Object dataObject, string fieldName)
		{
			var dtObj = dataObject as PJDSubmittal;
			var returnValue = default(Object);
			if (dtObj != null)
			{
				switch (fieldName)
				{
					case "SID":
						returnValue = dtObj.SubmittalIndex;
						break;
					case "SJOB":
						returnValue = dtObj.JobIndex;
						break;
					case "SSS":
						returnValue = dtObj.SpecSection;
						break;
					case "SNUM":
						returnValue = dtObj.Number;
						break;
					case "SDESC":
						returnValue = dtObj.Description;
						break;
					case "SCLOSED":
						returnValue = dtObj.Closed;
						break;
					case "SURGEN":
						returnValue = dtObj.Urgency;
						break;
					case "SITEMS":
						returnValue = dtObj.ItemsinSubmittal;
						break;
					case "STRSENT":
						returnValue = dtObj.TransmittalSentTo;
						break;
					case "STRFORW":
						returnValue = dtObj.TransmittalForwardedTo;
						break;
					case "SRQSTRT":
						returnValue = dtObj.RequiredStartDate;
						break;
					case "SRQFIN":
						returnValue = dtObj.RequiredFinishDate;
						break;
					case "SRQSITE":
						returnValue = dtObj.RequiredOnSiteDate;
						break;
					case "SACSTRT":
						returnValue = dtObj.ActualStartDate;
						break;
					case "SACFIN":
						returnValue = dtObj.ActualFinishDate;
						break;
					case "SACSITE":
						returnValue = dtObj.ActualOnSiteDate;
						break;
					case "STASK":
						returnValue = dtObj.Task;
						break;
					case "STYPE":
						returnValue = dtObj.SbmType;
						break;
					case "SCPSEND":
						returnValue = dtObj.CopiesToSend;
						break;
					case "SCPFWD":
						returnValue = dtObj.CopiesToForward;
						break;
					case "SSTATE":
						returnValue = dtObj.SubmittalState;
						break;
					case "SSTDUE":
						returnValue = dtObj.StateDueDate;
						break;
					case "SEARREV":
						returnValue = dtObj.EarliestRevision;
						break;
					case "SEAREVS":
						returnValue = dtObj.EarliestRevisionSequenc;
						break;
					case "SCURREV":
						returnValue = dtObj.CurrentRevision;
						break;
					case "SCURRVS":
						returnValue = dtObj.CurrentRevisionSequence;
						break;
					case "SCURRST":
						returnValue = dtObj.CurrentRevisionStatus;
						break;
					case "SOSTMP":
						returnValue = dtObj.OperatorStamp;
						break;
					// SDSTMP and STSTMP both return the whole DateTimeStamp with date and time
					// together, so a caller that needs only one part must extract it.
					case "SDSTMP":
						returnValue = dtObj.DateTimeStamp;
						break;
					case "STSTMP":
						returnValue = dtObj.DateTimeStamp;
						break;
					case "SRWID":
						returnValue = dtObj.Row_ID;
						break;
					case "SRWVR":
						returnValue = dtObj.Row_Version;
						break;
				}
			}
			return returnValue;
		}

		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null)
			{
				throw new ArgumentNullException("propertyName");
			}
			// An unknown property name yields null rather than throwing, because TryGetValue
			// leaves o at its default; only a null name throws.
			FieldMappings.TryGetValue(propertyName, out var o);
			return o;
		}
	}
}

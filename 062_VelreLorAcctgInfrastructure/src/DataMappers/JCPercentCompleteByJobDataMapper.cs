/*
 * Translates between JCPercentCompleteByJob objects and a record whose columns are JOB, JDESC,
 * JPCTCP, JDSTAMP and JTSTAMP, for a caller that works through IDataMapper. The caller gets the
 * column list from GetFields and the key columns for a numbered key from GetKeyFields. It then
 * moves values one column at a time with SetField and GetField. The two stamp columns share one
 * DateTimeStamp property, and each writes only its half of it. GetFieldMapping turns property
 * names into column codes through FieldMappings.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class JCPercentCompleteByJobDataMapper : IDataMapper
	{
		/// <summary>
		/// Maps property names to column codes. The two stamp columns have no entry, so
		/// GetFieldMapping returns null for them.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
		{
			{"Job", "JOB"},
			{"Description" ,"JDESC"},
			{"Percent_Complete" ,"JPCTCP"}
		};

		public void BeginLoadData(object dataObject)
		{
			INotifyLoadData notify = dataObject as INotifyLoadData;
			if (notify != null)
			{
				notify.BeginLoadData();
			}
		}

		public void EndLoadData(object dataObject)
		{
			INotifyLoadData notify = dataObject as INotifyLoadData;
			if (notify != null)
			{
				notify.EndLoadData();
			}
		}

		public IEnumerable<string> GetFields()
		{
			return new List<string>() { "JOB", "JDESC", "JPCTCP", "JDSTAMP", "JTSTAMP" };
		}

		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			List<string> keyFields = new List<string>();

			// Any key number not listed throws NotImplementedException rather than returning an
			// empty list. Key 27 is compound, with JCOMETH listed before JOB.
			switch (keyNum)
			{
				case 0:
					keyFields.Add("JOB");
					break;
				case 9:
					keyFields.Add("JCNT");
					break;
				case 16:
					keyFields.Add("JORDER1");
					break;
				case 17:
					keyFields.Add("JORDER2");
					break;
				case 23:
					keyFields.Add("JDESC");
					break;
				case 27:
					keyFields.Add("JCOMETH");
					keyFields.Add("JOB");
					break;
				case 55:
					keyFields.Add("JRWID");
					break;
				case 56:
					keyFields.Add("JRWVR");
					break;
				default:
					throw new NotImplementedException();
			}

			return keyFields;
		}

		public void SetField(object dataObject, string fieldName, object value)
		{
			JCPercentCompleteByJob tdo = dataObject as JCPercentCompleteByJob;
			if (tdo != null)
			{
				switch (fieldName)
				{
					case "JOB":
						tdo.Job = (string)value;
						break;
					case "JDESC":
						tdo.Description = (string)value;
						break;
					case "JPCTCP":
						// This is an unboxing cast, so the value must be a boxed double. A boxed
						// float, a boxed decimal or null throws here.
						tdo.Percent_Complete = (double)value;
						break;
					case "JDSTAMP":
						DateTime DsDate = (DateTime)value;
						// Keeps the stored time and takes only the date, so JDSTAMP and JTSTAMP
						// can arrive in either order. For example, with a stored time of 08:15:00
						// and a value on day D, the result is D at 08:15:00. Milliseconds are
						// dropped.
						tdo.DateTimeStamp = new DateTime(DsDate.Year, DsDate.Month, DsDate.Day, tdo.DateTimeStamp.Hour, tdo.DateTimeStamp.Minute, tdo.DateTimeStamp.Second);
						break;
					case "JTSTAMP":
						DateTime DsTime = (DateTime)value;
						tdo.DateTimeStamp = new DateTime(tdo.DateTimeStamp.Year, tdo.DateTimeStamp.Month, tdo.DateTimeStamp.Day, DsTime.Hour, DsTime.Minute, DsTime.Second);
						break;
				}
			}
		}

		public object GetField(object dataObject, string fieldName)
		{
			JCPercentCompleteByJob tdo = dataObject as JCPercentCompleteByJob;
			object objValue = null;

			if (tdo != null)
			{
				switch (fieldName)
				{
					case "JOB":
						objValue = tdo.Job;
						break;
					case "JDESC":
						objValue = tdo.Description;
						break;
					case "JPCTCP":
						objValue = tdo.Percent_Complete;
						break;
					case "JDSTAMP":
						objValue = tdo.DateTimeStamp;
						break;
					case "JTSTAMP":
						objValue = tdo.DateTimeStamp;
						break;
				}

			}

			return objValue;
		}

		public string GetFieldMapping(string propertyName)
		{
			if (null == propertyName)
			{
				throw new ArgumentNullException("propertyName");
			}

			string value;
			this.FieldMappings.TryGetValue(propertyName, out value);
			// TryGetValue leaves value null for an unknown property name, so a caller gets null
			// rather than an exception.
			return value;
		}
	}
}

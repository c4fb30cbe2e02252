/*
 * Maps PJTransmittalItem entities to TI column names on top of DataMapperBase, overriding reads,
 * writes, the column list and the key list. DateTimeStamp backs both TIDTSTP and TITMSTP, so a
 * write to either one merges in only the date part or only the time part.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Maps the entity to the database
	/// </summary>
	public class PJTransmittalItemDataMapper : DataMapperBase
	{
		public override object GetField(object dataObject, string fieldName)
		{
			var tranObject = dataObject as PJTransmittalItem;
			object retvalue = null;
			// Unknown object types or column names leave the result null.
			if (tranObject != null)
			switch (fieldName)
			{
				case "TIID":
					retvalue = tranObject.TransmittalIndex;
					break;
				case "TITMNUM":
					retvalue = tranObject.TransmittalItemSequence;
					break;
				case "TDOCTPE":
					retvalue = tranObject.InternalType;
					break;
				case "TICOPY":
					retvalue = tranObject.Copies;
					break;
				case "TIDATE":
					retvalue = tranObject.Date;
					break;
				case "TITMID":
					retvalue = tranObject.Number;
					break;
				case "TIDESC":
					retvalue = tranObject.Description;
					break;
				case "TIPRINT":
					retvalue = tranObject.PrintedwithTransmittal;
					break;
				case "TIDOCID":
					retvalue = tranObject.DocumentIndex;
					break;
				case "TITUDOC":
					retvalue = tranObject.DocumentType;
					break;
				case "TIOPSTP":
					retvalue = tranObject.OperatorStamp;
					break;
				case "TIDTSTP":
					retvalue = tranObject.DateTimeStamp;
					break;
				case "TITMSTP":
					retvalue = tranObject.DateTimeStamp;
					break;
			}
			return retvalue;
		}

		public override IEnumerable<string> GetFields()
		{
			// The list is built once and cached in the base class's _fields, so later calls return
			// that same list instance.
			if (_fields == null)
			{
				_fields = new List<string>()
				{
					"TIID",
					"TITMNUM",
					"TDOCTPE",
					"TICOPY",
					"TIDATE",
					"TITMID",
					"TIDESC",
					"TIPRINT",
					"TIDOCID",
					"TITUDOC",
					"TIOPSTP",
					"TIDTSTP",
					"TITMSTP",
				};
			}
			return _fields;
		}

		public override IEnumerable<string> GetKeyFields(int keyNum)
		{
			List<string> _keyFields = new List<string>();
			// Only key 0 is defined, as TIID then TITMNUM; any other number yields an empty list
			// instead of an exception.
			if (keyNum == 0)
			{
				_keyFields.Add("TIID");
				_keyFields.Add("TITMNUM");
			}
			return _keyFields;
		}

		public override void SetField(object dataObject, string fieldName, object value)
		{
			var tranObject = dataObject as PJTransmittalItem;
			if (tranObject != null)
			{
				switch (fieldName)
				{
					case "TIID":
						tranObject.TransmittalIndex = (double)value;
						break;
					case "TITMNUM":
						tranObject.TransmittalItemSequence = (double)value;
						break;
					case "TDOCTPE":
						// Unboxing requires an Int16 here and a byte for TICOPY; any other numeric
						// type throws InvalidCastException.
						tranObject.InternalType = (Int16)value;
						break;
					case "TICOPY":
						tranObject.Copies = (byte)value;
						break;
					case "TIDATE":
						// The nullable Date takes null for a database null; no other column has
						// this handling.
						if (value is DBNull)
						{
							tranObject.Date = null;
						}
						else
						{
							tranObject.Date = (DateTime?)value;
						}	
						break;
					case "TITMID":
						tranObject.Number = (string)value;
						break;
					case "TIDESC":
						tranObject.Description = (string)value;
						break;
					case "TIPRINT":
						tranObject.PrintedwithTransmittal = (bool)value;
						break;
					case "TIDOCID":
						tranObject.DocumentIndex = (double)value;
						break;
					case "TITUDOC":
						tranObject.DocumentType = (string)value;
						break;
					case "TIOPSTP":
						tranObject.OperatorStamp = (string)value;
						break;
					case "TIDTSTP":
						{
							// Keeps the stamp's time of day and takes the date from value.
							var t = (DateTime)value;
							tranObject.DateTimeStamp = new DateTime(t.Year, t.Month, t.Day, tranObject.DateTimeStamp.Hour, tranObject.DateTimeStamp.Minute, tranObject.DateTimeStamp.Second);
						}
						break;
					case "TITMSTP":
						{
							// Keeps the stamp's date and takes hour, minute and second from value;
							// fractions of a second are dropped.
							var t = (DateTime)value;
							tranObject.DateTimeStamp = new DateTime(tranObject.DateTimeStamp.Year, tranObject.DateTimeStamp.Month, tranObject.DateTimeStamp.Day, t.Hour, t.Minute, t.Second);
						}
						break;
				}
			}
		}
	}
}

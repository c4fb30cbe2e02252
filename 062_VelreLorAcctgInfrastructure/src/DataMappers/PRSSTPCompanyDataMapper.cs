/*
 * Moves values between a PRSSTPCompany entity and the eighteen field codes of its record, so
 * generic code can load and read the entity by code. GetFields lists the codes, SetField and
 * GetField switch on a code to write or read the matching property, and GetKeyFields names the
 * codes in each numbered key. STPDSTM and STPTSTM share the single DateTimeStamp property, one
 * holding its date and the other its time. The two dictionaries translate property names to codes
 * and back, and GetFieldMapping reads the first of them.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Adding a field means editing GetFields, both switches and both dictionaries together, since
	/// none of them is derived from another.
	/// </summary>
	public class PRSSTPCompanyDataMapper : IEnhancedDataMapper
	{
		#region Ctor

		public PRSSTPCompanyDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}
		
		#endregion Ctor
		
		#region BeginLoadData

		/// <summary>
		/// Forwards to the entity's BeginLoadData only when it implements INotifyLoadData; any
		/// other object, null included, is ignored without error.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			var loadNotify = dataObject as INotifyLoadData;
			if (loadNotify != null)
			{
				loadNotify.BeginLoadData();
			}
		}
		
		#endregion BeginLoadData

		#region EndLoadData

		public void EndLoadData(object dataObject)
		{
			var loadNotify = dataObject as INotifyLoadData;
			if (loadNotify != null)
			{
				loadNotify.EndLoadData();
			}
		}
		
		#endregion EndLoadData
		
		#region GetFields

		/// <summary>
		/// A new list is built on each call, so callers may change it without affecting later
		/// calls.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			return new List<string>
			{
				"STPABN",
				"STPBRCD",
				"STPBMS",
				"STPORG",
				"STPCONT",
				"STPEML",
				"STPPHN",
				"STPADD1",
				"STPADD2",
				"STPSUB",
				"STPST",
				"STPPCD",
				"STPCNTR",
				"STPOSTM",
				"STPDSTM",
				"STPTSTM",
				"STPRWID",
				"STPRWVR",
			};
		}
		
		#endregion GetFields
		
		#region GetKeyFields
		
		/// <summary>
		/// Key 0 is STPABN then STPBRCD, key 54 is STPRWID alone and key 55 is STPRWVR alone; any
		/// other number throws NotImplementedException rather than returning an empty list.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var fields = new List<string>();
			
			switch (keyNum)
			{
				case 0:
					fields.Add("STPABN");
					fields.Add("STPBRCD");
					break;
					
				case 54:
					fields.Add("STPRWID");
					break;
			
				case 55:
					fields.Add("STPRWVR");
					break;
			
				default:
					throw new NotImplementedException();
			}
			
			return fields;
		}
		
		#endregion GetKeyFields

		#region SetField

		public void SetField(object dataObject, string fieldName, object value)
		{
			// Any other type, or a code not in the switch, leaves SetField doing nothing; the
			// string casts accept null but throw InvalidCastException on any non-string value.
			var dObj = dataObject as global::VelreLor.AccountingCore.Entities.PRSSTPCompany;
			if (dObj != null)
			{
				switch (fieldName)
				{
					case "STPABN":
						dObj.Payer_ABN = (System.String)value;
						break;

					case "STPBRCD":
						// Unboxing needs a boxed UInt16 exactly: a boxed int of the same value
						// throws InvalidCastException, and null throws NullReferenceException.
						dObj.Payer_Branch_Code = (System.UInt16)value;
						break;

					case "STPBMS":
						dObj.Payer_BMS_Identifier = (System.String)value;
						break;

					case "STPORG":
						dObj.Payer_Organisation_Name = (System.String)value;
						break;

					case "STPCONT":
						dObj.Payer_Contact_Name = (System.String)value;
						break;

					case "STPEML":
						dObj.Payer_Email_Address = (System.String)value;
						break;

					case "STPPHN":
						dObj.Payer_Phone = (System.String)value;
						break;

					case "STPADD1":
						dObj.Payer_Address_Line_1 = (System.String)value;
						break;

					case "STPADD2":
						dObj.Payer_Address_Line_2 = (System.String)value;
						break;

					case "STPSUB":
						dObj.Payer_SuburbTown = (System.String)value;
						break;

					case "STPST":
						dObj.Payer_StateTerritory_Cd = (System.String)value;
						break;

					case "STPPCD":
						dObj.Payer_Postcode = (System.String)value;
						break;

					case "STPCNTR":
						dObj.Payer_Country_Code = (System.String)value;
						break;

					case "STPOSTM":
						dObj.Operator_Stamp = (System.String)value;
						break;

					case "STPDSTM":
						{
							var val = (DateTime)value;
							
							// Takes year, month and day from the value but keeps the stamp's own
							// hour, minute and second, so a stamp at 14:05:09 set from a midnight
							// value stays at 14:05:09 on the new day; milliseconds are dropped.
							dObj.DateTimeStamp = new DateTime(
								val.Year,
								val.Month,
								val.Day,
							    dObj.DateTimeStamp.Hour,
							    dObj.DateTimeStamp.Minute,
							    dObj.DateTimeStamp.Second);
						}
						break;

					case "STPTSTM":
						{
							var val = (DateTime)value;
							
							// Keeps the date and takes only the time, so STPDSTM and STPTSTM can
							// be set in either order and still combine into one stamp.
							dObj.DateTimeStamp = new DateTime(
							    dObj.DateTimeStamp.Year,
							    dObj.DateTimeStamp.Month,
							    dObj.DateTimeStamp.Day,
								val.Hour,
								val.Minute,
								val.Second);
						}
						break;

					case "STPRWID":
						dObj.Row_ID = (System.String)value;
						break;

					case "STPRWVR":
						dObj.Row_Version = (System.String)value;
						break;
				}
			}
		}
		
		#endregion SetField

		#region GetField

		public object GetField(object dataObject, string fieldName)
		{
			// Null comes back both for a wrong object type and for an unknown code, so null alone
			// does not show which case occurred.
			var dObj = dataObject as global::VelreLor.AccountingCore.Entities.PRSSTPCompany;
			object returnValue = null;
			if (dObj != null)
			{
				switch (fieldName)
				{
					case "STPABN":
						returnValue = dObj.Payer_ABN;
						break;

					case "STPBRCD":
						returnValue = dObj.Payer_Branch_Code;
						break;

					case "STPBMS":
						returnValue = dObj.Payer_BMS_Identifier;
						break;

					case "STPORG":
						returnValue = dObj.Payer_Organisation_Name;
						break;

					case "STPCONT":
						returnValue = dObj.Payer_Contact_Name;
						break;

					case "STPEML":
						returnValue = dObj.Payer_Email_Address;
						break;

					case "STPPHN":
						returnValue = dObj.Payer_Phone;
						break;

					case "STPADD1":
						returnValue = dObj.Payer_Address_Line_1;
						break;

					case "STPADD2":
						returnValue = dObj.Payer_Address_Line_2;
						break;

					case "STPSUB":
						returnValue = dObj.Payer_SuburbTown;
						break;

					case "STPST":
						returnValue = dObj.Payer_StateTerritory_Cd;
						break;

					case "STPPCD":
						returnValue = dObj.Payer_Postcode;
						break;

					case "STPCNTR":
						returnValue = dObj.Payer_Country_Code;
						break;

					case "STPOSTM":
						returnValue = dObj.Operator_Stamp;
						break;

					case "STPDSTM":
						// Both date and time codes return the whole stamp; the caller takes the
						// date or time part it needs.
						returnValue = dObj.DateTimeStamp;
						break;

					case "STPTSTM":
						returnValue = dObj.DateTimeStamp;
						break;

					case "STPRWID":
						returnValue = dObj.Row_ID;
						break;

					case "STPRWVR":
						returnValue = dObj.Row_Version;
						break;
				}
			}
			return returnValue;
		}
		#endregion GetField

		#region Public Dictionaries

		/// <summary>
		/// Sixteen entries with none for DateTimeStamp, so looking that property up through
		/// GetFieldMapping returns null.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
		{
			{ "Payer_ABN", "STPABN" },
			{ "Payer_Branch_Code", "STPBRCD" },
			{ "Payer_BMS_Identifier", "STPBMS" },
			{ "Payer_Organisation_Name", "STPORG" },
			{ "Payer_Contact_Name", "STPCONT" },
			{ "Payer_Email_Address", "STPEML" },
			{ "Payer_Phone", "STPPHN" },
			{ "Payer_Address_Line_1", "STPADD1" },
			{ "Payer_Address_Line_2", "STPADD2" },
			{ "Payer_SuburbTown", "STPSUB" },
			{ "Payer_StateTerritory_Cd", "STPST" },
			{ "Payer_Postcode", "STPPCD" },
			{ "Payer_Country_Code", "STPCNTR" },
			{ "Operator_Stamp", "STPOSTM" },
			{ "Row_ID", "STPRWID" },
			{ "Row_Version", "STPRWVR" },
		};

		/// <summary>
		/// Inverse of FieldMappings keyed by code; nothing here keeps the two public, mutable
		/// dictionaries in step.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
		{
			{ "STPABN", "Payer_ABN" },
			{ "STPBRCD", "Payer_Branch_Code" },
			{ "STPBMS", "Payer_BMS_Identifier" },
			{ "STPORG", "Payer_Organisation_Name" },
			{ "STPCONT", "Payer_Contact_Name" },
			{ "STPEML", "Payer_Email_Address" },
			{ "STPPHN", "Payer_Phone" },
			{ "STPADD1", "Payer_Address_Line_1" },
			{ "STPADD2", "Payer_Address_Line_2" },
			{ "STPSUB", "Payer_SuburbTown" },
			{ "STPST", "Payer_StateTerritory_Cd" },
			{ "STPPCD", "Payer_Postcode" },
			{ "STPCNTR", "Payer_Country_Code" },
			{ "STPOSTM", "Operator_Stamp" },
			{ "STPRWID", "Row_ID" },
			{ "STPRWVR", "Row_Version" },
		};
		
		#endregion Public Dictionaries
		
		#region Private Delegates

		private readonly Func<string, FieldDef> _getFieldDefDelegate;
		
		#endregion Private Delegates
		
		#region GetFieldMapping
		
		/// <summary>
		/// Gets the mapping.
		/// </summary>
		/// <param name="propertyName">The name of the property.</param>
		/// <returns>MappingInfo.</returns>
		/// <exception cref="ArgumentNullException">propertyName</exception>
		public string GetFieldMapping(string propertyName)
		{
			// Checked first so the exception names this parameter; TryGetValue would also throw on
			// a null key.
			if (propertyName == null)
			{
				throw new ArgumentNullException("propertyName");
			}

			string mapInfo;
			// On a miss TryGetValue leaves mapInfo null, so an unknown or differently cased name
			// returns null rather than throwing.
			FieldMappings.TryGetValue(propertyName, out mapInfo);
			return mapInfo;
		}
		#endregion GetFieldMapping
	}
}

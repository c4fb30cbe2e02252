/*
 * Moves values between a PRSSTPOtherAllowances entity and thirty field codes, ten allowance slots
 * each with a type, value and description code. GetFields lists the codes, SetField and GetField
 * switch on a code to write or read the matching string property, and the two dictionaries
 * translate property names to codes and back for GetFieldMapping. Codes carry a two-digit slot
 * number while property names use the plain number, so STOA01T pairs with Other_Allowance_1_Type
 * and STOA10D with Other_Allowance_10_Desc. Every field here is a string, the value codes
 * included.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Keeps no state that its methods change; the delegate and dictionaries are set when the
	/// instance is built. A new allowance slot needs its three codes added to GetFields, both
	/// switches and both dictionaries, since nothing derives one from another.
	/// </summary>
	public class PRSSTPOtherAllowancesDataMapper : IEnhancedDataMapper
	{
		#region Ctor

		/// <summary>
		/// Stores the delegate as given, without a null check.
		/// </summary>
		public PRSSTPOtherAllowancesDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}
		
		#endregion Ctor
		
		#region BeginLoadData

		/// <summary>
		/// Calls BeginLoadData only on an object implementing INotifyLoadData; for any other object
		/// or null it returns without effect.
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

		/// <summary>
		/// Same pattern as BeginLoadData, passing EndLoadData through when the object supports it.
		/// </summary>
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
		/// Returns a fresh list of thirty codes, grouped by slot in type, value, description order,
		/// the same order as the switch cases below.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			return new List<string>
			{
				"STOA01T",
				"STOA01V",
				"STOA01D",
				"STOA02T",
				"STOA02V",
				"STOA02D",
				"STOA03T",
				"STOA03V",
				"STOA03D",
				"STOA04T",
				"STOA04V",
				"STOA04D",
				"STOA05T",
				"STOA05V",
				"STOA05D",
				"STOA06T",
				"STOA06V",
				"STOA06D",
				"STOA07T",
				"STOA07V",
				"STOA07D",
				"STOA08T",
				"STOA08V",
				"STOA08D",
				"STOA09T",
				"STOA09V",
				"STOA09D",
				"STOA10T",
				"STOA10V",
				"STOA10D",
			};
		}
		
		#endregion GetFields
		
		#region GetKeyFields
		
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			throw new NotImplementedException();
		}
		
		#endregion GetKeyFields

		#region SetField

		/// <summary>
		/// Writes one property per call; a non-matching object or an unknown code is ignored and no
		/// error is raised.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			var dObj = dataObject as global::VelreLor.AccountingCore.Entities.PRSSTPOtherAllowances;
			if (dObj != null)
			{
				// Codes match exactly and with case, so a lower-case code falls through and
				// nothing is written.
				switch (fieldName)
				{
					case "STOA01T":
						// The cast is a reference cast: a string or null is stored as given, while
						// a number or any other type throws InvalidCastException.
						dObj.Other_Allowance_1_Type = (System.String)value;
						break;

					case "STOA01V":
						// Although this holds a value, the property takes a string, so callers
						// pass amounts as text; a boxed decimal throws here.
						dObj.Other_Allowance_1_Value = (System.String)value;
						break;

					case "STOA01D":
						dObj.Other_Allowance_1_Desc = (System.String)value;
						break;

					case "STOA02T":
						dObj.Other_Allowance_2_Type = (System.String)value;
						break;

					case "STOA02V":
						dObj.Other_Allowance_2_Value = (System.String)value;
						break;

					case "STOA02D":
						dObj.Other_Allowance_2_Desc = (System.String)value;
						break;

					case "STOA03T":
						dObj.Other_Allowance_3_Type = (System.String)value;
						break;

					case "STOA03V":
						dObj.Other_Allowance_3_Value = (System.String)value;
						break;

					case "STOA03D":
						dObj.Other_Allowance_3_Desc = (System.String)value;
						break;

					case "STOA04T":
						dObj.Other_Allowance_4_Type = (System.String)value;
						break;

					case "STOA04V":
						dObj.Other_Allowance_4_Value = (System.String)value;
						break;

					case "STOA04D":
						dObj.Other_Allowance_4_Desc = (System.String)value;
						break;

					case "STOA05T":
						dObj.Other_Allowance_5_Type = (System.String)value;
						break;

					case "STOA05V":
						dObj.Other_Allowance_5_Value = (System.String)value;
						break;

					case "STOA05D":
						dObj.Other_Allowance_5_Desc = (System.String)value;
						break;

					case "STOA06T":
						dObj.Other_Allowance_6_Type = (System.String)value;
						break;

					case "STOA06V":
						dObj.Other_Allowance_6_Value = (System.String)value;
						break;

					case "STOA06D":
						dObj.Other_Allowance_6_Desc = (System.String)value;
						break;

					case "STOA07T":
						dObj.Other_Allowance_7_Type = (System.String)value;
						break;

					case "STOA07V":
						dObj.Other_Allowance_7_Value = (System.String)value;
						break;

					case "STOA07D":
						dObj.Other_Allowance_7_Desc = (System.String)value;
						break;

					case "STOA08T":
						dObj.Other_Allowance_8_Type = (System.String)value;
						break;

					case "STOA08V":
						dObj.Other_Allowance_8_Value = (System.String)value;
						break;

					case "STOA08D":
						dObj.Other_Allowance_8_Desc = (System.String)value;
						break;

					case "STOA09T":
						dObj.Other_Allowance_9_Type = (System.String)value;
						break;

					case "STOA09V":
						dObj.Other_Allowance_9_Value = (System.String)value;
						break;

					case "STOA09D":
						dObj.Other_Allowance_9_Desc = (System.String)value;
						break;

					case "STOA10T":
						// The tenth slot's code STOA10T needs no padding, while slots one to nine
						// pad their number with a zero.
						dObj.Other_Allowance_10_Type = (System.String)value;
						break;

					case "STOA10V":
						dObj.Other_Allowance_10_Value = (System.String)value;
						break;

					case "STOA10D":
						dObj.Other_Allowance_10_Desc = (System.String)value;
						break;
				}
			}
		}
		
		#endregion SetField

		#region GetField

		/// <summary>
		/// Returns the property as an object, or null for an unknown code, a non-matching object,
		/// or a property that is itself null.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			var dObj = dataObject as global::VelreLor.AccountingCore.Entities.PRSSTPOtherAllowances;
			object returnValue = null;
			if (dObj != null)
			{
				// The cases mirror SetField one for one, so each code SetField writes can also be
				// read here.
				switch (fieldName)
				{
					// Each case reads the property whose number drops the code's leading zero, for
					// example STOA03V reads Other_Allowance_3_Value.
					case "STOA01T":
						returnValue = dObj.Other_Allowance_1_Type;
						break;

					case "STOA01V":
						returnValue = dObj.Other_Allowance_1_Value;
						break;

					case "STOA01D":
						returnValue = dObj.Other_Allowance_1_Desc;
						break;

					case "STOA02T":
						returnValue = dObj.Other_Allowance_2_Type;
						break;

					case "STOA02V":
						returnValue = dObj.Other_Allowance_2_Value;
						break;

					case "STOA02D":
						returnValue = dObj.Other_Allowance_2_Desc;
						break;

					case "STOA03T":
						returnValue = dObj.Other_Allowance_3_Type;
						break;

					case "STOA03V":
						returnValue = dObj.Other_Allowance_3_Value;
						break;

					case "STOA03D":
						returnValue = dObj.Other_Allowance_3_Desc;
						break;

					case "STOA04T":
						returnValue = dObj.Other_Allowance_4_Type;
						break;

					case "STOA04V":
						returnValue = dObj.Other_Allowance_4_Value;
						break;

					case "STOA04D":
						returnValue = dObj.Other_Allowance_4_Desc;
						break;

					case "STOA05T":
						returnValue = dObj.Other_Allowance_5_Type;
						break;

					case "STOA05V":
						returnValue = dObj.Other_Allowance_5_Value;
						break;

					case "STOA05D":
						returnValue = dObj.Other_Allowance_5_Desc;
						break;

					case "STOA06T":
						returnValue = dObj.Other_Allowance_6_Type;
						break;

					case "STOA06V":
						returnValue = dObj.Other_Allowance_6_Value;
						break;

					case "STOA06D":
						returnValue = dObj.Other_Allowance_6_Desc;
						break;

					case "STOA07T":
						returnValue = dObj.Other_Allowance_7_Type;
						break;

					case "STOA07V":
						returnValue = dObj.Other_Allowance_7_Value;
						break;

					case "STOA07D":
						returnValue = dObj.Other_Allowance_7_Desc;
						break;

					case "STOA08T":
						returnValue = dObj.Other_Allowance_8_Type;
						break;

					case "STOA08V":
						returnValue = dObj.Other_Allowance_8_Value;
						break;

					case "STOA08D":
						returnValue = dObj.Other_Allowance_8_Desc;
						break;

					case "STOA09T":
						returnValue = dObj.Other_Allowance_9_Type;
						break;

					case "STOA09V":
						returnValue = dObj.Other_Allowance_9_Value;
						break;

					case "STOA09D":
						returnValue = dObj.Other_Allowance_9_Desc;
						break;

					case "STOA10T":
						returnValue = dObj.Other_Allowance_10_Type;
						break;

					case "STOA10V":
						returnValue = dObj.Other_Allowance_10_Value;
						break;

					// The last case; codes beyond STOA10D are not recognised and yield null.
					case "STOA10D":
						returnValue = dObj.Other_Allowance_10_Desc;
						break;
				}
			}
			return returnValue;
		}
		#endregion GetField

		#region Public Dictionaries

		/// <summary>
		/// Keyed by property name and read by GetFieldMapping; thirty entries, one per code in
		/// GetFields, so Other_Allowance_3_Value gives STOA03V.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
		{
			{ "Other_Allowance_1_Type", "STOA01T" },
			{ "Other_Allowance_1_Value", "STOA01V" },
			{ "Other_Allowance_1_Desc", "STOA01D" },
			{ "Other_Allowance_2_Type", "STOA02T" },
			{ "Other_Allowance_2_Value", "STOA02V" },
			{ "Other_Allowance_2_Desc", "STOA02D" },
			{ "Other_Allowance_3_Type", "STOA03T" },
			{ "Other_Allowance_3_Value", "STOA03V" },
			{ "Other_Allowance_3_Desc", "STOA03D" },
			{ "Other_Allowance_4_Type", "STOA04T" },
			{ "Other_Allowance_4_Value", "STOA04V" },
			{ "Other_Allowance_4_Desc", "STOA04D" },
			{ "Other_Allowance_5_Type", "STOA05T" },
			{ "Other_Allowance_5_Value", "STOA05V" },
			{ "Other_Allowance_5_Desc", "STOA05D" },
			{ "Other_Allowance_6_Type", "STOA06T" },
			{ "Other_Allowance_6_Value", "STOA06V" },
			{ "Other_Allowance_6_Desc", "STOA06D" },
			{ "Other_Allowance_7_Type", "STOA07T" },
			{ "Other_Allowance_7_Value", "STOA07V" },
			{ "Other_Allowance_7_Desc", "STOA07D" },
			{ "Other_Allowance_8_Type", "STOA08T" },
			{ "Other_Allowance_8_Value", "STOA08V" },
			{ "Other_Allowance_8_Desc", "STOA08D" },
			{ "Other_Allowance_9_Type", "STOA09T" },
			{ "Other_Allowance_9_Value", "STOA09V" },
			{ "Other_Allowance_9_Desc", "STOA09D" },
			{ "Other_Allowance_10_Type", "STOA10T" },
			{ "Other_Allowance_10_Value", "STOA10V" },
			{ "Other_Allowance_10_Desc", "STOA10D" },
		};

		/// <summary>
		/// Inverse of FieldMappings keyed by code; a change to one dictionary needs the matching
		/// change in the other, since they are built separately.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
		{
			{ "STOA01T", "Other_Allowance_1_Type" },
			{ "STOA01V", "Other_Allowance_1_Value" },
			{ "STOA01D", "Other_Allowance_1_Desc" },
			{ "STOA02T", "Other_Allowance_2_Type" },
			{ "STOA02V", "Other_Allowance_2_Value" },
			{ "STOA02D", "Other_Allowance_2_Desc" },
			{ "STOA03T", "Other_Allowance_3_Type" },
			{ "STOA03V", "Other_Allowance_3_Value" },
			{ "STOA03D", "Other_Allowance_3_Desc" },
			{ "STOA04T", "Other_Allowance_4_Type" },
			{ "STOA04V", "Other_Allowance_4_Value" },
			{ "STOA04D", "Other_Allowance_4_Desc" },
			{ "STOA05T", "Other_Allowance_5_Type" },
			{ "STOA05V", "Other_Allowance_5_Value" },
			{ "STOA05D", "Other_Allowance_5_Desc" },
			{ "STOA06T", "Other_Allowance_6_Type" },
			{ "STOA06V", "Other_Allowance_6_Value" },
			{ "STOA06D", "Other_Allowance_6_Desc" },
			{ "STOA07T", "Other_Allowance_7_Type" },
			{ "STOA07V", "Other_Allowance_7_Value" },
			{ "STOA07D", "Other_Allowance_7_Desc" },
			{ "STOA08T", "Other_Allowance_8_Type" },
			{ "STOA08V", "Other_Allowance_8_Value" },
			{ "STOA08D", "Other_Allowance_8_Desc" },
			{ "STOA09T", "Other_Allowance_9_Type" },
			{ "STOA09V", "Other_Allowance_9_Value" },
			{ "STOA09D", "Other_Allowance_9_Desc" },
			{ "STOA10T", "Other_Allowance_10_Type" },
			{ "STOA10V", "Other_Allowance_10_Value" },
			{ "STOA10D", "Other_Allowance_10_Desc" },
		};
		
		#endregion Public Dictionaries
		
		#region Private Delegates

		/// <summary>
		/// Set once by the constructor and read-only afterwards.
		/// </summary>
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
			// Null is rejected with this parameter's name; otherwise TryGetValue would throw on
			// the null key itself.
			if (propertyName == null)
			{
				throw new ArgumentNullException("propertyName");
			}

			string mapInfo;
			// On a miss mapInfo is left null, so an unknown or wrongly cased property name returns
			// null instead of throwing, and callers must check for it.
			FieldMappings.TryGetValue(propertyName, out mapInfo);
			return mapInfo;
		}
		#endregion GetFieldMapping
	}
}

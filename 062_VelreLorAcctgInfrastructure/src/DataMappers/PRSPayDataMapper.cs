/*
 * Converts PRSPay entities to and from the short storage field codes, such as "PPAYID", that the
 * data layer reads and writes one field at a time. GetFields lists the codes and GetKeyFields
 * gives the codes for each key number. GetField and SetField then move single values between an
 * entity property and its code. GetFieldMapping turns a property name into its code through
 * FieldMappings. SetField uses ReverseFieldMappings and the constructor's delegate to find how
 * many decimal places to round Factor and Amount to. The entity's single DateTimeStamp is split
 * across two codes, PDSTMP for the date part and PTSTMP for the time part.
 */
using System.Collections.Generic;

using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Stateless apart from the two lookup tables and the delegate, so one instance can serve any
	/// number of PRSPay objects.
	/// </summary>
	public class PRSPayDataMapper : IEnhancedDataMapper
	{
		/// <summary>
		/// Takes an entity property name, which SetField gets from ReverseFieldMappings, and
		/// returns its FieldDef. Only NumericDecimalPlaces is read, to set the rounding for PFACTOR
		/// and PAMT.
		/// </summary>
		private readonly Func<string, FieldDef> _getFieldDefDelegate;

		/// <summary>
		/// Property name to field code, used by GetFieldMapping. DateTimeStamp has no entry because
		/// it is stored as the two codes PDSTMP and PTSTMP, so GetFieldMapping returns null for it.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
		{
			{ "Pay_ID", "PPAYID" },
			{ "Description", "PDESC" },
			{ "Pay_Type", "PTYPE" },
			{ "InOut_Pay", "PIO" },
			{ "Salary", "PSAL" },
			{ "Units", "PUNITS" },
			{ "Weighted_Average_OT", "PWAOT" },
			{ "EI_Hrs", "PEIHRS" },
			{ "Straight_Pay", "PORD" },
			{ "Supplemental_Pay", "PSUP" },
			{ "Retain_YTD", "PYTD" },
			{ "Printed_Description", "PPDESC" },
			{ "Distribute_To_GL", "PDGL" },
			{ "Distribute_To_JC", "PDJC" },
			{ "Distribute_To_EQ", "PDEQ" },
			{ "Distribute_to_BL", "PDBL" },
			{ "GL_Expense_Account", "PDRACCT" },
			{ "GL_Liability_Account", "PCRACCT" },
			{ "JC_Category", "PCAT" },
			{ "Include_in_ACA_hours", "PACA" },
			{ "SuperStream_type", "PSSTYP" },
			{ "Fund_ID", "PFNDID" },
			{ "Calc_Method", "PCALC" },
			{ "Factor", "PFACTOR" },
			{ "Reg_Pay_ID", "PREGID" },
			{ "Amount", "PAMT" },
			{ "Formula", "PFID" },
			{ "FWH_Exempt", "PEX11" },
			{ "FICA_Exempt", "PEX12" },
			{ "FUTA_Exempt", "PEX13" },
			{ "SWH_Exempt", "PEX21" },
			{ "SDI_Exempt", "PEX22" },
			{ "SUI_Exempt", "PEX23" },
			{ "Local_Exempt", "PEX31" },
			{ "Not_Used_32", "PEX32" },
			{ "Not_Used_33", "PEX33" },
			{ "Not_Used_11E", "PEX11E" },
			{ "Emplr_FICA_Exempt", "PEX12E" },
			{ "Emplr_FUTA_Exempt", "PEX13E" },
			{ "Emplr_SWH_Exempt", "PEX21E" },
			{ "Emplr_SDI_Exempt", "PEX22E" },
			{ "Emplr_SUI_Exempt", "PEX23E" },
			{ "Emplr_Local_Exempt", "PEX31E" },
			{ "Not_Used_32E", "PEX32E" },
			{ "Not_Used_33E", "PEX33E" },
			{ "Operator_Stamp", "POSTMP" },
            { "Row_ID", "PRWID" },
            { "Row_Version", "PRWVR" }
		};
		/// <summary>
		/// Exact inverse of FieldMappings. SetField indexes it directly for PFACTOR and PAMT, so
		/// removing or renaming either of those entries makes SetField throw KeyNotFoundException
		/// for that field.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
		{
			{ "PPAYID", "Pay_ID" },
			{ "PDESC", "Description" },
			{ "PTYPE", "Pay_Type" },
			{ "PIO", "InOut_Pay" },
			{ "PSAL", "Salary" },
			{ "PUNITS", "Units" },
			{ "PWAOT", "Weighted_Average_OT" },
			{ "PEIHRS", "EI_Hrs" },
			{ "PORD", "Straight_Pay" },
			{ "PSUP", "Supplemental_Pay" },
			{ "PYTD", "Retain_YTD" },
			{ "PPDESC", "Printed_Description" },
			{ "PDGL", "Distribute_To_GL" },
			{ "PDJC", "Distribute_To_JC" },
			{ "PDEQ", "Distribute_To_EQ" },
			{ "PDBL", "Distribute_to_BL" },
			{ "PDRACCT", "GL_Expense_Account" },
			{ "PCRACCT", "GL_Liability_Account" },
			{ "PCAT", "JC_Category" },
			{ "PACA", "Include_in_ACA_hours" },
			{ "PSSTYP", "SuperStream_type" },
			{ "PFNDID", "Fund_ID" },
			{ "PCALC", "Calc_Method" },
			{ "PFACTOR", "Factor" },
			{ "PREGID", "Reg_Pay_ID" },
			{ "PAMT", "Amount" },
			{ "PFID", "Formula" },
			{ "PEX11", "FWH_Exempt" },
			{ "PEX12", "FICA_Exempt" },
			{ "PEX13", "FUTA_Exempt" },
			{ "PEX21", "SWH_Exempt" },
			{ "PEX22", "SDI_Exempt" },
			{ "PEX23", "SUI_Exempt" },
			{ "PEX31", "Local_Exempt" },
			{ "PEX32", "Not_Used_32" },
			{ "PEX33", "Not_Used_33" },
			{ "PEX11E", "Not_Used_11E" },
			{ "PEX12E", "Emplr_FICA_Exempt" },
			{ "PEX13E", "Emplr_FUTA_Exempt" },
			{ "PEX21E", "Emplr_SWH_Exempt" },
			{ "PEX22E", "Emplr_SDI_Exempt" },
			{ "PEX23E", "Emplr_SUI_Exempt" },
			{ "PEX31E", "Emplr_Local_Exempt" },
			{ "PEX32E", "Not_Used_32E" },
			{ "PEX33E", "Not_Used_33E" },
			{ "POSTMP", "Operator_Stamp" },
            { "PRWID", "Row_ID" },
            { "PRWVR", "Row_Version" }
		};
        /// <summary>
        /// The delegate is stored without a null check, so a null delegate only fails later, when
        /// SetField first handles PFACTOR or PAMT.
        /// </summary>
        public PRSPayDataMapper( Func<string, FieldDef> getFieldDefDelegate )
        {
			_getFieldDefDelegate = getFieldDefDelegate;
        }

		/// <summary>
		/// An object that does not implement INotifyLoadData is passed over silently, so callers
		/// can bracket any load with BeginLoadData and EndLoadData without checking the type first.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			var notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null)
				notifyLoadData.BeginLoadData();
		}

		/// <summary>
		/// Pairs with BeginLoadData, and non-implementing objects are again ignored.
		/// </summary>
		public void EndLoadData(object dataObject)
		{
			var notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null)
				notifyLoadData.EndLoadData();
		}
		/// <summary>
		/// A new list is built on each call, so callers may change it freely. It has two more codes
		/// than the mapping tables, PDSTMP and PTSTMP, because both resolve to the one
		/// DateTimeStamp property in SetField and GetField.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			return new List<string>
			{
				"PPAYID",
				"PDESC",
				"PTYPE",
				"PIO",
				"PSAL",
				"PUNITS",
				"PWAOT",
				"PEIHRS",
				"PORD",
				"PSUP",
				"PYTD",
				"PPDESC",
				"PDGL",
				"PDJC",
				"PDEQ",
				"PDBL",
				"PDRACCT",
				"PCRACCT",
				"PCAT",
				"PACA",
				"PSSTYP",
				"PFNDID",
				"PCALC",
				"PFACTOR",
				"PREGID",
				"PAMT",
				"PFID",
				"PEX11",
				"PEX12",
				"PEX13",
				"PEX21",
				"PEX22",
				"PEX23",
				"PEX31",
				"PEX32",
				"PEX33",
				"PEX11E",
				"PEX12E",
				"PEX13E",
				"PEX21E",
				"PEX22E",
				"PEX23E",
				"PEX31E",
				"PEX32E",
				"PEX33E",
				"POSTMP",
				"PDSTMP",
				"PTSTMP",
				"PRWID",
				"PRWVR"
			};
		}

		/// <summary>
		/// Each supported key number yields exactly one field code in a one-element list.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var ret = new List<string>();

			switch (keyNum)
			{
				case (int)PRSPay.Keys.PRSPayID:
					ret.Add("PPAYID");
					break;
                case ( int )PRSPay.Keys.RowID:
                    ret.Add( "PRWID" );
                    break;
                case ( int )PRSPay.Keys.RowVersion:
                    ret.Add( "PRWVR" );
                    break;
				// Any key number not in the three cases throws instead of returning an empty list.
				default:
					throw new NotImplementedException();

			}
			return ret;
		}

		/// <summary>
		/// Writes one storage value into the matching PRSPay property. If dataObject is not a
		/// PRSPay, or the code matches no case, nothing happens and nothing is thrown. Each cast
		/// unboxes, so value must already be the exact type: a boxed int passed for PTYPE throws
		/// InvalidCastException, and null for a bool or short field throws NullReferenceException.
		/// Null is accepted for the string fields.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
            PRSPay entity = dataObject as PRSPay;
            // Filled only in the PFACTOR and PAMT branches, and read right after in the same
            // branch.
            int numericDecimalPlaces = 0;

			if (entity != null)
			{
				switch (fieldName)
				{
					case ("PPAYID"):
						entity.Pay_ID = (string)value;
						break;
					case ("PDESC"):
						entity.Description = (string)value;
						break;
					case ("PTYPE"):
						entity.Pay_Type = (short)value;
						break;
					case ("PIO"):
						entity.InOut_Pay = (bool)value;
						break;
					case ("PSAL"):
						entity.Salary = (bool)value;
						break;
					case ("PUNITS"):
						entity.Units = (bool)value;
						break;
					case ("PWAOT"):
						entity.Weighted_Average_OT = (bool)value;
						break;
					case ("PEIHRS"):
						entity.EI_Hrs = (bool)value;
						break;
					case ("PORD"):
						entity.Straight_Pay = (bool)value;
						break;
					case ("PSUP"):
						entity.Supplemental_Pay = (bool)value;
						break;
					case ("PYTD"):
						entity.Retain_YTD = (bool)value;
						break;
					case ("PPDESC"):
						entity.Printed_Description = (string)value;
						break;
					case ("PDGL"):
						entity.Distribute_To_GL = (bool)value;
						break;
					case ("PDJC"):
						entity.Distribute_To_JC = (bool)value;
						break;
					case ("PDEQ"):
						entity.Distribute_To_EQ = (bool)value;
						break;
					case ("PDBL"):
						entity.Distribute_to_BL = (bool)value;
						break;
					case ("PDRACCT"):
						entity.GL_Expense_Account = (string)value;
						break;
					case ("PCRACCT"):
						entity.GL_Liability_Account = (string)value;
						break;
					case ("PCAT"):
						entity.JC_Category = (string)value;
						break;
					case ("PACA"):
						entity.Include_in_ACA_hours = (bool)value;
						break;
					case ("PSSTYP"):
						entity.SuperStream_type = (short)value;
						break;
					case ("PFNDID"):
						entity.Fund_ID = (string)value;
						break;
					case ("PCALC"):
						entity.Calc_Method = (short)value;
						break;
					case ("PFACTOR"):
						// The property name is looked up, not the code, because the delegate
						// expects property names. For example, if the FieldDef for "Factor" has 2
						// decimal places, an incoming 1.23456 is stored as
						// AcctgMath.Round(1.23456, 2).
						numericDecimalPlaces = _getFieldDefDelegate( ReverseFieldMappings[ fieldName ] ).NumericDecimalPlaces;
						entity.Factor = AcctgMath.Round((double)value, numericDecimalPlaces);
						break;
					case ("PREGID"):
						entity.Reg_Pay_ID = (string)value;
						break;
					case ("PAMT"):
						// Same rounding as PFACTOR, but with the decimal places taken from the
						// "Amount" FieldDef.
						numericDecimalPlaces = _getFieldDefDelegate( ReverseFieldMappings[ fieldName ] ).NumericDecimalPlaces;
						entity.Amount = AcctgMath.Round((double)value, numericDecimalPlaces);
						break;
					case ("PFID"):
						entity.Formula = (string)value;
						break;
					case ("PEX11"):
						entity.FWH_Exempt = (bool)value;
						break;
					case ("PEX12"):
						entity.FICA_Exempt = (bool)value;
						break;
					case ("PEX13"):
						entity.FUTA_Exempt = (bool)value;
						break;
					case ("PEX21"):
						entity.SWH_Exempt = (bool)value;
						break;
					case ("PEX22"):
						entity.SDI_Exempt = (bool)value;
						break;
					case ("PEX23"):
						entity.SUI_Exempt = (bool)value;
						break;
					case ("PEX31"):
						entity.Local_Exempt = (bool)value;
						break;
					case ("PEX32"):
						entity.Not_Used_32 = (bool)value;
						break;
					case ("PEX33"):
						entity.Not_Used_33 = (bool)value;
						break;
					case ("PEX11E"):
						entity.Not_Used_11E = (bool)value;
						break;
					case ("PEX12E"):
						entity.Emplr_FICA_Exempt = (bool)value;
						break;
					case ("PEX13E"):
						entity.Emplr_FUTA_Exempt = (bool)value;
						break;
					case ("PEX21E"):
						entity.Emplr_SWH_Exempt = (bool)value;
						break;
					case ("PEX22E"):
						entity.Emplr_SDI_Exempt = (bool)value;
						break;
					case ("PEX23E"):
						entity.Emplr_SUI_Exempt = (bool)value;
						break;
					case ("PEX31E"):
						entity.Emplr_Local_Exempt = (bool)value;
						break;
					case ("PEX32E"):
						entity.Not_Used_32E = (bool)value;
						break;
					case ("PEX33E"):
						entity.Not_Used_33E = (bool)value;
						break;
					case ("POSTMP"):
						entity.Operator_Stamp = (string)value;
						break;
					case ("PDSTMP"):
						// Takes only the year, month and day from value and keeps the hour, minute
						// and second of the current stamp. This lets PDSTMP and PTSTMP be set in
						// either order without one undoing the other. For example, if the stamp's
						// time is 14:30:05, a date value from PDSTMP gives a stamp on that date at
						// 14:30:05. The new DateTime has zero milliseconds and Kind Unspecified.
						var datestamp = (DateTime)value;
						entity.DateTimeStamp = new DateTime(datestamp.Year, datestamp.Month, datestamp.Day,
													entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
						break;
					case ("PTSTMP"):
						// The mirror of PDSTMP: the date stays as it is and the hour, minute and
						// second come from value. Any date part in value is ignored.
						var timestamp = (DateTime)value;
						entity.DateTimeStamp = new DateTime(
							entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day,
							timestamp.Hour, timestamp.Minute, timestamp.Second);
						break;
                    case ("PRWID"):
                        entity.Row_ID = (string)value;
                        break;
                    case ("PRWVR"):
                        entity.Row_Version = (string)value;
                        break;
				}
			}
		}

		/// <summary>
		/// Returns null when dataObject is not a PRSPay or the code matches no case. bool, short
		/// and double properties come back boxed, so callers passing them to SetField again get the
		/// exact types it unboxes.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			PRSPay entity = dataObject as PRSPay;
			object ret = null;
			if (entity != null)
			{
				switch (fieldName)
				{
					case ("PPAYID"):
						ret = entity.Pay_ID;
						break;
					case ("PDESC"):
						ret = entity.Description;
						break;
					case ("PTYPE"):
						ret = entity.Pay_Type;
						break;
					case ("PIO"):
						ret = entity.InOut_Pay;
						break;
					case ("PSAL"):
						ret = entity.Salary;
						break;
					case ("PUNITS"):
						ret = entity.Units;
						break;
					case ("PWAOT"):
						ret = entity.Weighted_Average_OT;
						break;
					case ("PEIHRS"):
						ret = entity.EI_Hrs;
						break;
					case ("PORD"):
						ret = entity.Straight_Pay;
						break;
					case ("PSUP"):
						ret = entity.Supplemental_Pay;
						break;
					case ("PYTD"):
						ret = entity.Retain_YTD;
						break;
					case ("PPDESC"):
						ret = entity.Printed_Description;
						break;
					case ("PDGL"):
						ret = entity.Distribute_To_GL;
						break;
					case ("PDJC"):
						ret = entity.Distribute_To_JC;
						break;
					case ("PDEQ"):
						ret = entity.Distribute_To_EQ;
						break;
					case ("PDBL"):
						ret = entity.Distribute_to_BL;
						break;
					case ("PDRACCT"):
						ret = entity.GL_Expense_Account;
						break;
					case ("PCRACCT"):
						ret = entity.GL_Liability_Account;
						break;
					case ("PCAT"):
						ret = entity.JC_Category;
						break;
					case ("PACA"):
						ret = entity.Include_in_ACA_hours;
						break;
					case ("PSSTYP"):
						ret = entity.SuperStream_type;
						break;
					case ("PFNDID"):
						ret = entity.Fund_ID;
						break;
					case ("PCALC"):
						ret = entity.Calc_Method;
						break;
					case ("PFACTOR"):
						ret = entity.Factor;
						break;
					case ("PREGID"):
						ret = entity.Reg_Pay_ID;
						break;
					case ("PAMT"):
						ret = entity.Amount;
						break;
					case ("PFID"):
						ret = entity.Formula;
						break;
					case ("PEX11"):
						ret = entity.FWH_Exempt;
						break;
					case ("PEX12"):
						ret = entity.FICA_Exempt;
						break;
					case ("PEX13"):
						ret = entity.FUTA_Exempt;
						break;
					case ("PEX21"):
						ret = entity.SWH_Exempt;
						break;
					case ("PEX22"):
						ret = entity.SDI_Exempt;
						break;
					case ("PEX23"):
						ret = entity.SUI_Exempt;
						break;
					case ("PEX31"):
						ret = entity.Local_Exempt;
						break;
					case ("PEX32"):
						ret = entity.Not_Used_32;
						break;
					case ("PEX33"):
						ret = entity.Not_Used_33;
						break;
					case ("PEX11E"):
						ret = entity.Not_Used_11E;
						break;
					case ("PEX12E"):
						ret = entity.Emplr_FICA_Exempt;
						break;
					case ("PEX13E"):
						ret = entity.Emplr_FUTA_Exempt;
						break;
					case ("PEX21E"):
						ret = entity.Emplr_SWH_Exempt;
						break;
					case ("PEX22E"):
						ret = entity.Emplr_SDI_Exempt;
						break;
					case ("PEX23E"):
						ret = entity.Emplr_SUI_Exempt;
						break;
					case ("PEX31E"):
						ret = entity.Emplr_Local_Exempt;
						break;
					case ("PEX32E"):
						ret = entity.Not_Used_32E;
						break;
					case ("PEX33E"):
						ret = entity.Not_Used_33E;
						break;
					case ("POSTMP"):
						ret = entity.Operator_Stamp;
						break;
					// Both date codes return the full DateTimeStamp. The caller must take the date
					// or time part it needs.
					case ("PDSTMP"):
						ret = entity.DateTimeStamp;
						break;
					case ("PTSTMP"):
						ret = entity.DateTimeStamp;
						break;
                    case ("PRWID"):
                        ret = entity.Row_ID;
                        break;
                    case ("PRWVR"):
                        ret = entity.Row_Version;
                        break;

				}
			}

			return ret;
		}

		/// <summary>
		/// Unlike the key and SetField lookups, an unknown property name gives null here instead of
		/// an exception, because TryGetValue leaves mapping at its default when the name is not in
		/// FieldMappings.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null)
				throw new System.ArgumentNullException("propertyName");
			string mapping;
			FieldMappings.TryGetValue(propertyName, out mapping);

			return mapping;
		}
	}
}

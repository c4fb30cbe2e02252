/*
 * Maps JCStandardCostCode objects to and from a wide record keyed by the cost code column SPHASE,
 * for an IDataMapper caller. GetFields names every column that SetField and GetField handle: the
 * cost code fields, twelve numbered category and unit-description pairs, an operator stamp, and
 * split date and time stamps. A loader lists the columns with GetFields, finds the key columns
 * with GetKeyFields, and then moves values one column at a time. For a column to round-trip, its
 * name must appear as a case in SetField, as a case in GetField and in the GetFields list.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class JCStandardCostCodeDataMapper : IDataMapper
	{
		/// <summary>
		/// Passes the call on only when the object implements INotifyLoadData. Any other object, or
		/// null, is left alone.
		/// </summary>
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
			return new List<string>() { "SPHASE", "SPDESC", "SPGPHAS", "SPCTYPE", "SPCACCA", "SPCACCB", "SPCACCC", "SPOVRHT", "SPUDESC", "SPCUDSC", "SPSNDBL", "SPUEWSL", "SPTAXEX", "SPCAT1", "SPUD1", "SPCAT2", "SPUD2", "SPCAT3", "SPUD3", "SPCAT4", "SPUD4", "SPCAT5", "SPUD5", "SPCAT6", "SPUD6", "SPCAT7", "SPUD7", "SPCAT8", "SPUD8", "SPCAT9", "SPUD9", "SPCAT10", "SPUD10", "SPCAT11", "SPUD11", "SPCAT12", "SPUD12", "SPOSTMP", "SPDSTMP", "SPTSTMP" };
		}

		/// <summary>
		/// Only key 0, the SPHASE column, is defined. Other numbers throw NotImplementedException
		/// instead of returning an empty list.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			List<string> keyFields = new List<string>();

			if (keyNum != 0)
			{
				throw new NotImplementedException();
			}

			keyFields.Add("SPHASE");

			return keyFields;
		}

		/// <summary>
		/// Writes the column's value into the matching property. A name outside the switch, or an
		/// object that is not a JCStandardCostCode, changes nothing and raises no error.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			JCStandardCostCode tdo = dataObject as JCStandardCostCode;
			if (tdo != null)
			{
				switch (fieldName)
				{
					case "SPHASE":
						tdo.CostCode = (string)value;
						break;
					case "SPDESC":
						tdo.Description = (string)value;
						break;
					case "SPGPHAS":
						// SPGPHAS, SPSNDBL and SPUEWSL unbox to bool, and SPCTYPE unboxes to
						// short. Those columns throw on null or on a boxed value of any other
						// type, while the string columns accept null.
						tdo.GroupCostCode = (bool)value;
						break;
					case "SPCTYPE":
						tdo.AccumulateAs = (short)value;
						break;
					case "SPCACCA":
						tdo.CostAccountA = (string)value;
						break;
					case "SPCACCB":
						tdo.CostAccountB = (string)value;
						break;
					case "SPCACCC":
						tdo.CostAccountC = (string)value;
						break;
					case "SPOVRHT":
						tdo.OverheadTable = (string)value;
						break;
					case "SPUDESC":
						tdo.ProductionUnitDesc = (string)value;
						break;
					case "SPCUDSC":
						tdo.CostUnitDescription = (string)value;
						break;
					case "SPSNDBL":
						tdo.SendCosttoBillings = (bool)value;
						break;
					case "SPUEWSL":
						tdo.UseEmployeeWorkState = (bool)value;
						break;
					case "SPTAXEX":
						tdo.ExemptStatus = (string)value;
						break;
					// Category1 to Category12 and UnitDescription1 to UnitDescription12 pair by
					// number with SPCATn and SPUDn. Adding a pair needs a case here, a case in
					// GetField and an entry in GetFields.
					case "SPCAT1":
						tdo.Category1 = (string)value;
						break;
					case "SPUD1":
						tdo.UnitDescription1 = (string)value;
						break;
					case "SPCAT2":
						tdo.Category2 = (string)value;
						break;
					case "SPUD2":
						tdo.UnitDescription2 = (string)value;
						break;
					case "SPCAT3":
						tdo.Category3 = (string)value;
						break;
					case "SPUD3":
						tdo.UnitDescription3 = (string)value;
						break;
					case "SPCAT4":
						tdo.Category4 = (string)value;
						break;
					case "SPUD4":
						tdo.UnitDescription4 = (string)value;
						break;
					case "SPCAT5":
						tdo.Category5 = (string)value;
						break;
					case "SPUD5":
						tdo.UnitDescription5 = (string)value;
						break;
					case "SPCAT6":
						tdo.Category6 = (string)value;
						break;
					case "SPUD6":
						tdo.UnitDescription6 = (string)value;
						break;
					case "SPCAT7":
						tdo.Category7 = (string)value;
						break;
					case "SPUD7":
						tdo.UnitDescription7 = (string)value;
						break;
					case "SPCAT8":
						tdo.Category8 = (string)value;
						break;
					case "SPUD8":
						tdo.UnitDescription8 = (string)value;
						break;
					case "SPCAT9":
						tdo.Category9 = (string)value;
						break;
					case "SPUD9":
						tdo.UnitDescription9 = (string)value;
						break;
					case "SPCAT10":
						tdo.Category10 = (string)value;
						break;
					case "SPUD10":
						tdo.UnitDescription10 = (string)value;
						break;
					case "SPCAT11":
						tdo.Category11 = (string)value;
						break;
					case "SPUD11":
						tdo.UnitDescription11 = (string)value;
						break;
					case "SPCAT12":
						tdo.Category12 = (string)value;
						break;
					case "SPUD12":
						tdo.UnitDescription12 = (string)value;
						break;
					// OperatorStamp is stored as a plain string and is not combined with
					// DateTimeStamp.
					case "SPOSTMP":
						tdo.OperatorStamp = (string)value;
						break;
					case "SPDSTMP":
						DateTime SpDate = (DateTime)value;
						// Takes the date from the value and keeps the stored time, and SPTSTMP
						// does the reverse, so either order yields the full stamp. For example,
						// with a stored time of 17:40:12 and a value at midnight on day D, the
						// result is D at 17:40:12. Milliseconds are not kept.
						tdo.DateTimeStamp = new DateTime(SpDate.Year, SpDate.Month, SpDate.Day, tdo.DateTimeStamp.Hour, tdo.DateTimeStamp.Minute, tdo.DateTimeStamp.Second);
						break;
					case "SPTSTMP":
						DateTime SpTime = (DateTime)value;
						tdo.DateTimeStamp = new DateTime(tdo.DateTimeStamp.Year, tdo.DateTimeStamp.Month, tdo.DateTimeStamp.Day, SpTime.Hour, SpTime.Minute, SpTime.Second);
						break;
				}
			}
		}

		/// <summary>
		/// Reads one column back as a boxed object, so the bool and short properties come back
		/// boxed. An unknown column, or an object of another type, gives null.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			JCStandardCostCode tdo = dataObject as JCStandardCostCode;
			object objValue = null;

			if (tdo != null)
			{
				switch (fieldName)
				{
					case "SPHASE":
						objValue = tdo.CostCode;
						break;
					case "SPDESC":
						objValue = tdo.Description;
						break;
					case "SPGPHAS":
						objValue = tdo.GroupCostCode;
						break;
					case "SPCTYPE":
						objValue = tdo.AccumulateAs;
						break;
					case "SPCACCA":
						objValue = tdo.CostAccountA;
						break;
					case "SPCACCB":
						objValue = tdo.CostAccountB;
						break;
					case "SPCACCC":
						objValue = tdo.CostAccountC;
						break;
					case "SPOVRHT":
						objValue = tdo.OverheadTable;
						break;
					case "SPUDESC":
						objValue = tdo.ProductionUnitDesc;
						break;
					case "SPCUDSC":
						objValue = tdo.CostUnitDescription;
						break;
					case "SPSNDBL":
						objValue = tdo.SendCosttoBillings;
						break;
					case "SPUEWSL":
						objValue = tdo.UseEmployeeWorkState;
						break;
					case "SPTAXEX":
						objValue = tdo.ExemptStatus;
						break;
					case "SPCAT1":
						objValue = tdo.Category1;
						break;
					case "SPUD1":
						objValue = tdo.UnitDescription1;
						break;
					case "SPCAT2":
						objValue = tdo.Category2;
						break;
					case "SPUD2":
						objValue = tdo.UnitDescription2;
						break;
					case "SPCAT3":
						objValue = tdo.Category3;
						break;
					case "SPUD3":
						objValue = tdo.UnitDescription3;
						break;
					case "SPCAT4":
						objValue = tdo.Category4;
						break;
					case "SPUD4":
						objValue = tdo.UnitDescription4;
						break;
					case "SPCAT5":
						objValue = tdo.Category5;
						break;
					case "SPUD5":
						objValue = tdo.UnitDescription5;
						break;
					case "SPCAT6":
						objValue = tdo.Category6;
						break;
					case "SPUD6":
						objValue = tdo.UnitDescription6;
						break;
					case "SPCAT7":
						objValue = tdo.Category7;
						break;
					case "SPUD7":
						objValue = tdo.UnitDescription7;
						break;
					case "SPCAT8":
						objValue = tdo.Category8;
						break;
					case "SPUD8":
						objValue = tdo.UnitDescription8;
						break;
					case "SPCAT9":
						objValue = tdo.Category9;
						break;
					case "SPUD9":
						objValue = tdo.UnitDescription9;
						break;
					case "SPCAT10":
						objValue = tdo.Category10;
						break;
					case "SPUD10":
						objValue = tdo.UnitDescription10;
						break;
					case "SPCAT11":
						objValue = tdo.Category11;
						break;
					case "SPUD11":
						objValue = tdo.UnitDescription11;
						break;
					case "SPCAT12":
						objValue = tdo.Category12;
						break;
					case "SPUD12":
						objValue = tdo.UnitDescription12;
						break;
					case "SPOSTMP":
						objValue = tdo.OperatorStamp;
						break;
					// Both stamp columns return the whole DateTimeStamp, so a caller that wants
					// just the date or just the time must take that part itself.
					case "SPDSTMP":
						objValue = tdo.DateTimeStamp;
						break;
					case "SPTSTMP":
						objValue = tdo.DateTimeStamp;
						break;
				}

			}

			return objValue;
		}
	}
}

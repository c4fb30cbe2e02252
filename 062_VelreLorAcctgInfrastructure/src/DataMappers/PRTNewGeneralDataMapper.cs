/*
 * Maps a PRTNewGeneral record, one run number and three status flags, to and from the column names
 * LASTRUN, PROCESS, CHECKS and DEPOSIT. GetFields lists these columns, and SetField and GetField
 * move single values by column name. No key is defined, so GetKeyFields throws for every key
 * number.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class PRTNewGeneralDataMapper : IDataMapper
	{
		public void BeginLoadData(object dataObject)
		{
			if(dataObject is INotifyLoadData obj)
			{
				obj.BeginLoadData();
			}
		}

		public void EndLoadData(object dataObject)
		{
			if(dataObject is INotifyLoadData obj)
			{
				obj.EndLoadData();
			}
		}

		public IEnumerable<string> GetFields()
		{
			var fields = new List<string>();
			fields.Add("LASTRUN");
			fields.Add("PROCESS");
			fields.Add("CHECKS");
			fields.Add("DEPOSIT");
			return fields;
		}

		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			throw new NotImplementedException();
		}

		public void SetField(object dataObject, string fieldName, object value)
		{
			if (dataObject is PRTNewGeneral prtdData)
			{
				switch (fieldName)
				{
					case "LASTRUN":
						// The value must be a boxed uint; a boxed int or long throws
						// InvalidCastException. The three flags likewise accept only a boxed bool.
						prtdData.Last_Run = (uint)value;
						break;

					case "PROCESS":
						prtdData.File_Processed = (bool)value;
						break;

					case "CHECKS":
						prtdData.Checks_Printed = (bool)value;
						break;

					case "DEPOSIT":
						prtdData.Checks_Deposited = (bool)value;
						break;

					default:
						break;
				}
			}
		}

		/// <summary>
		/// Any other object type or column name returns null.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			if (dataObject is PRTNewGeneral prtdData)
			{
				switch (fieldName)
				{
					case "LASTRUN":
						return prtdData.Last_Run;

					case "PROCESS":
						return prtdData.File_Processed;

					case "CHECKS":
						return prtdData.Checks_Printed;

					case "DEPOSIT":
						return prtdData.Checks_Deposited;

					default:
						return null;
				}
			}

			return null;
		}
	}
}

/*
 * Maps the three run counters of a CMTGeneral entity to the field codes LASTRUN, LSTCDRN and
 * LSTTXRN. SetField and GetField convert between a boxed uint and the property. GetFieldMapping
 * translates an entity property name into its field code through FieldMappings.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class CMTGeneralDataMapper : IEnhancedDataMapper
	{
		private readonly Func<string, FieldDef> _getFieldDefDelegate;
		/// <summary>
		/// Property name to field code; ReverseFieldMappings holds the same pairs inverted. Adding
		/// a field means updating both, GetFields and both switches.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string> { { "Last_Run", "LASTRUN" }, { "Last_Cash_Detail_Run", "LSTCDRN" }, { "Last_Tax_Detail_Run", "LSTTXRN" } };
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string> { { "LASTRUN", "Last_Run" }, { "LSTCDRN", "Last_Cash_Detail_Run" }, { "LSTTXRN", "Last_Tax_Detail_Run" } };

		public CMTGeneralDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		public void BeginLoadData(object dataObject)
		{
			INotifyLoadData dataObjectPreLoad = dataObject as INotifyLoadData;
			if (dataObjectPreLoad != null)
				dataObjectPreLoad.BeginLoadData();
		}

		public void EndLoadData(object dataObject)
		{
			INotifyLoadData dataObjectPostLoad = dataObject as INotifyLoadData;
			if (dataObjectPostLoad != null)
				dataObjectPostLoad.EndLoadData();
		}

		public IEnumerable<string> GetFields()
		{
			return new List<string> {"LASTRUN", "LSTCDRN", "LSTTXRN"};
		}

		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			// No key is defined; every key number throws.
			throw new NotImplementedException();
		}

		/// <summary>
		/// Unknown field names and objects that are not CMTGeneral are ignored; values must be
		/// boxed uint or the cast throws.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			CMTGeneral data = dataObject as CMTGeneral;
			if (data != null)
			{
				switch (fieldName)
				{
					case "LASTRUN":
						data.Last_Run = (uint) value;
						break;
					
					case "LSTCDRN":
						data.Last_Cash_Detail_Run = (uint)value;
						break;

					case "LSTTXRN":
						data.Last_Tax_Detail_Run = (uint)value;
						break;
				}
			}
		}

		public object GetField(object dataObject, string fieldName)
		{
			CMTGeneral data = dataObject as CMTGeneral;
			// Stays null for an unknown field or a non-CMTGeneral object.
			object result = null;
			if (data != null)
			{
				switch (fieldName)
				{
					case "LASTRUN":
						result = data.Last_Run;
						break;

					case "LSTCDRN":
						result = data.Last_Cash_Detail_Run;
						break;

					case "LSTTXRN":
						result = data.Last_Tax_Detail_Run;
						break;
				}
			}
			return result;
		}

		/// <summary>
		/// For example, "Last_Run" gives "LASTRUN". An unmapped name returns null, because
		/// TryGetValue leaves the out value at its default; a null name throws.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null)
				throw new ArgumentNullException("propertyName");
			string result;
			FieldMappings.TryGetValue(propertyName, out result);
			return result;
		}
	}
}

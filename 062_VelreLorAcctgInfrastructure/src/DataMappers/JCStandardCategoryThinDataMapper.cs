/*
 * Maps JCStandardCategoryThin objects to and from the columns SCAT, SCCTYPE, SCDSTMP and SCTSTMP.
 * The objects carry a category code, an accumulate-as value and a timestamp. Values pass one
 * column at a time through SetField and GetField, and the date and time columns share one
 * DateTimeStamp property. FieldMappings and ReverseFieldMappings hold the same two pairs in
 * opposite directions, and GetFieldMapping reads the forward one.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class JCStandardCategoryThinDataMapper : Sage.Data.CRE.IDataMapper
	{
		/// <summary>
		/// The caller supplies this through the constructor, and it is stored exactly as given.
		/// </summary>
		private readonly Func<string, FieldDef> _getFieldDefDelegate;

		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
		{
			{"Category", "SCAT"},
			{"Accumulate_As" ,"SCCTYPE"}
		};
		
		/// <summary>
		/// The inverse of FieldMappings. An edit to one needs the matching edit to the other, since
		/// nothing keeps them in step.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
		{
			{"SCAT", "Category"},
			{"SCCTYPE" ,"Accumulate_As"}
		}; 

		public JCStandardCategoryThinDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		public void BeginLoadData(object dataObject)
		{
			var notify = dataObject as INotifyLoadData;
			if (notify != null)
			{
				notify.BeginLoadData();
			}
		}

		public void EndLoadData(object dataObject)
		{
			var notify = dataObject as INotifyLoadData;
			if (notify != null)
			{
				notify.EndLoadData();
			}
		}

		public IEnumerable<string> GetFields()
		{
			return new List<string>() { "SCAT", "SCCTYPE", "SCDSTMP", "SCTSTMP" };
		}

		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			var keyFields = new List<string>();

			// Keys 0, 87 and 88 each name a single column. Any other number throws
			// NotImplementedException.
			switch (keyNum)
			{
				case 0:
					keyFields.Add("SCAT");
					break;
				case 87:
					keyFields.Add("SCRWID");
					break;
				case 88:
					keyFields.Add("SCRWVR");
					break;
				default:
					throw new NotImplementedException();
			}

			return keyFields;
		}

		public void SetField(object dataObject, string fieldName, object value)
		{
			var tdo = dataObject as JCStandardCategoryThin;
			if (tdo != null)
			{
				switch (fieldName)
				{
					case "SCAT":
						tdo.Category = (string)value;
						break;
					case "SCCTYPE":
						// Needs a boxed short. A boxed int, which a plain integer literal would
						// produce, or null throws on unboxing.
						tdo.Accumulate_As = (short)value;
						break;
					case "SCDSTMP":
						var DsDate = (DateTime)value;
						// Replaces only the date part and keeps the stored hour, minute and
						// second, so the date and time columns can be set in either order.
						// Sub-second precision is lost.
						tdo.DateTimeStamp = new DateTime(DsDate.Year, DsDate.Month, DsDate.Day, tdo.DateTimeStamp.Hour, tdo.DateTimeStamp.Minute, tdo.DateTimeStamp.Second);
						break;
					case "SCTSTMP":
						var DsTime = (DateTime)value;
						tdo.DateTimeStamp = new DateTime(tdo.DateTimeStamp.Year, tdo.DateTimeStamp.Month, tdo.DateTimeStamp.Day, DsTime.Hour, DsTime.Minute, DsTime.Second);
						break;
				}
			}
		}

		public object GetField(object dataObject, string fieldName)
		{
			var tdo = dataObject as JCStandardCategoryThin;
			object objValue = null;

			if (tdo != null)
			{
				switch (fieldName)
				{
					// Both stamp columns return the whole DateTimeStamp, not just their half of
					// it.
					case "SCAT":
						objValue = tdo.Category;
						break;
					case "SCCTYPE":
						objValue = tdo.Accumulate_As;
						break;
					case "SCDSTMP":
						objValue = tdo.DateTimeStamp;
						break;
					case "SCTSTMP":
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
			return value;
		}
	}
}

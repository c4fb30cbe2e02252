/*
 * Maps the four columns of a settings record onto a PRMasterSettings object and back, for a loader
 * that works by column name. BeginLoadData and EndLoadData forward to the object when it
 * implements INotifyLoadData, while SetField and GetField switch on the column name. The record
 * has no key, so GetKeyFields throws NotImplementedException for every key number.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PRMasterSettingsDataMapper : IDataMapper
    {
        /// <summary>
        /// Ignores any object, including null, that does not implement INotifyLoadData.
        /// </summary>
        public void BeginLoadData(object dataObject) 
        {
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
            {
                notifyLoadData.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
            {
                notifyLoadData.EndLoadData();
            }
        }


        /// <summary>
        /// Returns a new list of the four column names on each call.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>{"CURYR", "DDEFCOD", "DDEFCST", "DSAFHBR"};
        }

        /// <summary>
        /// Throws for every key number, with no debug assertion beforehand.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            throw new NotImplementedException();
        }
 
        /// <summary>
        /// CURYR is stored as a full DateTime, not as a year number. Each value is unboxed to its
        /// exact type, so DBNull or a differently boxed number throws InvalidCastException. Unknown
        /// names and other object types are ignored.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var nPRMasterSettings = dataObject as PRMasterSettings;

            if (nPRMasterSettings != null)	            
            {
                switch (fieldName)
				{
                    case "CURYR":
						nPRMasterSettings.CurrentYear = (DateTime)value;
						break;
					case "DDEFCOD":
						nPRMasterSettings.ACACoverageCode = (short)value;
						break;
					case "DDEFCST":
						nPRMasterSettings.ACAPremiumShare = (double)value;
						break;
					case "DSAFHBR":
						nPRMasterSettings.ACASafeHarborCode = (short)value;
						break;

				}
            }
        }

		/// <summary>
		/// Returns null for an object of another type or an unknown name; otherwise returns the
		/// property value boxed as DateTime, short or double.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
        {
            var nPRMasterSettings = dataObject as PRMasterSettings;

			object ret = null;

			if (nPRMasterSettings != null)	            
            {
                switch (fieldName)
				{
                    case "CURYR":
						ret = nPRMasterSettings.CurrentYear;
						break;
					case "DDEFCOD":
						ret = nPRMasterSettings.ACACoverageCode;
						break;
					case "DDEFCST":
						ret = nPRMasterSettings.ACAPremiumShare;
						break;
					case "DSAFHBR":
						ret = nPRMasterSettings.ACASafeHarborCode;
						break;

				}
            }
            
            return ret;
        }	
	}
}

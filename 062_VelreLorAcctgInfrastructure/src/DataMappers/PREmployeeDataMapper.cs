/*
 * Maps one employee record between string column names and the properties of a PREmployee object,
 * so a generic loader can read and write rows without knowing the entity. The caller brackets a
 * load with BeginLoadData and EndLoadData, which forward to the object when it implements
 * INotifyLoadData. Between those calls, SetField fills values one column at a time, and GetField
 * reads them back by the same names. GetFields lists the twelve column names, and GetKeyFields
 * offers EMPID as key 0. The EDSTAMP and ETSTAMP columns share one DateTimeStamp property, and
 * each replaces only its own half of it.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PREmployeeDataMapper : IDataMapper
    {
        /// <summary>
        /// Forwards to the object only if it implements INotifyLoadData; any other object,
        /// including null, is ignored without error.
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
        /// Builds a new list on each call, so a caller that changes the returned list does not
        /// affect later calls.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>{"EMPID", "ENAME", "EHIRE", "EREHIRE", "ETERM", "EACAXMP", "EDEFCOD", "EDEFCST", "ESAFHBR", "EOSTAMP", "EDSTAMP", "ETSTAMP"};
        }

        /// <summary>
        /// Only key 0 exists. Any other number triggers Debug.Fail, which is active only in debug
        /// builds, and then throws NotImplementedException in every build.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var ret = new List<string>();
            
            if (keyNum == 0)
            {
				ret.Add("EMPID");
            }
            else
			{
				System.Diagnostics.Debug.Fail(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Request for key {0} on PR.TB_EMPLOYEE, no key.", keyNum));
                throw new NotImplementedException();
            }
                
            return ret;
        }
 
        /// <summary>
        /// Each value is cast straight to the property type, so a differently boxed value throws
        /// InvalidCastException. The same happens with a DBNull in any column other than the three
        /// date columns. Unknown field names, and objects that are not PREmployee, are ignored.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var prEmployee = dataObject as PREmployee;

            if (prEmployee != null)	            
            {
                switch (fieldName)
				{
                    case "EMPID":
                        prEmployee.Employee = (string)value;
						break;
					case "ENAME":
                        prEmployee.EmployeeName = (string)value;
						break;
					case "EHIRE":
						// DBNull becomes a null date. Any other value keeps only its calendar
						// date, so a value of 14:30 on some day is stored as midnight of that day.
						if (value is DBNull)
                            prEmployee.HireDate = null;
						else
						{
							var tmpDate = (DateTime) value;
                            prEmployee.HireDate = new DateTime(tmpDate.Year, tmpDate.Month, tmpDate.Day, 0, 0, 0);
						}
						break;
					case "EREHIRE":
						if (value is DBNull)
                            prEmployee.RehireDate = null;
						else
						{
							var tmpDate = (DateTime) value;
                            prEmployee.RehireDate = new DateTime(tmpDate.Year, tmpDate.Month, tmpDate.Day, 0, 0, 0);
						}
						break;
					case "ETERM":
						if (value is DBNull)
                            prEmployee.TerminationDate = null;
						else
						{
							var tmpDate = (DateTime) value;
                            prEmployee.TerminationDate = new DateTime(tmpDate.Year, tmpDate.Month, tmpDate.Day, 0, 0, 0);
						}
						break;
					case "EACAXMP":
                        prEmployee.ACAExempt = (short)value;
						break;
					case "EDEFCOD":
                        prEmployee.ACACoverageCode = (short)value;
						break;
					case "EDEFCST":
                        prEmployee.ACAPremiumShare = (double)value;
						break;
					case "ESAFHBR":
                        prEmployee.ACASafeHarborCode = (short)value;
						break;
					case "EOSTAMP":
                        prEmployee.OperatorStamp = (string)value;
						break;
					case "EDSTAMP":
						// EDSTAMP supplies only the date and keeps the hour, minute and second
						// already in DateTimeStamp, while ETSTAMP does the reverse. Either arrival
						// order therefore produces the date of one and the time of the other, with
						// milliseconds set to zero.
						var eDSTAMP = (DateTime)value;
                        prEmployee.DateTimeStamp = new DateTime(eDSTAMP.Year, eDSTAMP.Month, eDSTAMP.Day, prEmployee.DateTimeStamp.Hour, prEmployee.DateTimeStamp.Minute, prEmployee.DateTimeStamp.Second);						
						break;
					case "ETSTAMP":
						var eTSTAMP = (DateTime)value;
						prEmployee.DateTimeStamp = new DateTime(prEmployee.DateTimeStamp.Year, prEmployee.DateTimeStamp.Month, prEmployee.DateTimeStamp.Day, eTSTAMP.Hour, eTSTAMP.Minute, eTSTAMP.Second);						
						break;

				}
            }
        }

		/// <summary>
		/// Returns null when the object is not a PREmployee or the field name is unknown. A date
		/// with no value comes back as null, not DBNull.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
        {
            var prEmployee = dataObject as PREmployee;

			object ret = null;

			if (prEmployee != null)	            
            {
                switch (fieldName)
				{
                    case "EMPID":
						ret = prEmployee.Employee;
						break;
					case "ENAME":
						ret = prEmployee.EmployeeName;
						break;
					case "EHIRE":
						ret = prEmployee.HireDate;
						break;
					case "EREHIRE":
						ret = prEmployee.RehireDate;
						break;
					case "ETERM":
						ret = prEmployee.TerminationDate;
						break;
					case "EACAXMP":
						ret = prEmployee.ACAExempt;
						break;
					case "EDEFCOD":
						ret = prEmployee.ACACoverageCode;
						break;
					case "EDEFCST":
						ret = prEmployee.ACAPremiumShare;
						break;
					case "ESAFHBR":
						ret = prEmployee.ACASafeHarborCode;
						break;
					case "EOSTAMP":
						ret = prEmployee.OperatorStamp;
						break;
					// Both stamp names return the whole DateTimeStamp, date and time together, not
					// only the half that SetField writes for that name.
					case "EDSTAMP":
						ret = prEmployee.DateTimeStamp;
						break;
					case "ETSTAMP":
						ret = prEmployee.DateTimeStamp;
						break;

				}
            }
            
            return ret;
        }	
	}
}

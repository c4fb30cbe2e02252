/*
 * Maps one dependent record between column names and a PRMEmployeeACADependent object, and between
 * that object's property names and the same columns. BeginLoadData and EndLoadData bracket a load
 * and forward to the object when it implements INotifyLoadData. SetField and GetField move each
 * value by column name, and GetFieldMapping turns a property name into its column through
 * FieldMappings, whose pairs ReverseFieldMappings holds the other way round. GetFields names
 * twenty-three columns. The two stamp columns, DPDSTMP and DPTSTMP, both feed the single
 * DateTimeStamp property and appear in neither dictionary.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PRMEmployeeACADependentDataMapper : IEnhancedDataMapper
    {
        private readonly Func<string, FieldDef> _getFieldDefDelegate;
        /// <summary>
        /// Keys are property names and values are column names, compared case-sensitively with the
        /// default string comparer. Each of the twenty-one pairs is mirrored in
        /// ReverseFieldMappings, so any change here needs the matching change there.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string> 
        {
		    {"Employee", "DPEMPID"},
            {"Payroll_Year", "DPPRYR"},
            {"Dependent_Sequence", "DPSEQ"},
            {"Dependent_Name", "DPNAME"},
            {"Dependent_SSN", "DPSSN"},
            {"Dependent_Date_Of_Birth", "DPDOB"},
            {"Jan_Coverage", "DPCOV01"},
            {"Feb_Coverage", "DPCOV02"},
            {"Mar_Coverage", "DPCOV03"},
            {"Apr_Coverage", "DPCOV04"},
            {"May_Coverage", "DPCOV05"},
            {"Jun_Coverage", "DPCOV06"},
            {"Jul_Coverage", "DPCOV07"},
            {"Aug_Coverage", "DPCOV08"},
            {"Sep_Coverage", "DPCOV09"},
            {"Oct_Coverage", "DPCOV10"},
            {"Nov_Coverage", "DPCOV11"},
            {"Dec_Coverage", "DPCOV12"},
            {"Operator_Stamp", "DPOSTMP"},
            {"Row_ID", "DPRWID"},
            {"Row_Version", "DPRWVR"},

        };
		
		/// <summary>
		/// Inverse of FieldMappings, keyed by column name; as a public field it can be changed by
		/// any caller.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string> 
        {
            {"DPEMPID", "Employee"},
            {"DPPRYR", "Payroll_Year"},
            {"DPSEQ", "Dependent_Sequence"},
            {"DPNAME", "Dependent_Name"},
            {"DPSSN", "Dependent_SSN"},
            {"DPDOB", "Dependent_Date_Of_Birth"},
            {"DPCOV01", "Jan_Coverage"},
            {"DPCOV02", "Feb_Coverage"},
            {"DPCOV03", "Mar_Coverage"},
            {"DPCOV04", "Apr_Coverage"},
            {"DPCOV05", "May_Coverage"},
            {"DPCOV06", "Jun_Coverage"},
            {"DPCOV07", "Jul_Coverage"},
            {"DPCOV08", "Aug_Coverage"},
            {"DPCOV09", "Sep_Coverage"},
            {"DPCOV10", "Oct_Coverage"},
            {"DPCOV11", "Nov_Coverage"},
            {"DPCOV12", "Dec_Coverage"},
            {"DPOSTMP", "Operator_Stamp"},
            {"DPRWID", "Row_ID"},
            {"DPRWVR", "Row_Version"},

        };
		


		public PRMEmployeeACADependentDataMapper(Func<string, FieldDef> getFieldDefDelegate)
		{
			// Pass system and database level delegates into the data mapper
			_getFieldDefDelegate = getFieldDefDelegate;
		}
        /// <summary>
        /// Forwards only to objects implementing INotifyLoadData; anything else, including null, is
        /// ignored.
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
        /// Returns a new list on each call, and includes DPDSTMP and DPTSTMP even though the
        /// mapping dictionaries have no entry for them.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>{"DPEMPID", "DPPRYR", "DPSEQ", "DPNAME", "DPSSN", "DPDOB", "DPCOV01", "DPCOV02", "DPCOV03", "DPCOV04", "DPCOV05", "DPCOV06", "DPCOV07", "DPCOV08", "DPCOV09", "DPCOV10", "DPCOV11", "DPCOV12", "DPOSTMP", "DPDSTMP", "DPTSTMP", "DPRWID", "DPRWVR"};
        }

        /// <summary>
        /// Keys 0 and 9 both return the composite DPEMPID, DPPRYR, DPSEQ, while 34 returns DPRWID
        /// alone and 35 returns DPRWVR alone. Any other number triggers Debug.Fail in debug builds
        /// and then throws NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var ret = new List<string>();
            
            switch (keyNum)
            {
                case 0:
			        ret.Add("DPEMPID");
			        ret.Add("DPPRYR");
			        ret.Add("DPSEQ");
			        break;
                case 9:
			        ret.Add("DPEMPID");
			        ret.Add("DPPRYR");
			        ret.Add("DPSEQ");
			        break;
                case 34:
			        ret.Add("DPRWID");
			        break;
                case 35:
			        ret.Add("DPRWVR");
			        break;
                default:
				    System.Diagnostics.Debug.Fail(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Request for key {0} on PR.TB_EMP_DEPENDENT, no key.", keyNum));
                    throw new NotImplementedException();
            }
                
            return ret;
        }
 
        /// <summary>
        /// Unboxing needs the exact boxed type: DPPRYR must arrive as ushort, DPSEQ as byte, DPSSN
        /// as uint and the twelve coverage flags as bool. A DPSEQ value boxed as int, for example,
        /// throws InvalidCastException because unboxing does not convert. Only DPDOB accepts
        /// DBNull. Unknown names, and objects of another type, are ignored.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var nPRMEmployeeACADependent = dataObject as PRMEmployeeACADependent;

            if (nPRMEmployeeACADependent != null)	            
            {
                switch (fieldName)
				{
                    case "DPEMPID":
						nPRMEmployeeACADependent.Employee = (string)value;
						break;
					case "DPPRYR":
						nPRMEmployeeACADependent.Payroll_Year = (ushort)value;
						break;
					case "DPSEQ":
						nPRMEmployeeACADependent.Dependent_Sequence = (byte)value;
						break;
					case "DPNAME":
						nPRMEmployeeACADependent.Dependent_Name = (string)value;
						break;
					case "DPSSN":
						nPRMEmployeeACADependent.Dependent_SSN = (uint)value;
						break;
					// DBNull becomes null; any other value is stored as given, including its time
					// of day.
					case "DPDOB":
						if (value is DBNull)
                            nPRMEmployeeACADependent.Dependent_Date_Of_Birth = null;
						else
						nPRMEmployeeACADependent.Dependent_Date_Of_Birth = (DateTime)value;
						break;
					case "DPCOV01":
						nPRMEmployeeACADependent.Jan_Coverage = (bool)value;
						break;
					case "DPCOV02":
						nPRMEmployeeACADependent.Feb_Coverage = (bool)value;
						break;
					case "DPCOV03":
						nPRMEmployeeACADependent.Mar_Coverage = (bool)value;
						break;
					case "DPCOV04":
						nPRMEmployeeACADependent.Apr_Coverage = (bool)value;
						break;
					case "DPCOV05":
						nPRMEmployeeACADependent.May_Coverage = (bool)value;
						break;
					case "DPCOV06":
						nPRMEmployeeACADependent.Jun_Coverage = (bool)value;
						break;
					case "DPCOV07":
						nPRMEmployeeACADependent.Jul_Coverage = (bool)value;
						break;
					case "DPCOV08":
						nPRMEmployeeACADependent.Aug_Coverage = (bool)value;
						break;
					case "DPCOV09":
						nPRMEmployeeACADependent.Sep_Coverage = (bool)value;
						break;
					case "DPCOV10":
						nPRMEmployeeACADependent.Oct_Coverage = (bool)value;
						break;
					case "DPCOV11":
						nPRMEmployeeACADependent.Nov_Coverage = (bool)value;
						break;
					case "DPCOV12":
						nPRMEmployeeACADependent.Dec_Coverage = (bool)value;
						break;
					case "DPOSTMP":
                        nPRMEmployeeACADependent.Operator_Stamp = (string)value;
						break;
					case "DPDSTMP":
						// DPDSTMP replaces only the date of DateTimeStamp and DPTSTMP only its
						// time, so the two together rebuild the full stamp in either order, with
						// milliseconds set to zero.
						var pPRMEmployeeACADependentDPDSTMP = (DateTime)value;
                        nPRMEmployeeACADependent.DateTimeStamp = new DateTime(pPRMEmployeeACADependentDPDSTMP.Year, pPRMEmployeeACADependentDPDSTMP.Month, pPRMEmployeeACADependentDPDSTMP.Day, nPRMEmployeeACADependent.DateTimeStamp.Hour, nPRMEmployeeACADependent.DateTimeStamp.Minute, nPRMEmployeeACADependent.DateTimeStamp.Second);						
						break;
					case "DPTSTMP":
						var pPRMEmployeeACADependentDPTSTMP = (DateTime)value;
						nPRMEmployeeACADependent.DateTimeStamp = new DateTime(nPRMEmployeeACADependent.DateTimeStamp.Year, nPRMEmployeeACADependent.DateTimeStamp.Month, nPRMEmployeeACADependent.DateTimeStamp.Day, pPRMEmployeeACADependentDPTSTMP.Hour, pPRMEmployeeACADependentDPTSTMP.Minute, pPRMEmployeeACADependentDPTSTMP.Second);						
						break;
					case "DPRWID":
                        nPRMEmployeeACADependent.Row_ID = (string)value;
						break;
					case "DPRWVR":
                        nPRMEmployeeACADependent.Row_Version = (string)value;
						break;

				}
            }
        }

		/// <summary>
		/// Returns null for an object of another type or an unknown name. Numeric values come back
		/// boxed as ushort, byte and uint, so a reader must unbox them as exactly those types.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
        {
            var nPRMEmployeeACADependent = dataObject as PRMEmployeeACADependent;

			object ret = null;

			if (nPRMEmployeeACADependent != null)	            
            {
                switch (fieldName)
				{
                    case "DPEMPID":
						ret = nPRMEmployeeACADependent.Employee;
						break;
					case "DPPRYR":
						ret = nPRMEmployeeACADependent.Payroll_Year;
						break;
					case "DPSEQ":
						ret = nPRMEmployeeACADependent.Dependent_Sequence;
						break;
					case "DPNAME":
						ret = nPRMEmployeeACADependent.Dependent_Name;
						break;
					case "DPSSN":
						ret = nPRMEmployeeACADependent.Dependent_SSN;
						break;
					case "DPDOB":
						ret = nPRMEmployeeACADependent.Dependent_Date_Of_Birth;
						break;
					case "DPCOV01":
						ret = nPRMEmployeeACADependent.Jan_Coverage;
						break;
					case "DPCOV02":
						ret = nPRMEmployeeACADependent.Feb_Coverage;
						break;
					case "DPCOV03":
						ret = nPRMEmployeeACADependent.Mar_Coverage;
						break;
					case "DPCOV04":
						ret = nPRMEmployeeACADependent.Apr_Coverage;
						break;
					case "DPCOV05":
						ret = nPRMEmployeeACADependent.May_Coverage;
						break;
					case "DPCOV06":
						ret = nPRMEmployeeACADependent.Jun_Coverage;
						break;
					case "DPCOV07":
						ret = nPRMEmployeeACADependent.Jul_Coverage;
						break;
					case "DPCOV08":
						ret = nPRMEmployeeACADependent.Aug_Coverage;
						break;
					case "DPCOV09":
						ret = nPRMEmployeeACADependent.Sep_Coverage;
						break;
					case "DPCOV10":
						ret = nPRMEmployeeACADependent.Oct_Coverage;
						break;
					case "DPCOV11":
						ret = nPRMEmployeeACADependent.Nov_Coverage;
						break;
					case "DPCOV12":
						ret = nPRMEmployeeACADependent.Dec_Coverage;
						break;
					case "DPOSTMP":
						ret = nPRMEmployeeACADependent.Operator_Stamp;
						break;
					// Both stamp names return the full DateTimeStamp, date and time together.
					case "DPDSTMP":
						ret = nPRMEmployeeACADependent.DateTimeStamp;
						break;
					case "DPTSTMP":
						ret = nPRMEmployeeACADependent.DateTimeStamp;
						break;
					case "DPRWID":
						ret = nPRMEmployeeACADependent.Row_ID;
						break;
					case "DPRWVR":
						ret = nPRMEmployeeACADependent.Row_Version;
						break;

				}
            }
            
            return ret;
        }	
		
		/// <summary>
		/// A null name throws ArgumentNullException. An unknown name returns null, because
		/// TryGetValue leaves the out value at its default; for example "Row_ID" gives "DPRWID",
		/// while "DateTimeStamp" gives null.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
		    if (propertyName == null)
			{
			    throw new ArgumentNullException("propertyName");
			}
			
			string mappedField;
			FieldMappings.TryGetValue(propertyName, out mappedField);
			
			return mappedField;
		}

    }
}

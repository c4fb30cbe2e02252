/*
 * Translates between PJDMeetingMinutes entity properties and CRE field names in both directions.
 * GetFields and GetKeyFields tell the caller which fields exist and which form each key. SetField
 * and GetField then move values by field name, converting types on the way. BeginLoadData and
 * EndLoadData bracket a load for entities that implement INotifyLoadData, and GetFieldMapping
 * resolves a property name through FieldMappings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;


namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class PJDMeetingMinutesDataMapper: Sage.Data.CRE.IDataMapper
	{
		readonly Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate;
	
		/// <summary>
		/// Has 15 entries and no entries for the stamp fields MOPSTP, MDTSTP and MTMSTP, so
		/// GetFieldMapping returns null for OperatorStamp and DateTimeStamp.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
		{
			{ "MeetingMinutesIndex", "MID" },
			{ "JobIndex", "MJOB" },
			{ "Type", "MTYPE" },
			{ "Number", "MNUM" },
			{ "MeetingDate", "MDATE" },
			{ "Purpose", "MPURPOS" },
			{ "Location", "MLOC" },
			{ "StartTime", "MSTTM" },
			{ "EndTime", "MEDTM" },
			{ "NextDate", "MNXTDT" },
			{ "NextTime", "MNXTTM" },
			{ "CcField", "MCCFLD" },
			{ "MNUMSortKey", "MSRTNUM" },
			{ "Row_ID", "MRWID" },
			{ "Row_Version", "MRWVR" }
		};

		/// <summary>
		/// Each pair is the inverse of one FieldMappings entry, so an edit to either table needs
		/// the matching edit in the other to keep them consistent.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
		{
			{ "MID", "MeetingMinutesIndex" },
			{ "MJOB", "JobIndex" },
			{ "MTYPE", "Type" },
			{ "MNUM", "Number" },
			{ "MDATE", "MeetingDate" },
			{ "MPURPOS", "Purpose" },
			{ "MLOC", "Location" },
			{ "MSTTM", "StartTime" },
			{ "MEDTM", "EndTime" },
			{ "MNXTDT", "NextDate" },
			{ "MNXTTM", "NextTime" },
			{ "MCCFLD", "CcField" },
			{ "MSRTNUM", "MNUMSortKey" },
			{ "MRWID", "Row_ID" },
			{ "MRWVR", "Row_Version" }
		};


        public PJDMeetingMinutesDataMapper(Func<string, Sage.Data.CRE.Transactional.FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }
        public void BeginLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData are skipped, so calling this on a
            // plain entity does nothing.
            var item = dataObject as INotifyLoadData;
            if (item != null)
            {
                item.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            var item = dataObject as INotifyLoadData;
            if (item != null)
            {
                item.EndLoadData();
            }
        }
        /// <summary>
        /// Returns a iterator over all CRE field names defined for this entity.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // Lists 18 names: the 15 mapped fields plus the three stamp fields. MDTSTP and MTMSTP
            // both read and write the single DateTimeStamp property.
            var fields = new List<string>
			{
			    "MID",
			    "MJOB",
			    "MTYPE",
			    "MNUM",
			    "MDATE",
			    "MPURPOS",
			    "MLOC",
			    "MSTTM",
			    "MEDTM",
			    "MNXTDT",
			    "MNXTTM",
			    "MCCFLD",
			    "MSRTNUM",
			    "MOPSTP",
			    "MDTSTP",
			    "MTMSTP",
			    "MRWID",
			    "MRWVR"
			};
            return fields;
        }

        /// <summary>
        /// Returns a iterator over the CRE fields defined for the specified key.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fields = new List<string>();

            // Key 0 is MID alone.
            if (keyNum == 0)
            {
                fields.Add("MID");
            }
            else if (keyNum == 11)
            {
                // Key 11 is a composite key in this order: MJOB, MTYPE, then MSRTNUM, not MNUM.
                // Any other key number throws NotImplementedException.
                fields.Add("MJOB");
                fields.Add("MTYPE");
                fields.Add("MSRTNUM");
            }
            else
            {
                throw new System.NotImplementedException();
            }

            return fields;
        }

        /// <summary>
        /// Sets a field value on our UI object. This method is 
        /// responsible for performing any type of data conversions. 
        /// It should not perform any validations against the field 
        /// value.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {			
			// A null or non-PJDMeetingMinutes object is ignored, and so is a field name the switch
			// does not list. A value of the wrong boxed type makes its cast throw
			// InvalidCastException.
			var entityObj = dataObject as PJDMeetingMinutes;
			if (entityObj != null)
			{
				switch (fieldName)
				{
					case "MID":
						entityObj.MeetingMinutesIndex = (double)value;
						break;
					case "MJOB":
						entityObj.JobIndex = (double)value;
						break;
					case "MTYPE":
						entityObj.Type = (string)value;
						break;
					case "MNUM":
						entityObj.Number = (string)value;
						break;
					case "MDATE":
						// Only the five nullable date and time fields turn DBNull into null. The
						// string and double fields have no such check, so DBNull passed to them
						// makes the cast throw.
						entityObj.MeetingDate = (value is System.DBNull) ? null : (System.DateTime?)value;
						break;
					case "MPURPOS":
						entityObj.Purpose = (string)value;
						break;
					case "MLOC":
						entityObj.Location = (string)value;
						break;
					case "MSTTM":
						entityObj.StartTime = (value is System.DBNull) ? null : (System.DateTime?)value;
						break;
					case "MEDTM":
						entityObj.EndTime = (value is System.DBNull) ? null : (System.DateTime?)value;
						break;
					case "MNXTDT":
						entityObj.NextDate = (value is System.DBNull) ? null : (System.DateTime?)value;
						break;
					case "MNXTTM":
						entityObj.NextTime = (value is System.DBNull) ? null : (System.DateTime?)value;
						break;
					case "MCCFLD":
						entityObj.CcField = (string)value;
						break;
					case "MSRTNUM":
						entityObj.MNUMSortKey = (string)value;
						break;
					case "MOPSTP":
						entityObj.OperatorStamp = (string)value;
						break;
					case "MDTSTP":
						{	//set date part only
							// Keeps the stamp's existing hour, minute and second and takes only
							// the day from value. For example, a stamp at 14:30:15 on day D set
							// with day E at midnight becomes 14:30:15 on day E. Milliseconds are
							// dropped.
							var dt = (System.DateTime)value;
							entityObj.DateTimeStamp = new System.DateTime(dt.Year, dt.Month, dt.Day, entityObj.DateTimeStamp.Hour, entityObj.DateTimeStamp.Minute, entityObj.DateTimeStamp.Second);
						}
						break;
					case "MTMSTP":
						{	//set time part only
							// Keeps the stamp's existing date and takes only hour, minute and
							// second from value. Because each of the two stamp cases keeps the
							// other part, MDTSTP and MTMSTP can be set in either order and give
							// the same combined DateTimeStamp.
							var dt = (System.DateTime)value;
							entityObj.DateTimeStamp = new System.DateTime(entityObj.DateTimeStamp.Year, entityObj.DateTimeStamp.Month, entityObj.DateTimeStamp.Day, dt.Hour, dt.Minute, dt.Second);
						}
						break;
					case "MRWID":
						entityObj.Row_ID = (string)value;
						break;
					case "MRWVR":
						entityObj.Row_Version = (string)value;
						break;
				}
			}
        }

        /// <summary>
        /// Gets a field value from our UI business object. This method 
        /// is responsible for performing any type of data conversions. It 
        /// should not perform any validations against the field value.
        /// </summary>
        /// 
        /// <remarks>
        /// Caller is responsible for verifying that the specified field 
        /// exists on the dataObject entity.
        /// </remarks>
        public object GetField(object dataObject, string fieldName)
        {
    		object result = null;		
			// Returns null when the object is not a PJDMeetingMinutes or the field name is not
			// listed. A nullable date with no value is boxed as null, not as DBNull.
			var entityObj = dataObject as PJDMeetingMinutes;	
			if (entityObj != null)
			{	
				switch (fieldName)
				{
					case "MID":
						result = entityObj.MeetingMinutesIndex;
						break;
					case "MJOB":
						result = entityObj.JobIndex;
						break;
					case "MTYPE":
						result = entityObj.Type;
						break;
					case "MNUM":
						result = entityObj.Number;
						break;
					case "MDATE":
						result = entityObj.MeetingDate;
						break;
					case "MPURPOS":
						result = entityObj.Purpose;
						break;
					case "MLOC":
						result = entityObj.Location;
						break;
					case "MSTTM":
						result = entityObj.StartTime;
						break;
					case "MEDTM":
						result = entityObj.EndTime;
						break;
					case "MNXTDT":
						result = entityObj.NextDate;
						break;
					case "MNXTTM":
						result = entityObj.NextTime;
						break;
					case "MCCFLD":
						result = entityObj.CcField;
						break;
					case "MSRTNUM":
						result = entityObj.MNUMSortKey;
						break;
					case "MOPSTP":
						result = entityObj.OperatorStamp;
						break;
					// MDTSTP and MTMSTP both return the full DateTimeStamp, so the caller must
					// take the date or time part it needs.
					case "MDTSTP":
						result = entityObj.DateTimeStamp;
						break;
					case "MTMSTP":
						result = entityObj.DateTimeStamp;
						break;
					case "MRWID":
						result = entityObj.Row_ID;
						break;
					case "MRWVR":
						result = entityObj.Row_Version;
						break;
				}
			}	
			return result ;
		}

        /// <summary>
        /// Gets the CRE field name for the specified data object property name.
        /// </summary>
        /// <param name="propertyName">The name of the UI object (entity) property.</param>
        /// <returns>The corresponding CRE field name.</returns>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            // TryGetValue leaves value null for an unknown property name, so a miss returns null
            // instead of throwing. Only a null name raises ArgumentNullException.
            string value;
            FieldMappings.TryGetValue(propertyName, out value);
            return value;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;


namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Maps one attendee row of a meeting-minutes record; rows are keyed by the pair of minutes
	/// index and attendee sequence.
	/// </summary>
	public class PJDMeetingMinutesAttendeeDataMapper: Sage.Data.CRE.IDataMapper
	{
		/// <summary>
		/// Stored here but not read by any member of this class.
		/// </summary>
		readonly Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate;
	
		/// <summary>
		/// Property-to-field names used by GetFieldMapping; the stamp fields MAOPSTP, MADTSTP and
		/// MATMSTP have no entry, so they cannot be looked up by property name.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
		{
			{ "MeetingMinutesIndex", "MAID" },
			{ "AttendeeSequence", "MASEQ" },
			{ "Jobindex", "MAJOB" },
			{ "Regularattendee", "MARGATT" },
			{ "Attended", "MAATTD" },
			{ "Comments", "MACMMNT" },
			{ "Row_ID", "MARWID" },
			{ "Row_Version", "MARWVR" }
		};

		/// <summary>
		/// Must stay the exact inverse of FieldMappings; a field added to one dictionary needs the
		/// matching entry in the other.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
		{
			{ "MAID", "MeetingMinutesIndex" },
			{ "MASEQ", "AttendeeSequence" },
			{ "MAJOB", "Jobindex" },
			{ "MARGATT", "Regularattendee" },
			{ "MAATTD", "Attended" },
			{ "MACMMNT", "Comments" },
			{ "MARWID", "Row_ID" },
			{ "MARWVR", "Row_Version" }
		};

        public PJDMeetingMinutesAttendeeDataMapper(Func<string, Sage.Data.CRE.Transactional.FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }
        public void BeginLoadData(object dataObject)
        {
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
            // Includes the three stamp fields that FieldMappings leaves out, so this list is the
            // full set SetField and GetField handle.
            var fields = new List<string>
			{
			    "MAID",
			    "MASEQ",
			    "MAJOB",
			    "MARGATT",
			    "MAATTD",
			    "MACMMNT",
			    "MAOPSTP",
			    "MADTSTP",
			    "MATMSTP",
			    "MARWID",
			    "MARWVR"
			};
            return fields;
        }

        /// <summary>
        /// Returns a iterator over the CRE fields defined for the specified key.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fields = new List<string>();

            // Only key 0 exists; any other key number throws rather than returning an empty list.
            if (keyNum == 0)
            {
                fields.Add("MAID");
                fields.Add("MASEQ");                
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
			// A null or wrongly typed object is ignored without error, as is an unknown field
			// name.
			var entityObj = dataObject as PJDMeetingMinutesAttendee;
			if (entityObj != null)
			{
				switch (fieldName)
				{
					case "MAID":
						// Unboxing casts require the boxed value to be exactly double, bool or
						// string; a DBNull or an int here throws InvalidCastException.
						entityObj.MeetingMinutesIndex = (double)value;
						break;
					case "MASEQ":
						entityObj.AttendeeSequence = (double)value;
						break;
					case "MAJOB":
						entityObj.Jobindex = (double)value;
						break;
					case "MARGATT":
						entityObj.Regularattendee = (bool)value;
						break;
					case "MAATTD":
						entityObj.Attended = (bool)value;
						break;
					case "MACMMNT":
						entityObj.Comments = (string)value;
						break;
					case "MAOPSTP":
						entityObj.OperatorStamp = (string)value;
						break;
					case "MADTSTP":
						{	//set date part only
							System.DateTime dt = (System.DateTime)value;
							entityObj.DateTimeStamp = new System.DateTime(dt.Year, dt.Month, dt.Day, entityObj.DateTimeStamp.Hour, entityObj.DateTimeStamp.Minute, entityObj.DateTimeStamp.Second);
						}
						break;
					case "MATMSTP":
						{	//set time part only
						    var dt = (System.DateTime)value;
							entityObj.DateTimeStamp = new System.DateTime(entityObj.DateTimeStamp.Year, entityObj.DateTimeStamp.Month, entityObj.DateTimeStamp.Day, dt.Hour, dt.Minute, dt.Second);
						}
						break;
					case "MARWID":
						entityObj.Row_ID = (string)value;
						break;
					case "MARWVR":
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
			var entityObj = dataObject as PJDMeetingMinutesAttendee;	
			if (entityObj != null)
			{	
				switch (fieldName)
				{
					case "MAID":
						result = entityObj.MeetingMinutesIndex;
						break;
					case "MASEQ":
						result = entityObj.AttendeeSequence;
						break;
					case "MAJOB":
						result = entityObj.Jobindex;
						break;
					case "MARGATT":
						result = entityObj.Regularattendee;
						break;
					case "MAATTD":
						result = entityObj.Attended;
						break;
					case "MACMMNT":
						result = entityObj.Comments;
						break;
					case "MAOPSTP":
						result = entityObj.OperatorStamp;
						break;
					// Both stamp fields return the whole DateTime; the reader picks the part it
					// needs.
					case "MADTSTP":
						result = entityObj.DateTimeStamp;
						break;
					case "MATMSTP":
						result = entityObj.DateTimeStamp;
						break;
					case "MARWID":
						result = entityObj.Row_ID;
						break;
					case "MARWVR":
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
            // A null name throws, while an unknown name returns null from TryGetValue.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string value;
            FieldMappings.TryGetValue(propertyName, out value);
            return value;
        }
    }
}

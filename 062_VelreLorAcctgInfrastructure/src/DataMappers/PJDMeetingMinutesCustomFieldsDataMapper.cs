using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Maps the custom-fields record, which exposes only its minutes index; any other field name is
	/// ignored on set and yields null on get.
	/// </summary>
	public class PJDMeetingMinutesCustomFieldsDataMapper: Sage.Data.CRE.IDataMapper
	{
		public PJDMeetingMinutesCustomFieldsDataMapper()
		{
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
            var fields = new List<string>
			{
			    "MCID"
			};
            return fields;
        }

        /// <summary>
        /// Returns a iterator over the CRE fields defined for the specified key.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fields = new List<string>();

            // Only key 0 exists; other key numbers throw.
            if (keyNum == 0)
            {
                fields.Add("MCID");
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
			var entityObj = dataObject as PJDMeetingMinutesCustomFields;
			if (entityObj != null)
			{
				switch (fieldName)
				{
					case "MCID":
						// Unboxing cast, so the value must be a boxed double; DBNull or another
						// numeric type throws.
						entityObj.MeetingMinutesIndex = (double)value;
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
			var entityObj = dataObject as PJDMeetingMinutesCustomFields;	
			if (entityObj != null)
			{	
				switch (fieldName)
				{
					case "MCID":
						result = entityObj.MeetingMinutesIndex;
						break;
				}
			}	
			return result ;

		}
	}
}

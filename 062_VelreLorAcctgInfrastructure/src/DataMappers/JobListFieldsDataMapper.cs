/*
 * Maps a JobListFields object to two string columns, JOB and JDESC, with JOB alone forming key
 * number 0. SetField and GetField switch on the exact column name; for other names or other object
 * types, SetField does nothing and GetField returns null. Load notifications pass only to objects
 * that implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class JobListFieldsDataMapper : IDataMapper
    {
        public void BeginLoadData(object dataObject)
        {
            (dataObject as INotifyLoadData)?.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            (dataObject as INotifyLoadData)?.EndLoadData();
        }

        public IEnumerable<string> GetFields()
        {
            return new List<string>
            {
                "JOB",
                "JDESC"
            };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fields = new List<string>();

            if (keyNum == 0) //Job Key
            {
                fields.Add("JOB");
            }
            else
            {
                // Key numbers other than 0 are not supported and throw NotImplementedException.
                throw new NotImplementedException();
            }

            return fields;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            var item = dataObject as JobListFields;
            if (item != null)
            {
                switch (fieldName)
                {
                    case "JOB":
                        // The value must be a string or null; any other boxed type, DBNull
                        // included, makes the cast throw InvalidCastException.
                        item.Job = (string)value;
                        break;
                    case "JDESC":
                        item.Description = (string)value;
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            // Stays null for unknown column names or when dataObject is not a JobListFields.
            object value = null;

            var item = dataObject as JobListFields;
            if (item != null)
            {
                switch (fieldName)
                {
                    case "JOB":
                        value = item.Job;
                        break;
                    case "JDESC":
                        value = item.Description;
                        break;
                }
            }

            return value;
        }
    }
}

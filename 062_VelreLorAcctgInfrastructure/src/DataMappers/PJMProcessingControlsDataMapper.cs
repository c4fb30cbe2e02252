/*
 * Maps the PJMProcessingControls entity's single property, Last_Batch, to and from the SLSTBAT
 * column through the same IDataMapper methods as the drawing mapper. SetField and GetField switch
 * on the column code, and FieldMappings and ReverseFieldMappings hold the one-entry name
 * translation in each direction. BeginLoadData and EndLoadData forward to INotifyLoadData only
 * when the object supports it.
 */
using System;
using VelreLor.AccountingCore;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PJMProcessingControlsDataMapper : IDataMapper
    {
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        public System.Collections.Generic.Dictionary<String, String> FieldMappings = new System.Collections.Generic.Dictionary<String, String>()
        {
            { "Last_Batch", "SLSTBAT" }
        };

        public System.Collections.Generic.Dictionary<String, String> ReverseFieldMappings = new System.Collections.Generic.Dictionary<String, String>()
        {
            { "SLSTBAT", "Last_Batch" }
        };

        /// <summary>
        /// Stores the FieldDef lookup; the one-entry tables come from field initializers.
        /// </summary>
        public PJMProcessingControlsDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Does nothing unless the object implements INotifyLoadData; EndLoadData applies the same
        /// test.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            if (dataObject is Sage.Data.CRE.INotifyLoadData)
            {
                ((Sage.Data.CRE.INotifyLoadData)dataObject).BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
           if (dataObject is Sage.Data.CRE.INotifyLoadData)
            {
                ((Sage.Data.CRE.INotifyLoadData)dataObject).EndLoadData();
            }
        }

        public System.Collections.Generic.IEnumerable<string> GetFields()
        {
            // SLSTBAT is the only column this mapper reads or writes.
            return new System.Collections.Generic.List<string>() { "SLSTBAT" };
        }

        public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
        {
            System.Collections.Generic.List<string> fields = new System.Collections.Generic.List<string>();

            switch (keyNum)
            {
                case 3:
                    fields.Add("JCLJID");
                    fields.Add("JCLCNID");
                    break;
                case 4:
                    fields.Add("JCLCNID");
                    fields.Add("JCLJID");
                    break;
                case 5:
                    fields.Add("JCLJID");
                    fields.Add("JCLROLE");
                    break;
                case 10:
                    fields.Add("JCLRWID");
                    break;
                case 11:
                    fields.Add("JCLRWVR");
                    break;
                default:
                    throw new NotImplementedException();
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes SLSTBAT onto a PJMProcessingControls. A null value is stored as null, a
        /// non-string value throws InvalidCastException, and other objects or column names are
        /// ignored.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            if (dataObject is VelreLor.AccountingCore.Entities.PJMProcessingControls)
            {
                var entityTyped = dataObject as VelreLor.AccountingCore.Entities.PJMProcessingControls;

                switch (fieldName)
                {
                    case "SLSTBAT":
						entityTyped.Last_Batch = (string)value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns Last_Batch for SLSTBAT and null for anything else, so an unknown column and an
        /// empty batch look the same to the caller.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            object result = null;

            if (dataObject is VelreLor.AccountingCore.Entities.PJMProcessingControls)
            {
                var entityTyped = dataObject as VelreLor.AccountingCore.Entities.PJMProcessingControls;

                switch (fieldName)
                {
                    case "SLSTBAT":
                        result = entityTyped.Last_Batch;
                        break;
                    default:
                        break;
                }
            }

            return result;
        }
  
        /// <summary>
        /// Translates a property name to its column code: "Last_Batch" gives "SLSTBAT", any other
        /// name gives null, and null throws ArgumentNullException.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string returnValue;

            FieldMappings.TryGetValue(propertyName, out returnValue);

            return returnValue;  
        }
    }
}

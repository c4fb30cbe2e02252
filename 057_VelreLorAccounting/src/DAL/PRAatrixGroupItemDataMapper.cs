/*
 * Maps three data-source fields to and from an IPRAatrixGroupItem record. The begin and end hooks
 * pass through to INotifyLoadData when the object implements it. SetField and GetField switch on
 * the field-name constants, and GetKeyFields reports a composite key of group id plus item id.
 * AIGRPID is the only field whose SetField accepts DBNull, which it turns into a null group id.
 */
using System.Collections.Generic;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Data Access Logic Layer data mapper for reading Aatrix Groups Data from the Src.Aatrix.CRE.Accounting data source
    /// </summary>
    // ReSharper disable once InconsistentNaming
    public class PRAatrixGroupItemDataMapper : IDataMapper
    {
        public const string AIGRPID = "AIGRPID";
        public const string AIPRID = "AIPRID";
        public const string AILEVEL = "AILEVEL";




        public void BeginLoadData(object dataObject)
        {
            if (dataObject is INotifyLoadData)
                ((INotifyLoadData)dataObject).BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
           if (dataObject is INotifyLoadData)
                ((INotifyLoadData)dataObject).EndLoadData();
        }

        public IEnumerable<string> GetFields()
        {
            return new List<string>{AIGRPID,AIPRID,AILEVEL};
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var retVal = new List<string>();
            // Key 0 is composite, with the group id first and then the item id, so two items in
            // the same group are told apart by AIPRID. Any other key number throws
            // NotImplementedException.
            if (keyNum == 0)
            {
                retVal.Add(AIGRPID);
                retVal.Add(AIPRID);
            }
            else
            {
                throw new System.NotImplementedException();
            }
            return retVal;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            var dataRecord = dataObject as IPRAatrixGroupItem;
            if (dataRecord != null)
            {
                switch (fieldName)
                {
                    case AIGRPID:
                        // DBNull.Value is mapped to null because casting DBNull to string throws
                        // InvalidCastException. value must not be a null reference here, since
                        // calling GetType on null throws NullReferenceException.
                        if (value.GetType() == typeof(System.DBNull))
                        {
                            dataRecord.AatrixGroupId = null;
                        }
                        else
                            dataRecord.AatrixGroupId = (string)value;
                        break;
                    case AIPRID:
                        // Only the group id handles DBNull; a DBNull for AIPRID or AILEVEL throws
                        // InvalidCastException. AILEVEL also needs a boxed short exactly.
                        dataRecord.PRItemId = (string)value;
                        break;
                    case AILEVEL:
                        dataRecord.TaxLevel = (short)value;
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            // Null results from an unknown name, from an object that is not IPRAatrixGroupItem, or
            // from a group id that was set from DBNull, so callers cannot tell these cases apart
            // from the result alone.
            object retVal = null;
            var dataRecord = dataObject as IPRAatrixGroupItem;
            if (dataRecord != null)
            {
                switch (fieldName)
                {
                    case AIGRPID:
                        retVal = dataRecord.AatrixGroupId;
                        break;
                    case AIPRID:
                        retVal = dataRecord.PRItemId;
                        break;
                    case AILEVEL:
                        retVal = dataRecord.TaxLevel;
                        break;
                }
            }
            return retVal;
        }
    }
}

/*
 * Maps vendor fields onto an IVendorComboItem record and back: the code, name, type and inactive
 * flag. The class is internal, so only its own assembly can use it. GetKeyFields gives the vendor
 * code as the only key, and the begin and end hooks forward to INotifyLoadData when the object
 * implements it. SetField and GetField switch on the same four literal names that GetFields
 * returns.
 */
using System.Collections.Generic;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Data Access Logic Layer data mapper for reading Vendors from the APMaster data source
    /// </summary>
    internal class VendorComboItemDataMapper : IDataMapper
    {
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
            // This order is the order GetFields reports, with the key column VENDOR first.
            return new List<string>{"VENDOR","VNAME","VTYPE","VINACT"};
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var retVal = new List<string>();
            // Key 0 is the vendor code alone; any other number throws NotImplementedException.
            if (keyNum == 0)
            {
                retVal.Add("VENDOR");
            }
            else
            {
                throw new System.NotImplementedException();
            }
            return retVal;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            var dataRecord = dataObject as IVendorComboItem;
            if (dataRecord != null)
            {
                switch (fieldName)
                {
                    case "VENDOR":
                        dataRecord.Vendor = (string)value;
                        break;
                    case "VNAME":
                        dataRecord.Name = (string)value;
                        break;
                    case "VTYPE":
                        // Type must arrive as a boxed short, and Inactive must arrive as a boxed
                        // bool. A boxed int or DBNull throws InvalidCastException, while the
                        // string fields accept null.
                        dataRecord.Type = (short)value;
                        break;
                    case "VINACT":
                        dataRecord.Inactive = (bool)value;
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            // Returns null for an unknown name or for an object that is not IVendorComboItem. Type
            // and Inactive come back boxed, so they can be passed back to SetField unchanged.
            object retVal = null;
            var dataRecord = dataObject as IVendorComboItem;
            if (dataRecord != null)
            {
                switch (fieldName)
                {
                    case "VENDOR":
                        retVal = dataRecord.Vendor;
                        break;
                    case "VNAME":
                        retVal = dataRecord.Name;
                        break;
                    case "VTYPE":
                        retVal = dataRecord.Type;
                        break;
                    case "VINACT":
                        retVal = dataRecord.Inactive;
                        break;
                }
            }
            return retVal;
        }
    }
}

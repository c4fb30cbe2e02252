using System.Collections.Generic;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Data Access Logic Layer data mapper for reading ACH settings from the U1_BASFD fields
    /// 
    ///     Add new records to the array in GetFields if you add a ACH setting
    ///     It is important that you tell the data provider about the field that 
    ///     you added to the ACHSettings data transfer object.
    /// </summary>
    public class PREFTSettingsDataMapper : IDataMapper
    {
        /// <summary>
        /// Records that do not implement INotifyLoadData skip the load notification.
        /// </summary>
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

        /// <summary>
        /// Return the fields that are used to load the data
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // Every name listed here needs a matching case in both SetField and GetField, or
            // loading leaves that property unset and saving reads it as null.
            return new List<string>
            {
                /* add new names to this collection to add more fields to the data load/read */
                //db fieldName
                "DDCORIG",
                "DDCDDC",
                "DDCRII",
                "DDCRBR",
                "DDCRACC",
                "DDCSII",
                "DDCSBR",
                "DDCSACC",
                "DDCOHR",
                "DDCITR",
            };
        }

        /// <summary>
        /// No key is defined for these settings, so any key request throws NotImplementedException;
        /// the list built first is never returned.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var retVal = new List<string>();
            throw new System.NotImplementedException();
        }


        /// <summary>
        /// Casts unbox the stored value, so each field must arrive as exactly the type named here,
        /// for example a uint for the routing numbers, or an InvalidCastException is thrown.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var dataRecord = dataObject as IPREFTSettings;
            if (dataRecord != null)
            {
                switch (fieldName)
                {
                    // add a case for every new field you add like this:

                    case "DDCORIG":
                        dataRecord.OriginatorsID = (string)value;
                        break;
                    case "DDCDDC":
                        // DestinationDataCentre and the branch routing numbers are read as uint,
                        // while the institution ids are ushort.
                        dataRecord.DestinationDataCentre = (uint)value;
                        break;

                    case "DDCRII":
                        dataRecord.ReturnsInstitutionID = (ushort)value;
                        break;
                    case "DDCRBR":
                        dataRecord.ReturnsBranchRoutingNumber = (uint)value;
                        break;
                    case "DDCRACC":
                        dataRecord.ReturnsAccountNumber = (string)value;
                        break;


                    case "DDCSII":
                        dataRecord.SettlementInstitutionID = (ushort)value;
                        break;
                    case "DDCSBR":
                        dataRecord.SettlementBranchRoutingNumber = (uint)value;
                        break;
                    case "DDCSACC":
                        // The settlement account number is read as a byte, unlike the returns
                        // account number, which is a string.
                        dataRecord.SettlementAccountNumber = (byte)value;
                        break;

                    case "DDCOHR":
                        dataRecord.IncludeOptionalHardReturn = (bool)value;
                        break;

                    case "DDCITR":
                        dataRecord.IncludeItemTrace = (bool)value;
                        break;
                }
            }
        }
        /// <summary>
        /// This method is used to get field values.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            object retVal = null;
            var dataRecord = dataObject as IPREFTSettings;
            if (dataRecord != null)
            {
                switch (fieldName)
                {
                    // add a case for every new field you add like this:
                    case "DDCORIG":
                        retVal = dataRecord.OriginatorsID;
                        break;
                    case "DDCDDC":
                        retVal = dataRecord.DestinationDataCentre;
                        break;
                    case "DDCRII":
                        retVal = dataRecord.ReturnsInstitutionID;
                        break;
                    case "DDCRBR":
                        retVal = dataRecord.ReturnsBranchRoutingNumber;
                        break;
                    case "DDCRACC":
                        retVal = dataRecord.ReturnsAccountNumber;
                        break;

                    case "DDCSII":
                        retVal = dataRecord.SettlementInstitutionID;
                        break;
                    case "DDCSBR":
                        retVal = dataRecord.SettlementBranchRoutingNumber;
                        break;
                    case "DDCSACC":
                        retVal = dataRecord.SettlementAccountNumber;
                        break;

                    case "DDCOHR":
                        retVal = dataRecord.IncludeOptionalHardReturn;
                        break;

                    case "DDCITR":
                        retVal = dataRecord.IncludeItemTrace;
                        break;
                }
            }
            return retVal;
        }


    }
}

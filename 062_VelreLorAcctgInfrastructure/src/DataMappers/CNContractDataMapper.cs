/*
 * Maps a CNContract entity to and from a flat set of named fields, so a generic loader can read
 * and write a contract record one field at a time by name. GetFields lists the names it handles,
 * GetKeyFields names the key field, and SetField and GetField switch on a name to move a value
 * into or out of the matching property. BeginLoadData and EndLoadData bracket a load by passing
 * the call on to the entity itself, so the mapper keeps no state between calls. Unknown names and
 * objects that are not a CNContract are ignored on set and read back as null. CCSTMPD and CCSTMPT
 * share one DateTimeStamp property: one carries the date part and the other carries the time part.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// CNContract Data Mapper
    /// </summary>
    public class CNContractDataMapper : IDataMapper
    {
        /// <summary>
        /// Begin loading data
        /// </summary>
        /// <param name="dataObject">Data Object</param>
        /// <remarks>
        /// We cannot store state between functions so instead we just catch the 
        /// entity being loaded and issue the load start and load end directly
        /// </remarks>
        public void BeginLoadData(object dataObject)
        {
            // The as-cast yields null for any object that does not implement INotifyLoadData, and
            // the null-conditional call then does nothing, so passing an unrelated object or null
            // is harmless.
            var loadData = dataObject as INotifyLoadData;
            loadData?.BeginLoadData();
        }

        /// <summary>
        /// End loading data
        /// </summary>
        /// <param name="dataObject">Data Object</param>
        public void EndLoadData(object dataObject)
        {
            // This mirrors BeginLoadData: the entity gets EndLoadData only if it implements
            // INotifyLoadData, and otherwise the call does nothing.
            var loadData = dataObject as INotifyLoadData;
            loadData?.EndLoadData();
        }

        /// <summary>
        /// Get supported field names
        /// </summary>
        /// <returns>Supported fields</returns>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on every call, so a caller may change the returned collection
            // without affecting later calls.
            var list = new List<string>();

            // Each name here must match a case label in both SetField and GetField. A name listed
            // here but missing from a switch is silently skipped on set and reads back as null on
            // get.
            list.AddRange(new string[] { "CCC", "CCDESC", "CCTYPE", "CCAKEY", "CCDATE", "CCSWD", "CCSCD", "CCSTAT", "CCCOMET", "CCLOC", "CCBFRQ", "CCBLOC", "CCAOT", "CCBLWV", "CCBLOH", "CCSTRMT", "CCSTOF", "CCCTYOF", "CCDSTOW", "CCDSTAR", "CCDSTCO", "CCDST1C", "CCDST1E", "CCDST2C", "CCDST2E", "CCXFC", "CCFTYPE", "CCFPCNT", "CCFFLAT", "CCINVNS", "CCINVT", "CCLINVN", "CCINVC", "CCPWD1", "CCPWD2", "CCPWD3", "CCPWD4", "CCPWD5", "CCPWD6", "CCSGNB", "CCSGND", "CCAPRB", "CCAPRD", "CCSCOPE", "CCPREFX", "CCORGN", "CCSTMPO", "CCSTMPD", "CCSTMPT" });

            return list;
        }

        /// <summary>
        /// Get Key fields
        /// </summary>
        /// <param name="keyNum">Key Number</param>
        /// <returns>Key Field</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var list = new List<string>();

            // Only key number 0 is defined, and it is the single field CCC. Any other key number
            // throws NotImplementedException rather than returning an empty list.
            switch (keyNum)
            {
                case 0:
                    list.Add("CCC");
                    break;

                default:
                    throw new NotImplementedException();
            }
            // For key 0 this is a one-element list holding CCC.
            return list;
        }

        /// <summary>
        /// Set a field
        /// </summary>
        /// <param name="dataObject">Data Object</param>
        /// <param name="fieldName">Field Name</param>
        /// <param name="value">Field Value</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // The as-cast gives null for anything that is not a CNContract, and the whole method
            // then returns without changing anything.
            var dataObj = dataObject as CNContract;

            if (dataObj != null)
            {
                // Names are matched exactly and case-sensitively. A name with no case label falls
                // through the switch and leaves the entity unchanged.
                switch (fieldName)
                {
                    case "CCC":
                        // A null value casts to a null string without error. A DBNull value is not
                        // a string, so the cast throws InvalidCastException; only the date fields
                        // below test for DBNull first.
                        dataObj.Contract = (System.String)value;
                        break;

                    case "CCDESC":
                        dataObj.Description = (System.String)value;
                        break;

                    case "CCTYPE":
                        dataObj.ContractType = (System.String)value;
                        break;

                    case "CCAKEY":
                        dataObj.CustomKey = (System.String)value;
                        break;

                    case "CCDATE":
                        // A database null becomes a null date. Any other value must be a boxed
                        // DateTime, which unboxes directly to DateTime?.
                        if (value is DBNull)
                            dataObj.ContractDate = null;
                        else
                            dataObj.ContractDate = (System.Nullable<System.DateTime>)value;
                        break;

                    case "CCSWD":
                        if (value is DBNull)
                            dataObj.WorkStarted = null;
                        else
                            dataObj.WorkStarted = (System.Nullable<System.DateTime>)value;
                        break;

                    case "CCSCD":
                        if (value is DBNull)
                            dataObj.WorkCompleted = null;
                        else
                            dataObj.WorkCompleted = (System.Nullable<System.DateTime>)value;
                        break;

                    case "CCSTAT":
                        // Unboxing needs the boxed type to match exactly. A boxed Int16 works, but
                        // a boxed Int32 holding the same number throws InvalidCastException, and
                        // so does DBNull.
                        dataObj.Status = (System.Int16)value;
                        break;

                    case "CCCOMET":
                        // Booleans follow the same exact-unboxing rule: only a boxed bool is
                        // accepted, and DBNull or an integer flag such as 1 throws.
                        dataObj.UsePJChangeManagement = (System.Boolean)value;
                        break;

                    case "CCLOC":
                        dataObj.ProjectLocation = (System.String)value;
                        break;

                    case "CCBFRQ":
                        dataObj.BillingFreq = (System.String)value;
                        break;

                    case "CCBLOC":
                        dataObj.BillingLocation = (System.Int16)value;
                        break;

                    case "CCAOT":
                        dataObj.AddonTable = (System.String)value;
                        break;

                    case "CCBLWV":
                        dataObj.BillingWorksheetView = (System.String)value;
                        break;

                    case "CCBLOH":
                        dataObj.BillingOnhold = (System.Boolean)value;
                        break;

                    case "CCSTRMT":
                        dataObj.AddStoredMaterials = (System.Boolean)value;
                        break;

                    case "CCSTOF":
                        dataObj.StateOf = (System.String)value;
                        break;

                    case "CCCTYOF":
                        dataObj.CountyOf = (System.String)value;
                        break;

                    case "CCDSTOW":
                        dataObj.DistBoxOwner = (System.Boolean)value;
                        break;

                    case "CCDSTAR":
                        dataObj.DistBoxArchitect = (System.Boolean)value;
                        break;

                    case "CCDSTCO":
                        dataObj.DistBoxContractor = (System.Boolean)value;
                        break;

                    case "CCDST1C":
                        dataObj.DistBox4 = (System.Boolean)value;
                        break;

                    case "CCDST1E":
                        dataObj.Distributeto4 = (System.String)value;
                        break;

                    case "CCDST2C":
                        dataObj.DistBox5 = (System.Boolean)value;
                        break;

                    case "CCDST2E":
                        dataObj.Distributeto5 = (System.String)value;
                        break;

                    case "CCXFC":
                        dataObj.ExemptfromFinanceCharg = (System.Boolean)value;
                        break;

                    case "CCFTYPE":
                        dataObj.FinanceChargeType = (System.Int16)value;
                        break;

                    case "CCFPCNT":
                        // Only a boxed double is accepted here and in CCFFLAT. A boxed float or
                        // decimal throws InvalidCastException even when its value would fit.
                        dataObj.FinanceChargePercentage = (System.Double)value;
                        break;

                    case "CCFFLAT":
                        dataObj.FinanceChargeFlatRate = (System.Double)value;
                        break;

                    case "CCINVNS":
                        dataObj.InvoiceNumberSource = (System.Int16)value;
                        break;

                    case "CCINVT":
                        dataObj.AutoText = (System.String)value;
                        break;

                    case "CCLINVN":
                        // The value must be a boxed UInt32. A boxed Int32 or Int64 with the same
                        // number throws instead of converting.
                        dataObj.LastAutoNumber = (System.UInt32)value;
                        break;

                    case "CCINVC":
                        // The value must be a boxed Byte, so the copy count is limited to 0
                        // through 255 by the type itself.
                        dataObj.InvoiceCopies = (System.Byte)value;
                        break;

                    case "CCPWD1":
                        dataObj.PrintWIPDescLabor = (System.Boolean)value;
                        break;

                    case "CCPWD2":
                        dataObj.PrintWIPDescMaterial = (System.Boolean)value;
                        break;

                    case "CCPWD3":
                        dataObj.PrintWIPDescSub = (System.Boolean)value;
                        break;

                    case "CCPWD4":
                        dataObj.PrintWIPDescEquipment = (System.Boolean)value;
                        break;

                    case "CCPWD5":
                        dataObj.PrintWIPDescOverhead = (System.Boolean)value;
                        break;

                    case "CCPWD6":
                        dataObj.PrintWIPDescOther = (System.Boolean)value;
                        break;

                    case "CCSGNB":
                        dataObj.SignedBy = (System.String)value;
                        break;

                    case "CCSGND":
                        if (value is DBNull)
                            dataObj.DateSigned = null;
                        else
                            dataObj.DateSigned = (System.Nullable<System.DateTime>)value;
                        break;

                    case "CCAPRB":
                        dataObj.ApprovedBy = (System.String)value;
                        break;

                    case "CCAPRD":
                        if (value is DBNull)
                            dataObj.DateApproved = null;
                        else
                            dataObj.DateApproved = (System.Nullable<System.DateTime>)value;
                        break;

                    case "CCSCOPE":
                        dataObj.Scope = (System.String)value;
                        break;

                    case "CCPREFX":
                        dataObj.AccountPrefix = (System.String)value;
                        break;

                    case "CCORGN":
                        dataObj.Origin = (System.Int16)value;
                        break;

                    case "CCSTMPO":
                        dataObj.OperatorStamp = (System.String)value;
                        break;

                    case "CCSTMPD":
                        // Only the year, month and day come from the value. The hour, minute and
                        // second are kept from the current stamp; for example, a stamp at 14:05:30
                        // set from a value on day D becomes D at 14:05:30. Milliseconds are
                        // dropped and the Kind becomes Unspecified. A DBNull value throws here
                        // because this field has no DBNull test.
                        var dateStamp = (DateTime)value;
                        dataObj.DateTimeStamp = new DateTime(dateStamp.Year, dateStamp.Month, dateStamp.Day, dataObj.DateTimeStamp.Hour, dataObj.DateTimeStamp.Minute, dataObj.DateTimeStamp.Second);
                        break;

                    case "CCSTMPT":
                        // This does the reverse of CCSTMPD: the date is kept from the current
                        // stamp and only the hour, minute and second come from the value. Because
                        // each case keeps the other's part, setting the two fields in either order
                        // gives the same combined stamp.
                        var timeStamp = (DateTime)value;
                        dataObj.DateTimeStamp = new DateTime(dataObj.DateTimeStamp.Year, dataObj.DateTimeStamp.Month, dataObj.DateTimeStamp.Day, timeStamp.Hour, timeStamp.Minute, timeStamp.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Get a field
        /// </summary>
        /// <param name="dataObject">Data Object</param>
        /// <param name="fieldName">Field Name</param>
        /// <returns></returns>
        public object GetField(object dataObject, string fieldName)
        {
            // This null is what the caller receives for an unknown field name or for an object
            // that is not a CNContract.
            object result = null;
            // Non-CNContract objects make dataObj null, so the switch is skipped and null is
            // returned.
            var dataObj = dataObject as CNContract;

            if (dataObj != null)
            {
                // The labels match those in SetField, and a name that matches no label leaves
                // result null.
                switch (fieldName)
                {
                    case "CCC":
                        result = dataObj.Contract;
                        break;

                    case "CCDESC":
                        result = dataObj.Description;
                        break;

                    case "CCTYPE":
                        result = dataObj.ContractType;
                        break;

                    case "CCAKEY":
                        result = dataObj.CustomKey;
                        break;

                    case "CCDATE":
                        // A nullable date with no value boxes to a null reference, so an empty
                        // date reaches the caller as null, not as DBNull. This is the reverse of
                        // SetField, which turns DBNull into null.
                        result = dataObj.ContractDate;
                        break;

                    case "CCSWD":
                        result = dataObj.WorkStarted;
                        break;

                    case "CCSCD":
                        result = dataObj.WorkCompleted;
                        break;

                    case "CCSTAT":
                        // Value-type properties are boxed into the object result with their exact
                        // types, so Int16, Boolean, Double, UInt32 and Byte values keep the same
                        // types that SetField expects back.
                        result = dataObj.Status;
                        break;

                    case "CCCOMET":
                        result = dataObj.UsePJChangeManagement;
                        break;

                    case "CCLOC":
                        result = dataObj.ProjectLocation;
                        break;

                    case "CCBFRQ":
                        result = dataObj.BillingFreq;
                        break;

                    case "CCBLOC":
                        result = dataObj.BillingLocation;
                        break;

                    case "CCAOT":
                        result = dataObj.AddonTable;
                        break;

                    case "CCBLWV":
                        result = dataObj.BillingWorksheetView;
                        break;

                    case "CCBLOH":
                        result = dataObj.BillingOnhold;
                        break;

                    case "CCSTRMT":
                        result = dataObj.AddStoredMaterials;
                        break;

                    case "CCSTOF":
                        result = dataObj.StateOf;
                        break;

                    case "CCCTYOF":
                        result = dataObj.CountyOf;
                        break;

                    case "CCDSTOW":
                        result = dataObj.DistBoxOwner;
                        break;

                    case "CCDSTAR":
                        result = dataObj.DistBoxArchitect;
                        break;

                    case "CCDSTCO":
                        result = dataObj.DistBoxContractor;
                        break;

                    case "CCDST1C":
                        result = dataObj.DistBox4;
                        break;

                    case "CCDST1E":
                        result = dataObj.Distributeto4;
                        break;

                    case "CCDST2C":
                        result = dataObj.DistBox5;
                        break;

                    case "CCDST2E":
                        result = dataObj.Distributeto5;
                        break;

                    case "CCXFC":
                        result = dataObj.ExemptfromFinanceCharg;
                        break;

                    case "CCFTYPE":
                        result = dataObj.FinanceChargeType;
                        break;

                    case "CCFPCNT":
                        result = dataObj.FinanceChargePercentage;
                        break;

                    case "CCFFLAT":
                        result = dataObj.FinanceChargeFlatRate;
                        break;

                    case "CCINVNS":
                        result = dataObj.InvoiceNumberSource;
                        break;

                    case "CCINVT":
                        result = dataObj.AutoText;
                        break;

                    case "CCLINVN":
                        result = dataObj.LastAutoNumber;
                        break;

                    case "CCINVC":
                        result = dataObj.InvoiceCopies;
                        break;

                    case "CCPWD1":
                        result = dataObj.PrintWIPDescLabor;
                        break;

                    case "CCPWD2":
                        result = dataObj.PrintWIPDescMaterial;
                        break;

                    case "CCPWD3":
                        result = dataObj.PrintWIPDescSub;
                        break;

                    case "CCPWD4":
                        result = dataObj.PrintWIPDescEquipment;
                        break;

                    case "CCPWD5":
                        result = dataObj.PrintWIPDescOverhead;
                        break;

                    case "CCPWD6":
                        result = dataObj.PrintWIPDescOther;
                        break;

                    case "CCSGNB":
                        result = dataObj.SignedBy;
                        break;

                    case "CCSGND":
                        result = dataObj.DateSigned;
                        break;

                    case "CCAPRB":
                        result = dataObj.ApprovedBy;
                        break;

                    case "CCAPRD":
                        result = dataObj.DateApproved;
                        break;

                    case "CCSCOPE":
                        result = dataObj.Scope;
                        break;

                    case "CCPREFX":
                        result = dataObj.AccountPrefix;
                        break;

                    case "CCORGN":
                        result = dataObj.Origin;
                        break;

                    case "CCSTMPO":
                        result = dataObj.OperatorStamp;
                        break;

                    case "CCSTMPD":
                        // The full stamp is returned here even though CCSTMPD covers only the date
                        // part, so a caller reading this field gets the time of day as well.
                        result = dataObj.DateTimeStamp;
                        break;

                    case "CCSTMPT":
                        // This returns the same full DateTime as CCSTMPD, even though SetField
                        // uses only the time of day from this field.
                        result = dataObj.DateTimeStamp;
                        break;
                }
            }
            // The result holds either the property value or null. A property that itself holds
            // null also returns null, so a null result does not show which of these cases
            // occurred.
            return result;
        }
    }
}

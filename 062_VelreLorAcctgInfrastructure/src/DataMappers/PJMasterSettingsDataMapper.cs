/*
 * Maps the 37 columns of one settings row onto a PJMasterSettings object through Sage.Data.CRE's
 * IDataMapper contract. GetFields lists the columns. SetField and GetField switch on each column
 * name to reach the matching property, covering seventeen string columns, eighteen boolean columns
 * and one date/time pair. SDTSTMP and STMSTMP both write DateTimeStamp, the first setting its date
 * and the second its time, so a full stamp needs both, in either order. Load bracketing reaches
 * the object only if it implements INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Handles serialization/deserialization between <c>PJMasterSettings</c> and 
    /// the database.
    /// </summary>
    public class PJMasterSettingsDataMapper : IDataMapper
    {

        #region IDataMapper Members
        /// <see cref="Sage.Data.CRE.IDataMapper.BeginLoadData" />
        public void BeginLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData are skipped with no error.
            if (dataObject is INotifyLoadData)
                (dataObject as INotifyLoadData).BeginLoadData();
        }

        /// <see cref="Sage.Data.CRE.IDataMapper.EndLoadData" />
        public void EndLoadData(object dataObject)
        {
            // Uses the same type test as BeginLoadData, so both ends of a load reach the object or
            // neither does.
            if (dataObject is INotifyLoadData)
                (dataObject as INotifyLoadData).EndLoadData();
        }

        /// <see cref="Sage.Data.CRE.IDataMapper.GetFields" />
        public IEnumerable<string> GetFields()
        {
            // The capacity matches the 37 names, so the list never grows. The order here is the
            // order callers receive, and each name has a case in SetField and GetField below.
            List<string> fieldNames = new List<string>(37) { 
                  "STFORM", "SRFORM", "SSFORM", "SMFORM", "SDFORM", "SFRFORM", "SCEFORM", "SCOFORM", "SSCFORM", "SPCFORM", 
                  "SSHOWCN", "SPREJOB", "SINCASD", "SINCATR", "SRLSON", "SLCAT", "SMCAT", "SSCAT", "SECAT", "SOVCAT", 
                  "SOTCAT", "SACITEM", "SFRIWSC", "SFRILBR", "SFRISUB", "SFRIEQP", "SFRIMAT", "SFRIWAP", "SFRIXWC", "SFRIEVT", 
                  "SFRIVST", "SFRIPR", "SFRIJRN", "SARCHIV", "SOPSTMP", "SDTSTMP", "STMSTMP" };
            return fieldNames;
        }

        /// <see cref="Sage.Data.CRE.IDataMapper.GetKeyFields" />
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> KeyFields = new List<string>();

            throw new NotImplementedException();
        }

        /// <see cref="Sage.Data.CRE.IDataMapper.SetField" />
        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null or non-PJMasterSettings object makes the call a no-op, and names outside the
            // 37 fall to the empty default.
            PJMasterSettings obj = dataObject as PJMasterSettings;

            if (obj != null)
            {
                switch (fieldName)
                {
                    case "STFORM":
                        // The ten string cases from here through SPCFORM take a null value without
                        // error and store it as null.
                        obj.TransmittalForm = (string)value;
                        break;
                    case "SRFORM":
                        obj.RFIForm = (string)value;
                        break;
                    case "SSFORM":
                        obj.SubmittalForm = (string)value;
                        break;
                    case "SMFORM":
                        obj.MeetingMinutesForm = (string)value;
                        break;
                    case "SDFORM":
                        obj.DrawingForm = (string)value;
                        break;
                    case "SFRFORM":
                        obj.FieldReportForm = (string)value;
                        break;
                    case "SCEFORM":
                        obj.ChangeRequestForm = (string)value;
                        break;
                    case "SCOFORM":
                        obj.ChangeOrderForm = (string)value;
                        break;
                    case "SSCFORM":
                        obj.SubcontractCOForm = (string)value;
                        break;
                    case "SPCFORM":
                        obj.PurchaseOrderCOForm = (string)value;
                        break;
                    case "SSHOWCN":
                        // Unboxing to bool needs a boxed bool; a null or a numeric 0 or 1 throws
                        // InvalidCastException rather than converting.
                        obj.ShowContractAmount = (System.Boolean)value;
                        break;
                    case "SPREJOB":
                        obj.PrefillJob = (System.Boolean)value;
                        break;
                    case "SINCASD":
                        obj.IncludeAttachmentsSend = (System.Boolean)value;
                        break;
                    case "SINCATR":
                        obj.IncludeAttachmentsTran = (System.Boolean)value;
                        break;
                    case "SRLSON":
                        obj.JobRSEnabled = (System.Boolean)value;
                        break;
                    case "SLCAT":
                        // Six string columns follow, under the same casting rule as the first ten.
                        obj.LaborCategory = (string)value;
                        break;
                    case "SMCAT":
                        obj.MaterialCategory = (string)value;
                        break;
                    case "SSCAT":
                        obj.SubcontractCategory = (string)value;
                        break;
                    case "SECAT":
                        obj.EquipmentCategory = (string)value;
                        break;
                    case "SOVCAT":
                        obj.OverheadCategory = (string)value;
                        break;
                    case "SOTCAT":
                        obj.OtherCategory = (string)value;
                        break;
                    case "SACITEM":
                        // A boolean like the flags above, so a null here throws.
                        obj.AutoAssignCommitmentItem = (System.Boolean)value;
                        break;
                    case "SFRIWSC":
                        // The eleven cases from SFRIWSC through SFRIJRN are all boolean and follow
                        // the same unboxing rule.
                        obj.IncludeWeatherSiteCond = (System.Boolean)value;
                        break;
                    case "SFRILBR":
                        obj.IncludeLabor = (System.Boolean)value;
                        break;
                    case "SFRISUB":
                        obj.IncludeSubcontractors = (System.Boolean)value;
                        break;
                    case "SFRIEQP":
                        obj.IncludeEquipment = (System.Boolean)value;
                        break;
                    case "SFRIMAT":
                        obj.IncludeMaterials = (System.Boolean)value;
                        break;
                    case "SFRIWAP":
                        obj.IncludeWorkActivitiesAndProgress = (System.Boolean)value;
                        break;
                    case "SFRIXWC":
                        obj.IncludeExtrasWOsAndCOs = (System.Boolean)value;
                        break;
                    case "SFRIEVT":
                        obj.IncludeEvents = (System.Boolean)value;
                        break;
                    case "SFRIVST":
                        obj.IncludeVisitors = (System.Boolean)value;
                        break;
                    case "SFRIPR":
                        obj.IncludePayrollTime = (System.Boolean)value;
                        break;
                    case "SFRIJRN":
                        obj.IncludeJournalEntries = (System.Boolean)value;
                        break;
                    case "SARCHIV":
                        // This is the last boolean column before the stamp fields.
                        obj.ArchivedFile = (System.Boolean)value;
                        break;
                    case "SOPSTMP":
                        // A string stamp column; a null passes through unchanged.
                        obj.OperatorStamp = (string)value;
                        break;
                    case "SDTSTMP":
                        DateTime pSDTSTMP = (DateTime)value;
                        // The date comes from the value and the hour, minute and second from the
                        // current DateTimeStamp; with the stamp at 17:45:30, the result still
                        // reads 17:45:30 on the new date. Milliseconds and Kind are not kept.
                        obj.DateTimeStamp = new DateTime(pSDTSTMP.Year, pSDTSTMP.Month, pSDTSTMP.Day, obj.DateTimeStamp.Hour, obj.DateTimeStamp.Minute, obj.DateTimeStamp.Second);
                        break;
                    case "STMSTMP":
                        DateTime pSTMSTMP = (DateTime)value;
                        // The time comes from the value and the date from the current stamp, so
                        // writing SDTSTMP then STMSTMP, or the reverse, gives the same result.
                        obj.DateTimeStamp = new DateTime(obj.DateTimeStamp.Year, obj.DateTimeStamp.Month, obj.DateTimeStamp.Day, pSTMSTMP.Hour, pSTMSTMP.Minute, pSTMSTMP.Second);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <see cref="Sage.Data.CRE.IDataMapper.GetField" />
        public object GetField(object dataObject, string fieldName)
        {
            // Uses the same guard as SetField: a wrong type falls through to the null return.
            PJMasterSettings obj = dataObject as PJMasterSettings;
            if (obj != null)
            {
                switch (fieldName)
                {
                    case "STFORM":
                        // String columns come back as strings, possibly null.
                        return obj.TransmittalForm;
                    case "SRFORM":
                        return obj.RFIForm;
                    case "SSFORM":
                        return obj.SubmittalForm;
                    case "SMFORM":
                        return obj.MeetingMinutesForm;
                    case "SDFORM":
                        return obj.DrawingForm;
                    case "SFRFORM":
                        return obj.FieldReportForm;
                    case "SCEFORM":
                        return obj.ChangeRequestForm;
                    case "SCOFORM":
                        return obj.ChangeOrderForm;
                    case "SSCFORM":
                        return obj.SubcontractCOForm;
                    case "SPCFORM":
                        return obj.PurchaseOrderCOForm;
                    case "SSHOWCN":
                        // Boolean columns are returned boxed as bool, matching what SetField
                        // accepts.
                        return obj.ShowContractAmount;
                    case "SPREJOB":
                        return obj.PrefillJob;
                    case "SINCASD":
                        return obj.IncludeAttachmentsSend;
                    case "SINCATR":
                        return obj.IncludeAttachmentsTran;
                    case "SRLSON":
                        return obj.JobRSEnabled;
                    case "SLCAT":
                        return obj.LaborCategory;
                    case "SMCAT":
                        return obj.MaterialCategory;
                    case "SSCAT":
                        return obj.SubcontractCategory;
                    case "SECAT":
                        return obj.EquipmentCategory;
                    case "SOVCAT":
                        return obj.OverheadCategory;
                    case "SOTCAT":
                        return obj.OtherCategory;
                    case "SACITEM":
                        return obj.AutoAssignCommitmentItem;
                    case "SFRIWSC":
                        // As in SetField, the eleven SFRI columns map one to one onto boolean
                        // properties.
                        return obj.IncludeWeatherSiteCond;
                    case "SFRILBR":
                        return obj.IncludeLabor;
                    case "SFRISUB":
                        return obj.IncludeSubcontractors;
                    case "SFRIEQP":
                        return obj.IncludeEquipment;
                    case "SFRIMAT":
                        return obj.IncludeMaterials;
                    case "SFRIWAP":
                        return obj.IncludeWorkActivitiesAndProgress;
                    case "SFRIXWC":
                        return obj.IncludeExtrasWOsAndCOs;
                    case "SFRIEVT":
                        return obj.IncludeEvents;
                    case "SFRIVST":
                        return obj.IncludeVisitors;
                    case "SFRIPR":
                        return obj.IncludePayrollTime;
                    case "SFRIJRN":
                        return obj.IncludeJournalEntries;
                    case "SARCHIV":
                        return obj.ArchivedFile;
                    case "SOPSTMP":
                        // The operator stamp is returned as stored, including null.
                        return obj.OperatorStamp;
                    case "SDTSTMP":
                    // Both stamp columns return the whole DateTimeStamp, so a round trip through
                    // SetField hands each column the full value and each case keeps only its half.
                    case "STMSTMP":
                        return obj.DateTimeStamp;
                    default:
                        break;
                }
            }
            // Null signals a wrong object type or an unknown column. A stored null string also
            // returns null, so callers cannot tell these apart by the value alone.
            return null;
        }

        #endregion
    }
}

/*
 * Translates between the CRE data layer's short field codes and the properties of a PJCommitmentCo
 * entity, in both directions. The data layer can ask for the list of field codes and for the
 * fields in each numbered key. It then pushes values into an entity with SetField, or reads them
 * back with GetField; both switch on the code. Two public dictionaries pair property names with
 * codes, one in each direction. SetField uses the reverse map to turn an amount code into a
 * property name, which the constructor's delegate resolves to a FieldDef whose decimal places
 * govern rounding; BeginLoadData and EndLoadData pass through to entities that opt in to load
 * notifications.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using System.Collections.Generic;
    using Sage.Data.CRE;

    using Sage.Data.CRE.Transactional;

    using System;

    using VelreLor.AccountingCore;
    using VelreLor.AccountingCore.Entities;

    /// <summary>
    /// Maps fields used in the CRE data layer to the properties of a PJCommitmentCo entity.
    /// </summary>
    public class PJCommitmentCoDataMapper : IDataMapper
    {
        /// <summary>
        /// Resolves a FieldDef from a property name, not a field code. Only the four amount cases
        /// in SetField read it; no other member of the mapper calls it.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        public PJCommitmentCoDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Keyed by entity property name, with the CRE field code as value; GetFieldMapping reads
        /// only this map. The three stamp codes CCOSTP, CCDSTP and CCTSTP have no entry here, so no
        /// property name maps to them.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
                                                              {
                                                                  {"CommitmentCOIndex", "CCID"},
                                                                  {"JobIndex", "CCJOB"},
                                                                  {"Job", "CCJOBID"},
                                                                  {"CommitmentIndex", "CCCIND"},
                                                                  {"Commitment", "CCC"},
                                                                  {"Vendor", "CCCVEND"},
                                                                  {"Description", "CCDESC"},
                                                                  {"Number", "CCNUM"},
                                                                  {"NumberSortKey", "CCSORTN"},
                                                                  {"Date", "CCDATE"},
                                                                  {"ScheduleImpact", "CCSCHIM"},
                                                                  {"RevisedCompletionDate", "CCRCDAT"},
                                                                  {"Scope", "CCSCOPE"},
                                                                  {"SignedDate", "CCSDATE"},
                                                                  {"MiscText", "CCMTEXT"},
                                                                  {"Status", "CCSTAT"},
                                                                  {"ReleasetoAccounting", "CCREACT"},
                                                                  {"ReviseCommitment", "CCRCOMM"},
                                                                  {"Total", "CCTOTAL"},
                                                                  {"RevisedCommitmentDate", "CCRCOMD"},
                                                                  {"RevisedCommitmentTime", "CCRCOMT"},
                                                                  {"NotIssuedAmount", "CCNIAMT"},
                                                                  {"PendingAmount", "CCPAMT"},
                                                                  {"ApprovedAmount", "CCAAMT"},
                                                                  {"PrevApprovedStatus", "CCPSTAT"},
                                                                  {"ActualStatus", "CCASTAT"},
                                                                  {"Row_ID", "CCRWID"},
                                                                  {"Row_Version", "CCRWVR"},
                                                              };

        /// <summary>
        /// Mirror of FieldMappings, keyed by field code. Any code added to one map must also be
        /// added to the other, because SetField indexes this map directly for the amount codes and
        /// a missing key would throw KeyNotFoundException.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
                                                                     {
                                                                         {"CCID", "CommitmentCOIndex"},
                                                                         {"CCJOB", "JobIndex"},
                                                                         {"CCJOBID", "Job"},
                                                                         {"CCCIND", "CommitmentIndex"},
                                                                         {"CCC", "Commitment"},
                                                                         {"CCCVEND", "Vendor"},
                                                                         {"CCDESC", "Description"},
                                                                         {"CCNUM", "Number"},
                                                                         {"CCSORTN", "NumberSortKey"},
                                                                         {"CCDATE", "Date"},
                                                                         {"CCSCHIM", "ScheduleImpact"},
                                                                         {"CCRCDAT", "RevisedCompletionDate"},
                                                                         {"CCSCOPE", "Scope"},
                                                                         {"CCSDATE", "SignedDate"},
                                                                         {"CCMTEXT", "MiscText"},
                                                                         {"CCSTAT", "Status"},
                                                                         {"CCREACT", "ReleasetoAccounting"},
                                                                         {"CCRCOMM", "ReviseCommitment"},
                                                                         {"CCTOTAL", "Total"},
                                                                         {"CCRCOMD", "RevisedCommitmentDate"},
                                                                         {"CCRCOMT", "RevisedCommitmentTime"},
                                                                         {"CCNIAMT", "NotIssuedAmount"},
                                                                         {"CCPAMT", "PendingAmount"},
                                                                         {"CCAAMT", "ApprovedAmount"},
                                                                         {"CCPSTAT", "PrevApprovedStatus"},
                                                                         {"CCASTAT", "ActualStatus"},
                                                                         {"CCRWID", "Row_ID"},
                                                                         {"CCRWVR", "Row_Version"},
                                                                     };

        public void BeginLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData, including null, make the cast yield
            // null, so the call does nothing for them.
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
                notifyLoadData.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            // Same pass-through as BeginLoadData: only objects implementing INotifyLoadData
            // receive the end notification.
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
                notifyLoadData.EndLoadData();
        }

        public IEnumerable<string> GetFields()
        {
            // A new list is built on every call, so a caller may modify it freely. It holds all 28
            // mapped codes plus the three stamp codes CCOSTP, CCDSTP and CCTSTP, which SetField
            // and GetField handle but the dictionaries do not.
            return new List<string>()
            {
                "CCID",
                "CCJOB",
                "CCJOBID",
                "CCCIND",
                "CCC",
                "CCCVEND",
                "CCDESC",
                "CCNUM",
                "CCSORTN",
                "CCDATE",
                "CCSCHIM",
                "CCRCDAT",
                "CCSCOPE",
                "CCSDATE",
                "CCMTEXT",
                "CCSTAT",
                "CCREACT",
                "CCRCOMM",
                "CCTOTAL",
                "CCRCOMD",
                "CCRCOMT",
                "CCNIAMT",
                "CCPAMT",
                "CCAAMT",
                "CCPSTAT",
                "CCASTAT",
                "CCOSTP",
                "CCDSTP",
                "CCTSTP",
                "CCRWID",
                "CCRWVR"
            };
        }

        /// <summary>
        /// Returns the codes that make up the numbered key, in list order; for example, key 65
        /// yields CCC, CCSORTN, CCID. Only keys 0, 65, 66, 75, 103 and 104 are supported, and any
        /// other number throws NotImplementedException rather than returning an empty list.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fields = new List<string>();
            switch (keyNum)
            {
                case 0:
                    {
                        fields.Add("CCID");
                        break;
                    }
                case 65:
                    {
                        fields.Add("CCC");
                        fields.Add("CCSORTN");
                        fields.Add("CCID");
                        break;
                    }
                // Key 66 is the only key with more than one field that does not end with CCID.
                case 66:
                    {
                        fields.Add("CCJOB");
                        fields.Add("CCSORTN");
                        break;
                    }
                // Same shape as key 65, except that CCNUM takes the place of CCSORTN as the second
                // field.
                case 75:
                    {
                        fields.Add("CCC");
                        fields.Add("CCNUM");
                        fields.Add("CCID");
                        break;
                    }
                case 103:
                    {
                        fields.Add("CCRWID");
                        break;
                    }
                case 104:
                    {
                        fields.Add("CCRWVR");
                        break;
                    }
                default:
                    {
                        throw new NotImplementedException();
                    }
            }
            return fields;
        }

        /// <summary>
        /// Writes one incoming value to the matching property, switching on the field code. A
        /// dataObject that is not a PJCommitmentCo, or a code with no case, leaves everything
        /// unchanged and raises no error. Apart from the date codes, each case casts value
        /// directly, so value must already be of the exact type named in the cast; a boxed int for
        /// CCSTAT, for instance, would throw InvalidCastException, because unboxing requires a
        /// short.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var dataObj = dataObject as PJCommitmentCo;
            // Only the amount cases assign this; the starting zero is never passed to rounding.
            int decimalPlaces = 0;
            if (dataObj != null)
            {
                switch (fieldName)
                {
                    case "CCID":
                        // Index codes (CCID, CCJOB, CCCIND) must arrive as boxed doubles.
                        dataObj.CommitmentCOIndex = (double)value;
                        break;

                    case "CCJOB":
                        dataObj.JobIndex = (double)value;
                        break;

                    case "CCJOBID":
                        dataObj.Job = (string)value;
                        break;

                    case "CCCIND":
                        dataObj.CommitmentIndex = (double)value;
                        break;

                    case "CCC":
                        dataObj.Commitment = (string)value;
                        break;

                    case "CCCVEND":
                        dataObj.Vendor = (string)value;
                        break;

                    case "CCDESC":
                        dataObj.Description = (string)value;
                        break;

                    case "CCNUM":
                        dataObj.Number = (string)value;
                        break;

                    case "CCSORTN":
                        dataObj.NumberSortKey = (string)value;
                        break;

                    case "CCDATE":
                        // A DBNull value becomes a null DateTime?; any other value must be a boxed
                        // DateTime. CCRCDAT, CCSDATE, CCRCOMD and CCRCOMT repeat this pattern.
                        dataObj.Date = value is System.DBNull ?
                            default(DateTime?) :
                            (DateTime?) value;
                        break;

                    case "CCSCHIM":
                        dataObj.ScheduleImpact = (string)value;
                        break;

                    case "CCRCDAT":
                        dataObj.RevisedCompletionDate = value is System.DBNull ?
                            default(DateTime?) :
                            (DateTime?) value;
                        break;

                    case "CCSCOPE":
                        dataObj.Scope = (string)value;
                        break;

                    case "CCSDATE":
                        dataObj.SignedDate = value is System.DBNull ?
                            default(DateTime?) :
                            (DateTime?) value;
                        break;

                    case "CCMTEXT":
                        dataObj.MiscText = (string)value;
                        break;

                    case "CCSTAT":
                        // Status codes unbox as short; CCPSTAT and CCASTAT follow the same rule.
                        dataObj.Status = (short)value;
                        break;

                    case "CCREACT":
                        // CCREACT and CCRCOMM must arrive as boxed bools.
                        dataObj.ReleasetoAccounting = (bool)value;
                        break;

                    case "CCRCOMM":
                        dataObj.ReviseCommitment = (bool)value;
                        break;

                    case "CCTOTAL":
                        // The code is turned back into its property name (CCTOTAL becomes Total),
                        // and that name, not the code, is handed to the delegate. The FieldDef's
                        // NumericDecimalPlaces then sets the precision passed to AcctgMath.Round
                        // together with the value. CCNIAMT, CCPAMT and CCAAMT follow the same
                        // steps through their own property names.
                        decimalPlaces = _getFieldDefDelegate(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        dataObj.Total = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "CCRCOMD":
                        dataObj.RevisedCommitmentDate = value is System.DBNull ?
                            default(DateTime?) :
                            (DateTime?) value;
                        break;

                    case "CCRCOMT":
                        dataObj.RevisedCommitmentTime = value is System.DBNull ?
                            default(DateTime?) :
                            (DateTime?) value;
                        break;

                    case "CCNIAMT":
                        decimalPlaces = _getFieldDefDelegate(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        dataObj.NotIssuedAmount = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "CCPAMT":
                        decimalPlaces = _getFieldDefDelegate(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        dataObj.PendingAmount = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "CCAAMT":
                        decimalPlaces = _getFieldDefDelegate(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        dataObj.ApprovedAmount = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "CCPSTAT":
                        dataObj.PrevApprovedStatus = (short)value;
                        break;

                    case "CCASTAT":
                        dataObj.ActualStatus = (short)value;
                        break;

                    case "CCOSTP":
                        dataObj.OperatorStamp = (string)value;
                        break;

                    case "CCDSTP":
                        // The date and time halves of the stamp arrive as separate codes and are
                        // merged into the single DateTimeStamp. This case takes year, month and
                        // day from the incoming value and keeps the stamp's current hour, minute
                        // and second, so CCDSTP and CCTSTP may arrive in either order. For
                        // example, a stamp at 14:30:05 that receives a CCDSTP value for some day
                        // becomes that day at 14:30:05; the value's own time part and any
                        // sub-second part are dropped.
                        var dtStpDate = (DateTime)value;
                        dataObj.DateTimeStamp = new DateTime(dtStpDate.Year, dtStpDate.Month, dtStpDate.Day,
                            dataObj.DateTimeStamp.Hour, dataObj.DateTimeStamp.Minute, dataObj.DateTimeStamp.Second);
                        break;

                    case "CCTSTP":
                        // Mirror of CCDSTP: keeps the stamp's year, month and day and takes only
                        // hour, minute and second from the value, whose own date part is ignored.
                        // If no CCDSTP has been applied, the date is whatever DateTimeStamp
                        // already held on the entity.
                        var dtStpTime = (DateTime)value;
                        dataObj.DateTimeStamp = new DateTime(dataObj.DateTimeStamp.Year, dataObj.DateTimeStamp.Month,
                            dataObj.DateTimeStamp.Day, dtStpTime.Hour, dtStpTime.Minute, dtStpTime.Second);
                        break;

                    case "CCRWID":
                        dataObj.Row_ID = (string)value;
                        break;

                    case "CCRWVR":
                        dataObj.Row_Version = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one property as a boxed object for the given code. An unknown code, or an object
        /// that is not a PJCommitmentCo, yields null. A nullable date property with no value also
        /// yields null, because boxing an empty DateTime? produces null rather than DBNull.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            var dataObj = dataObject as PJCommitmentCo;
            object value = null;

            if (dataObj != null)
            {
                switch (fieldName)
                {
                    case "CCID":
                        value = dataObj.CommitmentCOIndex;
                        break;

                    case "CCJOB":
                        value = dataObj.JobIndex;
                        break;

                    case "CCJOBID":
                        value = dataObj.Job;
                        break;

                    case "CCCIND":
                        value = dataObj.CommitmentIndex;
                        break;

                    case "CCC":
                        value = dataObj.Commitment;
                        break;

                    case "CCCVEND":
                        value = dataObj.Vendor;
                        break;

                    case "CCDESC":
                        value = dataObj.Description;
                        break;

                    case "CCNUM":
                        value = dataObj.Number;
                        break;

                    case "CCSORTN":
                        value = dataObj.NumberSortKey;
                        break;

                    case "CCDATE":
                        value = dataObj.Date;
                        break;

                    case "CCSCHIM":
                        value = dataObj.ScheduleImpact;
                        break;

                    case "CCRCDAT":
                        value = dataObj.RevisedCompletionDate;
                        break;

                    case "CCSCOPE":
                        value = dataObj.Scope;
                        break;

                    case "CCSDATE":
                        value = dataObj.SignedDate;
                        break;

                    case "CCMTEXT":
                        value = dataObj.MiscText;
                        break;

                    case "CCSTAT":
                        value = dataObj.Status;
                        break;

                    case "CCREACT":
                        value = dataObj.ReleasetoAccounting;
                        break;

                    case "CCRCOMM":
                        value = dataObj.ReviseCommitment;
                        break;

                    case "CCTOTAL":
                        // Amounts are returned as stored; rounding was applied when they were set,
                        // and none is applied here.
                        value = dataObj.Total;
                        break;

                    case "CCRCOMD":
                        value = dataObj.RevisedCommitmentDate;
                        break;

                    case "CCRCOMT":
                        value = dataObj.RevisedCommitmentTime;
                        break;

                    case "CCNIAMT":
                        value = dataObj.NotIssuedAmount;
                        break;

                    case "CCPAMT":
                        value = dataObj.PendingAmount;
                        break;

                    case "CCAAMT":
                        value = dataObj.ApprovedAmount;
                        break;

                    case "CCPSTAT":
                        value = dataObj.PrevApprovedStatus;
                        break;

                    case "CCASTAT":
                        value = dataObj.ActualStatus;
                        break;

                    case "CCOSTP":
                        value = dataObj.OperatorStamp;
                        break;

                    case "CCDSTP":
                        // CCDSTP and CCTSTP both return the whole combined DateTimeStamp, so a
                        // reader of either code receives the date and the time together.
                        value = dataObj.DateTimeStamp;
                        break;

                    case "CCTSTP":
                        value = dataObj.DateTimeStamp;
                        break;

                    case "CCRWID":
                        value = dataObj.Row_ID;
                        break;

                    case "CCRWVR":
                        value = dataObj.Row_Version;
                        break;
                }
            }
            return value;
        }

        /// <summary>
        /// Looks up the CRE code for a property name, using FieldMappings only. A null name throws
        /// ArgumentNullException, while an unknown name returns null because TryGetValue leaves the
        /// out value at its default. Matching is case-sensitive, since the dictionary uses the
        /// default string comparer.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");
            string result;
            FieldMappings.TryGetValue(propertyName, out result);
            return result;
        }
    }
}

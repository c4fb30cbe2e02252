//PROJECT NAME: VelreLor.AcctgInfrastructure
using System;
using System.Collections.Generic;
using Sage.Data.CRE.Transactional;
using Sage.Data.CRE;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Moves values between a PJDSubmittalTotalsByJob entity and a record addressed by short field
    /// names. SetField and GetField switch on the same names that GetFields lists, and any other
    /// object type or field name is silently ignored.
    /// </summary>
    public class PJDSubmittalTotalsByJobDataMapper : IDataMapper
    {
        /// <summary>
        /// Forwards to the object's BeginLoadData only when it implements INotifyLoadData; for any
        /// other object, null included, the call does nothing.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData data = dataObject as INotifyLoadData;
            if (data != null)
                data.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            INotifyLoadData data = dataObject as INotifyLoadData;
            if (data != null)
                data.EndLoadData();
        }

        public IEnumerable<string> GetFields()
        {
            return new List<string>()
            {
                "STNUM",
                "STNSUB",
                "STSUB",
                "STAPPRV",
                "STOSTMP",
                "STDSTMP",
                "STTSTMP"
            };
        }

        /// <summary>
        /// Only key number 0 is defined, and it is made of STNUM alone; any other number throws
        /// NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> fields = new List<string>();
            switch (keyNum)
            {
                case 0:
                    fields.Add("STNUM");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return fields;
        }

        /// <summary>
        /// Each case unboxes value to the exact type of its property, so a boxed int for STNSUB, or
        /// a DBNull for any field, throws InvalidCastException instead of being converted.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            PJDSubmittalTotalsByJob entity = dataObject as PJDSubmittalTotalsByJob;
            if (entity == null)
                return;

            switch (fieldName)
            {
                case "STNUM":
                    entity.JobIndex = (double)value;
                    break;
                case "STNSUB":
                    entity.NumberofSubmittal = (ushort)value;
                    break;
                case "STSUB":
                    entity.NumberSubmitted = (ushort)value;
                    break;
                case "STAPPRV":
                    entity.NumberApproved = (ushort)value;
                    break;
                case "STOSTMP":
                    entity.OperatorStamp = (string)value;
                    break;
                case "STDSTMP":
                    // STDSTMP and STTSTMP both write the one DateTimeStamp. This case takes year,
                    // month and day from value and keeps the stamp's current hour, minute and
                    // second, so the two fields can arrive in either order. For example, a stamp
                    // at 14:05:09 stays at 14:05:09 on the new day, and any milliseconds are
                    // dropped.
                    DateTime datepart = (DateTime)value;
                    entity.DateTimeStamp = new DateTime(
                        datepart.Year,
                        datepart.Month,
                        datepart.Day,
                        entity.DateTimeStamp.Hour,
                        entity.DateTimeStamp.Minute,
                        entity.DateTimeStamp.Second
                        );
                    break;
                case "STTSTMP":
                    // Mirror of the date case: the stored day stays, and only hour, minute and
                    // second are taken from value.
                    DateTime timepart = (DateTime)value;
                    entity.DateTimeStamp = new DateTime(
                        entity.DateTimeStamp.Year,
                        entity.DateTimeStamp.Month,
                        entity.DateTimeStamp.Day,
                        timepart.Hour,
                        timepart.Minute,
                        timepart.Second
                        );
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns null for a non-entity object or an unknown name. STDSTMP and STTSTMP both return
        /// the whole DateTimeStamp, so each read gives date and time together.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            PJDSubmittalTotalsByJob entity = dataObject as PJDSubmittalTotalsByJob;
            object value = null;
            if (entity == null)
                return value;

            switch (fieldName)
            {
                case "STNUM":
                    value = entity.JobIndex;
                    break;
                case "STNSUB":
                    value = entity.NumberofSubmittal;
                    break;
                case "STSUB":
                    value = entity.NumberSubmitted;
                    break;
                case "STAPPRV":
                    value = entity.NumberApproved;
                    break;
                case "STOSTMP":
                    value = entity.OperatorStamp;
                    break;
                case "STDSTMP":
                    value = entity.DateTimeStamp;
                    break;
                case "STTSTMP":
                    value = entity.DateTimeStamp;
                    break;
                default:
                    break;
            }

            return value;
        }
    }
}

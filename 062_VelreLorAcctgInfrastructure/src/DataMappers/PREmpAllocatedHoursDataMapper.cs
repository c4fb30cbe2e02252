/*
 * Maps named fields of a flat payroll record to and from the properties of a PREmpAllocatedHours
 * entity. The record holds an employee and payroll year, a self-insured flag, twelve monthly
 * values in each of five groups, and an operator and date/time stamp. GetFields and GetKeyFields
 * tell the caller which names exist and which form the key. SetField and GetField then move values
 * one field at a time through a string switch. BeginLoadData and EndLoadData bracket a load by
 * passing the notice to the entity when it implements INotifyLoadData, and the entity's
 * DateTimeStamp is the one value that two fields write in halves.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using System.Collections.Generic;
    using System;
    using Sage.Data.CRE;
    using VelreLor.AccountingCore.Entities;

    /// <summary>
    /// Keeps no state of its own, so one instance can serve any number of entities; everything it
    /// reads or writes lives on the data object passed in.
    /// </summary>
    public class PREmpAllocatedHoursDataMapper : IDataMapper
    {
        /// <summary>
        /// Tells the entity that a bulk load is starting, so it can treat the SetField calls that
        /// follow as loading if it chooses. Objects that do not implement INotifyLoadData are
        /// passed over without error. Pair each call with EndLoadData.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            // The as-cast gives null both for a null dataObject and for any type without the
            // interface, so both cases fall through to the return.
            if ((dataObject as INotifyLoadData) != null)
            {
                (dataObject as INotifyLoadData).BeginLoadData();
            }
            return;
        }

        /// <summary>
        /// Counterpart of BeginLoadData, called once the fields have been set; like it, it does
        /// nothing for objects without INotifyLoadData.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            if ((dataObject as INotifyLoadData) != null)
            {
                (dataObject as INotifyLoadData).EndLoadData();
            }
            return;
        }

        /// <summary>
        /// Builds a new list on each call, so callers may change it freely. It holds 66 names: the
        /// two key fields, the self-insured flag, five groups of twelve monthly fields, and three
        /// stamp fields. Any name added here also needs a case in SetField and GetField. Without
        /// one, a write to it is skipped without error and a read of it returns null.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            List<string> fields = new List<string>();
            // Key fields come first: employee and payroll year, the same pair that GetKeyFields
            // returns for key 0.
            fields.Add("ACEMPID");
            fields.Add("ACPRYR");
            // A single flag, written and read as a bool.
            fields.Add("ACSLFIN");
            // Month suffixes run 01 through 12 in every group. The exempt, coverage and
            // safe-harbor groups carry short values, and the premium-share and hours groups carry
            // double.
            fields.Add("ACEXM01");
            fields.Add("ACEXM02");
            fields.Add("ACEXM03");
            fields.Add("ACEXM04");
            fields.Add("ACEXM05");
            fields.Add("ACEXM06");
            fields.Add("ACEXM07");
            fields.Add("ACEXM08");
            fields.Add("ACEXM09");
            fields.Add("ACEXM10");
            fields.Add("ACEXM11");
            fields.Add("ACEXM12");
            fields.Add("ACCOV01");
            fields.Add("ACCOV02");
            fields.Add("ACCOV03");
            fields.Add("ACCOV04");
            fields.Add("ACCOV05");
            fields.Add("ACCOV06");
            fields.Add("ACCOV07");
            fields.Add("ACCOV08");
            fields.Add("ACCOV09");
            fields.Add("ACCOV10");
            fields.Add("ACCOV11");
            fields.Add("ACCOV12");
            fields.Add("ACCST01");
            fields.Add("ACCST02");
            fields.Add("ACCST03");
            fields.Add("ACCST04");
            fields.Add("ACCST05");
            fields.Add("ACCST06");
            fields.Add("ACCST07");
            fields.Add("ACCST08");
            fields.Add("ACCST09");
            fields.Add("ACCST10");
            fields.Add("ACCST11");
            fields.Add("ACCST12");
            fields.Add("ACSH01");
            fields.Add("ACSH02");
            fields.Add("ACSH03");
            fields.Add("ACSH04");
            fields.Add("ACSH05");
            fields.Add("ACSH06");
            fields.Add("ACSH07");
            fields.Add("ACSH08");
            fields.Add("ACSH09");
            fields.Add("ACSH10");
            fields.Add("ACSH11");
            fields.Add("ACSH12");
            fields.Add("ACHRS01");
            fields.Add("ACHRS02");
            fields.Add("ACHRS03");
            fields.Add("ACHRS04");
            fields.Add("ACHRS05");
            fields.Add("ACHRS06");
            fields.Add("ACHRS07");
            fields.Add("ACHRS08");
            fields.Add("ACHRS09");
            fields.Add("ACHRS10");
            fields.Add("ACHRS11");
            fields.Add("ACHRS12");
            // Operator, date and time stamps; the last two both map onto the one DateTimeStamp on
            // the entity.
            fields.Add("ACOSTMP");
            fields.Add("ACDSTMP");
            fields.Add("ACTSTMP");
            return fields;
        }

        /// <summary>
        /// Describes the record's index keys. Only key number 0 exists, made of employee then
        /// payroll year. Any other number, including a negative one, throws
        /// NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> fields = new List<string>();
            // The check comes before any names are added, so a bad key number never yields a
            // partial list.
            if (keyNum != 0)
            {
                throw new NotImplementedException();
            }
            fields.Add("ACEMPID");
            fields.Add("ACPRYR");
            return fields;
        }

        /// <summary>
        /// Writes one named value onto the entity. A dataObject that is not a PREmpAllocatedHours,
        /// or a fieldName with no matching case, is ignored without error. Each cast is an unboxing
        /// or reference cast, so value must already be the exact boxed type. A boxed int for ACPRYR
        /// or ACEXM01 throws InvalidCastException, and a null value throws for every value-type
        /// field, while the two string fields accept null.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            VelreLor.AccountingCore.Entities.PREmpAllocatedHours hours = dataObject as VelreLor.AccountingCore.Entities.PREmpAllocatedHours;
            if (hours == null)
            {
                return;
            }
            // The same object seen as its EntityBase, through which the two stamp cases read and
            // write DateTimeStamp.
            EntityBase<PREmpAllocatedHoursKey> entity = hours;
            // Names are matched by exact ordinal comparison, so a different letter case such as
            // "acempid" matches no case and the write is dropped.
            switch (fieldName)
            {
                case "ACEMPID":
                    hours.Employee = (string) value;
                    return;
                case "ACPRYR":
                    // PayrollYear is an unsigned 16-bit value, so value must be a boxed ushort,
                    // not an int or a short.
                    hours.PayrollYear = (ushort) value;
                    return;
                case "ACSLFIN":
                    hours.EnrolledInSelfInsuredHealthcare = (bool) value;
                    return;
                case "ACEXM01":
                    // Exempt codes, one property per month from January to December, each set from
                    // a boxed short.
                    hours.JanExemptCode = (short) value;
                    return;
                case "ACEXM02":
                    hours.FebExemptCode = (short) value;
                    return;
                case "ACEXM03":
                    hours.MarExemptCode = (short) value;
                    return;
                case "ACEXM04":
                    hours.AprExemptCode = (short) value;
                    return;
                case "ACEXM05":
                    hours.MayExemptCode = (short) value;
                    return;
                case "ACEXM06":
                    hours.JunExemptCode = (short) value;
                    return;
                case "ACEXM07":
                    hours.JulExemptCode = (short) value;
                    return;
                case "ACEXM08":
                    hours.AugExemptCode = (short) value;
                    return;
                case "ACEXM09":
                    hours.SepExemptCode = (short) value;
                    return;
                case "ACEXM10":
                    hours.OctExemptCode = (short) value;
                    return;
                case "ACEXM11":
                    hours.NovExemptCode = (short) value;
                    return;
                case "ACEXM12":
                    hours.DecExemptCode = (short) value;
                    return;
                case "ACCOV01":
                    // Coverage codes follow the same pattern, suffix 01 for January through 12 for
                    // December.
                    hours.JanCoverageCode = (short) value;
                    return;
                case "ACCOV02":
                    hours.FebCoverageCode = (short) value;
                    return;
                case "ACCOV03":
                    hours.MarCoverageCode = (short) value;
                    return;
                case "ACCOV04":
                    hours.AprCoverageCode = (short) value;
                    return;
                case "ACCOV05":
                    hours.MayCoverageCode = (short) value;
                    return;
                case "ACCOV06":
                    hours.JunCoverageCode = (short) value;
                    return;
                case "ACCOV07":
                    hours.JulCoverageCode = (short) value;
                    return;
                case "ACCOV08":
                    hours.AugCoverageCode = (short) value;
                    return;
                case "ACCOV09":
                    hours.SepCoverageCode = (short) value;
                    return;
                case "ACCOV10":
                    hours.OctCoverageCode = (short) value;
                    return;
                case "ACCOV11":
                    hours.NovCoverageCode = (short) value;
                    return;
                case "ACCOV12":
                    hours.DecCoverageCode = (short) value;
                    return;
                case "ACCST01":
                    // Premium shares and allocated hours are doubles; a boxed decimal or float
                    // throws here instead of being converted.
                    hours.JanPremiumShare = (double) value;
                    return;
                case "ACCST02":
                    hours.FebPremiumShare = (double) value;
                    return;
                case "ACCST03":
                    hours.MarPremiumShare = (double) value;
                    return;
                case "ACCST04":
                    hours.AprPremiumShare = (double) value;
                    return;
                case "ACCST05":
                    hours.MayPremiumShare = (double) value;
                    return;
                case "ACCST06":
                    hours.JunPremiumShare = (double) value;
                    return;
                case "ACCST07":
                    hours.JulPremiumShare = (double) value;
                    return;
                case "ACCST08":
                    hours.AugPremiumShare = (double) value;
                    return;
                case "ACCST09":
                    hours.SepPremiumShare = (double) value;
                    return;
                case "ACCST10":
                    hours.OctPremiumShare = (double) value;
                    return;
                case "ACCST11":
                    hours.NovPremiumShare = (double) value;
                    return;
                case "ACCST12":
                    hours.DecPremiumShare = (double) value;
                    return;
                case "ACSH01":
                    // Safe-harbor codes are shorts, set month by month like the exempt and
                    // coverage codes.
                    hours.JanSafeHarborCode = (short) value;
                    return;
                case "ACSH02":
                    hours.FebSafeHarborCode = (short) value;
                    return;
                case "ACSH03":
                    hours.MarSafeHarborCode = (short) value;
                    return;
                case "ACSH04":
                    hours.AprSafeHarborCode = (short) value;
                    return;
                case "ACSH05":
                    hours.MaySafeHarborCode = (short) value;
                    return;
                case "ACSH06":
                    hours.JunSafeHarborCode = (short) value;
                    return;
                case "ACSH07":
                    hours.JulSafeHarborCode = (short) value;
                    return;
                case "ACSH08":
                    hours.AugSafeHarborCode = (short) value;
                    return;
                case "ACSH09":
                    hours.SepSafeHarborCode = (short) value;
                    return;
                case "ACSH10":
                    hours.OctSafeHarborCode = (short) value;
                    return;
                case "ACSH11":
                    hours.NovSafeHarborCode = (short) value;
                    return;
                case "ACSH12":
                    hours.DecSafeHarborCode = (short) value;
                    return;
                case "ACHRS01":
                    // Allocated hours, one double per month; no range or sign check is made here.
                    hours.JanAllocatedHours = (double) value;
                    return;
                case "ACHRS02":
                    hours.FebAllocatedHours = (double) value;
                    return;
                case "ACHRS03":
                    hours.MarAllocatedHours = (double) value;
                    return;
                case "ACHRS04":
                    hours.AprAllocatedHours = (double) value;
                    return;
                case "ACHRS05":
                    hours.MayAllocatedHours = (double) value;
                    return;
                case "ACHRS06":
                    hours.JunAllocatedHours = (double) value;
                    return;
                case "ACHRS07":
                    hours.JulAllocatedHours = (double) value;
                    return;
                case "ACHRS08":
                    hours.AugAllocatedHours = (double) value;
                    return;
                case "ACHRS09":
                    hours.SepAllocatedHours = (double) value;
                    return;
                case "ACHRS10":
                    hours.OctAllocatedHours = (double) value;
                    return;
                case "ACHRS11":
                    hours.NovAllocatedHours = (double) value;
                    return;
                case "ACHRS12":
                    hours.DecAllocatedHours = (double) value;
                    return;
                case "ACOSTMP":
                    // A reference cast, so a null value is stored as null rather than throwing.
                    hours.OperatorStamp = (string) value;
                    return;
                // The date field replaces only the year, month and day of the stamp and keeps its
                // current hour, minute and second. For example, a stamp at 08:30:15 given a value
                // on day D becomes day D at 08:30:15.
                case "ACDSTMP":
                    {
                        DateTime date = (DateTime) value;
                        // Rebuilding the stamp from its parts drops any fraction of a second on
                        // the old stamp and leaves the result with DateTimeKind.Unspecified.
                        entity.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        return;
                    }
                // The mirror of ACDSTMP: it keeps the stamp's year, month and day and takes the
                // hour, minute and second from value. Because each case keeps the other half,
                // setting ACDSTMP and ACTSTMP in either order ends with the date from one and the
                // time from the other.
                case "ACTSTMP":
                    {
                        DateTime time = (DateTime) value;
                        // If ACDSTMP has not been set yet, the date part is whatever the entity's
                        // stamp already holds.
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                        return;
                    }
            }
        }

        /// <summary>
        /// Reads one named value from the entity, boxed in its property's type: string, ushort,
        /// bool, short or double, and DateTime for the stamps. It returns null for an object that
        /// is not a PREmpAllocatedHours and for an unknown field name. A null string property also
        /// comes back as null, so a null result alone does not show which of these cases occurred.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            VelreLor.AccountingCore.Entities.PREmpAllocatedHours hours = dataObject as VelreLor.AccountingCore.Entities.PREmpAllocatedHours;
            if (hours == null)
            {
                return null;
            }
            // The stamp cases read DateTimeStamp through this EntityBase view, the same one
            // SetField writes through.
            EntityBase<PREmpAllocatedHoursKey> entity = hours;
            switch (fieldName)
            {
                case "ACEMPID":
                    return hours.Employee;
                case "ACPRYR":
                    // Returned as a boxed ushort, the same type SetField needs, so a value read
                    // here can be written back unchanged.
                    return hours.PayrollYear;
                case "ACSLFIN":
                    // Returned as a boxed bool, matching the cast in SetField.
                    return hours.EnrolledInSelfInsuredHealthcare;
                case "ACEXM01":
                    return hours.JanExemptCode;
                case "ACEXM02":
                    return hours.FebExemptCode;
                case "ACEXM03":
                    return hours.MarExemptCode;
                case "ACEXM04":
                    return hours.AprExemptCode;
                case "ACEXM05":
                    return hours.MayExemptCode;
                case "ACEXM06":
                    return hours.JunExemptCode;
                case "ACEXM07":
                    return hours.JulExemptCode;
                case "ACEXM08":
                    return hours.AugExemptCode;
                case "ACEXM09":
                    return hours.SepExemptCode;
                case "ACEXM10":
                    return hours.OctExemptCode;
                case "ACEXM11":
                    return hours.NovExemptCode;
                case "ACEXM12":
                    return hours.DecExemptCode;
                case "ACCOV01":
                    return hours.JanCoverageCode;
                case "ACCOV02":
                    return hours.FebCoverageCode;
                case "ACCOV03":
                    return hours.MarCoverageCode;
                case "ACCOV04":
                    return hours.AprCoverageCode;
                case "ACCOV05":
                    return hours.MayCoverageCode;
                case "ACCOV06":
                    return hours.JunCoverageCode;
                case "ACCOV07":
                    return hours.JulCoverageCode;
                case "ACCOV08":
                    return hours.AugCoverageCode;
                case "ACCOV09":
                    return hours.SepCoverageCode;
                case "ACCOV10":
                    return hours.OctCoverageCode;
                case "ACCOV11":
                    return hours.NovCoverageCode;
                case "ACCOV12":
                    return hours.DecCoverageCode;
                case "ACCST01":
                    // Premium shares and allocated hours come back as boxed doubles, ready to be
                    // passed straight back to SetField.
                    return hours.JanPremiumShare;
                case "ACCST02":
                    return hours.FebPremiumShare;
                case "ACCST03":
                    return hours.MarPremiumShare;
                case "ACCST04":
                    return hours.AprPremiumShare;
                case "ACCST05":
                    return hours.MayPremiumShare;
                case "ACCST06":
                    return hours.JunPremiumShare;
                case "ACCST07":
                    return hours.JulPremiumShare;
                case "ACCST08":
                    return hours.AugPremiumShare;
                case "ACCST09":
                    return hours.SepPremiumShare;
                case "ACCST10":
                    return hours.OctPremiumShare;
                case "ACCST11":
                    return hours.NovPremiumShare;
                case "ACCST12":
                    return hours.DecPremiumShare;
                case "ACSH01":
                    return hours.JanSafeHarborCode;
                case "ACSH02":
                    return hours.FebSafeHarborCode;
                case "ACSH03":
                    return hours.MarSafeHarborCode;
                case "ACSH04":
                    return hours.AprSafeHarborCode;
                case "ACSH05":
                    return hours.MaySafeHarborCode;
                case "ACSH06":
                    return hours.JunSafeHarborCode;
                case "ACSH07":
                    return hours.JulSafeHarborCode;
                case "ACSH08":
                    return hours.AugSafeHarborCode;
                case "ACSH09":
                    return hours.SepSafeHarborCode;
                case "ACSH10":
                    return hours.OctSafeHarborCode;
                case "ACSH11":
                    return hours.NovSafeHarborCode;
                case "ACSH12":
                    return hours.DecSafeHarborCode;
                case "ACHRS01":
                    return hours.JanAllocatedHours;
                case "ACHRS02":
                    return hours.FebAllocatedHours;
                case "ACHRS03":
                    return hours.MarAllocatedHours;
                case "ACHRS04":
                    return hours.AprAllocatedHours;
                case "ACHRS05":
                    return hours.MayAllocatedHours;
                case "ACHRS06":
                    return hours.JunAllocatedHours;
                case "ACHRS07":
                    return hours.JulAllocatedHours;
                case "ACHRS08":
                    return hours.AugAllocatedHours;
                case "ACHRS09":
                    return hours.SepAllocatedHours;
                case "ACHRS10":
                    return hours.OctAllocatedHours;
                case "ACHRS11":
                    return hours.NovAllocatedHours;
                case "ACHRS12":
                    return hours.DecAllocatedHours;
                case "ACOSTMP":
                    return hours.OperatorStamp;
                // Both stamp fields return the whole DateTimeStamp, date and time together. A
                // caller that wants only the date or only the time must take that part itself.
                case "ACDSTMP":
                    return entity.DateTimeStamp;
                case "ACTSTMP":
                    return entity.DateTimeStamp;
            }
            // Reached only when fieldName matches no case, for example a name with different
            // letter case.
            return null;
        }
    }
}

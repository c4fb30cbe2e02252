/*
 * Moves eighteen vendor compliance fields between a data buffer and an IVendorMiscFlat object by
 * flat-file field name, and also carries its notes and links. Three optional dates turn DBNull
 * into null on load. One DateTimeStamp property is fed by two fields, a date part and a time part,
 * each overwriting only its own half. Objects that are not IVendorMiscFlat, and unknown field
 * names, are ignored on set and give null on get, except for GetNotes, which gives an empty
 * string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Data transformation class between the data buffer and the domain object IVendorMiscFlat.
    /// </summary>
    public class VendorMiscFlatDataMapper : IDataMapper, IDataMapperNotesAndAttachments
    {
        #region IDataMapper Members

        /// <summary>
        /// The call is passed to INotifyLoadData so the object can hold back change events while
        /// SetField runs per field. Objects without that interface are left alone.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData notify = dataObject as INotifyLoadData;
            if (notify != null)
            {
                notify.BeginLoadData();
            }
        }

        /// <summary>
        /// Counterpart of BeginLoadData; call it once the last field of a load has been set.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData notify = dataObject as INotifyLoadData;
            if (notify != null)
            {
                notify.EndLoadData();
            }
        }

        /// <summary>
        /// This is logically a constant, but unfortunately, IEnumerable does not allow you to expose a List as a constant.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on every call, so a caller that changes it does not affect later
            // calls.
            return new List<string>{
                "VMID",
                "VMVEND",
                "VMREQD",
                "VMRECD",
                "VMRECBY",
                "VMOVRRD",
                "VMREQNJ",
                "VMREQFC",
                "VMCERTN",
                "VMDESC",
                "VMTYPE",
                "VMJUR",
                "VMEFFD",
                "VMRECDT",
                "VMEXPD",
                "VMOSTMP",
                "VMDSTMP",
                "VMTSTMP",         
            };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFields = new List<string>();
            // Key 0 is VMID alone, and key 54 is VMVEND followed by VMID. Any other key number
            // throws NotImplementedException.
            switch (keyNum)
            {

                case 0:
                    keyFields.Add("VMID");
                    break;

                case 54:
                    keyFields.Add("VMVEND");
                    keyFields.Add("VMID");
                    break;

                default:
                    throw new NotImplementedException();
            }
            return keyFields;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            IVendorMiscFlat vm = dataObject as IVendorMiscFlat;
            if (vm != null)
            {
                switch (fieldName)
                {
                    case "VMID":
                        // VMID is unboxed as a double, so the buffer must supply a boxed double;
                        // any other boxed numeric type throws InvalidCastException.
                        vm.VMId = (double)value;
                        break;

                    case "VMVEND":
                        vm.VMVendor = (string)value;
                        break;

                    case "VMREQD":
                        // Boolean flags are unboxed directly, so these fields must arrive as boxed
                        // bool values.
                        vm.VMRequired = (bool)value;
                        break;

                    case "VMRECD":
                        vm.VMReceived = (bool)value;
                        break;

                    case "VMRECBY":
                        vm.VMReceivedBy = (string)value;
                        break;

                    case "VMOVRRD":
                        vm.VMOverride = (bool)value;
                        break;

                    case "VMREQNJ":
                        vm.VMRequiredOnJob = (bool)value;
                        break;

                    case "VMREQFC":
                        vm.VMRequiredForFinalCompliance = (bool)value;
                        break;

                    case "VMCERTN":
                        vm.VMCertificateNumber = (string)value;
                        break;

                    case "VMDESC":
                        vm.VMDescription = (string)value;
                        break;

                    case "VMTYPE":
                        vm.VMComplianceType = (string)value;
                        break;

                    case "VMJUR":
                        vm.VMJurisdiction = (string)value;
                        break;

                    case "VMEFFD":
                        // An empty date arrives as DBNull, which cannot be cast to DateTime?, so
                        // it is turned into null before the cast. A null value would throw here,
                        // because GetType is called on it.
                        if (value.GetType() == typeof(DBNull))
                        {
                            vm.VMEffectiveDate = null;
                        }
                        else
                        {
                            vm.VMEffectiveDate = (System.DateTime?)value;
                        }
                        break;

                    case "VMRECDT":
                        // This uses the same DBNull-to-null rule as VMEFFD.
                        if (value.GetType() == typeof(DBNull))
                        {
                            vm.VMDateReceived = null;
                        }
                        else
                        {
                            vm.VMDateReceived = (System.DateTime?)value;
                        }
                        break;

                    case "VMEXPD":
                        // This uses the same DBNull-to-null rule as VMEFFD.
                        if (value.GetType() == typeof(DBNull))
                        {
                            vm.VMDateExpired = null;
                        }
                        else
                        {
                            vm.VMDateExpired = (System.DateTime?)value;
                        }
                        break;

                    case "VMOSTMP":
                        vm.OperatorStamp = (string)value;
                        break;

                    case "VMDSTMP":
                        // Takes only the year, month and day from the value and keeps the hour,
                        // minute and second already on DateTimeStamp. For example, a stamp at
                        // 14:30:15 keeps 14:30:15 on the new day. Fractions of a second are
                        // dropped.
                        System.DateTime date = (System.DateTime)value;
                        vm.DateTimeStamp = new System.DateTime(date.Year, date.Month, date.Day, vm.DateTimeStamp.Hour, vm.DateTimeStamp.Minute, vm.DateTimeStamp.Second);
                        break;

                    case "VMTSTMP":
                        // Mirror of VMDSTMP: keeps the stamp's day and takes the hour, minute and
                        // second from the value. Because each field writes only its own half,
                        // loading both in either order gives the same stamp.
                        System.DateTime time = (System.DateTime)value;
                        vm.DateTimeStamp = new System.DateTime(vm.DateTimeStamp.Year, vm.DateTimeStamp.Month, vm.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            IVendorMiscFlat vm = dataObject as IVendorMiscFlat;
            // Null comes back for unknown field names and for objects that are not
            // IVendorMiscFlat.
            object returnValue = null;
            if (vm != null)
            {
                switch (fieldName)
                {
                    case "VMID":
                        returnValue = vm.VMId;
                        break;

                    case "VMVEND":
                        returnValue = vm.VMVendor;
                        break;

                    case "VMREQD":
                        returnValue = vm.VMRequired;
                        break;

                    case "VMRECD":
                        returnValue = vm.VMReceived;
                        break;

                    case "VMRECBY":
                        returnValue = vm.VMReceivedBy;
                        break;

                    case "VMOVRRD":
                        returnValue = vm.VMOverride;
                        break;

                    case "VMREQNJ":
                        returnValue = vm.VMRequiredOnJob;
                        break;

                    case "VMREQFC":
                        returnValue = vm.VMRequiredForFinalCompliance;
                        break;

                    case "VMCERTN":
                        returnValue = vm.VMCertificateNumber;
                        break;

                    case "VMDESC":
                        returnValue = vm.VMDescription;
                        break;

                    case "VMTYPE":
                        returnValue = vm.VMComplianceType;
                        break;

                    case "VMJUR":
                        returnValue = vm.VMJurisdiction;
                        break;

                    case "VMEFFD":
                        // A nullable date with no value boxes to a null reference, so an empty
                        // date reads back as null, not DBNull.
                        returnValue = vm.VMEffectiveDate;
                        break;

                    case "VMRECDT":
                        returnValue = vm.VMDateReceived;
                        break;

                    case "VMEXPD":
                        returnValue = vm.VMDateExpired;
                        break;

                    case "VMOSTMP":
                        returnValue = vm.OperatorStamp;
                        break;

                    case "VMDSTMP":
                        // Both stamp fields return the whole DateTimeStamp; it is not split into
                        // date and time here.
                        returnValue = vm.DateTimeStamp;
                        break;

                    case "VMTSTMP":
                        returnValue = vm.DateTimeStamp;
                        break;

                }
            }
            return returnValue;
        }

        #endregion //IDataMapper Members


        #region IDataMapperNotesAndAttachments Members
        /// <summary>
        /// Returns the object's Links, or null when the object is not an IVendorMiscFlat.
        /// </summary>
        public ArrayList GetLinks(object dataObject)
        {
            IVendorMiscFlat vm = dataObject as IVendorMiscFlat;
            ArrayList returnValue = null;
            if (vm != null)
            {
                returnValue = vm.Links;
            }
            return returnValue;
        }

        public string GetNotes(object dataObject)
        {
            IVendorMiscFlat vm = dataObject as IVendorMiscFlat;
            // Unlike GetLinks, the fallback here is string.Empty rather than null.
            string returnValue = string.Empty;
            if (vm != null)
            {
                returnValue = vm.Notes;
            }
            return returnValue;
        }

        /// <summary>
        /// Objects that are not IVendorMiscFlat are ignored.
        /// </summary>
        public void SetLinks(object dataObject, ArrayList value)
        {
            IVendorMiscFlat vm = dataObject as IVendorMiscFlat;
            if (vm != null)
            {
                vm.Links = value;
            }
        }

        /// <summary>
        /// Objects that are not IVendorMiscFlat are ignored.
        /// </summary>
        public void SetNotes(object dataObject, string value)
        {
            IVendorMiscFlat vm = dataObject as IVendorMiscFlat;
            if (vm != null)
            {
                vm.Notes = value;
            }
        }
        #endregion //IDataMapperNotesAndAttachments Members
    }
}

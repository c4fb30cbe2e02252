/*
 * Translates between ABAddress entity objects and CRE record fields, which are addressed by short
 * field codes. SetField and GetField switch on those codes to write or read entity properties.
 * GetFields lists the codes to load, including the operator, date and time stamp codes, which have
 * no entry in either mapping dictionary. GetKeyFields names the fields behind three key numbers.
 * BeginLoadData and EndLoadData bracket a load by passing the call on to the object when it
 * implements INotifyLoadData, and GetFieldMapping resolves entity property names through
 * FieldMappings.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Provides functionality to map fields of a typed Address entity instance to CRE record properties
    /// </summary>
    public class ABAddressDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Creates an instance of <see cref="ABAddressDataMapper"/>
        /// </summary>
        /// <param name="getFieldDefDelegate">Delegate that provides information about metadata fields.</param>
        public ABAddressDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        #region IEnhancedDataMapper Implementation

        /// <summary>
        /// Prepares <paramref name="dataObject"/> to be loaded with data.
        /// </summary>
        /// <param name="dataObject">Data object.</param>
        public void BeginLoadData(object dataObject)
        {
            // The as cast yields null both for a null argument and for objects that do not
            // implement INotifyLoadData, so those objects are skipped without an exception.
            INotifyLoadData notifyDataObject = dataObject as INotifyLoadData;

            if (notifyDataObject != null)
            {
                notifyDataObject.BeginLoadData();
            }
        }

        /// <summary>
        /// Notifies <paramref name="dataObject"/> that the process of loading data has completed.
        /// </summary>
        /// <param name="dataObject">Data object.</param>
        public void EndLoadData(object dataObject)
        {
            // Same pattern as BeginLoadData: only objects implementing INotifyLoadData receive the
            // end notification, and anything else is ignored.
            INotifyLoadData notifyDataObject = dataObject as INotifyLoadData;

            if (notifyDataObject != null)
            {
                notifyDataObject.EndLoadData();
            }
        }
        #endregion

        /// <summary>
        /// Fields being mapped.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"ContactID", "ACTID"},
            {"AddressType", "ATYPE"},
            {"Address1", "AADD1"},
            {"Address2", "AADD2"},
            {"Address3", "AADD3"},
            {"Address4", "AADD4"},
            {"City", "ACITY"},
            {"State", "ASTATE"},
            {"PostalCode", "APSTLCD"},
            {"Country", "ACNTRY"},
            {"RowID", "ARWID"},
            {"RowVersion", "ARWVR"}
        };

        /// <summary>
        /// CRE fields mapped to corresponding Address entity properties.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            {"ACTID", "ContactID"},
            {"ATYPE", "AddressType"},
            {"AADD1", "Address1"},
            {"AADD2", "Address2"},
            {"AADD3", "Address3"},
            {"AADD4", "Address4"},
            {"ACITY", "City"},
            {"ASTATE", "State" },
            {"APSTLCD", "PostalCode"},
            {"ACNTRY", "Country" },
            {"ARWID", "RowID"},
            {"ARWVR", "RowVersion"}
        };

        #region IDataMapper Implementation

        /// <summary>
        /// Gets field names to be loaded on each <see cref="ABAddress"/> from CRE. 
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on every call, so a caller can change it without affecting later
            // calls. AOSTMP, ADSTMP and ATSTMP are loaded here and handled by SetField and
            // GetField, but GetFieldMapping cannot resolve them because FieldMappings has no
            // property for them.
            return new List<string>
            {
                "ACTID",
                "ATYPE",
                "AADD1",
                "AADD2",
                "AADD3",
                "AADD4",
                "ACITY",
                "ASTATE",
                "APSTLCD",
                "ACNTRY",
                "AOSTMP",
                "ADSTMP",
                "ATSTMP",
                "ARWID",
                "ARWVR"
            };
        }

        /// <summary>
        /// Gets the CRE field names that make up the key with number <paramref name="keyNum"/>.
        /// </summary>
        /// <param name="keyNum">Key number.</param>
        /// <returns>Key field names.</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fieldNames = new List<string>();

            // Key 0 is a composite key whose fields come back in order, ACTID then ATYPE. Keys 32
            // and 33 each consist of one field, ARWID and ARWVR.
            switch (keyNum)
            {
                case 0:
                    fieldNames.Add("ACTID");
                    fieldNames.Add("ATYPE");
                    break;
                case 32:
                    fieldNames.Add("ARWID");
                    break;
                case 33:
                    fieldNames.Add("ARWVR");
                    break;
                default:
                    // Any other key number, for example 1, throws NotImplementedException rather
                    // than returning an empty list.
                    throw new NotImplementedException();
            }

            return fieldNames;
        }

        /// <summary>
        /// Sets value for a specific field on <paramref name="dataObject"/>.
        /// </summary>
        /// <param name="dataObject"><see cref="ABAddress"/> instance.</param>
        /// <param name="fieldName">CRE field name</param>
        /// <param name="value">Value to set.</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null or non-ABAddress object leaves the method without any change, and an
            // unrecognised field name falls through the switch with no effect.
            var entity = dataObject as ABAddress;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "ACTID":
                        entity.ContactID = (string)value;
                        break;
                    case "ATYPE":
                        // This is an unboxing cast, so the value must be a boxed Int16. A boxed
                        // Int32 throws InvalidCastException, and a null value throws
                        // NullReferenceException. The string casts in the other cases accept null.
                        entity.AddressType = (Int16)value;
                        break;
                    case "AADD1":
                        entity.Address1 = (string)value;
                        break;
                    case "AADD2":
                        entity.Address2 = (string)value;
                        break;
                    case "AADD3":
                        entity.Address3 = (string)value;
                        break;
                    case "AADD4":
                        entity.Address4 = (string)value;
                        break;

                    case "ACITY":
                        entity.City = (string)value;
                        break;
                    case "ASTATE":
                        entity.State = (string)value;
                        break;
                    case "APSTLCD":
                        entity.PostalCode = (string)value;
                        break;
                    case "ACNTRY":
                        entity.Country = (string)value;
                        break;
                  
                    case "AOSTMP":
                        entity.OperatorStamp = (string) value;
                        break;
                    case "ADSTMP":
                        // The date stamp and the time stamp both feed the single DateTimeStamp
                        // property. ADSTMP replaces only the year, month and day and keeps the
                        // current hour, minute and second. If the stamp reads 10:15:30, the result
                        // is the new day at 10:15:30. Milliseconds are dropped, and the result has
                        // DateTimeKind.Unspecified.
                        var dt = (DateTime) value;
                        entity.DateTimeStamp = new DateTime(dt.Year, dt.Month, dt.Day, entity.DateTimeStamp.Hour,
                            entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    case "ATSTMP":
                        // ATSTMP replaces only the hour, minute and second, and the date part of
                        // the incoming value is ignored. Because each case keeps the other half,
                        // loading ADSTMP and ATSTMP in either order gives the date from ADSTMP and
                        // the time from ATSTMP.
                        var ts = (DateTime) value;
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month,
                            entity.DateTimeStamp.Day, ts.Hour, ts.Minute, ts.Second);
                        break;
                    case "ARWID":
                        entity.RowID = (string)value;
                        break;
                    case "ARWVR":
                        entity.RowVersion = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Gets value for a specific field on <paramref name="dataObject"/>.
        /// </summary>
        /// <param name="dataObject"><see cref="ABAddress"/> instance.</param>
        /// <param name="fieldName">CRE field name</param>
        public object GetField(object dataObject, string fieldName)
        {
            
            var entity = dataObject as ABAddress;
            // The value stays null for a non-ABAddress object or an unknown field name, so the
            // result looks the same as a property that is itself null.
            object value = null;

            if (entity != null)
            {
                switch (fieldName)
                {
                    case "ACTID":
                        value = entity.ContactID;
                        break;
                    case "ATYPE":
                        value = entity.AddressType;
                        break;
                    case "AADD1":
                        value = entity.Address1;
                        break;
                    case "AADD2":
                        value = entity.Address2;
                        break;
                    case "AADD3":
                        value = entity.Address3;
                        break;
                    case "AADD4":
                        value = entity.Address4;
                        break;

                    case "ACITY":
                        value = entity.City;
                        break;
                    case "ASTATE":
                        value = entity.State;
                        break;
                    case "APSTLCD":
                        value = entity.PostalCode;
                        break;
                    case "ACNTRY":
                        value = entity.Country;
                        break;
                   
                    case "AOSTMP":
                        value = entity.OperatorStamp;
                        break;
                    // Both ADSTMP and ATSTMP return the whole DateTimeStamp, not only its date or
                    // its time part.
                    case "ADSTMP":
                        value = entity.DateTimeStamp;
                        break;
                    case "ATSTMP":
                        value = entity.DateTimeStamp;
                        break;
                    case "ARWID":
                        value = entity.RowID;
                        break;
                    case "ARWVR":
                        value = entity.RowVersion;
                        break;
                }
            }

            return value;
        }

        /// <summary>
        /// Get the CRE field name mapped to the entity's <paramref name="propertyName"/>.
        /// </summary>
        /// <param name="propertyName">Name of the entity's property.</param>
        /// <returns>Field Name</returns>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string creFieldName;

            // The lookup uses the dictionary's default comparer, which is case-sensitive, and an
            // unknown name leaves creFieldName null. For example, "City" returns "ACITY", while
            // "city" and "OperatorStamp" both return null.
            FieldMappings.TryGetValue(propertyName, out creFieldName);

            return creFieldName;
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// Delegate that provides information on metadata fields.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        #endregion
    }
}

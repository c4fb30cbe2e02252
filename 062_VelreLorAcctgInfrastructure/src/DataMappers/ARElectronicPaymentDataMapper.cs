/*
 * Translates between the named columns of a stored electronic-payment record and the properties of
 * a ReceivableElectronicPayment object, in both directions. GetFields and GetKeyFields tell the
 * data provider which columns exist and which one identifies a row. Loading runs BeginLoadData,
 * then SetField once per column, then EndLoadData, and GetField reads a column's value back off
 * the object. Most columns map one-to-one onto a property through a plain cast, but the separate
 * date-stamp and time-stamp columns are merged into, and read from, a single DateTimeStamp
 * property. Notes and links travel outside the column list, through the four notes-and-attachments
 * methods at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Data Mapper for ARElectronicPayment entities
    /// </summary>
    public class ARElectronicPaymentDataMapper : IDataMapper, IDataMapperNotesAndAttachments
    {
        #region IDataMapper Interface

        /// <summary>
        /// Called by the Data Provider when loading and saving data. After the call, the Data Provider can only
        /// query or call SetField on the Data Object, so its opportunity to throw events or generate a different
        /// graph of objects or disallow getting new data is gone. This is the data mapper's only opportunity
        /// to do so.
        /// </summary>
        /// <param name="dataObject">Data Object being loaded or saved.</param>
        public void BeginLoadData(Object dataObject)
        {
            // The as-cast yields null for any object that does not implement INotifyLoadData, so
            // such objects pass through with no notification and no exception.
            INotifyLoadData dataItem = dataObject as INotifyLoadData;
            if (dataItem != null)
            {
                dataItem.BeginLoadData();
            }
        }

        /// <summary>
        /// Called by the data provider when the Data Object enters the Save state. At this point the Data
        /// Object has all of its name value pair fields and can therefore build or update whatever custom fields and
        /// have other items that it needs for validation.
        /// </summary>
        /// <param name="dataObject">Data Object being loaded or saved.</param>
        public void EndLoadData(Object dataObject)
        {
            // The object's EndLoadData runs only if it implements INotifyLoadData, mirroring
            // BeginLoadData so that the two notifications stay paired for the same kinds of
            // object.
            INotifyLoadData dataItem = dataObject as INotifyLoadData;
            if (dataItem != null)
            {
                dataItem.EndLoadData();
            }
        }

        /// <summary>
        /// Return a list of the fields that this data mapper handles. All other fields will be
        /// ignored. Note that primary keys are captured via the GetKeyFields method.
        /// </summary>
        /// <returns>IEnumerable of the field names that this mapper handles.</returns>
        public IEnumerable<string> GetFields()
        {
            // Every name here has a matching case in both SetField and GetField; a name added here
            // without those cases would be silently ignored when set and read back as null. EPID
            // appears both here and in GetKeyFields, and EPDSTMP and EPTSTMP are two columns
            // backed by one property.
            List<string> fields = new List<string>() { "EPID", "EPLNKD", "EPVOID", "EPBANK", "EPCUST", "EPDATE", "EPTIME", "EPMRID", "EPMRKEY", "EPAUTH", 
                                                        "EPAVS", "EPCVV", "EPVAN", "EPTRNID", "EPACCLF", "EPPDESC", "EPPAMT", "EPPTYPE", "EPPTYPA", "EPTXAMT",
                                                        "EPSHAMT", "EPREF1", "EPREF2", "EPFNAME", "EPMI","EPLNAME", "EPNAME", "EPADDR1", "EPADDR2", "EPCITY",
                                                        "EPSTATE", "EPZIP", "EPCNTRY", "EPEMAIL", "EPPHONE", "EPFAX", "EPOSTMP", "EPDSTMP", "EPTSTMP"};
            // A new list is built on each call, so a caller that modifies the returned list does
            // not affect later calls.
            return fields;
        }

        /// <summary>
        /// Return a list of the fields that make up the identifier or rowid of the underlying data.
        /// </summary>
        /// <param name="keyNum">Identifier or rowid of the underlying data.</param>
        /// <returns>IEnumerable of the fields that make up identifier or rowid of the underlying data.</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFields = new List<string>();
            // Only key number 0 is defined, a single-column key on EPID; any other keyNum raises
            // NotImplementedException rather than returning an empty list.
            if (keyNum == 0)
            {                
                keyFields.Add("EPID");
            }
            else
            {
                throw new NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        /// Set a field to a given value.
        /// </summary>
        /// <param name="dataObject">Data Object being loaded or saved.</param>
        /// <param name="fieldName">Field to get or set.</param>
        /// <param name="value">Value to set the field to.</param>
        public void SetField(Object dataObject, string fieldName, Object value)
        {
            // The as-cast turns any object that is not a ReceivableElectronicPayment, including
            // null, into null, and the whole method then does nothing.
            ReceivableElectronicPayment receivableElectronicPayment = dataObject as ReceivableElectronicPayment;
            if (receivableElectronicPayment != null)
            {
                // Names are matched exactly and case-sensitively; a name with no case falls out of
                // the switch without changing the object or throwing.
                switch (fieldName)
                {
                    case "EPID":
                        // A direct cast from object succeeds only when value is a string or null;
                        // any other boxed type throws InvalidCastException, and the same holds for
                        // every string column below.
                        receivableElectronicPayment.ElectronicPaymentID = (string)value;
                        break;
                    case "EPLNKD":
                        // Unboxing to bool requires a boxed bool; a null value throws
                        // NullReferenceException and any other type throws InvalidCastException.
                        receivableElectronicPayment.Linked = (bool)value;
                        break;
                    case "EPVOID":
                        receivableElectronicPayment.Voided = (bool)value;
                        break;
                    case "EPBANK":
                        receivableElectronicPayment.BankAccount = (string)value;
                        break;
                    case "EPCUST":
                        receivableElectronicPayment.Customer = (string)value;
                        break;
                    case "EPDATE":
                        // Database nulls arrive as DBNull and become a null PaymentDate. The check
                        // calls GetType on value, so value itself is expected to be a non-null
                        // reference here: either DBNull or a boxed DateTime.
                        if (value.GetType() == typeof(System.DBNull))
                        {
                            receivableElectronicPayment.PaymentDate = null;
                        }
                        else
                        {
                            // A boxed DateTime can be unboxed straight to DateTime?, giving a
                            // PaymentDate that has a value.
                            receivableElectronicPayment.PaymentDate = (DateTime?)value;
                        }
                        break;
                    case "EPTIME":
                        // Same DBNull handling as EPDATE, kept in its own nullable PaymentTime
                        // property rather than merged into PaymentDate.
                        if (value.GetType() == typeof(System.DBNull))
                        {
                            receivableElectronicPayment.PaymentTime = null;
                        }
                        else
                        {
                            receivableElectronicPayment.PaymentTime = (DateTime?)value;
                        }
                        break;
                    case "EPMRID":
                        receivableElectronicPayment.MerchantID = (string)value;
                        break;
                    case "EPMRKEY":
                        receivableElectronicPayment.MerchantKey = (string)value;
                        break;
                    case "EPAUTH":
                        receivableElectronicPayment.AuthCode = (string)value;
                        break;
                    case "EPAVS":
                        receivableElectronicPayment.AVSResult = (string)value;
                        break;
                    case "EPCVV":
                        receivableElectronicPayment.CVVResult = (string)value;
                        break;
                    case "EPVAN":
                        receivableElectronicPayment.VANReference = (string)value;
                        break;
                    case "EPTRNID":
                        receivableElectronicPayment.TransactionID = (string)value;
                        break;
                    case "EPACCLF":
                        receivableElectronicPayment.AccountLastFour = (string)value;
                        break;
                    case "EPPDESC":
                        receivableElectronicPayment.PaymentDescription = (string)value;
                        break;
                    case "EPPAMT":
                        // Unboxing to double requires exactly a boxed double; a boxed decimal,
                        // float or int throws InvalidCastException even when the number would fit.
                        // TaxAmount and ShippingAmount below follow the same rule.
                        receivableElectronicPayment.Amount = (double)value;
                        break;
                    case "EPPTYPE":
                        receivableElectronicPayment.PaymentTypeID = (string)value;
                        break;
                    case "EPPTYPA":
                        receivableElectronicPayment.PaymentType = (string)value;
                        break;
                    case "EPTXAMT":
                        receivableElectronicPayment.TaxAmount = (double)value;
                        break;
                    case "EPSHAMT":
                        receivableElectronicPayment.ShippingAmount = (double)value;
                        break;
                    case "EPREF1":
                        receivableElectronicPayment.Reference1 = (string)value;
                        break;
                    case "EPREF2":
                        receivableElectronicPayment.Reference2 = (string)value;
                        break;
                    case "EPFNAME":
                        receivableElectronicPayment.FirstName = (string)value;
                        break;
                    case "EPMI":
                        receivableElectronicPayment.MiddleInitial = (string)value;
                        break;
                    case "EPLNAME":
                        receivableElectronicPayment.LastName = (string)value;
                        break;
                    case "EPNAME":
                        receivableElectronicPayment.PayerName = (string)value;
                        break;
                    case "EPADDR1":
                        receivableElectronicPayment.Address1 = (string)value;
                        break;
                    case "EPADDR2":
                        receivableElectronicPayment.Address2 = (string)value;
                        break;
                    case "EPCITY":
                        receivableElectronicPayment.City = (string)value;
                        break;
                    case "EPSTATE":
                        receivableElectronicPayment.State = (string)value;
                        break;
                    case "EPZIP":
                        receivableElectronicPayment.Zip = (string)value;
                        break;
                    case "EPCNTRY":
                        receivableElectronicPayment.Country = (string)value;
                        break;
                    case "EPEMAIL":
                        receivableElectronicPayment.EmailAddress = (string)value;
                        break;
                    case "EPPHONE":
                        receivableElectronicPayment.Telephone = (string)value;
                        break;
                    case "EPFAX":
                        receivableElectronicPayment.Fax = (string)value;
                        break;
                    case "EPOSTMP":
                        receivableElectronicPayment.OperatorStamp = (string)value;
                        break;
                    case "EPDSTMP":
                        // Date-stamp column: only Year, Month and Day are taken from value, while
                        // Hour, Minute and Second are kept from the current DateTimeStamp. For
                        // example, if the stamp currently reads 14:30:15 on some earlier day and
                        // value carries a new day, the result is that new day at 14:30:15. Because
                        // each stamp column keeps the other's half, EPDSTMP and EPTSTMP can be set
                        // in either order and still combine.
                        DateTime dateStamp = (DateTime)value;
                        // The six-argument constructor drops any fraction of a second and yields a
                        // DateTimeKind of Unspecified, whatever the kinds of the two source
                        // values.
                        receivableElectronicPayment.DateTimeStamp = new DateTime(dateStamp.Year, dateStamp.Month, dateStamp.Day,
                                                                receivableElectronicPayment.DateTimeStamp.Hour, receivableElectronicPayment.DateTimeStamp.Minute, receivableElectronicPayment.DateTimeStamp.Second);
                        break;
                    case "EPTSTMP":
                        // Time-stamp column: the reverse of EPDSTMP, keeping the current stamp's
                        // Year, Month and Day and taking only Hour, Minute and Second from value.
                        // With a stored day D at 00:00:00 and a value at 09:05:40, the stamp
                        // becomes D at 09:05:40; any milliseconds in value are lost.
                        DateTime timeStamp = (DateTime)value;
                        receivableElectronicPayment.DateTimeStamp = new DateTime(receivableElectronicPayment.DateTimeStamp.Year, receivableElectronicPayment.DateTimeStamp.Month, receivableElectronicPayment.DateTimeStamp.Day,
                                                                timeStamp.Hour, timeStamp.Minute, timeStamp.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Get a field from a given object.
        /// </summary>
        /// <param name="dataObject">Data Object being loaded or saved.</param>
        /// <param name="fieldName">Field getting.</param>
        /// <returns>Value of the the requested field.</returns>
        public Object GetField(Object dataObject, string fieldName)
        {
            // Same type filter as SetField; for any other object, null included, the method
            // returns null.
            ReceivableElectronicPayment receivableElectronicPayment = dataObject as ReceivableElectronicPayment;
            Object value = null;

            if (receivableElectronicPayment != null)
            {
                // An unmatched field name leaves value at null, so an unknown name and a property
                // holding null look the same to the caller.
                switch (fieldName)
                {
                    case "EPID":
                        value = receivableElectronicPayment.ElectronicPaymentID;
                        break;
                    case "EPLNKD":
                        value = receivableElectronicPayment.Linked;
                        break;
                    case "EPVOID":
                        value = receivableElectronicPayment.Voided;
                        break;
                    case "EPBANK":
                        value = receivableElectronicPayment.BankAccount;
                        break;
                    case "EPCUST":
                        value = receivableElectronicPayment.Customer;
                        break;
                    case "EPDATE":
                        // Boxing a DateTime? without a value produces a null reference, so an
                        // empty PaymentDate comes back as null, not as the DBNull that SetField
                        // accepts.
                        value = receivableElectronicPayment.PaymentDate;
                        break;
                    case "EPTIME":
                        value = receivableElectronicPayment.PaymentTime;
                        break;
                    case "EPMRID":
                        value = receivableElectronicPayment.MerchantID;
                        break;
                    case "EPMRKEY":
                        value = receivableElectronicPayment.MerchantKey;
                        break;
                    case "EPAUTH":
                        value = receivableElectronicPayment.AuthCode;
                        break;
                    case "EPAVS":
                        value = receivableElectronicPayment.AVSResult;
                        break;
                    case "EPCVV":
                        value = receivableElectronicPayment.CVVResult;
                        break;
                    case "EPVAN":
                        value = receivableElectronicPayment.VANReference;
                        break;
                    case "EPTRNID":
                        value = receivableElectronicPayment.TransactionID;
                        break;
                    case "EPACCLF":
                        value = receivableElectronicPayment.AccountLastFour;
                        break;
                    case "EPPDESC":
                        value = receivableElectronicPayment.PaymentDescription;
                        break;
                    case "EPPAMT":
                        // Returned as a boxed double, the same type SetField requires for this
                        // column.
                        value = receivableElectronicPayment.Amount;
                        break;
                    case "EPPTYPE":
                        value = receivableElectronicPayment.PaymentTypeID;
                        break;
                    case "EPPTYPA":
                        value = receivableElectronicPayment.PaymentType;
                        break;
                    case "EPTXAMT":
                        value = receivableElectronicPayment.TaxAmount;
                        break;
                    case "EPSHAMT":
                        value = receivableElectronicPayment.ShippingAmount;
                        break;
                    case "EPREF1":
                        value = receivableElectronicPayment.Reference1;
                        break;
                    case "EPREF2":
                        value = receivableElectronicPayment.Reference2;
                        break;
                    case "EPFNAME":
                        value = receivableElectronicPayment.FirstName;
                        break;
                    case "EPMI":
                        value = receivableElectronicPayment.MiddleInitial;
                        break;
                    case "EPLNAME":
                        value = receivableElectronicPayment.LastName;
                        break;
                    case "EPNAME":
                        value = receivableElectronicPayment.PayerName;
                        break;
                    case "EPADDR1":
                        value = receivableElectronicPayment.Address1;
                        break;
                    case "EPADDR2":
                        value = receivableElectronicPayment.Address2;
                        break;
                    case "EPCITY":
                        value = receivableElectronicPayment.City;
                        break;
                    case "EPSTATE":
                        value = receivableElectronicPayment.State;
                        break;
                    case "EPZIP":
                        value = receivableElectronicPayment.Zip;
                        break;
                    case "EPCNTRY":
                        value = receivableElectronicPayment.Country;
                        break;
                    case "EPEMAIL":
                        value = receivableElectronicPayment.EmailAddress;
                        break;
                    case "EPPHONE":
                        value = receivableElectronicPayment.Telephone;
                        break;
                    case "EPFAX":
                        value = receivableElectronicPayment.Fax;
                        break;
                    case "EPOSTMP":
                        value = receivableElectronicPayment.OperatorStamp;
                        break;
                    case "EPDSTMP":
                        // Both stamp columns return the whole DateTimeStamp unchanged; no split is
                        // done here, so the value for EPDSTMP still carries the time of day and
                        // the value for EPTSTMP still carries the date.
                        value = receivableElectronicPayment.DateTimeStamp;
                        break;
                    case "EPTSTMP":
                        value = receivableElectronicPayment.DateTimeStamp;
                        break;
                }
            }
            return value;
        }

        #endregion IDataMapper Interface

        #region IDataMapperNotes_Attachments Interface

        /// <summary>
        /// Get the Links property of a ReceivableElectronicPayment.
        /// </summary>
        /// <param name="dataObject">Data object (ReceivableElectronicPayment) whose Links property you wish to get.</param>                
        /// <returns>Contents of the Links property.</returns>
        public ArrayList GetLinks(Object dataObject)
        {
            // GetLinks returns null when dataObject is not a ReceivableElectronicPayment, whereas
            // GetNotes falls back to an empty string in the same case.
            ReceivableElectronicPayment receivableElectronicPayment = dataObject as ReceivableElectronicPayment;
            ArrayList links = null;

            if (receivableElectronicPayment != null)
            {
                links = receivableElectronicPayment.Links;
            }
            return links;
        }

        /// <summary>
        /// Get the Notes property of a ReceivableElectronicPayment.
        /// </summary>
        /// <param name="dataObject">Data object (ReceivableElectronicPayment) whose Notes property you wish to get.</param>                
        /// <returns>Contents of the Notes property.</returns>
        public string GetNotes(Object dataObject)
        {
            ReceivableElectronicPayment receivableElectronicPayment = dataObject as ReceivableElectronicPayment;
            // Starts as an empty string so that a non-matching object yields an empty string
            // rather than null; for a matching payment, its own Notes value is returned as is.
            string notes = string.Empty;

            if (receivableElectronicPayment != null)
            {
                notes = receivableElectronicPayment.Notes;
            }

            return notes;
        }

        /// <summary>
        /// Set the Links property of a ReceivableElectronicPayment.
        /// </summary>
        /// <param name="dataObject">Data object (ReceivableElectronicPayment) whose Links property you wish to set.</param>
        /// <param name="value">Contents of the Links property.</param>
        public void SetLinks(object dataObject, ArrayList value)
        {
            // A non-matching object is left untouched and no error is raised, the same silent
            // filter used by the other methods here.
            ReceivableElectronicPayment receivableElectronicPayment = dataObject as ReceivableElectronicPayment;

            if (receivableElectronicPayment != null)
            {
                // ArrayList is a reference type, so the payment is given the caller's list
                // instance itself; the assignment does not copy its elements.
                receivableElectronicPayment.Links = value;
            }
        }

        /// <summary>
        /// Set the Notes property of a ReceivableElectronicPayment.
        /// </summary>
        /// <param name="dataObject">Data object (ReceivableElectronicPayment) whose Notes property you wish to set.</param>
        /// <param name="value">Contents of the Notes property.</param>
        public void SetNotes(object dataObject, string value)
        {
            ReceivableElectronicPayment receivableElectronicPayment = dataObject as ReceivableElectronicPayment;

            if (receivableElectronicPayment != null)
            {
                // The string is stored as given, null or empty included, with no trimming or
                // validation in this method.
                receivableElectronicPayment.Notes = value;
            }
        }

        #endregion IDataMapperNotes_Attachments Interface
    }
}

using System;
using System.Collections.Generic;
using System.Xml;
using Sage.Messaging;
using Sage.MINOVIO.WebServices.Framework;
using Sage.MINOVIO.WebServices.Resources;

namespace Sage.MINOVIO.WebServices.DataObjects
{
    /// <summary>
    /// This class maps one back-end Person record to and from change records. Phones and the
    /// primary address are attributes of that record, not separate entities.
    /// </summary>
    public class Person : SageStoDataWrapper
    {
        #region Entity defined strings

        public static string CHANGE_PRIMARYPERSON = "PrimaryPerson";
        public static string CHANGE_PERSON_ID = "ID";
        public const string CHANGE_PERSON_TYPE = "Type";
        public const string CHANGE_PERSON_SALUTATION = "Salutation";
        public const string CHANGE_PERSON_FIRSTNAME = "FirstName";
        public const string CHANGE_PERSON_LASTNAME = "LastName";
        public const string CHANGE_PERSON_MIDDLENAME = "MiddleName";
        public const string CHANGE_PERSON_SUFFIX = "Suffix";
        public const string CHANGE_PERSON_GENDER = "Gender";
        public const string CHANGE_PERSON_TITLE = "Title";
        public const string CHANGE_PERSON_TITLECODE = "TitleCode";
        public const string CHANGE_PERSON_DEPARTMENT = "Department";
        public const string CHANGE_PERSON_STATUS = "Status";
        public const string CHANGE_PERSON_SOURCE = "Source";
        public const string CHANGE_PERSON_TERRITORY = "Territory";
        public const string CHANGE_PERSON_WEBSITE = "WebSite";
        public const string CHANGE_PERSON_ACCOUNTID = "AccountID";

        #endregion

        #region Sage.Messaging message name constants

        public static string GET_TARGETS_MESSAGE = "GetPersons";
        public static string GET_TARGETS_MESSAGE_BY_DATE = "GetPersonsUpdatedAfterDateTime";
        /// <summary>
        /// This message fetches one person by primary key, both before an update and in the address
        /// and phone paths.
        /// </summary>
        private const string GET_TARGET_MESSAGE = "GetPerson";
        private const string CREATE_TARGET_MESSAGE = "InsertPerson";
        private const string DELETE_TARGET_MESSAGE = "DeletePerson";
        private const string UPDATE_TARGET_MESSAGE = "UpdatePerson";
        private const string TARGET_ENTITY_TYPE = "Person";

        #endregion Sage.Messaging message name constants

        #region  Sage.Messaging resource name constants

        // This Message element name should not be confused with the Person.Type (Business/Private) element name.
        // In the context of a person CUSTOM_FIELD->Person.Type is not the same as ENTITY_INFO->Type.
        private const string PERSON_NAME = "Name";

        private const string PERSON_SORT_AS = "SortAs";
        private const string COMPANY_ID = "CompanyID";
        private const string WEB_ADDRESS = "WebAddress";
        private const string JOB_TITLE = "JobTitle";
        private const string BUSINESS_PHONE = "BusinessPhone";
        private const string BUSINESS_FAX = "BusinessFax";
        private const string OTHER_PHONE1 = "OtherPhone1";
        private const string MOBILE_PHONE = "MobilePhone";
        private const string PAGER = "Pager";

        #endregion Sage.Messaging resource name constants

        private PhoneParser _phoneParser = new PhoneParser();

        public Person(string userName, string password, string companyName)
            : base(userName, password, companyName)
        {
        }

        #region Template methods implementation

        /// <summary>
        /// A null here means this class gives no entity name for delete logging.
        /// </summary>
        protected virtual string DeleteLogEntityName => null;

        /// <summary>
        /// Gets the Sage.STO.WebServices message to used to get a collection of persons.
        /// </summary>
        protected override string GetTargetsMessage => GET_TARGETS_MESSAGE;

        /// <summary>
        /// Gets the sage.STO.WebServices message use to get a collection of persons by date.
        /// </summary>
        protected override string GetTargetsMessageByDate => GET_TARGETS_MESSAGE_BY_DATE;

        /// <summary>
        /// Gets the Sage.STO.WebServices message to use when getting a person.
        /// </summary>
        protected override string GetTargetMessage => GET_TARGET_MESSAGE;

        /// <summary>
        /// Gets the date parameter to be used on RM Persons.GetUpdatedAfterDateTime calls.
        /// This implementation is specific to the Person xml expected by RM.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        protected override string GetDateParameter(string date)
        {
            // The date goes into the attribute unescaped, so the caller must pass a value with no
            // quotes in it.
            return $"<Person DateTimeStamp=\"{date}\"/>";
        }

        /// <summary>
        /// Gets the Sage.STO.WebServices message to use when creating a person.
        /// </summary>
        protected override string CreateTargetMessage => CREATE_TARGET_MESSAGE;

        /// <summary>
        /// Gets the Sage.STO.WebServices message to use when deleting a person.
        /// </summary>
        protected override string DeleteTargetMessage => DELETE_TARGET_MESSAGE;

        /// <summary>
        /// Gets the Sage.STO.WebServices message to use when updating a person.
        /// </summary>
        protected override string UpdateTargetMessage => UPDATE_TARGET_MESSAGE;

        /// <summary>
        /// Gets the sage.STO.WebServices entity type.  This is the Xml sub-element name
        /// of the Xml enclosing results.
        /// eg: the "Person" from: <Persons><Person .../><Person .../><Persons>
        /// </summary>
        protected override string TargetEntityType => TARGET_ENTITY_TYPE;

        /// <summary>
        /// Gets the library information used when sending messages for persons.
        /// </summary>
        protected override string LibraryInformation
        {
            get
            {
                // A fresh library information string is built on every access, and each message
                // send reads it again.
                var libraryInformation = Framework.LibraryInformation.GetLibraryInformation(UserName, Password, CompanyName, "false");
                Logger.Debug("Persons.LibraryInformation");
                return libraryInformation;
            }
        }

        #endregion

        #region Helper Methods

        #region Phone specific helper methods for this entity

        /// <summary>
        /// Unknown phone types match no branch, so nothing changes, yet a "deleted" message is
        /// still returned. The comparisons ignore case.
        /// </summary>
        protected override ERPTransactionResult ProcessDeletePhone(ref string targetXml, string phoneType)
        {
            if (phoneType.ToLower() == Strings.PhoneTypeBusiness.ToLower())
            {
                // The attribute is cleared, not removed, because the number lives as an attribute
                // of the person itself.
                SetAttributeValueToTargetXml(ref targetXml, BUSINESS_PHONE, string.Empty);
            }
            else if (phoneType.ToLower() == Strings.PhoneTypeFax.ToLower())
            {
                SetAttributeValueToTargetXml(ref targetXml, BUSINESS_FAX, string.Empty);
            }
            else if (phoneType.ToLower() == Strings.PhoneTypeMobile.ToLower())
            {
                SetAttributeValueToTargetXml(ref targetXml, MOBILE_PHONE, string.Empty);
            }
            else if (phoneType.ToLower() == Strings.PhoneTypeHome.ToLower())
            {
                SetAttributeValueToTargetXml(ref targetXml, OTHER_PHONE1, string.Empty);
            }
            else if (phoneType.ToLower() == Strings.PhoneTypePager.ToLower())
            {
                SetAttributeValueToTargetXml(ref targetXml, PAGER, string.Empty);
            }

            return new ERPTransactionResult {Message = $"{phoneType} Person phone deleted."};
        }

        /// <summary>
        /// The country code is ignored. Only the area code and number are joined into the one
        /// attribute the type maps to. An unknown type leaves the XML unchanged but still reports
        /// the phone as processed.
        /// </summary>
        protected override ERPTransactionResult ProcessCreateOrUpdatePhone(
            ref string targetXml,
            DataChange phoneChange,
            string phoneType)
        {
            var areadCode = Utilities.GetNamedValue(CHANGE_PHONE_AREACODE, phoneChange.ChangeList, string.Empty);
            var number = Utilities.GetNamedValue(CHANGE_PHONE_NUMBER, phoneChange.ChangeList, string.Empty);

            var truncated = false;
            var phone = "";

            if (phoneType.ToLower() == Strings.PhoneTypeBusiness.ToLower())
            {
                phone = _phoneParser.BuildPhone(areadCode, number, ref truncated);
                SetAttributeValueToTargetXml(ref targetXml, BUSINESS_PHONE, phone);
                if (truncated)
                {
                    // The log records the original area code and number, separated by a space,
                    // next to the shortened value that was stored.
                    LogTruncation(areadCode + " " + number, phone, targetXml, BUSINESS_PHONE);
                }
            }
            else if (phoneType.ToLower() == Strings.PhoneTypeFax.ToLower())
            {
                phone = _phoneParser.BuildPhone(areadCode, number, ref truncated);
                SetAttributeValueToTargetXml(ref targetXml, BUSINESS_FAX, phone);
                if (truncated)
                {
                    LogTruncation(areadCode + " " + number, phone, targetXml, BUSINESS_FAX);
                }
            }
            else if (phoneType.ToLower() == Strings.PhoneTypeMobile.ToLower())
            {
                phone = _phoneParser.BuildPhone(areadCode, number, ref truncated);
                SetAttributeValueToTargetXml(ref targetXml, MOBILE_PHONE, phone);
                if (truncated)
                {
                    LogTruncation(areadCode + " " + number, phone, targetXml, MOBILE_PHONE);
                }
            }
            else if (phoneType.ToLower() == Strings.PhoneTypeHome.ToLower())
            {
                phone = _phoneParser.BuildPhone(areadCode, number, ref truncated);
                SetAttributeValueToTargetXml(ref targetXml, OTHER_PHONE1, phone);
                if (truncated)
                {
                    LogTruncation(areadCode + " " + number, phone, targetXml, OTHER_PHONE1);
                }
            }
            else if (phoneType.ToLower() == Strings.PhoneTypePager.ToLower())
            {
                phone = _phoneParser.BuildPhone(areadCode, number, ref truncated);
                SetAttributeValueToTargetXml(ref targetXml, PAGER, phone);
                if (truncated)
                {
                    LogTruncation(areadCode + " " + number, phone, targetXml, PAGER);
                }
            }

            return new ERPTransactionResult {Message = $"{phoneType} Person phone processed."};
        }

        #endregion

        /// <summary>
        /// Gets a list of persons created and updated by this adapter, after a given persistent id.
        /// This method is only appropriate for entities that are not derived from PersistentData
        /// but instead are specifically designed to be passed back and forth as requests and responses.
        /// </summary>
        /// <param name="lastIdentity">Create and Updated after this identifier will be returned.</param>
        /// <returns>Person data generated by getting an updated list from the endpoint.</returns>
        protected override ERPDataList GetCreatedAndUpdated(string lastIdentity)
        {
            // Person has no GetCreatedAndUpdated
            throw new NotImplementedException("Get CreatedAndUpdated not implemented on Person.  Access through Companies instead.");
        }

        protected override ERPTransactionResult ProcessAddress(ref string targetXml, DataChange oAddressChange)
        {
            Logger.Debug($"Sage.STO.WebServices.DataObjects.Person.ProcessAddress({oAddressChange})");

            if (string.IsNullOrEmpty(targetXml))
            {
                throw new ArgumentNullException("targetXml", "Cannot process a Null or Empty targetXml");
            }
            if (oAddressChange == null)
            {
                throw new ArgumentNullException("oAddressChange");
            }

            var result = new ERPTransactionResult();

            try
            {
                // Entities whose lower-cased name is not CHANGE_ADDRESS fall through and return
                // null, not a result.
                if (oAddressChange.Entity.ToLower() == CHANGE_ADDRESS)
                {
                    switch (oAddressChange.ChangeType)
                    {
                        case ERPTransactionActionEnum.Create:
                        case ERPTransactionActionEnum.Update:
                            // Only an address flagged PrimaryAddress is written, and it goes to
                            // the person's single Business address fields.
                            if ((oAddressChange.ChangeList.ContainsKey("PrimaryAddress") && Convert.ToBoolean(oAddressChange.ChangeList["PrimaryAddress"])))
                            {
                                result = ProcessAddressFields(ref targetXml, oAddressChange, "Business");
                            }
                            else
                            {
                                // In STO non-primary customer addresses are linked to an address type:
                                // Shipping, Remittance, or Other. In R/M person addresses aren't typed the same way.
                                // For STO non-primary processing can therefore only be supported on
                                // a customer address that has these defined types.
                                // Suppored non-primary: address["address_type"]["IDIntegrationType"]); values are:
                                // "sage.STO.AddressType.Shipping",
                                // "sage.STO.AddressType.Remittance",
                                // "sage.STO.AddressType.Other"
                                result.Action = oAddressChange.ChangeType;
                                // A NoAction result still needs ids for the caller, so missing
                                // ones are filled with new GUIDs that do not exist in the back
                                // end.
                                result.ForeignID = !string.IsNullOrEmpty(oAddressChange.ForeignID)
                                                       ? oAddressChange.ForeignID
                                                       : Guid.NewGuid().ToString();
                                result.ERPID = !string.IsNullOrEmpty(oAddressChange.LocalID)
                                                   ? oAddressChange.LocalID
                                                   : Guid.NewGuid().ToString();
                                result.Message =
                                    "Address not processed: Only the addresses marked as the Primary Address or linked as Shipping, Remittance, or Other will be processed.";
                                result.Name = oAddressChange.Entity;
                                result.Status = ERPTransactionStatusEnum.NoAction;
                            }
                            break;
                        case ERPTransactionActionEnum.Delete:
                            result = DeleteAddress(ref targetXml, oAddressChange);
                            break;
                    }

                    Logger.Debug($"Completed: Sage.STO.WebServices.DataObjects.Person.ProcessAddress({oAddressChange})");
                    return result;
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                // Wrapping loses the original exception type, although the original is kept as the
                // inner exception.
                throw new Exception(e.Message, e);
            }

            return null;
        }

        protected override ERPData ProcessStoAddress(string targetXml, string primaryKey, string token)
        {
            // The address shares the person's primary key and token because it is stored on the
            // person record.
            var address = new ERPData(token) {DataList = {[CHANGE_PRIMARYKEY] = primaryKey}};

            // The person's single address is reported as Primary only when its Type is "business",
            // compared in lower case.
            var addressType = ExtractAttributeValueFromTargetXml(targetXml, CHANGE_PERSON_TYPE).ToLower();
            address.DataList.Add("PrimaryAddress", "business" == addressType);

            address.DataList.Add(CHANGE_PERSON_TYPE, addressType);
            address.DataList.Add(Address.CHANGE_ADDRESS1, ExtractAttributeValueFromTargetXml(targetXml, "Address1"));
            address.DataList.Add(Address.CHANGE_ADDRESS2, ExtractAttributeValueFromTargetXml(targetXml, "Address2"));
            address.DataList.Add(Address.CHANGE_ADDRESS3, ExtractAttributeValueFromTargetXml(targetXml, "Address3"));
            address.DataList.Add(Address.CHANGE_ADDRESS4, ExtractAttributeValueFromTargetXml(targetXml, "Address4"));
            address.DataList.Add(Address.CHANGE_ADDRESSCITY, ExtractAttributeValueFromTargetXml(targetXml, "City"));
            address.DataList.Add(Address.CHANGE_ADDRESSSTATE, ExtractAttributeValueFromTargetXml(targetXml, "State"));
            address.DataList.Add(Address.CHANGE_ADDRESSPOSTCODE, ExtractAttributeValueFromTargetXml(targetXml, "PostalCode"));
            address.DataList.Add(Address.CHANGE_ADDRESSCOUNTRY, ExtractAttributeValueFromTargetXml(targetXml, "Country"));

            return address;
        }

        /// <summary>
        /// Processes a person entity document to an ERPData object that represents that document.
        /// Provides a consistent interface for processing entities originating in Sage CRM.
        /// </summary>
        /// <param name="targetXml">The Person entity document.</param>
        /// <returns>An ERPData object that represents the Person entity document.</returns>
        protected override ERPData ProcessStoTarget(string targetXml)
        {
            Logger.Debug($"Sage.STO.WebServices.DataObjects.Person.ProcessStoPersistentObject({targetXml})");

            if (string.IsNullOrEmpty(targetXml))
            {
                throw new ArgumentNullException("targetXml", "Cannot process a Null or Empty targetXml");
            }

            try
            {
                // Date and time arrive in two attributes. Only the date part of DateStamp and the
                // hour, minute and second of TimeStamp are kept. For example, DateStamp 2020-03-04
                // with TimeStamp 13:05:09 gives 2020-03-04 13:05:09. A missing or unparseable
                // value throws FormatException here.
                var tempDateStamp = DateTime.Parse(ExtractAttributeValueFromTargetXml(targetXml, "DateStamp"));
                var tempTimeStamp = DateTime.Parse(ExtractAttributeValueFromTargetXml(targetXml, "TimeStamp"));
                var lastAccessedDate = new DateTime(
                    tempDateStamp.Year,
                    tempDateStamp.Month,
                    tempDateStamp.Day,
                    tempTimeStamp.Hour,
                    tempTimeStamp.Minute,
                    tempTimeStamp.Second);
                // The token uses the current culture's default format. It serves as the version
                // value on the person and on every phone and address derived from it.
                var token = lastAccessedDate.ToString();
                var personData = new ERPData(token);

                // An account will be linked to a person even when no company is designated as the primary account for person.
                // The Id is picked based on which entity type was encountered first during processing.
                // This means it is not sufficent to test for the existence of this id to know if this
                // person link is the primary account association.
                // We must match the id with the primary, so we need to query that as well.
                var accountId = ExtractAttributeValueFromTargetXml(targetXml, COMPANY_ID);
                var isPrimaryContact = false;
                // A person without a CompanyID is never primary, and no GetCompany message is
                // sent.
                if (!string.IsNullOrEmpty(accountId))
                {
                    // Sage solution does not allow this to be changed except through changes
                    // to Company/Account directly so no need to monitor for changes to primary person.
                    var compRespColSage = new MessageResponseCollection(
                        Framework.Messaging.SendMessage("GetCompany", LibraryInformation, $"<Company ID='{System.Security.SecurityElement.Escape(accountId)}'/>"));
                    // If the company lookup fails, the person is reported as non-primary and no
                    // error is raised.
                    if (compRespColSage.SuccessCount > 0)
                    {
                        var xd = new XmlDocument();
                        xd.LoadXml(compRespColSage.Successes.Item(0).Xml);
                        var account = xd.DocumentElement.InnerXml;
                        // The comparison is an exact string match of the person ID against the
                        // account's PrimaryContactID.
                        isPrimaryContact = ExtractAttributeValueFromTargetXml(targetXml, "ID") == ExtractAttributeValueFromTargetXml(account, "PrimaryContactID");
                    }
                }

                personData.DataList.Add(CHANGE_PRIMARYKEY, ExtractAttributeValueFromTargetXml(targetXml, CHANGE_PRIMARYKEY));
                personData.DataList.Add(CHANGE_PRIMARYPERSON, isPrimaryContact);
                personData.DataList.Add(CHANGE_PERSON_WEBSITE, ExtractAttributeValueFromTargetXml(targetXml, WEB_ADDRESS));
                personData.DataList.Add(CHANGE_EMAIL_EMAILADDRESS, ExtractAttributeValueFromTargetXml(targetXml, CHANGE_EMAIL_EMAILADDRESS));
                // The whole Name attribute is returned as LastName. No first name is split out on
                // read.
                personData.DataList.Add(CHANGE_PERSON_LASTNAME, ExtractAttributeValueFromTargetXml(targetXml, PERSON_NAME));
                personData.DataList.Add(CHANGE_PERSON_ACCOUNTID, ExtractAttributeValueFromTargetXml(targetXml, COMPANY_ID));
                personData.DataList.Add(CHANGE_PERSON_DEPARTMENT, ExtractAttributeValueFromTargetXml(targetXml, CHANGE_PERSON_DEPARTMENT));
                personData.DataList.Add(CHANGE_PERSON_TITLE, ExtractAttributeValueFromTargetXml(targetXml, JOB_TITLE));
                ProcessStoPhones(targetXml, personData, token);
                ProcessStoAddresses(targetXml, personData, token);

                Logger.Debug("Sage.STO.WebServices.DataObjects.Person.ProcessStoPersistentObject complete.");

                return personData;
            }
            catch (Exception e)
            {
                Logger.Error(string.Format(Strings.ProcessStoPersistentObjectError, e.Message), e);
                // Rethrowing with "throw e" resets the stack trace to this line. The logged
                // exception keeps the original trace.
                throw e;
            }
        }

        /// <summary>
        /// Adds phone sub-list to Person data for additional phones.
        /// </summary>
        /// <remarks>
        /// The CHANGE_PHONES is added to person data and contains a list of Phone ERPData
        /// values built from phone values contained on a Person entity.
        /// </remarks>
        /// <param name="targetXml">Person entity XML.</param>
        /// <param name="changes">
        /// The person ERPData collection. Phones are added to the Person ERPData collection
        /// as a sub-list, keyed with the CHANGE_PHONES value.
        /// </param>
        /// <param name="token">Used as a version value.</param>
        private void ProcessStoPhones(string targetXml, ERPData changes, string token)
        {
            if (changes == null)
            {
                throw new ArgumentNullException("changes");
            }

            List<ERPData> phoneData = null;

            // It is possible that some other process has already added phone data
            // to this person data object.  If so, do not over-right.
            if (changes.DataList.ContainsKey(CHANGE_PHONES))
            {
                phoneData = changes.DataList[CHANGE_PHONES] as List<ERPData>;

                // Remove the generic CHANGE_PHONES from the changes because we will add it back
                // at the end of this method.  This will ensure the value changes if necessary,
                // by overlap.
                changes.DataList.Remove(CHANGE_PHONES);
            }
            else
            {
                phoneData = new List<ERPData>();
            }

            var extractValue1 = String.Empty;
            var extractValue2 = String.Empty;
            var extractValue3 = String.Empty;
            var primaryKey = ExtractAttributeValueFromTargetXml(targetXml, CHANGE_PRIMARYKEY);

            extractValue1 = ExtractAttributeValueFromTargetXml(targetXml, BUSINESS_PHONE);
            // The same two ref strings are reused for every phone type. A parser that leaves them
            // unchanged on empty input would carry the previous phone's parts forward.
            _phoneParser.ParsePhone(extractValue1, ref extractValue2, ref extractValue3);

            // One record is always produced for each of the five types, even when the attribute is
            // empty. The result is therefore always five phones per person.
            var businessPhoneData = new ERPData(token);
            businessPhoneData.DataList.Add("type", Strings.PhoneTypeBusiness);
            businessPhoneData.DataList.Add(CHANGE_PHONE_COUNTRYCODE, string.Empty);
            businessPhoneData.DataList.Add(CHANGE_PHONE_AREACODE, extractValue2);
            businessPhoneData.DataList.Add(CHANGE_PHONE_NUMBER, extractValue3);

            // This compound primary key means the phone doesn't really uniquely identify
            // the person to whom is belongs.  This is acceptable since RM phones don't have their own id
            // and can't be queried directly anyway.
            businessPhoneData.DataList.Add(CHANGE_PRIMARYKEY, $"{primaryKey}-{Strings.PhoneTypeBusiness}");

            phoneData.Add(businessPhoneData);

            extractValue1 = ExtractAttributeValueFromTargetXml(targetXml, BUSINESS_FAX);
            _phoneParser.ParsePhone(extractValue1, ref extractValue2, ref extractValue3);

            var businessFaxData = new ERPData(token);
            businessFaxData.DataList.Add("type", Strings.PhoneTypeFax);
            businessFaxData.DataList.Add(CHANGE_PHONE_COUNTRYCODE, string.Empty);
            businessFaxData.DataList.Add(CHANGE_PHONE_AREACODE, extractValue2);
            businessFaxData.DataList.Add(CHANGE_PHONE_NUMBER, extractValue3);

            // This compound primary key means the phone doesn't really uniquely identify
            // the person to whom is belongs.  This is acceptable since RM phones don't have their own id
            // and can't be queried directly anyway.
            businessFaxData.DataList.Add(CHANGE_PRIMARYKEY, $"{primaryKey}-{Strings.PhoneTypeFax}");

            phoneData.Add(businessFaxData);

            extractValue1 = ExtractAttributeValueFromTargetXml(targetXml, MOBILE_PHONE);
            _phoneParser.ParsePhone(extractValue1, ref extractValue2, ref extractValue3);

            var mobilePhoneData = new ERPData(token);
            mobilePhoneData.DataList.Add("type", Strings.PhoneTypeMobile);
            mobilePhoneData.DataList.Add(CHANGE_PHONE_COUNTRYCODE, string.Empty);
            mobilePhoneData.DataList.Add(CHANGE_PHONE_AREACODE, extractValue2);
            mobilePhoneData.DataList.Add(CHANGE_PHONE_NUMBER, extractValue3);

            // This compound primary key means the phone doesn't really uniquely identify
            // the person to whom is belongs.  This is acceptable since RM phones don't have their own id
            // and can't be queried directly anyway.
            mobilePhoneData.DataList.Add(CHANGE_PRIMARYKEY, $"{primaryKey}-{Strings.PhoneTypeMobile}");

            phoneData.Add(mobilePhoneData);

            extractValue1 = ExtractAttributeValueFromTargetXml(targetXml, OTHER_PHONE1);
            _phoneParser.ParsePhone(extractValue1, ref extractValue2, ref extractValue3);

            var homePhoneData = new ERPData(token);
            homePhoneData.DataList.Add("type", Strings.PhoneTypeHome);
            homePhoneData.DataList.Add(CHANGE_PHONE_COUNTRYCODE, string.Empty);
            homePhoneData.DataList.Add(CHANGE_PHONE_AREACODE, extractValue2);
            homePhoneData.DataList.Add(CHANGE_PHONE_NUMBER, extractValue3);

            // This compound primary key means the phone doesn't really uniquely identify
            // the person to whom is belongs.  This is acceptable since RM phones don't have their own id
            // and can't be queried directly anyway.
            homePhoneData.DataList.Add(CHANGE_PRIMARYKEY, $"{primaryKey}-{Strings.PhoneTypeHome}");

            phoneData.Add(homePhoneData);

            extractValue1 = ExtractAttributeValueFromTargetXml(targetXml, PAGER);
            _phoneParser.ParsePhone(extractValue1, ref extractValue2, ref extractValue3);

            var pagerData = new ERPData(token);
            pagerData.DataList.Add("type", Strings.PhoneTypePager);
            pagerData.DataList.Add(CHANGE_PHONE_COUNTRYCODE, string.Empty);
            pagerData.DataList.Add(CHANGE_PHONE_AREACODE, extractValue2);
            pagerData.DataList.Add(CHANGE_PHONE_NUMBER, extractValue3);

            // This compound primary key means the phone doesn't really uniquely identify
            // the person to whom is belongs.  This is acceptable since RM phones don't have their own id
            // and can't be queried directly anyway.
            pagerData.DataList.Add(CHANGE_PRIMARYKEY, $"{primaryKey}-{Strings.PhoneTypePager}");

            phoneData.Add(pagerData);

            changes.DataList.Add(CHANGE_PHONES, phoneData);
        }

        /// <summary>
        /// Primes a person entity with a changes and update metadata.  The entity is sent to the
        /// endpoint to Update the entity.
        /// </summary>
        /// <param name="dataChange">The changes to process.</param>
        /// <param name="primaryPersonId"></param>
        /// <returns></returns>
        private ERPTransactionResult UpdatePerson(DataChange dataChange, ref string primaryPersonId)
        {
            return CreateOrUpdatePerson(dataChange, ref primaryPersonId);
        }

        /// <summary>
        /// Primes a person entity with a changes and update metadata.  The entity is sent to the
        /// endpoint to Create the entity.
        /// </summary>
        /// <param name="dataChange">The changes to process.</param>
        /// <param name="primaryPersonId"></param>
        /// <returns></returns>
        private ERPTransactionResult CreatePerson(DataChange dataChange, ref string primaryPersonId)
        {
            return CreateOrUpdatePerson(dataChange, ref primaryPersonId);
        }

        /// <summary>
        /// Primes a person entity with a changes and update metadata.  The entity is sent to the
        /// endpoint to Create/Update the entity as required.
        /// </summary>
        /// <param name="dataChange">The changes to process.</param>
        /// <param name="primaryPersonId"></param>
        /// <returns></returns>
        private ERPTransactionResult CreateOrUpdatePerson(DataChange dataChange, ref string primaryPersonId)
        {
            Logger.Debug($"Sage.STO.WebServices.DataObjects.Person.CreateOrUpdatePerson({dataChange})");

            if (dataChange == null)
            {
                throw new ArgumentNullException("dataChange");
            }

            // Delete never reaches this method from this class. The check keeps the LocalID rule
            // for any change type that needs an existing record.
            if (dataChange.ChangeType == ERPTransactionActionEnum.Update || dataChange.ChangeType == ERPTransactionActionEnum.Delete)
            {
                if (string.IsNullOrEmpty(dataChange.LocalID))
                {
                    throw new ArgumentOutOfRangeException("LocalID must be specified on Update or Delete.", "dataChange.LocalID");
                }
            }

            var result = new ERPTransactionResult();

            result.Action = dataChange.ChangeType;
            result.ForeignID = dataChange.ForeignID;
            result.Name = dataChange.Entity;

            var processedData = new List<string>();

            try
            {
                MessageResponseCollection personResponseCollection;

                // If the LocalId is not provided, this is an Add operation.  Send
                // an Add message for a person with the key pieces of information.
                if (string.IsNullOrEmpty(dataChange.LocalID))
                {
                    // Because there is no PrimaryKey Localid, this change must
                    // contain a persons LastName and a FirstName because they are
                    // REQUIRED by the LS1 Person.Insert endpoint.  If the person has
                    // a compound name, then it must be split into its parts.
                    var nameText = dataChange.ChangeList[CHANGE_PERSON_LASTNAME].ToString();
                    // The name is cut to fit the back-end Name field before the insert message is
                    // built.
                    nameText = TruncateIfNecessary(PERSON_NAME, nameText);

                    personResponseCollection = new MessageResponseCollection(
                        Framework.Messaging.SendMessage(
                            CreateTargetMessage,
                            LibraryInformation,
                            CreateTargetXmlAttributeValue(PERSON_NAME, nameText)));

                    if (personResponseCollection.SuccessCount < 1)
                    {
                        // "N/A" marks a create that produced no back-end record, so the caller has
                        // no id to link against.
                        result.ERPID = "N/A";
                        result.Message = string.Format(Strings.CouldNotCreatePerson, nameText);
                        result.Status = ERPTransactionStatusEnum.Failed;
                        Logger.Error(string.Format(Strings.CouldNotCreatePerson, nameText));
                        return result;
                    }
                }
                else
                {
                    // When the LocalId is provided, then this is an Update or Delete operation.
                    // Get the current Person using the LocalId.
                    personResponseCollection = new MessageResponseCollection(
                        Framework.Messaging.SendMessage(
                            GetTargetMessage,
                            LibraryInformation,
                            CreateTargetXmlAttributeValue(CHANGE_PRIMARYKEY, dataChange.LocalID)));

                    if (personResponseCollection.SuccessCount < 1)
                    {
                        // The person being requested was not found.
                        result.ERPID = dataChange.LocalID;
                        result.Message = Strings.PersonNotFound;
                        result.Status = ERPTransactionStatusEnum.NotFound;
                        return result;
                    }
                }

                // At this point the person xml has been regenerated.
                var xd = new XmlDocument();
                // Both branches leave the person XML in the first success response. A create
                // therefore inserts a name-only person first and then fills in every other field
                // on that inserted record.
                xd.LoadXml(personResponseCollection.Successes.Item(0).Xml);
                var person = xd.DocumentElement.InnerXml;

                // Update the new or retrieved person xml with the change
                // list values provided by the integration.
                ProcessPerson(ref person, dataChange, processedData, ref primaryPersonId);

                ERPTransactionResult[] phoneResult = null;
                if (ProcessData(dataChange, processedData, CHANGE_PHONES))
                {
                    phoneResult = ProcessMainPhones(ref person, dataChange.ChangeList[CHANGE_PHONES] as List<DataChange>);
                }

                ERPTransactionResult[] addressResult = null;
                if (ProcessData(dataChange, processedData, CHANGE_ADDRESSES))
                {
                    addressResult = ProcessAddresses(ref person, dataChange.ChangeList[CHANGE_ADDRESSES] as List<DataChange>);
                }

                ERPTransactionResult[] emailResult = null;
                if (ProcessData(dataChange, processedData, CHANGE_EMAILS))
                {
                    emailResult = ProcessEmails(ref person, dataChange.ChangeList[CHANGE_EMAILS] as List<DataChange>);
                }

                // Create, update and all sub-entities go out in one UpdatePerson message carrying
                // the edited person XML. An error in the response is raised as an error.
                var updateResponseCollection = new MessageResponseCollection(
                    Framework.Messaging.SendMessage(UpdateTargetMessage, LibraryInformation, person));
                if (updateResponseCollection.ErrorCount > 0)
                {
                    throw new Exception(updateResponseCollection.Errors.Item(0).Message);
                }

                // The ERPID comes from the edited XML, so on a create it is the key the back end
                // assigned in the InsertPerson response.
                result.ERPID = ExtractAttributeValueFromTargetXml(person, CHANGE_PRIMARYKEY);
                result.Message = "Person processed.";
                result.Status = ERPTransactionStatusEnum.Success;

                if (phoneResult != null)
                {
                    foreach (var r in phoneResult)
                    {
                        // Each phone sub-result whose ERPID begins with "0-" gets its ERPID
                        // rebuilt as the saved person's ERPID, a hyphen, and the first word of its
                        // Message. For example, a Message of "Mobile Person phone processed." with
                        // ERPID 42 gives "42-Mobile". This matches the "{primaryKey}-{type}" keys
                        // built when reading phones. Substring(0, 2) throws if an ERPID is shorter
                        // than two characters.
                        if (r.ERPID.Substring(0, 2) == "0-")
                        {
                            var temp = r.Message.Split(" ".ToCharArray());
                            r.ERPID = $"{result.ERPID}-{temp[0]}";
                        }

                        result.AddSubResult(r);
                    }
                }

                if (addressResult != null && addressResult.Length > 0)
                {
                    foreach (var addressSubResult in addressResult)
                    {
                        result.AddSubResult(addressSubResult);
                    }
                }

                if (emailResult != null && emailResult.Length > 0)
                {
                    foreach (var emailSubResult in emailResult)
                    {
                        result.AddSubResult(emailSubResult);
                    }
                }

                Logger.Debug($"Completed: Sage.STO.WebServices.DataObjects.Person.CreateOrUpdatePerson({dataChange})");
            }
            catch (Exception e)
            {
                Logger.Error(string.Format(Strings.CreateOrUpdatePersonFailed, dataChange, e.Message), e);
                throw e;
            }

            return result;
        }

        /// <summary>
        /// Updates Person xml with change data. The person xml will support the Add or Update operation
        /// by the backend endpoint.
        /// </summary>
        /// <param name="targetXml">
        /// The Person Xml. The Person xml will be updated with primary Person
        /// data from the change.
        /// </param>
        /// <param name="change">Data change object</param>
        /// <param name="processed">
        /// List of data items recorded for this transaction.  If the change item has
        /// already been processed then it will be tracked in this list so that future processing
        /// does not have to repeat itself.
        /// </param>
        /// <param name="primaryPersonId">
        /// The LocalId of the person whose CHANGE_PRIMARYPERSON is also true.
        /// For this person object that will be someone other than this person.
        /// This value can be saved by the caller to ensure that who ever the primary person
        /// is for the associated account, when this person is saved, will then need to be updated.
        /// </param>
        private void ProcessPerson(ref string targetXml, DataChange change, List<string> processed, ref string primaryPersonId)
        {
            if (change == null)
            {
                throw new ArgumentNullException("change");
            }

            if (string.IsNullOrEmpty(targetXml))
            {
                throw new ArgumentNullException("targetXml", "Cannot process a Null or Empty targetXml");
            }

            if (ProcessData(change, processed, CHANGE_PERSON_LASTNAME) || ProcessData(change, processed, CHANGE_PERSON_FIRSTNAME))
            {
                // The name field of a person is REQUIRED and cannot be empty.
                // If not provided and one of the first of last name fields has
                // changed, then the name field becomes explicitly empty - which is bad.
                var truncated = false;
                // The first and last name are joined into the single Name attribute. A missing
                // part counts as empty, so a change that carries only one name still writes a
                // Name.
                var personName = NameParser.ConcatenateName(
                    change.ChangeList.ContainsKey(CHANGE_PERSON_FIRSTNAME)
                        ? change.ChangeList[CHANGE_PERSON_FIRSTNAME].ToString()
                        : string.Empty,
                    change.ChangeList.ContainsKey(CHANGE_PERSON_LASTNAME)
                        ? change.ChangeList[CHANGE_PERSON_LASTNAME].ToString()
                        : string.Empty,
                    ref truncated);

                if (truncated)
                {
                    // First and Last Name will be concatenated and this will exceed 
                    // the limits of the target ERPs Name field.
                    // This value will eventually be put in a target field whose
                    // size limit we can't enforce from here.  We will log here so
                    // that the user will know that their data was truncated.
                    LogTruncation(
                        string.Format(
                            Strings.ConcatNames,
                            change.ChangeList.ContainsKey(CHANGE_PERSON_FIRSTNAME) ? change.ChangeList[CHANGE_PERSON_FIRSTNAME].ToString() : string.Empty,
                            change.ChangeList.ContainsKey(CHANGE_PERSON_LASTNAME) ? change.ChangeList[CHANGE_PERSON_LASTNAME].ToString() : string.Empty),
                        personName,
                        targetXml,
                        PERSON_NAME);
                }

                SetAttributeValueToTargetXml(ref targetXml, PERSON_NAME, personName);
                // SortAs is always rebuilt from the joined name so the two attributes stay in
                // step.
                SetAttributeValueToTargetXml(ref targetXml, PERSON_SORT_AS, NameParser.CreateSortName(personName));
            }

            if (ProcessData(change, processed, CHANGE_PERSON_ACCOUNTID))
            {
                // If there is an account id then we position for that account id to be attached
                // to this contact.  The association is indicated in the Account in most cases
                // for example, and entity on one end saying it contains the other entity.
                // In the Sage ERP the person is the child of the account, so to create the link
                // we place the accounts LocalId in that field of the person to make this person
                // a child of the account entity.
                // If someone is changing the accountid, then they are changing this association.
                // In sage you can have a person associated with more that one account, but you can
                // only associate each person with a singe production account in this data source.
                // We will assume that this person is now unassociated with an account and it will be
                // removed when the person is saved.
                SetAttributeValueToTargetXml(ref targetXml, COMPANY_ID, change.ChangeList[CHANGE_PERSON_ACCOUNTID].ToString());
            }

            if (ProcessData(change, processed, CHANGE_PERSON_DEPARTMENT))
            {
                SetAttributeValueToTargetXml(ref targetXml, CHANGE_PERSON_DEPARTMENT, change.ChangeList[CHANGE_PERSON_DEPARTMENT].ToString());
            }

            if (ProcessData(change, processed, CHANGE_PERSON_TITLE))
            {
                SetAttributeValueToTargetXml(ref targetXml, JOB_TITLE, change.ChangeList[CHANGE_PERSON_TITLE].ToString());
            }

            if (ProcessData(change, processed, CHANGE_PERSON_WEBSITE))
            {
                SetAttributeValueToTargetXml(ref targetXml, WEB_ADDRESS, change.ChangeList[CHANGE_PERSON_WEBSITE].ToString());
            }

            // Process query PrimaryPerson before CreateAccount and UpdateAccount so
            // that this query of primaryPersonId will id that the primary person for this account -
            // is NOT the person in THIS transaction.
            if (ProcessData(change, processed, CHANGE_PRIMARYPERSON))
            {
                // Regardless of the existance of processed data, query the entity to check for CHANGE_PRIMARYPERSON.
                // This person entity may not be saved now so we need to send back the affected persons identifier.
                // This identifier may or may not be the same account as requested now - we lookup both the account and
                // person to determine the actual status.
                // All we want to know here is whether this person link is meant to specify the primary person
                // link on the associated account and whether that is the same person present in this transaction
                // or another one.
                // If this is a primary person transaction, then the returned id will be the the same as the one
                // generated in this transaction, and so must be updated as well.
                // If this transaction is NOT a primary person transaction, then we need to update the account
                // ids primary person with the returned id.
                var primaryPerson = Convert.ToBoolean(
                    Utilities.GetNamedValue(CHANGE_PRIMARYPERSON, change.ChangeList));
                // The value is handed back through the ref chain to
                // CrudParameters.PrimaryPersonId, so the caller learns which person the account
                // should name as primary.
                primaryPersonId = primaryPerson ? ExtractAttributeValueFromTargetXml(targetXml, CHANGE_PERSON_ID) : String.Empty;
            }
        }

        /// <summary>
        /// (<b>Obsolete</b>) Helper method that builds a date parameter string
        /// specific to LS1.Person.GetUpdatedAfterDateTime.
        /// </summary>
        /// <param name="date">Date value for method use. Format must be: "yyyyMMddHHmmss"</param>
        /// <returns>An xml element to use as a date parameter.</returns>
        [Obsolete("Entity specific derived classes should no longer implement GetDateParameter.")]
        public static string GetPersonDateParameter(string date)
        {
            return $"<Person DateTimeStamp=\"{date}\"/>";
        }

        [Obsolete("This method has been replaced by the virtual ProcessStoTarget method in SageStoDataWrapper.")]
        public ERPData ProcessStoPersonTarget(string targetXml)
        {
            return ProcessStoTarget(targetXml);
        }

        /// <summary>
        /// Create a person by forwarding to the endpoint.
        /// </summary>
        /// <param name="dataChange">Data indicating those items in the endpoint entity that need updating.</param>
        /// <param name="crudParams">CRUD context information.</param>
        /// <returns>Transaction results.</returns>
        public override ERPTransactionResult Create(DataChange dataChange, CrudParameters crudParams)
        {
            Logger.Debug($"Sage.STO.WebServices.DataObjects.Person.Create({dataChange}, {crudParams.ForeignId}, {crudParams.PrimaryPersonId})");

            if (dataChange == null)
            {
                throw new ArgumentNullException("dataChange");
            }

            var result = new ERPTransactionResult();

            try
            {
                // The primary person id is copied to a local, passed by ref and copied back,
                // because a property cannot be passed by ref.
                var localPrimaryPersonId = crudParams.PrimaryPersonId;
                result = CreatePerson(dataChange, ref localPrimaryPersonId);
                crudParams.PrimaryPersonId = localPrimaryPersonId;
                Logger.Debug($"Completed: Sage.STO.WebServices.DataObjects.Person.Create({dataChange}, {crudParams.ForeignId}, {crudParams.PrimaryPersonId})");
            }
            catch (Exception e)
            {
                // On any failure the exception is turned into a Failed result, so callers of
                // Create never see it thrown. The ERPID stays empty because no reliable id exists.
                result.Action = dataChange.ChangeType;
                result.ForeignID = crudParams.ForeignId;
                result.ERPID = string.Empty;
                result.Message = e.Message;
                result.Name = dataChange.Entity;
                result.Status = ERPTransactionStatusEnum.Failed;
                Logger.Error(string.Format(Strings.CreateError, GetType().FullName, dataChange, crudParams.ForeignId), e);
            }

            return result;
        }

        /// <summary>
        /// Update a person by forwarding to the endpoint.
        /// </summary>
        /// <param name="dataChange">Data indicating those items in the endpoint entity that need updating.</param>
        /// <param name="crudParams">CRUD context information.</param>
        /// <returns>Transaction results.</returns>
        public override ERPTransactionResult Update(DataChange dataChange, CrudParameters crudParams)
        {
            Logger.Debug($"Sage.STO.WebServices.DataObjects.Person.Update({dataChange}, {crudParams.ForeignId}, {crudParams.PrimaryPersonId})");

            if (dataChange == null)
            {
                throw new ArgumentNullException("dataChange");
            }

            if (string.IsNullOrEmpty(dataChange.LocalID))
            {
                // This is checked before the try block, so a missing LocalID throws to the caller
                // instead of becoming a Failed result.
                throw new ArgumentOutOfRangeException("dataChange", "Update requires property LocalID to be present.");
            }

            var result = new ERPTransactionResult();

            try
            {
                var localPrimaryPersonId = crudParams.PrimaryPersonId;
                result = UpdatePerson(dataChange, ref localPrimaryPersonId);
                crudParams.PrimaryPersonId = localPrimaryPersonId;
                Logger.Debug(
                    $"Completed: Sage.STO.WebServices.DataObjects.Person.Update({dataChange}, {crudParams.ForeignId}, {crudParams.PrimaryPersonId})");
            }
            catch (Exception e)
            {
                result.Action = dataChange.ChangeType;
                result.ForeignID = dataChange.ForeignID;
                result.ERPID = string.Empty;
                result.Message = e.Message;
                result.Name = dataChange.Entity;
                result.Status = ERPTransactionStatusEnum.Failed;
                Logger.Error(
                    string.Format(Strings.UpdateFailed, GetType().FullName, dataChange, e.Message),
                    e);
            }

            return result;
        }

        /// <summary>
        /// Delete person.
        /// </summary>
        /// <param name="dataChange">Change data to be used with delete.</param>
        /// <returns>Transaction status information.</returns>
        public override ERPTransactionResult Delete(DataChange dataChange)
        {
            Logger.Debug($"Sage.STO.WebServices.DataObjects.Person.Delete({dataChange})");

            if (dataChange == null)
            {
                throw new ArgumentNullException("dataChange");
            }

            var result = new ERPTransactionResult();

            result.Action = dataChange.ChangeType;
            result.ForeignID = dataChange.ForeignID;
            result.Name = dataChange.Entity;
            result.ERPID = dataChange.LocalID;

            try
            {
                var personResopnseColl = new MessageResponseCollection(
                    Framework.Messaging.SendMessage(
                        DeleteTargetMessage,
                        LibraryInformation,
                        CreateTargetXmlAttributeValue(CHANGE_PRIMARYKEY, dataChange.LocalID)));

                // Success is judged only by the absence of errors, so a response with no errors
                // and no successes counts as deleted.
                if (personResopnseColl.ErrorCount > 0)
                {
                    foreach (IErrorResponse errorResponse in personResopnseColl.Errors)
                    {
                        Logger.Error(
                            string.Format(Strings.TargetCannotBeDeleted, TargetEntityType, dataChange.LocalID, errorResponse.Message));
                    }

                    // Every error is logged, but only the first one goes into the thrown message,
                    // which the catch below turns into the result Message.
                    throw new Exception(
                        string.Format(Strings.TargetCannotBeDeleted, TargetEntityType, dataChange.LocalID, personResopnseColl.Errors.Item(0).Message));
                }

                Logger.Debug($"Completed: Sage.STO.WebServices.DataObjects.Person.Delete({dataChange})");
            }
            catch (Exception e)
            {
                result.Message = e.Message;
                result.Status = ERPTransactionStatusEnum.Failed;
                Logger.Error(string.Format(Strings.DeleteFailed, GetType().FullName, dataChange, e.Message), e);
            }

            return result;
        }

        #endregion
    }
}

/*
 * Moves company records between a change-driven data model and a remote message service that
 * exchanges company XML. On the outgoing side, Create and Update both run CreateOrUpdateAccount.
 * It inserts or fetches the company, then edits that company's XML text step by step (core fields,
 * phones, addresses, emails, people) and finishes with a single update message. On the incoming
 * side, GetCreatedAndUpdated asks for companies, optionally filtered by a stamp, and
 * ProcessStoTarget turns each returned element into ERPData with phone, address and people
 * sub-lists plus a date-time token. Within one account change, the XML string passed by ref and
 * the processed-list are the shared state, so the step order matters.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Sage.MINOVIO.WebServices.Framework;
using Sage.Messaging;
using Resx = Sage.MINOVIO.WebServices.Resources;

namespace Sage.MINOVIO.WebServices.DataObjects
{
    /// <summary>
    /// This class wraps Company operations provided by AldeBex.
    /// </summary>
    /// <remarks>
    /// This class is not thread safe. 
    /// Instances of this class should be consumed per-call. 
    /// Do not use class-level variable across methods.
    /// </remarks>
    public class Companies : SageStoDataWrapper
    {
        #region Constants

        /// <summary>
        /// PrimaryPerson
        /// </summary>
        public const string CHANGE_PERSON_PRIMARYPERSON = "PrimaryPerson";

        // used in DataChange entities
        /// <summary>
        /// Name
        /// </summary>
        public static string CHANGE_ACCOUNTNAME = "Name";
        /// <summary>
        /// AccountType
        /// </summary>
        public static string CHANGE_ACCOUNTTYPE = "AccountType";
        /// <summary>
        /// CRMType
        /// </summary>
        public static string CHANGE_CRMTYPE = "CRMType";
        /// <summary>
        /// Currency
        /// </summary>
        public static string CHANGE_CURRENCY = "Currency";
        /// <summary>
        /// WebAddress
        /// </summary>
        public static string CHANGE_WEBSITE = "WebAddress";

        /// <summary>
        /// Entity cannot be found.
        /// </summary>
        public const string MSG_ENTITYNOTFOUND = "Entity cannot be found.";
        /// <summary>
        /// people
        /// </summary>
        public const string CHANGE_PEOPLE = "people";
        /// <summary>
        /// person
        /// </summary>
        public const string CHANGE_PERSON = "person";

        /// <summary>
        /// GetCompaniesAndPersonsForCompany
        /// </summary>
        private const string GET_TARGETS_MESSAGE = "GetCompaniesAndPersonsForCompany";
        /// <summary>
        /// GetCompaniesUpdatedAfterDateTime
        /// </summary>
        private const string GET_TARGETS_MESSAGE_BY_DATE = "GetCompaniesUpdatedAfterDateTime";
        /// <summary>
        /// GetCompany
        /// </summary>
        private const string GET_TARGET_MESSAGE = "GetCompany";
        /// <summary>
        /// InsertCompany
        /// </summary>
        private const string CREATE_TARGET_MESSAGE = "InsertCompany";
        /// <summary>
        /// DeleteCompany
        /// </summary>
        private const string DELETE_TARGET_MESSAGE = "DeleteCompany";
        /// <summary>
        /// UpdateCompany
        /// </summary>
        private const string UPDATE_TARGET_MESSAGE = "UpdateCompany";

        /// <summary>
        /// Company
        /// </summary>
        private const string TARGET_ENTITY_TYPE = "Company";
        /// <summary>
        /// PrimaryPhone
        /// </summary>
        private const string PRIMARY_PHONE = "PrimaryPhone";
        /// <summary>
        /// PrimaryFax
        /// </summary>
        private const string PRIMARY_FAX = "PrimaryFax";
        /// <summary>
        /// OtherPhone1
        /// </summary>
        private const string OTHER_PHONE1 = "OtherPhone1";
        /// <summary>
        /// PrimaryContactID
        /// </summary>
        private const string PRIMARY_CONTACT_ID = "PrimaryContactID";

        #endregion Constants

        #region Constructors

        /// <summary>
        /// Stores the credentials and company name in the base class; LibraryInformation and
        /// PersonDataWrapper read them back on every use, so one instance works for a single user
        /// and company.
        /// </summary>
        public Companies(string userName, string password, string companyName) : base(userName, password, companyName) { }

        #endregion Constructors

        #region Variables

        private string _localID = string.Empty;
        /// <summary>
        /// Shared by the incoming phone split (ParsePhone in ProcessStoPhones) and the outgoing
        /// phone build (BuildPhone in ProcessCreateOrUpdatePhone), so both directions use the same
        /// phone format.
        /// </summary>
        private PhoneParser _phoneParser = new PhoneParser();

        /// <summary>
        /// Person data-object
        /// </summary>
        private Person _personDataWrapper = null;
        /// <summary>
        /// Gets the data-object for Person (Contact) crud operations.
        /// </summary>
        /// <value>Person data-object</value>
        protected Person PersonDataWrapper
        {
            get
            {
                // Created on first use and then reused, so all people of one account change go
                // through the same Person instance with this object's credentials.
                if (_personDataWrapper == null)
                {
                    _personDataWrapper = new Person(UserName, Password, CompanyName);
                }
                return _personDataWrapper;
            }
        }

        #endregion Variables

        #region Accessors

        /// <summary>
        /// The 'Get' message type
        /// </summary>
        protected override string GetTargetsMessage
        {
            // The message names returned by these overrides are what the base class and this class
            // pass to Framework.Messaging.SendMessage to pick the remote operation.
            get { return Companies.GET_TARGETS_MESSAGE; }
        }

        /// <summary>
        /// The 'Get Created and Updated by Date' message type
        /// </summary>
        protected override string GetTargetsMessageByDate
        {
            get { return Companies.GET_TARGETS_MESSAGE_BY_DATE; }
        }

        /// <summary>
        /// The 'Get' message type
        /// </summary>
        protected override string GetTargetMessage
        {
            get { return Companies.GET_TARGET_MESSAGE; }
        }

        /// <summary>
        /// Returns date filter parameter string
        /// </summary>
        protected override string GetDateParameter(string date)
        {
            // The date is placed as-is into the attribute, so a date value "D" yields <Company
            // DateTimeStamp="D"/>.
            return string.Format("<Company DateTimeStamp=\"{0}\"/>", date);
        }

        /// <summary>
        /// The Create Target
        /// </summary>
        protected override string CreateTargetMessage
        {
            get { return Companies.CREATE_TARGET_MESSAGE; }
        }

        /// <summary>
        /// The Delete Target
        /// </summary>
        protected override string DeleteTargetMessage
        {
            get { return Companies.DELETE_TARGET_MESSAGE; }
        }

        /// <summary>
        /// The Update Target
        /// </summary>
        protected override string UpdateTargetMessage
        {
            get { return Companies.UPDATE_TARGET_MESSAGE; }
        }

        /// <summary>
        /// The Entity Type
        /// </summary>
        protected override string TargetEntityType
        {
            get { return Companies.TARGET_ENTITY_TYPE; }
        }

        /// <summary>
        /// Gets the library information for this ERP implementation.
        /// </summary>
        /// <value>
        /// Library information containing such namespaces as STO, Company, User, ModuleId ect.
        /// </value>
        protected override string LibraryInformation
        {
            get
            {
                // Rebuilt on every access rather than cached, so each message send in this class
                // triggers a fresh GetLibraryInformation call and a debug log entry.
                string sLibraryInformation =
                    Framework.LibraryInformation.GetLibraryInformation(UserName, Password, CompanyName, "false");

                Logger.Debug(string.Format("Companies.LibraryInformation({0})", sLibraryInformation));

                return sLibraryInformation;
            }
        }

        /// <summary>
        /// Returns the date-time stamp filter parameter string
        /// </summary>
        private string GetDateFilterParameter(string date)
        {
            // Used by GetCreatedAndUpdated for its filtered request; a stamp "T" becomes <Filter
            // Name="DateTimeStampFilter" Data="T"/>, unlike the Company-element form built by
            // GetDateParameter.
            return string.Format("<Filter Name=\"DateTimeStampFilter\" Data=\"{0}\"/>", date);
        }

        #endregion Accessors

        #region New Methods

        private ERPTransactionResult UpdateAccount(DataChange dataChange)
        {
            // Update and create share one path; CreateOrUpdateAccount chooses insert or fetch by
            // whether LocalID is empty, not by which of these two wrappers was called.
            return CreateOrUpdateAccount(dataChange);
        }

        private ERPTransactionResult CreateAccount(DataChange dataChange)
        {
            return CreateOrUpdateAccount(dataChange);
        }

        /// <summary>
        /// Handles the leading "people" containers of an account change. Each person is linked to
        /// this company, sent through ProcessPerson, and its result is collected. primaryPersonId
        /// ends up holding the last non-empty primary person id that any person reported; targetXml
        /// is only read here.
        /// </summary>
        private ERPTransactionResult[] ProcessPeople(ref string targetXml, List<DataChange> changes, ref string primaryPersonId)
        {

            if (string.IsNullOrEmpty(targetXml))
            {
                throw new ArgumentNullException("targetXml", "Cannot process a Null or Empty targetXml");
            }

            if (changes == null)
            {
                throw new ArgumentNullException("changes");
            }

            List<ERPTransactionResult> peopleResults = new List<ERPTransactionResult>();
            ERPTransactionResult peopleResult = null;

            // The entity is compared in lower case, so "People" and "people" both match. The loop
            // stops at the first entry that is not a people container, so people containers after
            // another entity are never processed.
            foreach (DataChange dataChange in changes)
            {
                // if this is NOT a person, jump out (should never be the case)
                // the container for people is always first when people exist.
                if (dataChange.Entity.ToLower() != Companies.CHANGE_PEOPLE)
                {
                    break;
                }

                // A people container with an empty change list, or with no person entry, aborts
                // the whole account change with a generic exception.
                if ((dataChange.ChangeList.Count < 1 || dataChange.ChangeList[Companies.CHANGE_PERSON] == null))
                {
                    throw new Exception("There were no people specified in the person node. There is nothing to update.");
                }

                // each person should be listed as an array item
                foreach (DataChange person in (dataChange.ChangeList[Companies.CHANGE_PERSON] as List<DataChange>))
                {
                    // The company key is read from the current company XML, so for a newly
                    // inserted company each person gets the key that came back from the insert
                    // response.
                    person.ChangeList["AccountID"] = ExtractAttributeValueFromTargetXml(targetXml, Companies.CHANGE_PRIMARYKEY);

                    // Reset for every person, so a person that reports no primary id cannot pass
                    // on the previous person's value. With persons reporting "", "17" and "22" in
                    // that order, primaryPersonId ends as "22".
                    string localPersonId = string.Empty;
                    peopleResult = ProcessPerson(person, ref localPersonId);
                    if (peopleResult != null)
                    {
                        peopleResults.Add(peopleResult);

                        // I only care about the primary person
                        if (localPersonId != string.Empty)
                        {
                            primaryPersonId = localPersonId;
                        }
                    }
                }
            }

            return peopleResults.ToArray();
        }


        /// <summary>
        /// Routes one person change to the Person wrapper by change type. For ADD and UPDATE, the
        /// primary person id goes in and comes back out through CrudParameters.PrimaryPersonId;
        /// DELETE leaves it unchanged.
        /// </summary>
        private ERPTransactionResult ProcessPerson(DataChange change, ref string primaryPersonId)
        {
            Logger.Debug(string.Format("Sage.STO.WebServices.DataObjects.Companies.ProcessPerson({0})", change));
            if (change == null)
            {
                throw new ArgumentNullException("change");
            }

            ERPTransactionResult erpTransactionResult = null;

            switch (change.ChangeType)
            {
                // An ADD must carry a foreign id in its change list; it becomes the CrudParameters
                // foreign id used by Person.Create.
                case ERPTransactionActionEnum.ADD:
                    // get the foreign id
                    if (!change.ChangeList.ContainsKey(SageStoDataWrapper.CHANGES_FOREIGNID))
                    {
                        throw new Exception("No foreign id was specified in the DataChange object.");
                    }

                    CrudParameters parameters =
                        new CrudParameters(change.ChangeList[SageStoDataWrapper.CHANGES_FOREIGNID].ToString(), primaryPersonId);
                    erpTransactionResult = this.PersonDataWrapper.Create(change, parameters);
                    primaryPersonId = parameters.PrimaryPersonId;
                    break;
                // UPDATE also goes through PersonDataWrapper.Create, here with an empty foreign
                // id.
                case ERPTransactionActionEnum.UPDATE:
                    CrudParameters parameters2 =
                        new CrudParameters(string.Empty, primaryPersonId);
                    erpTransactionResult = this.PersonDataWrapper.Create(change, parameters2);
                    primaryPersonId = parameters2.PrimaryPersonId;
                    break;
                case ERPTransactionActionEnum.DELETE:
                    erpTransactionResult = this.PersonDataWrapper.Delete(change);
                    break;
                // Any other change type is logged and thrown. The exception is not caught in this
                // method, so it escapes through ProcessPeople into CreateOrUpdateAccount's catch.
                default:
                    Framework.Logger.Error(string.Format(Resx.Strings.UnexpectedTransEnumValue, change.ChangeType.ToString()));
                    throw new ArgumentOutOfRangeException(string.Format(Resx.Strings.UnexpectedTransEnumValue, change.ChangeType.ToString()));
            }

            Logger.Debug(string.Format("Sage.STO.WebServices.DataObjects.Companies.ProcessPerson called successfully."));

            return erpTransactionResult;
        }


        /// <summary>
        /// Creates a STO Company with addresses, phones and People
        /// </summary>
        /// <param name="dataChange">DataChange object that must specify:
        ///  Name, AccountType, Currency, WebAddress, Email(Email dataChange object).
        /// </param>
        /// <returns>ERPTransactionResult with Account result information.</returns>
        private ERPTransactionResult CreateOrUpdateAccount(DataChange dataChange)
        {
            // Does the real work for Create and Update. It gets a starting company XML, either by
            // inserting a company with just its name or by fetching the existing one by LocalID.
            // It applies each section of the change to that XML string, sends one update message,
            // and then gathers the sub-results. An insert failure or a missing company returns
            // early without throwing; any other problem is logged and rethrown.
            Logger.Debug(string.Format("Sage.STO.WebServices.DataObjects.Companies.CreateOrUpdateAccount({0})", dataChange));

            if (dataChange == null)
            {
                throw new ArgumentNullException("dataChange");
            }

            // UPDATE and DELETE need LocalID to locate the company. ADD is not checked here, and
            // an ADD that carries a LocalID takes the fetch path below.
            if (dataChange.ChangeType == Sage.MINOVIO.WebServices.Framework.ERPTransactionActionEnum.UPDATE ||
                dataChange.ChangeType == Sage.MINOVIO.WebServices.Framework.ERPTransactionActionEnum.DELETE)
            {
                if (string.IsNullOrEmpty(dataChange.LocalID))
                {
                    throw new ArgumentOutOfRangeException("LocalID must be specified on Update or Delete.", "dataChange.LocalID");
                }
            }

            // Pre-filled so the early-return branches below already carry the action, foreign id
            // and entity name.
            ERPTransactionResult erpTransactionResult = new ERPTransactionResult() { Action = dataChange.ChangeType, ForeignID = dataChange.ForeignID, Name = dataChange.Entity };

            // Keep a list of processed change-lists
            List<string> processedLists = new List<string>();

            try
            {
                MessageResponseCollection mrc;
                // An empty LocalID means a new company. The insert sends only the name, and the
                // returned XML becomes the base that the later steps fill in.
                if (string.IsNullOrEmpty(dataChange.LocalID))
                {
                    // Name is read unconditionally on this path, so a create change must include
                    // it. It is shortened by TruncateIfNecessary before being sent.
                    string accountName = dataChange.ChangeList[Companies.CHANGE_ACCOUNTNAME].ToString();
                    accountName = TruncateIfNecessary(Companies.CHANGE_ACCOUNTNAME, accountName);
                    mrc = new MessageResponseCollection(Framework.Messaging.SendMessage(CreateTargetMessage,
                        LibraryInformation,
                        CreateTargetXmlAttributeValue(Companies.CHANGE_ACCOUNTNAME, accountName)));

                    // A failed insert returns an Error result with ERPID "N/A" and skips every
                    // later step, including the update message.
                    if (mrc.SuccessCount < 1)
                    {
                        erpTransactionResult.ERPID = "N/A";
                        erpTransactionResult.Message = String.Format(Resx.Strings.CouldNotCreateCompany, accountName);
                        erpTransactionResult.Status = ERPTransactionStatusEnum.Error;
                        Logger.Error(string.Format(Resx.Strings.CouldNotCreateCompany, accountName));
                        return erpTransactionResult;
                    }
                }
                else
                {
                    // Existing company: fetch it by primary key so the update starts from its
                    // current attribute values.
                    mrc = new MessageResponseCollection(Framework.Messaging.SendMessage(GetTargetMessage,
                        LibraryInformation,
                        CreateTargetXmlAttributeValue(Companies.CHANGE_PRIMARYKEY, dataChange.LocalID)));

                    // An unknown LocalID is reported as Fail rather than Error, with ERPID echoing
                    // the LocalID that was looked up.
                    if (mrc.SuccessCount < 1)
                    {
                        erpTransactionResult.ERPID = dataChange.LocalID;
                        erpTransactionResult.Message = Resx.Strings.CompanyNotFound;
                        erpTransactionResult.Status = ERPTransactionStatusEnum.Fail;
                        return erpTransactionResult;
                    }
                }


                // Only the first success is used. Its document element is stripped off, so
                // targetXml holds the inner company markup that the helpers below edit as text.
                XmlDocument accountXmlDocument = new XmlDocument();
                accountXmlDocument.LoadXml(mrc.Successes.Item(0).Xml);
                string targetXml = accountXmlDocument.DocumentElement.InnerXml;

                // Process Account
                ProcessCompany(ref targetXml, dataChange, processedLists);

                // Process Phones
                ERPTransactionResult[] accountPhoneResult = null;
                // Company fields run first, then phones, addresses, emails and people. People must
                // come last because the primary contact id they produce is written into the same
                // XML before the update is sent.
                if (ProcessData(dataChange, processedLists, Companies.CHANGE_PHONES))
                {
                    accountPhoneResult = ProcessMainPhones(ref targetXml, dataChange.ChangeList[Companies.CHANGE_PHONES] as List<DataChange>);
                }

                //Process Address
                ERPTransactionResult[] accountAddressResult = null;
                if (ProcessData(dataChange, processedLists, Companies.CHANGE_ADDRESSES))
                {
                    accountAddressResult = ProcessAddresses(ref targetXml, dataChange.ChangeList[Companies.CHANGE_ADDRESSES] as List<DataChange>);
                }

                //Process Email
                ERPTransactionResult[] accountEmailResult = null;
                if (ProcessData(dataChange, processedLists, Companies.CHANGE_EMAILS))
                {
                    accountEmailResult = ProcessEmails(ref targetXml, dataChange.ChangeList[Companies.CHANGE_EMAILS] as List<DataChange>);
                }

                //Process People
                ERPTransactionResult[] accountPeopleResult = null;
                if (ProcessData(dataChange, processedLists, Companies.CHANGE_PEOPLE))
                {
                    // PrimaryContactID is written only when some person reported a primary id;
                    // otherwise the fetched or inserted value is left as it was.
                    string primaryPersonId = string.Empty;
                    accountPeopleResult = ProcessPeople(ref targetXml, dataChange.ChangeList[Companies.CHANGE_PEOPLE] as List<DataChange>, ref primaryPersonId);
                    if (primaryPersonId != string.Empty)
                    {
                        SetAttributeValueToTargetXml(ref targetXml, PRIMARY_CONTACT_ID, primaryPersonId);
                    }
                }

                // The update response is checked for errors. The result is marked Success only
                // when the response holds no errors and no exception is thrown.
                MessageResponseCollection updateMrc = new MessageResponseCollection(Framework.Messaging.SendMessage(UpdateTargetMessage, LibraryInformation, targetXml));
                // Only the first error's message is raised. The outer catch logs and rethrows it,
                // and Create or Update then turn it into an Error result.
                if (updateMrc.ErrorCount > 0)
                {
                    throw new Exception(updateMrc.Errors.Item(0).Message);
                }

                // ERPID is read back from the edited XML, so it is the company key from the insert
                // or fetch response.
                erpTransactionResult.ERPID = ExtractAttributeValueFromTargetXml(targetXml, Companies.CHANGE_PRIMARYKEY);
                erpTransactionResult.Message = "Account processed.";
                erpTransactionResult.Status = ERPTransactionStatusEnum.Success;
                if (accountPhoneResult != null)
                {
                    foreach (ERPTransactionResult phoneResult in accountPhoneResult)
                    {
                        // A phone result whose ERPID starts with "0-" is re-keyed with the company
                        // id and the first word of its message. For example, company "123" and
                        // message "Business Company phone processed." give "123-Business".
                        if (phoneResult.ERPID.Substring(0, 2) == "0-")
                        {
                            string[] result = phoneResult.Message.Split(" ".ToCharArray());
                            phoneResult.ERPID = string.Format("{0}-{1}", erpTransactionResult.ERPID, result[0]);
                        }
                        erpTransactionResult.AddSubResult(phoneResult);
                    }
                }

                // Sub-results are appended in the order phones, addresses, emails, people, after
                // the main result has been marked Success.
                if (accountAddressResult != null)
                {
                    foreach (ERPTransactionResult accountResult in accountAddressResult)
                    {
                        erpTransactionResult.AddSubResult(accountResult);
                    }
                }

                if (accountEmailResult != null)
                {
                    foreach (ERPTransactionResult accountResult in accountEmailResult)
                    {
                        erpTransactionResult.AddSubResult(accountResult);
                    }
                }

                if (accountPeopleResult != null)
                {
                    foreach (ERPTransactionResult accountResult in accountPeopleResult)
                    {
                        erpTransactionResult.AddSubResult(accountResult);
                    }
                }

                Logger.Debug(string.Format("Completed: Sage.STO.WebServices.DataObjects.Companies.CreateOrUpdateAccount({0})", dataChange));
            }
            catch (Exception ex)
            {
                Logger.Error(string.Format(Resx.Strings.CreateOrUpdateAccountFailed, dataChange, ex.Message), ex);
                // Rethrown after logging so that Create and Update, not this method, build the
                // Error result.
                throw ex;
            }

            return erpTransactionResult;
        }



        /// <summary>
        /// Adds the Company phone numbers found in the target xml to the changes.
        /// </summary>
        /// <param name="targetXml">Target holding the phone numbers.</param>
        /// <param name="changes">Data receiving the Company phone numbers.</param>
        /// <param name="token">Token given to each phone entry.</param>
        /// <remarks>Phone numbers are parsed into discreet elements because STO CRM does not store phone numbers as
        /// separate values.
        /// </remarks>
        private void ProcessStoPhones(string targetXml, ERPData changes, string token)
        {
            // Splits the company's three flat phone attributes (PrimaryPhone, PrimaryFax,
            // OtherPhone1) into phone entries of business, fax and mobile type. All three entries
            // are always added, even when an attribute is empty. Each entry's key is
            // "<companyKey>-<type>", for example "C1-Business" if the business type string is
            // "Business".
            if (changes == null)
            {
                throw new ArgumentNullException("changes");
            }

            List<ERPData> targetPhones = null;

            // Any existing phones list is taken out and added back at the end, so the key is
            // written only once and the three new entries follow whatever it already held.
            if (changes.DataList.ContainsKey(Companies.CHANGE_PHONES))
            {
                targetPhones = changes.DataList[Companies.CHANGE_PHONES] as List<ERPData>;
                changes.DataList.Remove(Companies.CHANGE_PHONES);
            }
            else
            {
                targetPhones = new List<ERPData>();
            }

            string phone = "";
            string areaCode = "";
            string number = "";

            string storeCompanyId = this.ExtractAttributeValueFromTargetXml(targetXml, SageStoDataWrapper.CHANGE_PRIMARYKEY);

            phone = this.ExtractAttributeValueFromTargetXml(targetXml, PRIMARY_PHONE);
            // ParsePhone fills areaCode and number through ref; the same two variables are reused
            // for the fax and mobile entries below.
            _phoneParser.ParsePhone(phone, ref areaCode, ref number);
            ERPData targetPhoneData = new ERPData(token, ERPChangeTypeEnum.UNKNOWN);
            targetPhoneData.DataList.Add("type", Resx.Strings.PhoneTypeBusiness);
            // The country code is always empty, because only an area code and a number come out of
            // ParsePhone.
            targetPhoneData.DataList.Add(Companies.CHANGE_PHONE_COUNTRYCODE, string.Empty);
            targetPhoneData.DataList.Add(Companies.CHANGE_PHONE_AREACODE, areaCode);
            targetPhoneData.DataList.Add(Companies.CHANGE_PHONE_NUMBER, number);
            targetPhoneData.DataList.Add(Companies.CHANGE_PRIMARYKEY, string.Format("{0}-{1}", storeCompanyId, Resx.Strings.PhoneTypeBusiness));

            targetPhones.Add(targetPhoneData);

            phone = this.ExtractAttributeValueFromTargetXml(targetXml, PRIMARY_FAX);
            _phoneParser.ParsePhone(phone, ref areaCode, ref number);
            targetPhoneData = new ERPData(token, ERPChangeTypeEnum.UNKNOWN);
            targetPhoneData.DataList.Add("type", Resx.Strings.PhoneTypeFax);
            targetPhoneData.DataList.Add(Companies.CHANGE_PHONE_COUNTRYCODE, string.Empty);
            targetPhoneData.DataList.Add(Companies.CHANGE_PHONE_AREACODE, areaCode);
            targetPhoneData.DataList.Add(Companies.CHANGE_PHONE_NUMBER, number);
            targetPhoneData.DataList.Add(Companies.CHANGE_PRIMARYKEY, string.Format("{0}-{1}", storeCompanyId, Resx.Strings.PhoneTypeFax));

            targetPhones.Add(targetPhoneData);


            phone = this.ExtractAttributeValueFromTargetXml(targetXml, OTHER_PHONE1);
            _phoneParser.ParsePhone(phone, ref areaCode, ref number);
            targetPhoneData = new ERPData(token, ERPChangeTypeEnum.UNKNOWN);
            targetPhoneData.DataList.Add("type", Resx.Strings.PhoneTypeMobile);
            targetPhoneData.DataList.Add(Companies.CHANGE_PHONE_COUNTRYCODE, string.Empty);
            targetPhoneData.DataList.Add(Companies.CHANGE_PHONE_AREACODE, areaCode);
            targetPhoneData.DataList.Add(Companies.CHANGE_PHONE_NUMBER, number);
            targetPhoneData.DataList.Add(Companies.CHANGE_PRIMARYKEY, string.Format("{0}-{1}", storeCompanyId, Resx.Strings.PhoneTypeMobile));

            targetPhones.Add(targetPhoneData);

            changes.DataList.Add(Companies.CHANGE_PHONES, targetPhones);
        }

        /// <summary>
        /// Adds the people found in the target xml to the changes and keeps the latest date-time stamp in the token.
        /// </summary>
        /// <param name="targetXml">Target holding the people.</param>
        /// <param name="changes">Data receiving the people.</param>
        /// <param name="token">Latest date-time stamp found.</param>
        private void ProcessStoPeople(string targetXml, ERPData changes, ref string token)
        {
            // Turns every Person element in the XML into a person entry under "people" and moves
            // token to the newest person date-time stamp it sees. The token is read and written by
            // ref, so the caller gets the maximum.
            if (changes == null)
            {
                throw new ArgumentNullException("changes");
            }

            if (string.IsNullOrEmpty(targetXml))
            {
                throw new ArgumentNullException("targetXml", "Cannot process a Null or Empty targetXml");
            }

            // A fresh Person instance is used here instead of PersonDataWrapper, with the same
            // credentials.
            Person personDataObj = new Person(this.UserName, this.Password, this.CompanyName);

            List<ERPData> targetPeople = null;
            if (changes.DataList.ContainsKey(Companies.CHANGE_PEOPLE))
            {
                targetPeople = changes.DataList[Companies.CHANGE_PEOPLE] as List<ERPData>;
                changes.DataList.Remove(Companies.CHANGE_PEOPLE);
            }
            else
            {
                targetPeople = new List<ERPData>();
            }

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(targetXml);

            // GetElementsByTagName returns matching elements at any depth, including the document
            // element. So company XML yields its nested people, and XML whose root is a Person
            // yields that one person.
            XmlNodeList people = xmlDoc.GetElementsByTagName("Person");

            foreach (XmlNode person in people)
            {
                ERPData targetPersonData = personDataObj.ProcessStoPersonTarget(person.OuterXml);
                targetPeople.Add(targetPersonData);

                // The date part comes from DateStamp and the time part from TimeStamp, to the
                // second. For example, a DateStamp on day D and a TimeStamp of 14:05:09 give day D
                // at 14:05:09.
                DateTime dateStamp = DateTime.Parse(this.ExtractAttributeValueFromTargetXml(person.OuterXml, "DateStamp"));
                DateTime timeStamp = DateTime.Parse(this.ExtractAttributeValueFromTargetXml(person.OuterXml, "TimeStamp"));
                DateTime dateTimeStamp = new DateTime(dateStamp.Year, dateStamp.Month, dateStamp.Day, timeStamp.Hour, timeStamp.Minute, timeStamp.Second);
                // keep list of max dateTimeStamp
                if (0 < token.Length)
                {
                    if (DateTime.Parse(token) < dateTimeStamp)
                    {
                        token = dateTimeStamp.ToString();
                    }
                }
                else
                { // first pass token is empty;
                    token = dateTimeStamp.ToString();
                }
            }

            changes.DataList.Add(Companies.CHANGE_PEOPLE, targetPeople);
        }

        /// <summary>
        /// Copies the four core company fields from the change onto the XML. Name, Currency and
        /// WebAddress keep the same attribute names, while the AccountType value is written to the
        /// CRMType attribute. Fields that ProcessData rejects are left unchanged.
        /// </summary>
        private void ProcessCompany(ref string targetXml, DataChange change, List<string> processed)
        {
            if (change == null)
            {
                throw new ArgumentNullException("change");
            }

            if (string.IsNullOrEmpty(targetXml))
            {
                throw new ArgumentNullException("targetXml", "Cannot process a Null or Empty targetXml");
            }

            //Process Company Name
            if (this.ProcessData(change, processed, Companies.CHANGE_ACCOUNTNAME))
            {
                SetAttributeValueToTargetXml(ref targetXml,
                    Companies.CHANGE_ACCOUNTNAME,
                    change.ChangeList[Companies.CHANGE_ACCOUNTNAME].ToString());
            }

            //Process Currency
            if (this.ProcessData(change, processed, Companies.CHANGE_CURRENCY))
            {
                SetAttributeValueToTargetXml(ref targetXml,
                    Companies.CHANGE_CURRENCY,
                    change.ChangeList[Companies.CHANGE_CURRENCY].ToString());
            }

            //Process Website
            if (this.ProcessData(change, processed, Companies.CHANGE_WEBSITE))
            {
                SetAttributeValueToTargetXml(ref targetXml,
                    Companies.CHANGE_WEBSITE,
                    change.ChangeList[Companies.CHANGE_WEBSITE].ToString());
            }

            //Process Account Type
            if (this.ProcessData(change, processed, Companies.CHANGE_ACCOUNTTYPE))
            {
                SetAttributeValueToTargetXml(ref targetXml,
                    Companies.CHANGE_CRMTYPE,
                    change.ChangeList[Companies.CHANGE_ACCOUNTTYPE].ToString());
            }
        }

        /// <summary>
        /// Process delete phone.
        /// </summary>
        /// <param name="targetXml">Target to perform phone actions.</param>
        /// <param name="phoneType">'Tag' of XML element to remove (specified in _PHONES_LOOKUP)</param>
        /// <returns>ERPTransactionResult with data pertaining to the action performed</returns>
        protected override ERPTransactionResult ProcessDeletePhone(ref string targetXml, string phoneType)
        {
            // The phone type is matched case-insensitively against the business, fax and mobile
            // resource names. Clearing sets the matching attribute to an empty string; an unknown
            // type changes nothing but still returns the same message.
            if (phoneType.ToLower() == Resx.Strings.PhoneTypeBusiness.ToLower())
            {
                this.SetAttributeValueToTargetXml(ref targetXml, PRIMARY_PHONE, string.Empty);
            }
            else if (phoneType.ToLower() == Resx.Strings.PhoneTypeFax.ToLower())
            {
                this.SetAttributeValueToTargetXml(ref targetXml, PRIMARY_FAX, string.Empty);
            }
            else if (phoneType.ToLower() == Resx.Strings.PhoneTypeMobile.ToLower())
            {
                this.SetAttributeValueToTargetXml(ref targetXml, OTHER_PHONE1, string.Empty);
            }

            // Only Message is set. Its first word is the phone type, which CreateOrUpdateAccount
            // uses when it re-keys results whose ERPID starts with "0-".
            return new ERPTransactionResult() { Message = string.Format("{0} Company phone deleted.", phoneType) };
        }

        /// <summary>
        /// Process create/update phone.
        /// </summary>
        /// <param name="targetXml">Target to perform phone actions.</param>
        /// <param name="phoneChange">Changes to perform.</param>
        /// <param name="phoneType">XML element/tag to interact with (specified in _PHONES_LOOKUP)</param>
        /// <returns>ERPTransactionResult with data pertaining to the action performed</returns>
        protected override ERPTransactionResult ProcessCreateOrUpdatePhone(ref string targetXml, DataChange phoneChange, string phoneType)
        {
            // Area code and number are read from the phone change, with string.Empty passed as the
            // default when either is absent.
            string areaCode = Utilities.GetNamedValue(Companies.CHANGE_PHONE_AREACODE, phoneChange.ChangeList, string.Empty);
            string number = Utilities.GetNamedValue(Companies.CHANGE_PHONE_NUMBER, phoneChange.ChangeList, string.Empty);
            bool fieldTruncated = false;

            string phone = "";

            if (phoneType.ToLower() == Resx.Strings.PhoneTypeBusiness.ToLower())
            {
                // BuildPhone joins area code and number into one stored value and sets
                // fieldTruncated if it had to shorten it. The truncation log records the "area
                // number" input next to the stored text.
                phone = _phoneParser.BuildPhone(areaCode, number, ref fieldTruncated);
                this.SetAttributeValueToTargetXml(ref targetXml, PRIMARY_PHONE, phone);

                if (fieldTruncated)
                {
                    LogTruncation((areaCode + " " + number), phone, targetXml, PRIMARY_PHONE);
                }
            }
            else if (phoneType.ToLower() == Resx.Strings.PhoneTypeFax.ToLower())
            {
                phone = _phoneParser.BuildPhone(areaCode, number, ref fieldTruncated);
                this.SetAttributeValueToTargetXml(ref targetXml, PRIMARY_FAX, phone);

                if (fieldTruncated)
                {
                    LogTruncation((areaCode + " " + number), phone, targetXml, PRIMARY_FAX);
                }
            }
            else if (phoneType.ToLower() == Resx.Strings.PhoneTypeMobile.ToLower())
            {
                phone = _phoneParser.BuildPhone(areaCode, number, ref fieldTruncated);
                this.SetAttributeValueToTargetXml(ref targetXml, OTHER_PHONE1, phone);

                if (fieldTruncated)
                {
                    LogTruncation((areaCode + " " + number), phone, targetXml, OTHER_PHONE1);
                }
            }

            // As in ProcessDeletePhone, only Message is set, and it starts with the phone type.
            return new ERPTransactionResult() { Message = string.Format("{0} Company phone processed.", phoneType) };
        }

        /// <summary>
        /// Wrapper method for getting target entities created or updated after a specified DateTime.
        /// </summary>
        /// <param name="lastIdentity">Creation or Modified DateTime stamp.</param>
        /// <returns>ERPDataList</returns>
        protected override ERPDataList GetCreatedAndUpdated(string lastIdentity)
        {
            /*this will use STO messages to get changes on companies and their people
             *We transform STO change list to our canonical change list.
             */
            Logger.Debug(string.Format("Sage.STO.WebServices.DataObjects.Companies.GetCreatedAndUpdated({0})", lastIdentity));

            // Builds the incoming list of companies. It sends one request, unwraps the success
            // XML, and converts each child element through ProcessStoTarget. With no success
            // response, an empty list is returned.
            ERPDataList erpDataList = new ERPDataList(this.TargetEntityType);

            //get account and people
            string getMesage = "";
            // An empty identity, or the exact string "0,0,0,0,0,0,0,0", asks for all companies;
            // any other value is sent as the date-time filter.
            if (string.IsNullOrEmpty(lastIdentity) || lastIdentity.Equals("0,0,0,0,0,0,0,0"))
            {
                getMesage = Framework.Messaging.SendMessage(this.GetTargetsMessage, this.LibraryInformation, "");
            }
            else
            {
                getMesage = Framework.Messaging.SendMessage(this.GetTargetsMessage, this.LibraryInformation,
                 this.GetDateFilterParameter(lastIdentity));
            }

            MessageResponseCollection mrc = new MessageResponseCollection(getMesage);
            if (mrc.SuccessCount > 0)
            {
                //transform to erpData object
                XmlDocument xd = new XmlDocument();
                // The response is loaded, and then its document element's inner XML is loaded
                // again as a new document. This drops one wrapper level, and the inner XML must
                // have a single root for the second LoadXml to succeed.
                xd.LoadXml(mrc.Successes.Item(0).Xml);
                xd.LoadXml(xd.DocumentElement.InnerXml);

                //remove 'Account' parent node and parse into its child nodes
                XmlNode node = xd.DocumentElement.FirstChild;
                while (node != null)
                {
                    // Each sibling under the unwrapped root becomes one ERPData; the next sibling
                    // is taken only after a non-null result.
                    ERPData erpData = this.ProcessStoTarget(node.OuterXml);

                    if (erpData != null)
                    {
                        erpDataList.DataList.Add(erpData);
                        node = node.NextSibling;
                    }
                }
            }

            Logger.Debug(string.Format("Completed Sage.STO.WebServices.DataObjects.Companies.GetCreatedAndUpdated({0})", lastIdentity));

            return erpDataList;
        }

        /// <summary>
        /// Applies one address change to the company XML. Only an entity matching CHANGE_ADDRESS
        /// (compared in lower case) is handled; any other entity returns null. Change types other
        /// than ADD, UPDATE and DELETE, and address types other than the three listed, return an
        /// empty default result.
        /// </summary>
        protected override ERPTransactionResult ProcessAddress(ref string targetXml, DataChange oAddressChange)
        {
            Logger.Debug(string.Format("Sage.STO.WebServices.DataObjects.Companies.ProcessAddress({0})", oAddressChange));

            if (string.IsNullOrEmpty(targetXml))
            {
                throw new ArgumentNullException("targetXml", "Cannot process a Null or Empty targetXml");
            }

            if (oAddressChange == null)
            {
                throw new ArgumentNullException("oAddressChange");
            }

            ERPTransactionResult erpTransactionResult = new ERPTransactionResult();

            try
            {
                if (oAddressChange.Entity.ToLower() == Companies.CHANGE_ADDRESS)
                {
                    switch (oAddressChange.ChangeType)
                    {
                        case ERPTransactionActionEnum.ADD:
                        case ERPTransactionActionEnum.UPDATE:
                            //If the primary address flags is set then that is used to set the primary address in STO
                            if (oAddressChange.ChangeList.ContainsKey("PrimaryAddress") && Convert.ToBoolean(oAddressChange.ChangeList["PrimaryAddress"]))
                            {
                                erpTransactionResult = ProcessAddressFields(ref targetXml, oAddressChange, "Street");
                            }
                            else if (oAddressChange.ChangeList.ContainsKey("Type"))
                            {
                                switch (oAddressChange.ChangeList["Type"].ToString().ToLower())
                                {
                                    case "shipping":
                                        // A typed address is written only when the company's
                                        // Address1 attribute is empty, or when the change's
                                        // LocalID equals "<companyKey>-<type>". For example, key
                                        // "C1" with LocalID "C1-shipping" updates the Shipping
                                        // fields. The same Address1 check is used for all three
                                        // types.
                                        if (ExtractAttributeValueFromTargetXml(targetXml, Address.CHANGE_ADDRESS1).Length == 0  || (oAddressChange.LocalID == string.Format("{0}-{1}",
                                        ExtractAttributeValueFromTargetXml(targetXml, SageStoDataWrapper.CHANGE_PRIMARYKEY), "shipping")))
                                        {
                                            erpTransactionResult = ProcessAddressFields(ref targetXml, oAddressChange, "Shipping");
                                        }
                                        break;
                                    case "remittance":
                                        if (ExtractAttributeValueFromTargetXml(targetXml, Address.CHANGE_ADDRESS1).Length == 0  || (oAddressChange.LocalID == string.Format("{0}-{1}",
                                        ExtractAttributeValueFromTargetXml(targetXml, SageStoDataWrapper.CHANGE_PRIMARYKEY), "remittance")))
                                        {
                                            erpTransactionResult = ProcessAddressFields(ref targetXml, oAddressChange, "Remittance");
                                        }
                                        break;
                                    case "other":
                                        if (ExtractAttributeValueFromTargetXml(targetXml, Address.CHANGE_ADDRESS1).Length == 0  || (oAddressChange.LocalID == string.Format("{0}-{1}",
                                        ExtractAttributeValueFromTargetXml(targetXml, SageStoDataWrapper.CHANGE_PRIMARYKEY), "other")))
                                        {
                                            erpTransactionResult = ProcessAddressFields(ref targetXml, oAddressChange, "Other");
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // An address that is neither primary nor typed is reported as
                                // Skip. A missing ForeignID or LocalID is replaced by a new GUID
                                // so the result still carries identifiers.
                                erpTransactionResult.Action = oAddressChange.ChangeType;
                                erpTransactionResult.ForeignID = !string.IsNullOrEmpty(oAddressChange.ForeignID) ? oAddressChange.ForeignID : Guid.NewGuid().ToString();
                                erpTransactionResult.ERPID = !string.IsNullOrEmpty(oAddressChange.LocalID) ? oAddressChange.LocalID : Guid.NewGuid().ToString();
                                erpTransactionResult.Message = "Address not processed: Only the addresses marked as the Primary Address or linked as Shipping, Remittance, or Other will be processed.";
                                erpTransactionResult.Name = oAddressChange.Entity;
                                erpTransactionResult.Status = ERPTransactionStatusEnum.Skip;
                            }
                            break;
                        case ERPTransactionActionEnum.DELETE:
                            erpTransactionResult = DeleteAddress(ref targetXml, oAddressChange);
                            break;
                    }
                }
                else
                {
                    return null;
                }

                Logger.Debug(string.Format("Completed: Sage.STO.WebServices.DataObjects.Companies.ProcessAddress({0})", oAddressChange));
            }
            catch (Exception ex)
            {
                Framework.Logger.Error(ex.Message, ex);
                // Rewrapped with the same message and the original as inner exception, after
                // logging.
                throw new Exception(ex.Message, ex);
            }

            return erpTransactionResult;
        }

        /// <summary>
        /// Extracts an ERPData object from an AldeBex target xml data string.
        /// </summary>
        /// <param name="targetXml">AldeBex entity xml data.</param>
        /// <remarks>
        /// Handles parsing of sub 'People' data and sub 'Address' data.
        /// </remarks>
        /// <returns>ERPData object initialized with exteranl interface CRM parameters and values.</returns>
        protected override ERPData ProcessStoTarget(string targetXml)
        {
            // Converts one XML element into ERPData in one of two modes, chosen by whether
            // DateStamp and TimeStamp are both present. A company element yields the core fields,
            // phones, addresses and people. An element without those stamps is treated as
            // people-only, and its token comes from the newest person.
            Logger.Debug(string.Format("Sage.STO.WebServices.DataObjects.Companies.ProcessStoTarget({0})", targetXml));

            if (string.IsNullOrEmpty(targetXml))
            {
                throw new ArgumentNullException("targetXml", "Cannot process a Null or Empty targetXml");
            }

            try
            {
                string token = "";

                string dateStamp = this.ExtractAttributeValueFromTargetXml(targetXml, "DateStamp");
                string timeStamp = this.ExtractAttributeValueFromTargetXml(targetXml, "TimeStamp");
                ERPData erpData = new ERPData();
                erpData.ChangeType = ERPChangeTypeEnum.UNKNOWN;
                // The primary key is added first in both modes, before the mode is chosen.
                erpData.DataList.Add(SageStoDataWrapper.CHANGE_PRIMARYKEY, this.ExtractAttributeValueFromTargetXml(targetXml, SageStoDataWrapper.CHANGE_PRIMARYKEY));

                if (!string.IsNullOrEmpty(dateStamp) && !string.IsNullOrEmpty(timeStamp))
                {
                    DateTime pDateStamp = DateTime.Parse(dateStamp);
                    DateTime pTimeStamp = DateTime.Parse(timeStamp);
                    DateTime pDateTimeStamp = new DateTime(pDateStamp.Year, pDateStamp.Month, pDateStamp.Day,
                      pTimeStamp.Hour, pTimeStamp.Minute, pTimeStamp.Second);

                    // The company's combined date-time, as a string, becomes the token that is
                    // stamped on the phone and address entries.
                    token = pDateTimeStamp.ToString();
                    erpData.Token = token;

                    string accountType = this.ExtractAttributeValueFromTargetXml(targetXml, Companies.CHANGE_CRMTYPE);

                    // A missing CRMType falls back to the Customer resource string, and a missing
                    // currency falls back to the USD resource string.
                    if (string.IsNullOrEmpty(accountType))
                        accountType = Resx.Strings.Customer;

                    erpData.DataList.Add(Companies.CHANGE_ACCOUNTTYPE, accountType);
                    erpData.DataList.Add(Companies.CHANGE_ACCOUNTNAME, this.ExtractAttributeValueFromTargetXml(targetXml, Companies.CHANGE_ACCOUNTNAME));

                    string currency = this.ExtractAttributeValueFromTargetXml(targetXml, Companies.CHANGE_CURRENCY);
                    if (string.IsNullOrEmpty(currency))
                        currency = Resx.Strings.USD;

                    erpData.DataList.Add(Companies.CHANGE_CURRENCY, currency);
                    erpData.DataList.Add(Companies.CHANGE_WEBSITE, this.ExtractAttributeValueFromTargetXml(targetXml, Companies.CHANGE_WEBSITE));
                    erpData.DataList.Add(Companies.CHANGE_EMAIL_EMAILADDRESS, this.ExtractAttributeValueFromTargetXml(targetXml, Companies.CHANGE_EMAIL_EMAILADDRESS));

                    this.ProcessStoPhones(targetXml, erpData, token);
                    this.ProcessStoAddresses(targetXml, erpData, token);

                    // ProcessStoPeople may raise the local token to a newer person stamp, but
                    // erpData.Token already holds the company's own stamp and is not updated
                    // afterwards in this branch.
                    this.ProcessStoPeople(targetXml, erpData, ref token);
                }
                else
                {// invocation was People.ProcessStoTarget which requires token be set
                    // Here the token starts empty, so after ProcessStoPeople it holds the newest
                    // person stamp, and that becomes erpData.Token.
                    this.ProcessStoPeople(targetXml, erpData, ref token);
                    erpData.Token = token;
                }

                Logger.Debug(string.Format("Completed: Sage.STO.WebServices.DataObjects.Companies.ProcessStoTarget({0})", targetXml));

                return erpData;
            }
            catch (Exception ex)
            {
                Logger.Error(string.Format(Resx.Strings.ProcessStoTargetError, ex.Message), ex);
                throw ex;
            }
        }

        protected override ERPData ProcessStoAddress(String targetXml, string primaryKey, string token)
        {
            // Builds one address entry with the given key and token. The Type attribute is
            // lowercased, and PrimaryAddress is true only for type "street". This matches
            // ProcessAddress, which writes primary addresses to the Street fields.
            ERPData erpAddressData = new ERPData(token, ERPChangeTypeEnum.UNKNOWN) { DataList = { { Companies.CHANGE_PRIMARYKEY, primaryKey } } };
            string addressType = this.ExtractAttributeValueFromTargetXml(targetXml, "Type").ToLower();
            erpAddressData.DataList.Add("PrimaryAddress", ("street" == addressType));
            erpAddressData.DataList.Add("Type", addressType);
            erpAddressData.DataList.Add(Address.CHANGE_ADDRESS1, this.ExtractAttributeValueFromTargetXml(targetXml, "Address1"));
            erpAddressData.DataList.Add(Address.CHANGE_ADDRESS2, this.ExtractAttributeValueFromTargetXml(targetXml, "Address2"));
            erpAddressData.DataList.Add(Address.CHANGE_ADDRESS3, this.ExtractAttributeValueFromTargetXml(targetXml, "Address3"));
            erpAddressData.DataList.Add(Address.CHANGE_ADDRESS4, this.ExtractAttributeValueFromTargetXml(targetXml, "Address4"));
            erpAddressData.DataList.Add(Address.CHANGE_ADDRESSCITY, this.ExtractAttributeValueFromTargetXml(targetXml, "City"));
            erpAddressData.DataList.Add(Address.CHANGE_ADDRESSSTATE, this.ExtractAttributeValueFromTargetXml(targetXml, "State"));
            erpAddressData.DataList.Add(Address.CHANGE_ADDRESSPOSTCODE, this.ExtractAttributeValueFromTargetXml(targetXml, "PostalCode"));
            erpAddressData.DataList.Add(Address.CHANGE_ADDRESSCOUNTRY, this.ExtractAttributeValueFromTargetXml(targetXml, "Country"));
            return erpAddressData;
        }

        /// <summary>
        /// Creates a STO Company Object
        /// </summary>
        /// <param name="dataChange">DataChange object that must specify:
        ///  Name, AccountType, Currency, WebAddress, Email(Email dataChange object).
        /// </param>
        /// <returns>ERPTransactionResult with Account result information.</returns>
        public override ERPTransactionResult Create(DataChange dataChange, CrudParameters crudParams)
        {
            // Never lets an exception out of the try block. Any failure becomes an Error result
            // whose ForeignID comes from crudParams rather than from the change. An insert failure
            // reported inside CreateOrUpdateAccount returns its own Error result without reaching
            // this catch.
            Logger.Debug(string.Format("Sage.STO.WebServices.DataObjects.Companies.Create({0}, {1})", dataChange, crudParams.ForeignId));

            if (dataChange == null)
            {
                throw new ArgumentNullException("dataChange");
            }

            ERPTransactionResult erpTransactionResult = new ERPTransactionResult();

            try
            {
                // CreateAccount does not look at the change type, so a change carrying a LocalID
                // is fetched and updated rather than inserted.
                erpTransactionResult = CreateAccount(dataChange);

                Logger.Debug(string.Format("Completed: Sage.STO.WebServices.DataObjects.Companies.Create({0}, {1})", dataChange, crudParams.ForeignId));
            }
            catch (Exception ex)
            {
                erpTransactionResult.Action = dataChange.ChangeType;
                erpTransactionResult.ForeignID = crudParams.ForeignId;
                erpTransactionResult.ERPID = string.Empty;
                erpTransactionResult.Message = ex.Message;
                erpTransactionResult.Name = dataChange.Entity;
                erpTransactionResult.Status = ERPTransactionStatusEnum.Error;
                Logger.Error(string.Format(Resx.Strings.CreateError, GetType().FullName, dataChange, crudParams.ForeignId),
                  ex);
            }

            return erpTransactionResult;
        }

        /// <summary>
        /// Updates a STO Company Object
        /// </summary>
        /// <param name="dataChange">DataChange object that must specify:
        ///  Name, AccountType, Currency, WebAddress, Email(Email dataChange object).
        /// </param>
        /// <returns>ERPTransactionResult with Account result information.</returns>
        public override ERPTransactionResult Update(DataChange dataChange, CrudParameters crudParams)
        {
            Logger.Debug(string.Format("Sage.STO.WebServices.DataObjects.Companies.Update({0})", dataChange));

            if (dataChange == null)
            {
                throw new ArgumentNullException("dataChange");
            }

            // A missing LocalID is thrown before the try block, so it reaches the caller as an
            // exception instead of an Error result.
            if (string.IsNullOrEmpty(dataChange.LocalID))
            {
                throw new ArgumentOutOfRangeException("dataChange", "Update requires property LocalID to be present.");
            }

            ERPTransactionResult erpTransactionResult = new ERPTransactionResult();

            try
            {
                erpTransactionResult = UpdateAccount(dataChange);

                Logger.Debug(string.Format("Completed: Sage.STO.WebServices.DataObjects.Companies.Update({0})", dataChange));
            }
            catch (Exception ex)
            {
                // On failure ERPID is cleared, even though the LocalID of the company is known.
                erpTransactionResult.Action = dataChange.ChangeType;
                erpTransactionResult.ForeignID = dataChange.ForeignID;
                erpTransactionResult.ERPID = string.Empty;
                erpTransactionResult.Message = ex.Message;
                erpTransactionResult.Name = dataChange.Entity;
                erpTransactionResult.Status = ERPTransactionStatusEnum.Error;
                Logger.Error(string.Format(Resx.Strings.UpdateFailed, GetType().FullName, dataChange, ex.Message),
                  ex);
            }

            return erpTransactionResult;
        }

        /// <summary>
        /// Deletes a STO Company object.
        /// </summary>
        /// <param name="dataChange">LocalID must contain the STO Company object primary key.</param>
        /// <returns>ERPTransactionResult containing deleted record information.</returns>
        public override ERPTransactionResult Delete(DataChange dataChange)
        {
            // Sends one delete message keyed by LocalID. Every returned error is logged, and then
            // the first one is thrown and turned into an Error result. On success no Status or
            // Message is set here, so the result keeps the values it was constructed with.
            Logger.Debug(string.Format("Sage.STO.WebServices.DataObjects.Companies.Delete({0})", dataChange));

            if (dataChange == null)
            {
                throw new ArgumentNullException("dataChange");
            }

            // ERPID is filled from LocalID up front, so it is present in both the success and the
            // error result.
            ERPTransactionResult erpTransactionResult =
              new ERPTransactionResult()
              {
                  Action = dataChange.ChangeType,
                  ForeignID = dataChange.ForeignID,
                  Name = dataChange.Entity,
                  ERPID = dataChange.LocalID
              };

            try
            {
                MessageResponseCollection mrc = new MessageResponseCollection(Framework.Messaging.SendMessage(DeleteTargetMessage,
                    LibraryInformation,
                    CreateTargetXmlAttributeValue(Companies.CHANGE_PRIMARYKEY, dataChange.LocalID)));

                if (mrc.ErrorCount > 0)
                {
                    foreach (IErrorResponse errResponse in mrc.Errors)
                    {
                        Logger.Error(string.Format(Resx.Strings.TargetCannotBeDeleted, this.TargetEntityType,
                        dataChange.LocalID, errResponse.Message));
                    }
                    throw new Exception(string.Format(Resx.Strings.TargetCannotBeDeleted, this.TargetEntityType,
                    dataChange.LocalID, mrc.Errors.Item(0).Message));
                }

                Logger.Debug(string.Format("Completed: Sage.STO.WebServices.DataObjects.Companies.Delete({0})", dataChange));
            }
            catch (Exception ex)
            {
                erpTransactionResult.Message = ex.Message;
                erpTransactionResult.Status = ERPTransactionStatusEnum.Error;
                Logger.Error(string.Format(Resx.Strings.DeleteFailed, GetType().FullName, dataChange, ex.Message),
                  ex);
            }

            return erpTransactionResult;
        }
        #endregion New Methods
    }
}

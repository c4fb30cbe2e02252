/*
 * XmlSerializer contract for a transaction status reply. The root is Response_v1, holding repeated
 * TransactionStatusQueryResponses elements, each wrapping one TransactionStatusQueryResponseType.
 * Its optional sections cover the response status, vault data, recurring ID, transaction details,
 * settlement status and customer details. These classes share their root name and much of their
 * shape with the payment reply classes in the Payments namespace; the two are told apart by the
 * child element under the root. XmlSerializer ignores unknown child elements, so the wrong reply
 * type deserializes without those entries. All leaf values stay strings, so numbers such as the
 * settlement and transaction types must be parsed by whatever fills TransactionStatusResponse,
 * which holds them as ints.
 */
using System;
using System.Xml.Serialization;

namespace VelreLor.AcctgInfrastructure.Services.TransactionStatus
{
    /// <summary>
    /// As with the payment reply root, the document root must be Response_v1 in no namespace, and
    /// DebuggerStepThrough skips these accessors while debugging.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlRootAttribute("Response_v1", Namespace="", IsNullable=false)]
    public class Response_v1 {

        /// <summary>
        /// Holds every TransactionStatusQueryResponses element found directly under the root, in
        /// document order.
        /// </summary>
        private Response_v1TransactionStatusResponses[] transactionStatusResponseField;

        /// <summary>
        /// XmlElement on an array means there is no wrapper element: each item is its own
        /// TransactionStatusQueryResponses sibling.
        /// </summary>
        [XmlElementAttribute("TransactionStatusQueryResponses")]
        public Response_v1TransactionStatusResponses[] TransactionStatusResponse {
            get {
                return transactionStatusResponseField;
            }
            set {
                transactionStatusResponseField = value;
            }
        }
    }

    /// <summary>
    /// One status reply entry, wrapping its TransactionStatusQueryResponseType section.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_v1TransactionStatusResponses {

        private Response_ResponseType transactionStatusResponseTypeField;

        /// <summary>
        /// The property is named TransactionStatusQueryResponse but maps to the element
        /// TransactionStatusQueryResponseType through the explicit name, so renaming the property
        /// leaves the XML contract unchanged.
        /// </summary>
        [XmlElementAttribute("TransactionStatusQueryResponseType")]
        public Response_ResponseType TransactionStatusQueryResponse {
            get {
                return transactionStatusResponseTypeField;
            }
            set {
                transactionStatusResponseTypeField = value;
            }
        }
    }

    /// <summary>
    /// Six optional sections of one status reply; any whose element is missing stays null, so each
    /// must be checked before use.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_ResponseType {

        /// <summary>
        /// Backing fields only; the properties below add no logic.
        /// </summary>
        private Response_Response responseField;

        private Response_VaultResponse vaultResponseField;

        private Response_RecurringResponse recurringResponseField;

        private Response_TransactionResponse transactionResponseField;

        /// <summary>
        /// Backing field for TransactionSettlementStatus; its name differs from the element, but
        /// only the attribute on the property decides the mapping.
        /// </summary>
        private Response_TransactionSettlementStatus settlementStatusResponse;

        private Response_Customer customerField;

        [XmlElementAttribute("Response")]
        public Response_Response Response {
            get {
                return responseField;
            }
            set {
                responseField = value;
            }
        }

        [XmlElementAttribute("VaultResponse")]
        public Response_VaultResponse VaultResponse {
            get {
                return vaultResponseField;
            }
            set {
                vaultResponseField = value;
            }
        }

        /// <summary>
        /// RecurringResponse is null unless the reply includes a RecurringResponse element.
        /// </summary>
        [XmlElementAttribute("RecurringResponse")]
        public Response_RecurringResponse RecurringResponse {
            get {
                return recurringResponseField;
            }
            set {
                recurringResponseField = value;
            }
        }

        [XmlElementAttribute("TransactionResponse")]
        public Response_TransactionResponse TransactionResponse {
            get {
                return transactionResponseField;
            }
            set {
                transactionResponseField = value;
            }
        }

        /// <summary>
        /// Settlement section read from the TransactionSettlementStatus element; null when that
        /// element is absent.
        /// </summary>
        [XmlElementAttribute("TransactionSettlementStatus")]
        public Response_TransactionSettlementStatus TransactionSettlementStatus {
            get {
                return settlementStatusResponse;
            }
            set {
                settlementStatusResponse = value;
            }
        }

        [XmlElementAttribute("Customer")]
        public Response_Customer Customer {
            get {
                return customerField;
            }
            set {
                customerField = value;
            }
        }
    }

    /// <summary>
    /// Response status triple, identical in shape to Response_Response in the Payments namespace;
    /// the values are raw strings.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_Response {

        private string responseIndicatorField;

        private string responseCodeField;

        private string responseMessageField;

        /// <summary>
        /// These XmlElement attributes give no explicit name, so element names come from the
        /// property names, and the properties must keep their exact spelling and case.
        /// </summary>
        [XmlElementAttribute()]
        public string ResponseIndicator {
            get {
                return responseIndicatorField;
            }
            set {
                responseIndicatorField = value;
            }
        }

        [XmlElementAttribute()]
        public string ResponseCode {
            get {
                return responseCodeField;
            }
            set {
                responseCodeField = value;
            }
        }

        [XmlElementAttribute()]
        public string ResponseMessage {
            get {
                return responseMessageField;
            }
            set {
                responseMessageField = value;
            }
        }
    }

    /// <summary>
    /// Vault data kept as received; GUID, ExpirationDate and Last4 are not parsed or validated
    /// here.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_VaultResponse {

        private string guidField;

        private string expirationDateField;

        private string last4Field;

        private string paymentDescriptionField;

        private string paymentTypeIDField;

        [XmlElementAttribute()]
        public string GUID {
            get {
                return guidField;
            }
            set {
                guidField = value;
            }
        }

        [XmlElementAttribute()]
        public string ExpirationDate {
            get {
                return expirationDateField;
            }
            set {
                expirationDateField = value;
            }
        }

        /// <summary>
        /// Last4 is a string, so leading zeros such as 0042 are kept.
        /// </summary>
        [XmlElementAttribute()]
        public string Last4 {
            get {
                return last4Field;
            }
            set {
                last4Field = value;
            }
        }

        [XmlElementAttribute()]
        public string PaymentDescription {
            get {
                return paymentDescriptionField;
            }
            set {
                paymentDescriptionField = value;
            }
        }

        [XmlElementAttribute()]
        public string PaymentTypeID {
            get {
                return paymentTypeIDField;
            }
            set {
                paymentTypeIDField = value;
            }
        }
    }

    /// <summary>
    /// Recurring section with a single RecurringID string, present only in the status reply
    /// classes.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_RecurringResponse {

        private string recurringID;

        [XmlElementAttribute()]
        public string RecurringID {
            get {
                return recurringID;
            }
            set {
                recurringID = value;
            }
        }
    }

    /// <summary>
    /// Transaction details of a status reply, held in eleven string elements. It is a subset of the
    /// payment reply version, without entry mode, network, card expiry, currency or signature data,
    /// and elements not declared here are ignored during deserialization.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_TransactionResponse {

        private string authCodeField;

        private string aVSResultField;

        private string cVVResultField;

        private string vANReferenceField;

        private string transactionIDField;

        private string last4Field;

        private string paymentDescriptionField;

        private string amountField;

        private string paymentTypeIDField;

        private string reference1Field;

        private string transactionDateField;

        /// <summary>
        /// Each property here maps to an element of the same name; XmlSerializer matches names
        /// case-sensitively, so an element whose name differs only by case is not read.
        /// </summary>
        [XmlElementAttribute()]
        public string AuthCode {
            get {
                return authCodeField;
            }
            set {
                authCodeField = value;
            }
        }

        [XmlElementAttribute()]
        public string AVSResult {
            get {
                return aVSResultField;
            }
            set {
                aVSResultField = value;
            }
        }

        [XmlElementAttribute()]
        public string CVVResult {
            get {
                return cVVResultField;
            }
            set {
                cVVResultField = value;
            }
        }

        [XmlElementAttribute()]
        public string VANReference {
            get {
                return vANReferenceField;
            }
            set {
                vANReferenceField = value;
            }
        }

        [XmlElementAttribute()]
        public string TransactionID {
            get {
                return transactionIDField;
            }
            set {
                transactionIDField = value;
            }
        }

        [XmlElementAttribute()]
        public string Last4 {
            get {
                return last4Field;
            }
            set {
                last4Field = value;
            }
        }

        [XmlElementAttribute()]
        public string PaymentDescription {
            get {
                return paymentDescriptionField;
            }
            set {
                paymentDescriptionField = value;
            }
        }

        /// <summary>
        /// Amount is text: 25.00 stays the string 25.00, and parsing it to a number is left to the
        /// consumer.
        /// </summary>
        [XmlElementAttribute()]
        public string Amount {
            get {
                return amountField;
            }
            set {
                amountField = value;
            }
        }

        [XmlElementAttribute()]
        public string PaymentTypeID {
            get {
                return paymentTypeIDField;
            }
            set {
                paymentTypeIDField = value;
            }
        }

        [XmlElementAttribute()]
        public string Reference1 {
            get {
                return reference1Field;
            }
            set {
                reference1Field = value;
            }
        }

        /// <summary>
        /// TransactionDate is likewise left as text, with no date format enforced.
        /// </summary>
        [XmlElementAttribute()]
        public string TransactionDate {
            get {
                return transactionDateField;
            }
            set {
                transactionDateField = value;
            }
        }
    }

    /// <summary>
    /// Settlement details of a queried transaction: type codes, date and batch reference, all as
    /// strings.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_TransactionSettlementStatus {

        private string transactionTypeField;

        private string settlementTypeField;

        private string settlementDateField;

        private string batchRefField;

        /// <summary>
        /// TransactionType and SettlementType are strings here but ints in
        /// TransactionStatusResponse, so copying them across needs an integer parse. For example,
        /// the text 2 becomes 2, while empty or non-numeric text would not parse.
        /// </summary>
        [XmlElementAttribute()]
        public string TransactionType {
            get {
                return transactionTypeField;
            }
            set {
                transactionTypeField = value;
            }
        }

        [XmlElementAttribute()]
        public string SettlementType {
            get {
                return settlementTypeField;
            }
            set {
                settlementTypeField = value;
            }
        }

        /// <summary>
        /// SettlementDate is raw text; no date parsing or format check happens here.
        /// </summary>
        [XmlElementAttribute()]
        public string SettlementDate {
            get {
                return settlementDateField;
            }
            set {
                settlementDateField = value;
            }
        }

        /// <summary>
        /// BatchReference is read from the element of the same name; the backing field name
        /// batchRefField has no effect on the XML.
        /// </summary>
        [XmlElementAttribute()]
        public string BatchReference {
            get {
                return batchRefField;
            }
            set {
                batchRefField = value;
            }
        }
    }

    /// <summary>
    /// Customer section holding optional Name, Address and Company children.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_Customer {

        private Response_CustomerName nameField;

        private Response_CustomerAddress addressField;

        private Response_CustomerCompany companyField;

        [XmlElementAttribute()]
        public Response_CustomerName Name {
            get {
                return nameField;
            }
            set {
                nameField = value;
            }
        }

        /// <summary>
        /// Address is a structured Response_CustomerAddress, not a single string.
        /// </summary>
        [XmlElementAttribute()]
        public Response_CustomerAddress Address {
            get {
                return addressField;
            }
            set {
                addressField = value;
            }
        }

        [XmlElementAttribute()]
        public Response_CustomerCompany Company {
            get {
                return companyField;
            }
            set {
                companyField = value;
            }
        }
    }

    /// <summary>
    /// Name parts; the middle initial element is named MI.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_CustomerName {

        private string firstNameField;

        private string miField;

        private string lastNameField;

        [XmlElementAttribute()]
        public string FirstName {
            get {
                return firstNameField;
            }
            set {
                firstNameField = value;
            }
        }

        [XmlElementAttribute()]
        public string MI {
            get {
                return miField;
            }
            set {
                miField = value;
            }
        }

        [XmlElementAttribute()]
        public string LastName {
            get {
                return lastNameField;
            }
            set {
                lastNameField = value;
            }
        }
    }

    /// <summary>
    /// Customer address and contact fields, held as nine string elements; the postal code element
    /// is ZipCode, and all values are stored without validation.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_CustomerAddress {

        private string addressLine1Field;

        private string addressLine2Field;

        private string cityField;

        private string stateField;

        private string zipCodeField;

        private string countryField;

        private string emailAddressField;

        private string telephoneField;

        private string faxField;

        [XmlElementAttribute()]
        public string AddressLine1 {
            get {
                return addressLine1Field;
            }
            set {
                addressLine1Field = value;
            }
        }

        [XmlElementAttribute()]
        public string AddressLine2 {
            get {
                return addressLine2Field;
            }
            set {
                addressLine2Field = value;
            }
        }

        [XmlElementAttribute()]
        public string City {
            get {
                return cityField;
            }
            set {
                cityField = value;
            }
        }

        [XmlElementAttribute()]
        public string State {
            get {
                return stateField;
            }
            set {
                stateField = value;
            }
        }

        /// <summary>
        /// ZipCode keeps leading zeros and any dash because it is a string, so 01234 is not turned
        /// into 1234.
        /// </summary>
        [XmlElementAttribute()]
        public string ZipCode {
            get {
                return zipCodeField;
            }
            set {
                zipCodeField = value;
            }
        }

        [XmlElementAttribute()]
        public string Country {
            get {
                return countryField;
            }
            set {
                countryField = value;
            }
        }

        /// <summary>
        /// EmailAddress, Telephone and Fax sit inside the address element rather than beside it.
        /// </summary>
        [XmlElementAttribute()]
        public string EmailAddress {
            get {
                return emailAddressField;
            }
            set {
                emailAddressField = value;
            }
        }

        [XmlElementAttribute()]
        public string Telephone {
            get {
                return telephoneField;
            }
            set {
                telephoneField = value;
            }
        }

        [XmlElementAttribute()]
        public string Fax {
            get {
                return faxField;
            }
            set {
                faxField = value;
            }
        }
    }

    /// <summary>
    /// Company section with a single Address string, distinct from the structured Address element
    /// under Customer.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_CustomerCompany {

        private string addressField;

        /// <summary>
        /// The element is named Address; it is a child of Company, so it does not collide with the
        /// Address element directly under Customer.
        /// </summary>
        [XmlElementAttribute()]
        public string Address {
            get {
                return addressField;
            }
            set {
                addressField = value;
            }
        }
    }
}

/*
 * XmlSerializer contract for a payment reply document. The root is Response_v1, holding repeated
 * PaymentResponses elements, each wrapping one PaymentResponseType. Its optional children carry
 * the response indicator and code, vault token data, transaction details, customer details and EMV
 * data. Deserializing fills these classes from the top down, each level reached through a property
 * whose private backing field is plain storage. Every leaf value is kept as a string, so no number
 * or date is parsed or checked at this stage. Any conversion, such as of Amount into the Decimal
 * of PaymentResponseReturned, has to happen in the code that reads these objects.
 */
using System;
using System.Xml.Serialization;

namespace VelreLor.AcctgInfrastructure.Services.Payments
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these trivial accessors instead of into
    /// them. XmlSerializer needs the implicit public parameterless constructor and the public
    /// read-write properties to fill the object.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlRootAttribute("Response_v1", Namespace="", IsNullable=false)]
    public class Response_v1 {

        private Response_v1PaymentResponses[] paymentResponseField;

        /// <summary>
        /// XmlElement on an array makes each item a PaymentResponses element directly under the
        /// root, with no wrapping element; three such siblings yield an array of length three. The
        /// explicit name lets the property be renamed without changing the expected XML.
        /// </summary>
        [XmlElementAttribute("PaymentResponses")]
        public Response_v1PaymentResponses[] PaymentResponse {
            get {
                return paymentResponseField;
            }
            set {
                paymentResponseField = value;
            }
        }
    }

    /// <summary>
    /// One entry of the root array; it only adds the PaymentResponseType level.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_v1PaymentResponses {

        private Response_ResponseType paymentResponseTypeField;

        /// <summary>
        /// The element name is fixed explicitly, so this property maps to PaymentResponseType
        /// whatever the property itself is called.
        /// </summary>
        [XmlElementAttribute("PaymentResponseType")]
        public Response_ResponseType PaymentResponseType {
            get {
                return paymentResponseTypeField;
            }
            set {
                paymentResponseTypeField = value;
            }
        }
    }

    /// <summary>
    /// Container for the five optional sections of a single payment reply. A section whose element
    /// is absent from the XML stays null after deserialization, so readers must check each one
    /// before using it.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_ResponseType {

        /// <summary>
        /// Backing fields only; the properties below read and write them with no extra logic.
        /// </summary>
        private Response_Response responseField;

        private Response_VaultResponse vaultResponseField;

        private Response_TransactionResponse transactionResponseField;

        private Response_Customer customerField;

        private Response_EmvResponse emvResponseField;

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

        [XmlElementAttribute("TransactionResponse")]
        public Response_TransactionResponse TransactionResponse {
            get {
                return transactionResponseField;
            }
            set {
                transactionResponseField = value;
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

        /// <summary>
        /// EmvResponse is the one section present here but absent from the TransactionStatus reply
        /// classes, which have RecurringResponse and TransactionSettlementStatus instead.
        /// </summary>
        [XmlElementAttribute("EmvResponse")]
        public Response_EmvResponse EmvResponse {
            get {
                return emvResponseField;
            }
            set {
                emvResponseField = value;
            }
        }
    }

    /// <summary>
    /// Status triple of a reply; all three values arrive as raw text and are not validated or
    /// mapped to codes here.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_Response {

        private string responseIndicatorField;

        private string responseCodeField;

        private string responseMessageField;

        /// <summary>
        /// An XmlElement without a name uses the property name as the element name, so renaming
        /// ResponseIndicator or any other such property changes which element is read.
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
    /// Stored-payment details. GUID and ExpirationDate are kept as the text received, not parsed
    /// into Guid or date types, so a malformed value does not fail deserialization.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Response_VaultResponse {

        private string guidField;

        private string expirationDateField;

        private string last4Field;

        private string paymentDescriptionField;

        private string paymentTypeIDField;

        /// <summary>
        /// GUID is the element name as written; the value is neither generated nor checked by this
        /// class.
        /// </summary>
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
    /// Transaction details of a payment reply, held in seventeen string elements. Unlike the
    /// TransactionStatus variant of this class, it also carries entry mode, network, card expiry,
    /// currency and signature data.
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

        private string entryModeField;

        private string networkIDField;

        private string cardExpirationDateField;

        private string currencyCodeField;

        private string signatureImageDataField;

        private string signatureFormatField;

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
        /// Amount stays a string, so text such as 10.50 is kept exactly as sent. Converting it to a
        /// decimal is left to the reader, which is where a non-numeric value would surface.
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

        [XmlElementAttribute()]
        public string TransactionDate {
            get {
                return transactionDateField;
            }
            set {
                transactionDateField = value;
            }
        }

        [XmlElementAttribute()]
        public string EntryMode {
            get {
                return entryModeField;
            }
            set {
                entryModeField = value;
            }
        }

        [XmlElementAttribute()]
        public string NetworkID {
            get {
                return networkIDField;
            }
            set {
                networkIDField = value;
            }
        }

        [XmlElementAttribute()]
        public string CardExpirationDate {
            get {
                return cardExpirationDateField;
            }
            set {
                cardExpirationDateField = value;
            }
        }

        [XmlElementAttribute()]
        public string CurrencyCode {
            get {
                return currencyCodeField;
            }
            set {
                currencyCodeField = value;
            }
        }

        /// <summary>
        /// SignatureImageData is a plain string element: the image content is not decoded here, and
        /// SignatureFormat travels beside it unchanged.
        /// </summary>
        [XmlElementAttribute()]
        public string SignatureImageData {
            get {
                return signatureImageDataField;
            }
            set {
                signatureImageDataField = value;
            }
        }

        [XmlElementAttribute()]
        public string SignatureFormat {
            get {
                return signatureFormatField;
            }
            set {
                signatureFormatField = value;
            }
        }
    }

    /// <summary>
    /// Customer section with optional Name, Address and Company children, each left null when its
    /// element is missing.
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
    /// Customer name parts; the middle initial is read from an element named MI because the
    /// property name is used as the element name.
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
}

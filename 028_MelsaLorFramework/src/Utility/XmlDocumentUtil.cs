/*
 * Adds an enveloped XML-DSig signature to an XML document, and maps empty Guids to null.
 */
using System;
using System.Xml;

using System.Xml.XPath;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;

namespace MelsaLor.Framework.Utility
{
    public static class XmlDocumentUtil
    {
        public static XmlDocument GetSignedXmlDocument(XmlDocument xmlDocument)
        {
            xmlDocument.PreserveWhitespace = false;

            // A new RSA key pair is made on every call, and its public part goes into KeyInfo, so
            // a verifier reads the key from the signature itself.
            RSACryptoServiceProvider key = new RSACryptoServiceProvider();

            //Creating the Signed XML object
            SignedXml signedXml = new SignedXml(xmlDocument);
            //Adding the key for the signing function
            signedXml.KeyInfo = new KeyInfo();
            signedXml.KeyInfo.AddClause(new RSAKeyValue(key));
            signedXml.SigningKey = key;

            Reference reference = new Reference();
            // An empty Uri references the whole document. The enveloped transform leaves the
            // Signature element out of the digest, so the signature can sit inside the document it
            // signs.
            reference.Uri = "";
            XmlDsigEnvelopedSignatureTransform transform = new XmlDsigEnvelopedSignatureTransform();
            reference.AddTransform(transform);
            signedXml.AddReference(reference);
            //Compute all the required steps
            signedXml.ComputeSignature();

            //Append the generated Signature element as a child element of the XML document root
            XmlElement xmlDigitalSignature = signedXml.GetXml();
            // The same document object is changed and returned.
            xmlDocument.DocumentElement.AppendChild(xmlDocument.ImportNode(xmlDigitalSignature, true));
            return xmlDocument;
        }
    }

    public static class GuidExtension
    {
        public static Guid? EmptyToNull(this Guid? id)
        {
            // GetValueOrDefault turns null into Guid.Empty, so both null and Guid.Empty return
            // null.
            if (id.GetValueOrDefault().Equals(Guid.Empty))
                return null;

            return id;
        }
    }
}

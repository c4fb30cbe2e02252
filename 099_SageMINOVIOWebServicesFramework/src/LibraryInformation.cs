/*
 * Builds the XML fragment that Logger puts before each log body. It has three sibling elements:
 * LibraryLicense; Security, holding the user, password and refresh flag; and DataConnection, whose
 * URL attribute carries companyName. There is no enclosing root, so the result is concatenated
 * with further elements, and XmlTextWriter escapes the attribute values.
 */
namespace Sage.MINOVIO.WebServices.Framework
{
    using System.IO;
    using System.Xml;

    public class LibraryInformation
    {
        private LibraryInformation() { }
        public static string GetLibraryInformation(string userName, string password, string companyName, string refreshCache)
        {
            StringWriter sWriter = new StringWriter();
            XmlTextWriter xmlWriter;
            xmlWriter = new XmlTextWriter(sWriter);

            xmlWriter.WriteStartElement("LibraryLicense");
            xmlWriter.WriteAttributeString("Name", "AddressBookTarget");
            xmlWriter.WriteAttributeString("ID", "00000000-0000-0000-0000-000000000000");
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("Security");
            xmlWriter.WriteAttributeString("UID", userName);
            xmlWriter.WriteAttributeString("Password", password);
            xmlWriter.WriteAttributeString("RefreshCache", refreshCache);
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("DataConnection");
            xmlWriter.WriteAttributeString("URL", companyName);
            xmlWriter.WriteEndElement();

            xmlWriter.Flush();
            xmlWriter.Close();

            return sWriter.ToString();

        }

    }
}

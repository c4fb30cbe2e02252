using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Text;
using Sage.Diagnostics;
using Sage.Logging.Internal;

namespace Sage.Logging
{
    /// <summary>
    /// Provides the ability to transform Xml into strings using xsl stylesheets.
    /// </summary>
    public static class XmlXslHelper
    {
        /// <summary>
        /// Performs in memory transformation of xml data with an instance of XslCompiledTransform
        /// </summary>
        /// <param name="xmlData">Xml data to apply xslt to</param>
        /// <param name="transform">Instance of XslCompiledTransform object to use to perform transformation</param>
        /// <returns>Xml string containing the newly transformed xml data</returns>
        public static string TransformStringWithCompiledTransformToString(string xmlData, XslCompiledTransform transform)
        {
            ArgumentValidator.ValidateNonNullReference(transform, "transform", "XslHelper.TransformInMemory");
            StringBuilder builder = new StringBuilder();
            // The readers and writers are not disposed; the output is read from the builder after
            // Transform returns.
            StringReader stringReader = new StringReader(xmlData);
            XmlReader xmlReader = XmlReader.Create(stringReader);
            XmlWriter xmlWriter = XmlWriter.Create(builder);
            transform.Transform(xmlReader, xmlWriter);
            // The XmlWriter is never flushed or closed, so text it still buffers may be missing
            // from the returned string.
            stringReader.Close();

            return builder.ToString();
        }

        /// <summary>
        /// Performs in memory transformation of xml data with an xslt stylesheet held in a string.
        /// </summary>
        /// <param name="xmlData">Xml data to apply xslt to</param>
        /// <param name="xslTransform">Xml string containing an xslt stylessheet</param>
        /// <returns>Xml string containing the newly transformed xml data</returns>
        public static string TransformStringWithStringToString(string xmlData, string xslTransform)
        {
            XslCompiledTransform xslt = new XslCompiledTransform();
            StringReader xslReader = new StringReader(xslTransform);
            // This loads with the default XmlReader settings, unlike TransformToFile and
            // TransformToString, which turn off the resolver.
            xslt.Load(XmlReader.Create(xslReader));
            

            // transform the xml data (stored in a string) with the xslTransform (also stored in a string) object        
            string result = TransformStringWithCompiledTransformToString(xmlData, xslt);

            xslReader.Close();
            return result;
        }



        /// <summary>
        /// Perform an xslt transformation on string xml data and store results in a string using a xsl file on disk to store the transformation data
        /// </summary>
        /// <param name="xmlData">Fully formatted xml data</param>
        /// <param name="xslFilePath">Fully qualified path to a xsl file containing a proper stylesheet</param>        
        /// <returns>string containing the xslt transformed xml data</returns>
        public static string TransformStringWithFileToString(string xmlData, string xslFilePath)
        {
            string xmlXslHelperMethod = Internal.Constants.MethodXmlXslHelperTransformStringWithFileToString;

            // test for empty params
            ArgumentValidator.ValidateNonEmptyString(xmlData, Internal.Constants.ParamXmlData, xmlXslHelperMethod);
            ArgumentValidator.ValidateNonEmptyString(xslFilePath, Internal.Constants.ParamXslStyleSheet, xmlXslHelperMethod);

            XslCompiledTransform xslt = new XslCompiledTransform();
            // Loads the stylesheet straight from the path; an unreadable or invalid file throws to
            // the caller.
            xslt.Load(xslFilePath);      

            // transform the xml data (stored in a string) with the xsl file into a string
            string result = TransformStringWithCompiledTransformToString(xmlData, xslt);           

            return result;
        }

        /// <summary>
        /// Perform an xslt transformation on string xml data and fat tail it to a file using a xsl file on disk to store the transformation data
        /// </summary>
        /// <param name="xmlData">Fully formatted xml data</param>
        /// <param name="xslFilePath">Fully qualified path to a xsl file containing a proper stylesheet</param>
        /// <param name="outputFilePath">Fully qualified filename to use when output is saved to file</param>
        public static void TransformStringWithFileToFile(string xmlData, string xslFilePath, string outputFilePath)
        {
            string xmlXslHelperMethod = Internal.Constants.MethodXmlXslHelperTransformStringWithFileToFile;

            // test for empty params
            ArgumentValidator.ValidateNonEmptyString(xmlData, Internal.Constants.ParamXmlData, xmlXslHelperMethod);
            ArgumentValidator.ValidateNonEmptyString(xslFilePath, Internal.Constants.ParamXslStyleSheet, xmlXslHelperMethod);
            ArgumentValidator.ValidateNonEmptyString(outputFilePath, Internal.Constants.ParamOutputFileName, xmlXslHelperMethod);

            // build an xml document from the Xml data
            XPathDocument xpathDoc = new XPathDocument(new StringReader(xmlData));

            XslCompiledTransform xslt = new XslCompiledTransform();
            xslt.Load(xslFilePath);

            // use the output settings of the stylesheet for the output file
            XmlWriterSettings xslWriterSettings = xslt.OutputSettings;
            // The stylesheet's own output settings, such as encoding and indentation, control the
            // written file.
            XmlWriter xmlWriter = XmlWriter.Create(outputFilePath, xslWriterSettings);

            // transform the xml data (stored in a string) with the xsl file into a the output file
            xslt.Transform(xpathDoc, xmlWriter);
            // Closing flushes the file; an exception during Transform leaves the writer open.
            xmlWriter.Close();
        }

        /// <summary>
        /// Perform an xslt transformation on string xml data and fat tail it to a file
        /// </summary>
        /// <param name="xmlData">Fully formatted xml data</param>
        /// <param name="xslStyleSheet">String containing xsl formatted data</param>
        /// <param name="outputFileName">Fully qualified filename to use when output is saved to file</param>
        public static void TransformToFile(string xmlData, string xslStyleSheet, string outputFileName)
        {
            string xmlXslHelperMethod = Internal.Constants.MethodXmlXslHelperTransformToFile;

            // test for empty params
            ArgumentValidator.ValidateNonEmptyString(xmlData, Internal.Constants.ParamXmlData, xmlXslHelperMethod);
            ArgumentValidator.ValidateNonEmptyString(xslStyleSheet, Internal.Constants.ParamXslStyleSheet, xmlXslHelperMethod);
            ArgumentValidator.ValidateNonEmptyString(outputFileName, Internal.Constants.ParamOutputFileName, xmlXslHelperMethod);

            // build an xml document from the Xml data
            XPathDocument xpathDoc = new XPathDocument(new StringReader(xmlData));

            // build an xslt document from the XSL data so that we can get the output format
            XmlTextReader xslReader = new XmlTextReader(new StringReader(xslStyleSheet));
            // Turning off the resolver stops the stylesheet from loading external resources while
            // it is read.
            xslReader.XmlResolver = null;

            XslCompiledTransform xslt = new XslCompiledTransform();
            xslt.Load(xslReader);

            // use the output settings of the stylesheet for the output file
            XmlWriterSettings xslWriterSettings = xslt.OutputSettings;
            XmlWriter xmlWriter = XmlWriter.Create(outputFileName, xslWriterSettings);
            
            // transform the xml data (stored in a string) with the xsl (also stored in a string) into a the output file
            xslt.Transform(xpathDoc, xmlWriter);
            xmlWriter.Close();
        }

        /// <summary>
        /// Perform an xslt transformation on string xml data and return the result as a string
        /// </summary>
        /// <param name="xmlData">Fully formatted xml data</param>
        /// <param name="xslStyleSheet">String containing xsl formatted data</param>        
        /// <return>Returns a string containing the result of the specified transformation</return>
        public static string TransformToString(string xmlData, string xslStyleSheet)
        {
            // This passes the TransformToFile method name, so errors here name that method.
            string xmlXslHelperMethod = Internal.Constants.MethodXmlXslHelperTransformToFile;

            // test for empty params
            ArgumentValidator.ValidateNonEmptyString(xmlData, Internal.Constants.ParamXmlData, xmlXslHelperMethod);
            ArgumentValidator.ValidateNonEmptyString(xslStyleSheet, Internal.Constants.ParamXslStyleSheet, xmlXslHelperMethod);

            // build an xml document from the Xml data
            XPathDocument xpathDoc = new XPathDocument(new StringReader(xmlData));
            

            // build an xslt document from the XSL data
            XmlTextReader xslReader = new XmlTextReader(new StringReader(xslStyleSheet));
            xslReader.XmlResolver = null;

            //Perform transformation
            XslCompiledTransform xslt = new XslCompiledTransform();
            xslt.Load(xslReader);
            StringWriter stringWriter = new StringWriter(CultureInfo.CurrentCulture);

            // Writes to text instead of an XmlWriter, so the stylesheet's output settings shape
            // the string.
            xslt.Transform(xpathDoc, null, stringWriter);
            string returnValue = stringWriter.ToString();
            stringWriter.Dispose();

            return returnValue;
        }

        /// <summary>
        /// Check to see if a string is valid XML
        /// </summary>
        /// <param name="xml">xml to validate</param>
        /// <returns>a bool indicating pass/fail</returns>
        public static bool StringIsValidXml(String xml)
        {
            bool isValid = false;
            // A null or empty string counts as invalid without being parsed.
            if (!string.IsNullOrEmpty(xml))
            {
                try
                {
                    StringReader stringReader = new StringReader(xml);
                    XmlDocument doc = new XmlDocument();
                    doc.Load(stringReader);
                    // Save if parse was successful for caller to query
                    isValid = true;
                }
                catch (System.Xml.XmlException)
                {
                    // Save if parse did have exception because caller wants to know
                    isValid = false;
                }
            }
            return isValid;
        }
    }

}

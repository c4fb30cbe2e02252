using System;
using System.Xml;

namespace Sage.MINOVIO.WebServices.Framework
{
	public class XMLHelper
	{
		/// <summary>
		/// This method will merge the customisations, returned by the ERP's Schema customisation initialisation function,
		/// with the iPaaS schema.
		/// </summary>
		/// <param name="targetDocument"> The ERP schema document to merge the custommisations with. </param>
		/// <param name="customisation"> The customisation document to merge. </param>
        /// <param name="targetRootXPath"> The XPath of the root node of the target document. </param>
		public static void MergeDocuments(XmlDocument targetDocument, XmlNode customisation, string targetRootXPath)
        {
			Logger.Debug("XMLHelper:MergeDocuments");
            if (targetDocument == null)
            {
                throw new ArgumentNullException("targetDocument");
            }

            if (customisation == null)
            {
                throw new ArgumentNullException("customisations");
            }

			if (targetRootXPath == null)
			{
				throw new ArgumentNullException("targetRootXPath");
			}


            // Get the namepsace prefixes from the documents being merged
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(targetDocument.NameTable);

            // Only xmlns-prefixed attributes on the customisation's document root are registered,
            // so a prefix declared deeper in the customisation cannot be resolved by the XPath
            // lookups below.
            foreach (XmlAttribute attr in customisation.SelectSingleNode("/*").Attributes)
            {
                if (attr.Prefix == "xmlns")
                {
                    nsmgr.AddNamespace(attr.LocalName, attr.Value);
                }
            }

            // Clone the Customisations and process accordingly
            foreach (XmlNode childNode in customisation.ChildNodes)
			{
				// Comment nodes are skipped; every other child, including whitespace or text
				// nodes, is appended under the target root.
				if (childNode.NodeType != XmlNodeType.Comment)
				{
					// A deep clone is imported because a node from another document cannot be
					// appended directly; ImportNode then makes a copy owned by the target
					// document.
					XmlNode clonedNode = childNode.CloneNode(true);
                    // The target is looked up again for every child; if the XPath matches nothing,
                    // targetNode is null and AppendChild throws a NullReferenceException, leaving
                    // earlier children already appended.
                    XmlNode targetNode = targetDocument.SelectSingleNode(targetRootXPath, nsmgr);
                    XmlNode importNode = targetDocument.ImportNode(clonedNode, true);

					targetNode.AppendChild(importNode);
				}
			}

			Logger.Debug("XMLHelper:MergeDocuments completed sucessfully");
		}

		/// <summary>
		/// This method will merge the customisations, returned by the ERP's Schema customisation initialisation function,
		/// with the iPaaS schema, insetring the custom schema in the element that matches the customisations parent node.
		/// </summary>
		/// <param name="targetDocument"> The ERP schema document to merge the custommisations with. </param>
		/// <param name="customisation"> The customisation document to merge. </param>
		public static void MergeSchemaCustomisations(XmlDocument targetDocument, XmlNode customisation)
		{
			Logger.Debug("XMLHelper:MergeSchemaCustomisations");
			if (targetDocument == null)
			{
				throw new ArgumentNullException("targetDocument");
			}

			if (customisation == null)
			{
				throw new ArgumentNullException("customisations");
			}

			// Get the namepsace prefixes from the documents being merged
			XmlNamespaceManager nsmgr = new XmlNamespaceManager(targetDocument.NameTable);

			foreach (XmlAttribute attr in customisation.SelectSingleNode("/*").Attributes)
			{
				if (attr.Prefix == "xmlns")
				{
					nsmgr.AddNamespace(attr.LocalName, attr.Value);
				}
			}

			// Clone the Customisations and process accordingly
			foreach (XmlNode childNode in customisation.ChildNodes)
			{
				if (childNode.NodeType != XmlNodeType.Comment)
				{
					// Only nodes in the XML Schema namespace are copied; other elements are only
					// recursed into.
					if (childNode.NamespaceURI == "http://www.w3.org/2001/XMLSchema")
					{
						// The insertion point is chosen by the parent's qualified name, so a
						// customisation child under "order" lands in the sequence of xsd:element
						// name='order'. A parent name containing a quote breaks this XPath.
						string location = "//xsd:element[@name='" + childNode.ParentNode.Name + "']/xsd:complexType/xsd:sequence";
						XmlNode clonedNode = childNode.CloneNode(true);
						// Resolving "xsd" requires the customisation root to declare that prefix;
						// otherwise SelectSingleNode throws an XPathException.
						XmlNode targetNode = targetDocument.SelectSingleNode(location, nsmgr);
						XmlNode importNode = targetDocument.ImportNode(clonedNode, true);
						targetNode.AppendChild(importNode);
					}

					// A copied schema node is not descended into, as its children were copied
					// with it.
					else if (childNode.HasChildNodes)
					{
						MergeSchemaCustomisations(targetDocument, childNode);
					}
				}
			}

			Logger.Debug("XMLHelper:MergeSchemaCustomisations completed sucessfully");
		}

	}
}

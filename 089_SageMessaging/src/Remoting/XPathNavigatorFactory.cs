using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace Sage.Remoting
{
    /// <summary>
    /// Reads configuration kept as XML files in a folder.
    /// </summary>
    public static class XPathNavigatorFactory
    {
        /// <summary>
        /// Joins the children of the root elements of every *.xml file in the folder (in name order)
        /// under one Configuration element, and gives a navigator on that element.
        /// A folder path written with backslashes is read with this system's separator.
        /// </summary>
        public static XPathNavigator CreateFromFolderPath(string folderPath)
        {
            folderPath = folderPath.Replace('\\', Path.DirectorySeparatorChar);
            if (!Directory.Exists(folderPath))
            {
                throw new DirectoryNotFoundException("Configuration folder not found: " + folderPath);
            }

            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Configuration");
            doc.AppendChild(root);
            string[] files = Directory.GetFiles(folderPath, "*.xml");
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                XmlDocument part = new XmlDocument();
                part.Load(file);
                foreach (XmlNode node in part.DocumentElement.ChildNodes)
                {
                    root.AppendChild(doc.ImportNode(node, true));
                }
            }

            XPathNavigator nav = doc.CreateNavigator();
            nav.MoveToFirstChild();
            return nav;
        }
    }
}

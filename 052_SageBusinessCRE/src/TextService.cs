/*
 * Reads display strings from an XML file that must exist when it is set. GetText and
 * GetTextCollection run xpath queries against a fresh load of the file, and each selected node is
 * resolved by _GetItemValue. That method chooses between plain text, per-culture values and a
 * single value attribute, using the thread's current culture. It then applies FormattingService
 * token replacement unless the item is typed as something other than raw.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using Sage.AOF;

namespace Sage.Business.CRE
{
	public class TextService
	{
		private FileInfo _file;
		private string _itemNodeName = "Item";
		private string _cultureNodeName = "culture";

		public TextService(string fullFileName)
		{
			if (fullFileName.Length == 0)
				throw new ArgumentException("Text service construction requires a valid file name.", "fullFileName");

			_file = new FileInfo(fullFileName);
			if (!_file.Exists)
				throw new FileNotFoundException(_file.Name);
		}

		public TextService(FileInfo file)
		{
			if (file.FullName.Length == 0)
				throw new ArgumentException("Text service construction requires a valid file name.", "fullFileName");
			if (!file.Exists)
				throw new FileNotFoundException(file.Name);
			_file = file;
		}

		public string FileName
		{
			get
			{
				return _file.FullName;
			}
			set
			{
				if (value.Length == 0)
					throw new Exception("File property on the text service requires a valid file name.");
				// Only a different path replaces the FileInfo and rechecks existence, so setting
				// the same path changes nothing.
				if (_file.FullName != value)
				{
					_file = new FileInfo(value);
					if (!_file.Exists)
						throw new FileNotFoundException(_file.Name);
				}
			}
		}

		public FileInfo File
		{
			get
			{
				return _file;
			}
			set
			{
				if (_file.FullName != value.FullName)
				{
					if (!value.Exists)
						throw new FileNotFoundException(value.Name);
					_file = value;
				}
			}
		}

		public string ItemNodeName
		{
			get
			{
				return _itemNodeName;
			}
			set
			{
				_itemNodeName = value;
			}
		}

		public string CultureNodeName
		{
			get
			{
				return _cultureNodeName;
			}
			set
			{
				_cultureNodeName = value;
			}
		}

		public string GetText(string xpathExpression)
		{
			WorkingSet workingSet = new WorkingSet();

			CultureInfo def = new CultureInfo("en-US");
			XmlDocument xDoc = new XmlDocument();
			// With no resolver, external DTDs and entities are not fetched. The file is reloaded
			// on every call, so edits show up without a new instance.
			xDoc.XmlResolver = null;
			xDoc.Load(_file.FullName);

			XmlNode node;
			// Get the root document element and perform an xpath query
			//		to get the raw node that contains the reference string.
			XmlElement rootElement = xDoc.DocumentElement;
			node = rootElement.SelectSingleNode(xpathExpression);
			// An xpath that selects nothing yields an empty string, not null.
			string finalValue = "";

			if (node != null)
			{
				finalValue = _GetItemValue(node);
			}

			return finalValue;
		}

		public ArrayList GetTextCollection(string xpathExpression)
		{
			string finalValue = "";

			ArrayList textCollection = new ArrayList();

			XmlDocument xDoc = new XmlDocument();
			xDoc.XmlResolver = null;
			xDoc.Load(_file.FullName);


			XmlNodeList nodeList;
			// Get the root document element and perform an xpath query
			//		to get the raw node that contains the service list.
			XmlElement rootElement = xDoc.DocumentElement;
			// Collects every Item descendant of each matched node. For example, /Texts/Services
			// becomes /Texts/Services//Item.
			nodeList = rootElement.SelectNodes(xpathExpression + "//" + _itemNodeName);

			foreach (XmlNode item in nodeList)
			{
				finalValue = _GetItemValue(item);
				textCollection.Add(finalValue);
			}

			return textCollection;
		}

		private string _GetItemValue(XmlNode item)
		{
			CultureInfo current = Thread.CurrentThread.CurrentCulture;
			string type = "raw";
			string finalValue = "";

			String defValue = "";
			String cultureName = "";

			XmlNode node;
			if (item.HasChildNodes)
			{
				// If we have children then check for CI information

				if (item.FirstChild is XmlText)
				{
					// Alright, so there's no culture nodes
					//		there's just the plain text
					//		ignore everything and go on.
					// The only child node is normal text.
					finalValue = item.InnerText;
				}
				else
				{
					// Each culture element carries lang and value attributes, and an exact match
					// on the culture name, such as en-US, ends the search. An entry with an empty
					// lang is remembered as the default.
					XmlNodeList list = item.SelectNodes("./" + _cultureNodeName);
					foreach (XmlNode matchItem in list)
					{
						node = matchItem.SelectSingleNode("./@lang");
						cultureName = node.Value;
						node = matchItem.SelectSingleNode("./@value");
						finalValue = node.Value;

						// Save our location in case no culture matches
						if (cultureName.Length == 0)
						{
							defValue = finalValue;
						}

						if (cultureName == current.Name)
						{
							break;
						}
						// Clearing here means that after the loop finalValue is non-empty only
						// when a culture matched. A match with an empty value still falls back to
						// the default.
						finalValue = "";
					}

					if (finalValue.Length == 0)
					{
						finalValue = defValue;
					}
				}
			}
			else
			{
				// With no children, an optional culture attribute restricts the value. Under
				// en-US, culture fr-FR gives an empty string, while an absent or empty culture
				// keeps the value.
				node = item.SelectSingleNode("./@value");
				if (node != null)
				{
					finalValue = node.Value;
				}

				node = item.SelectSingleNode("./@culture");
				if (node != null)
				{
					cultureName = node.Value;
				}

				if (cultureName.Length > 0)
				{
					if (cultureName != current.Name)
					{
						finalValue = "";
					}
				}
			}

			node = item.SelectSingleNode("./@type");
			if (node != null)
			{
				type = node.Value;
			}

			// A missing type counts as raw. Any other type returns the text as stored, without
			// token replacement.
			if (type == "raw")
			{
				// Now do custom CRE token replacement
				FormattingService formatter = new FormattingService();
				finalValue = formatter.ReplaceDescriptions(finalValue);
			}
			return finalValue;
		}

	}
}

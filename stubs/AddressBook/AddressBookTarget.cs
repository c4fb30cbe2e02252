// Stand-in for the address-book back end (the company and person records behind the MINOVIO web services):
// a message target keeping companies and people in one XML file, per company database, and a log file.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Sage.Messaging;

namespace Backend.Stubs.AddressBook
{
    /// <summary>
    /// Answers Insert/Get/Update/Delete of Company and Person, GetCompaniesAndPersonsForCompany and
    /// CreateLogEntry. The records lie in the file named by the <c>AddressBook.DataFile</c> setting
    /// (appSettings, else environment), by default AddressBook.xml in the program's folder; the log
    /// beside it (.log). A missing record makes the message fail.
    /// </summary>
    public class AddressBookTarget : IMessageTargetWithReturn
    {
        static readonly object FileLock = new object();

        // The attributes each record type carries, as the data objects read and set them.
        static readonly Dictionary<string, string[]> Fields = new Dictionary<string, string[]>
        {
            { "Company", new[] { "Name", "CRMType", "Currency", "WebAddress", "EmailAddress", "PrimaryPhone", "PrimaryFax", "OtherPhone1", "PrimaryContactID" } },
            { "Person", new[] { "Name", "SortAs", "Type", "CompanyID", "WebAddress", "JobTitle", "Department", "EmailAddress", "BusinessPhone", "BusinessFax", "OtherPhone1", "MobilePhone", "Pager" } },
        };

        public static string DataFile
        {
            get
            {
                var file = ConfigurationManager.AppSettings["AddressBook.DataFile"];
                if (string.IsNullOrEmpty(file))
                {
                    file = Environment.GetEnvironmentVariable("AddressBook.DataFile");
                }
                return string.IsNullOrEmpty(file) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddressBook.xml") : file;
            }
        }

        public string ReceiveMessage(string xmlTypeDescriptor, object argument)
        {
            var descriptor = new MessageTypeDescriptor { Xml = xmlTypeDescriptor };
            var content = new XmlDocument();
            content.LoadXml("<Content>" + descriptor.ExtendedXml + "</Content>");
            var connection = content.DocumentElement["DataConnection"];
            string database = connection == null ? string.Empty : connection.GetAttribute("URL");
            var payload = content.DocumentElement.ChildNodes.OfType<XmlElement>()
                .FirstOrDefault(e => e.Name != "LibraryLicense" && e.Name != "Security" && e.Name != "DataConnection");

            string id = descriptor.MessageId;
            if (id == "CreateLogEntry")
            {
                Log(content.DocumentElement);
                return string.Empty;
            }

            lock (FileLock)
            {
                var doc = Load();
                var db = Database(doc, database);
                string result;
                if (id == "GetCompaniesAndPersonsForCompany")
                {
                    result = Companies(db, payload);
                }
                else if (id.StartsWith("Insert"))
                {
                    result = Insert(db, id.Substring("Insert".Length), payload);
                }
                else if (id.StartsWith("Get"))
                {
                    result = Find(db, id.Substring("Get".Length), payload).OuterXml;
                }
                else if (id.StartsWith("Update"))
                {
                    result = Update(db, id.Substring("Update".Length), payload);
                }
                else if (id.StartsWith("Delete"))
                {
                    var record = Find(db, id.Substring("Delete".Length), payload);
                    record.ParentNode.RemoveChild(record);
                    result = string.Empty;
                }
                else
                {
                    throw new NotSupportedException("The address book does not answer " + id + ".");
                }
                doc.Save(DataFile);
                return result;
            }
        }

        static XmlDocument Load()
        {
            var doc = new XmlDocument();
            if (File.Exists(DataFile))
            {
                doc.Load(DataFile);
            }
            else
            {
                doc.AppendChild(doc.CreateElement("AddressBook"));
            }
            return doc;
        }

        static XmlElement Database(XmlDocument doc, string url)
        {
            var db = doc.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.GetAttribute("URL") == url);
            if (db == null)
            {
                db = doc.CreateElement("Database");
                db.SetAttribute("URL", url);
                db.SetAttribute("LastID", "0");
                doc.DocumentElement.AppendChild(db);
            }
            return db;
        }

        static string Insert(XmlElement db, string type, XmlElement payload)
        {
            if (!Fields.ContainsKey(type))
            {
                throw new NotSupportedException("The address book keeps no " + type + ".");
            }
            var record = db.OwnerDocument.CreateElement(type);
            int nextId = int.Parse(db.GetAttribute("LastID"), CultureInfo.InvariantCulture) + 1;
            db.SetAttribute("LastID", nextId.ToString(CultureInfo.InvariantCulture));
            record.SetAttribute("ID", nextId.ToString(CultureInfo.InvariantCulture));
            foreach (var field in Fields[type])
            {
                record.SetAttribute(field, string.Empty);
            }
            if (payload != null)
            {
                foreach (XmlAttribute attribute in payload.Attributes)
                {
                    if (attribute.Name != "ID")
                    {
                        record.SetAttribute(attribute.Name, attribute.Value);
                    }
                }
            }
            Stamp(record);
            db.AppendChild(record);
            return record.OuterXml;
        }

        static XmlElement Find(XmlElement db, string type, XmlElement payload)
        {
            string id = payload == null ? string.Empty : payload.GetAttribute("ID");
            var record = db.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.Name == type && e.GetAttribute("ID") == id);
            if (record == null)
            {
                throw new KeyNotFoundException(string.Format("No {0} with ID \"{1}\".", type, id));
            }
            return record;
        }

        static string Update(XmlElement db, string type, XmlElement payload)
        {
            var record = Find(db, type, payload);
            var updated = (XmlElement)db.OwnerDocument.ImportNode(payload, true);
            Stamp(updated);
            db.ReplaceChild(updated, record);
            return updated.OuterXml;
        }

        static void Stamp(XmlElement record)
        {
            var now = DateTime.Now;
            record.SetAttribute("DateStamp", now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            record.SetAttribute("TimeStamp", now.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
        }

        static DateTime StampOf(XmlElement record)
        {
            return DateTime.ParseExact(record.GetAttribute("DateStamp") + " " + record.GetAttribute("TimeStamp"), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Every company with its people; with a DateTimeStampFilter, only those changed (company or
        /// one of its people) after the filter's time.
        /// </summary>
        static string Companies(XmlElement db, XmlElement filter)
        {
            DateTime? after = null;
            if (filter != null && filter.Name == "Filter" && filter.GetAttribute("Name") == "DateTimeStampFilter")
            {
                after = DateTime.Parse(filter.GetAttribute("Data"));
            }

            var records = db.ChildNodes.OfType<XmlElement>().ToList();
            var result = db.OwnerDocument.CreateElement("Companies");
            foreach (var company in records.Where(r => r.Name == "Company"))
            {
                var people = records.Where(r => r.Name == "Person" && r.GetAttribute("CompanyID") == company.GetAttribute("ID")).ToList();
                if (after.HasValue && StampOf(company) <= after.Value && people.All(p => StampOf(p) <= after.Value))
                {
                    continue;
                }
                var copy = (XmlElement)company.CloneNode(true);
                foreach (var person in people)
                {
                    copy.AppendChild(person.CloneNode(true));
                }
                result.AppendChild(copy);
            }
            return result.OuterXml;
        }

        static void Log(XmlElement content)
        {
            Func<string, string> text = name => content[name] == null ? string.Empty : content[name].InnerText;
            lock (FileLock)
            {
                File.AppendAllText(Path.ChangeExtension(DataFile, ".log"),
                    string.Format("{0:s} {1} {2}: {3} {4}{5}", DateTime.Now, text("LogSeverity"), text("LogTask"), text("LogMessage"), text("LogDetails"), Environment.NewLine));
            }
        }
    }
}

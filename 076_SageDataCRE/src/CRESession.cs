/*
 * Keeps one application session's values in a single case-insensitive table. Each typed property
 * writes its value under its own name, and its getter reads it back through GetString or
 * GetObject, so a value set through a property can also be read by name. String properties come
 * back as text through GetString, and the connection properties come back through GetObject
 * followed by a type test.
 */
using System;
using System.Collections;
using System.Globalization;

using Sage.AOF;
using Sage.Data.AOF;

namespace Sage.Data.CRE
{
    /// <summary>
    /// The session of a CRE application: the user's credentials, the company and data folder it
    /// works in, and the core, system and company connections that ConnectionProvider establishes.
    /// Every value is also read by its property name through GetObject and GetString.
    /// </summary>
    public class CRESession : ISession
    {
        /// <summary>
        /// Synchronized so that concurrent writers can't corrupt the table; OrdinalIgnoreCase lets
        /// GetObject("companyid") find the value stored by the CompanyId setter.
        /// </summary>
        private readonly Hashtable _values = Hashtable.Synchronized(new Hashtable(StringComparer.OrdinalIgnoreCase));

        public string UserName
        {
            get { return GetString("UserName"); }
            set { _values["UserName"] = value; }
        }

        public string Password
        {
            get { return GetString("Password"); }
            set { _values["Password"] = value; }
        }

        public string CompanyId
        {
            get { return GetString("CompanyId"); }
            set { _values["CompanyId"] = value; }
        }

        public string Company
        {
            get { return GetString("Company"); }
            set { _values["Company"] = value; }
        }

        public string CompanyDataFolder
        {
            get { return GetString("CompanyDataFolder"); }
            set { _values["CompanyDataFolder"] = value; }
        }

        public string CompanyDataFolderId
        {
            get { return GetString("CompanyDataFolderId"); }
            set { _values["CompanyDataFolderId"] = value; }
        }

        public string Suite
        {
            get { return GetString("Suite"); }
            set { _values["Suite"] = value; }
        }

        public CoreConnectionInfo CoreConnection
        {
            // The setter only accepts a CoreConnectionInfo, so the as-cast gives either that
            // object or null when nothing has been stored yet.
            get { return GetObject("CoreConnection") as CoreConnectionInfo; }
            set { _values["CoreConnection"] = value; }
        }

        public CoreConnectionInfo SystemConnection
        {
            get { return GetObject("SystemConnection") as CoreConnectionInfo; }
            set { _values["SystemConnection"] = value; }
        }

        public AccountingConnectionInfo CompanyDataFolderConnection
        {
            get { return GetObject("CompanyDataFolderConnection") as AccountingConnectionInfo; }
            set { _values["CompanyDataFolderConnection"] = value; }
        }

        #region ISession Members

        public object GetObject(string name)
        {
            return _values[name];
        }

        public string GetString(string name)
        {
            object value = _values[name];
            // A missing name gives null rather than an empty string; any other value goes through
            // Convert.ToString with the invariant culture, so numbers format the same under every
            // current culture.
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Data.Common;

using Sage.AOF;
using Sage.Data.AOF;

namespace Sage.Data.CRE
{
    /// <summary>
    /// How the CRE data provider reaches one database: its parameters, flags and the licences
    /// applied to it all travel in the connection string that DataAccessor hands to the provider
    /// named by DBType.
    /// </summary>
    public abstract class ConnectionInfo : IConnectionInfo, ITestConnection
    {
        public const string ProviderName = "Sage.Data.CRE";

        private DbConnectionStringBuilder _builder = new DbConnectionStringBuilder();

        public string ConnectionString
        {
            get { return _builder.ConnectionString; }
        }

        public string DBType
        {
            get { return ProviderName; }
        }

        public void SetParameter(string parameterName, object value)
        {
            _builder[parameterName] = value;
        }

        public void SetFlag(string flagName, object flagValue)
        {
            _builder[flagName] = flagValue;
        }

        protected string GetParameter(string parameterName)
        {
            object value;
            return _builder.TryGetValue(parameterName, out value) ? Convert.ToString(value) : null;
        }

        /// <summary>
        /// The keys go to the provider, which checks them when it opens the connection.
        /// </summary>
        public void ApplyLicenses(string[] licenses)
        {
            SetParameter("Licenses", string.Join(",", licenses));
        }

        public void ApplyParameters(WorkingSet ws)
        {
            throw new NotSupportedException();
        }

        public IConnectionInfo Clone()
        {
            ConnectionInfo clone = (ConnectionInfo)MemberwiseClone();
            clone._builder = new DbConnectionStringBuilder();
            clone._builder.ConnectionString = _builder.ConnectionString;
            return clone;
        }

        public void TestConnection()
        {
            new DataAccessor(this).TestConnection();
        }
    }

    /// <summary>
    /// The core (global) connection of the installation, opened with the user's credentials.
    /// </summary>
    public class CoreConnectionInfo : ConnectionInfo
    {
        public CoreConnectionInfo(string userId, string password)
        {
            SetParameter("User ID", userId);
            SetParameter("Password", password);
        }
    }

    /// <summary>
    /// The connection to one company's accounting data folder.
    /// </summary>
    public class AccountingConnectionInfo : ConnectionInfo
    {
        public AccountingConnectionInfo(string dataFolder)
        {
            SetParameter("Data Source", dataFolder);
        }

        public AccountingConnectionInfo(string dataFolder, string userId, string password)
            : this(dataFolder)
        {
            UserId = userId;
            Password = password;
        }

        public string UserId
        {
            get { return GetParameter("User ID"); }
            set { SetParameter("User ID", value); }
        }

        public string Password
        {
            get { return GetParameter("Password"); }
            set { SetParameter("Password", value); }
        }
    }

    /// <summary>
    /// The connection to the Timberline Office data itself rather than one company's folder.
    /// </summary>
    public class TimberlineOfficeConnectionInfo : ConnectionInfo
    {
    }
}

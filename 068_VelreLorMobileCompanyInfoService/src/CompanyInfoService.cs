/*
 * Exposes the company databases held by a persistent-storage server to mobile callers, both as
 * lookups and as lists of string-keyed dictionaries. Every method casts the injected server to the
 * concrete SQL server type and makes one query on it; no other state is kept. The list and info
 * methods turn each replicated database into the same five keys, and "folder" is always an empty
 * string.
 */
using Sage.BISQL;
using VelreLor.AccountingCore.Models;
using VelreLor.Mobile.CompanyInfoService.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.Mobile.CompanyInfoService
{
    public class CompanyInfoService : ICompanyInfoService
    {
        #region Private Members

        private readonly Sage.PersistentStorage.Interfaces.IServer _server;

        #endregion

        #region Constructor
        public CompanyInfoService(Sage.PersistentStorage.Interfaces.IServer server)
        {
            // Rejecting null here means a later cast can fail only when the server is not the
            // concrete SQL server type, which throws InvalidCastException.
            _server = server ?? throw new ArgumentNullException(nameof(server));
        } 
        #endregion

        public bool DoesUserHaveAccessToDatabase(string dbName)
        {
            // Access means the per-user lookup by name returns a database; a null result counts as
            // no access.
            return ((Sage.SQL.Server)_server).GetReplicatedDatabasesForCurrentUser_ByDatabaseName(dbName) != null;
        }

        public Sage.BISQL.Entities.CompanyDatabaseInfoWithUserPermission GetCompanyDatabaseInfoWithUserPermission(string dbName)
        {
            return ((Sage.SQL.Server)_server).GetCompanyDatabaseInfoWithUserPermission(dbName);
        }

        public IDictionary<string, object> GetCompanyInfo(string id)
        {
            // The id is matched against the database name, not against _Id. SingleOrDefault throws
            // InvalidOperationException if two replicated databases share that name, and gives
            // null when none match.
            var db = ((Sage.SQL.Server)_server).GetReplicatedDatabases().SingleOrDefault(b => b.DatabaseName == id);

            if (db != null)
            {
                // Unlike the list methods, a null database name, company name or description
                // passes through here unchanged instead of becoming an empty string.
                return new Dictionary<string, object> {
                    { "id", db._Id.ToString() },
                    { "database", db.DatabaseName },
                    { "name", db.CompanyName },
                    { "description", db.Description },
                    { "folder", string.Empty }
                    };
            }

            // An unknown name gives an empty dictionary, not null, so a miss shows up as a
            // dictionary with no keys.
            return new Dictionary<string, object>();
        }

        public IList<IDictionary<string, object>> GetCompanyList()
        {            
            var list = new List<IDictionary<string, object>>();
            // Lists every replicated database on the server with no per-user filter. Null text
            // fields become empty strings, so each entry has five string values.
            foreach(Sage.BISQL.ReplicatedDatabase _bankAccount in ((Sage.SQL.Server)_server).GetReplicatedDatabases())
            {
                var documentFields = new Dictionary<string, object> {
                    { "id", _bankAccount._Id.ToString() },
                    { "database", _bankAccount.DatabaseName ?? string.Empty },
                    { "name", _bankAccount.CompanyName ?? string.Empty },
                    { "description", _bankAccount.Description ?? string.Empty },
                    { "folder", string.Empty }
                    };

                list.Add(documentFields);
            }

            return list;
        }

        public Sage.BISQL.ReplicatedDatabase GetDatabaseByDatabaseNameForCurrentUser(string dbName)
        {
            return ((Sage.SQL.Server)_server).GetReplicatedDatabasesForCurrentUser_ByDatabaseName(dbName);
        }

        public IList<IDictionary<string, object>> GetUserCompanyList(string userName = null, string password = null) // The credentials are unused stuff
        {
            var list = new List<IDictionary<string, object>>();

            
            // Unlike GetCompanyList, this asks the server only for the server user's databases.
            var databases  = ((Sage.SQL.Server)_server).GetReplicatedDatabasesForServerUser();

            // A null or empty result counts as revoked permission: instead of returning an empty
            // list, the method throws SageForbiddenException, so a user with zero databases gets
            // an exception.
            if (databases != null && databases.Count > 0)
            {
                foreach (var database in databases)
                {
                    var documentFields = new Dictionary<string, object> {
                        { "id", database._Id.ToString() },
                        { "database", database.DatabaseName ?? string.Empty },
                        { "name", database.CompanyName ?? string.Empty},
                        { "description", database.Description ?? string.Empty },
                        { "folder", string.Empty }
                        };

                    list.Add(documentFields);
                }
            }

            else
            {
                throw new SageForbiddenException(ValidationMessages.PermissionToCompanyRevoked);
            }

            return list;
        }
    }
}

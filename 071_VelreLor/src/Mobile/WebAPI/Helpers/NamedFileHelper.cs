using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingCore.Properties;
using Sage.PersistentStorage.Interfaces;
using Extension = Sage.BISQL.Table_Source_Extensions;

namespace VelreLor.Mobile.WebAPI.Helpers
{

    /// <summary>
    /// This is a helper class to check and return the named files details
    /// </summary>
    public class NamedFileHelper : INamedFileHelper
    {
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        public NamedFileHelper(ISQLConnection connect, IServer server)
        {
            _connection = connect ?? throw new ArgumentNullException(nameof(connect));
            _server = server ?? throw new ArgumentNullException(nameof(server));
        }

        /// <summary>
        /// Leaves both fields null, so calling any member on an instance built this way throws.
        /// </summary>
        private NamedFileHelper() { } //for mocking

        /// <summary>
        /// Checks if the file is check or not
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool AskFileChecked(string fileName)
        {
            // The name must contain exactly one dot. "report.rpt" splits into "report" and "rpt",
            // while "a.b.c" or a name with no dot throws ArgumentException.
            var splitFile = fileName.Split('.');
            if (splitFile.Length != 2)
            {
                throw new ArgumentException(ValidationMessages.InvalidFormat);
            }

            return Extension.AskNameCheckedForNameAndExtension(_server, _connection.Database, splitFile[0],
                splitFile[1]);
        }

        /// <summary>
        /// Gets the list of names for a file extension
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        public IEnumerable<string> GetNamedFilesByExtension(string extension)
        {
            // Lookup runs against the database of the injected connection.
            return Extension.NamedFilesForExtension(_server, _connection.Database, extension);
        }
    }
}

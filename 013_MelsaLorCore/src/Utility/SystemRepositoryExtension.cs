using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models;
using MelsaLor.SystemRepository;

namespace MelsaLor.Core.Utility
{
    /// <summary>
    /// Connection look-ups built on the system repository.
    /// </summary>
    internal static class SystemRepositoryExtension
    {
        /// <summary>All connections by id; the connection strings stay encrypted unless asked otherwise.</summary>
        public static Dictionary<Guid, Connection> GetAllConnectionString(this ISystemRepository repository, bool encrypted)
        {
            var connections = repository.GetAllConnections();
            if (!encrypted)
            {
                connections.ForEach(c => c.ConnectionString = MelsaLor.Framework.Utility.PassphraseCipherExtension.Decrypt(c.ConnectionString, MelsaLor.Framework.SystemConfiguration.PassPhrase));
            }
            return connections.ToDictionary(c => c.Id);
        }
    }
}

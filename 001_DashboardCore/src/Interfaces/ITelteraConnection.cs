/*
 * Contract that TelteraConnection implements: the engine's base address, the config path and its
 * writing, and a connection string built from a server.
 */
using Sage.SQL;
using System;
using System.Threading.Tasks;

namespace Dashboard.Core.Interfaces
{
    public interface ITelteraConnection
    {
        Uri BaseURI { get; set; }

        string BaseUrl { get; }

        string ConfigPath { get; set; }

        string InstanceName { get; set; }

        string Izusername { get; set; }

        Task WriteConfig();

        string ConnectionString(Server server);
    }
}

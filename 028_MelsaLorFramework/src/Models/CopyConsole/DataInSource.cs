/*
 * Pairs one DBSetupInfo with a list of Connection objects. Both start null, and the setters keep
 * the reference passed in, so later changes the caller makes to that list show through here.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.CopyConsole
{
    public class DataInSource
    {
        public DataInSource()
        {
        }
        private DBSetupInfo _dBSetupInfo;

        public DBSetupInfo DBSetupInfo
        {
            get { return this._dBSetupInfo; }
            set { this._dBSetupInfo = value; }
        }

        private List<Connection> _sourceConnections;

        public List<Connection> SourceConnections
        {
            get { return this._sourceConnections; }
            set { this._sourceConnections = value; }
        }
    }
}

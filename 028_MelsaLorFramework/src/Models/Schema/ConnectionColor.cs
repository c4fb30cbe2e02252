/*
 * Records the color string for one connection, keyed by the connection's Guid, with a Modified
 * timestamp. The color is stored exactly as given, with no trimming or validation.
 */
using System;

namespace MelsaLor.Framework.Models.Schema
{
    public class ConnectionColor
    {
        private Guid _connectionId;
        private string _color;
        private DateTime _modified;

        public Guid ConnectionId
        {
            get => _connectionId;
            set => _connectionId = value;
        }

        public string Color
        {
            get => _color;
            set => _color = value;
        }

        public DateTime Modified
        {
            get => _modified;
            set => _modified = value;
        }
    }
}

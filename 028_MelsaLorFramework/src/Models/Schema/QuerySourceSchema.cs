/*
 * Describes one query source in a data model schema: its Guid, name, type, color, connection, last
 * modification time and field list. Unlike the custom function models, its strings are stored and
 * returned untrimmed.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.Schema
{
    public class QuerySourceSchema
    {
        private Guid _id;
        private string _name;
        private string _type;
        private string _color;
        private Guid _connectionId;
        /// <summary>
        /// DateTime is a value type, so an unset Modified reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime _modified;
        /// <summary>
        /// Left null by the class, so callers must assign a list before adding fields.
        /// </summary>
        private List<QuerySourceFieldSchema> _fields;

        public Guid Id
        {
            get => _id;
            set => _id = value;
        }
        public string Name
        {
            get => _name;
            set => _name = value;
        }
        public string Type
        {
            get => _type;
            set => _type = value;
        }
        public string Color
        {
            get => _color;
            set => _color = value;
        }
        public Guid ConnectionId
        {
            get => _connectionId;
            set => _connectionId = value;
        }
        public DateTime Modified
        {
            get => _modified;
            set => _modified = value;
        }
        public List<QuerySourceFieldSchema> Fields
        {
            get => _fields;
            set => _fields = value;
        }
    }
}

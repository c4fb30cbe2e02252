/*
 * Holds a module id and name. The name is stored as given but trimmed each time it is read, and a
 * null name reads as null.
 */
using System;

namespace MelsaLor.Framework.Models
{
    public class Module
    {
        private Guid id;
        public Guid Id
        {
            get { return id; }
            set { id = value; }
        }

        private string name;
        public string Name
        {
            get { return name?.Trim(); }
            set { name = value; }
        }
    }
}

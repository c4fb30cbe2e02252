/*
 * Holds a field name, trimmed on read, and a flag marking it as a system field.
 */
using System;

namespace MelsaLor.Framework.Models
{
    public class TenantField
    {
        private string name;
        private bool isSystem;

        public TenantField() { }

        public string Name { get => name?.Trim(); set => name = value; }

        public bool IsSystem { get => isSystem; set => isSystem = value; }
    }
}

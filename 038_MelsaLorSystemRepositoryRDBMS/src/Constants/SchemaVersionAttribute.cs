using System;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// The schema version a member needs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SchemaVersionAttribute : Attribute
    {
        public SchemaVersionAttribute(string version)
        {
            Version = version;
        }

        public string Version { get; private set; }
    }
}

using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Role record; Enabled is a plain bool, so a role that is not set defaults to disabled.
    /// </summary>
    public class SecurityRole
    {
        /// <summary>
        /// Genarated GUID id of the role.
        /// </summary>
        public Guid Id { get; set; } 

        /// <summary>
        /// Role name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Status of the role.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Role source.
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// Role description.
        /// </summary>
        public string Description { get; set; }
    }
}

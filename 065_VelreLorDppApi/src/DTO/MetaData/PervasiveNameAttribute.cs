using System;

namespace VelreLor.DppApi.DTO.MetaData
{
    /// <summary>
    /// Used to identify the identifier that a property represents in Sage 300.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PervasiveNameAttribute : Attribute
    {
        /// <summary>
        /// Creates an instance of PervasiveNameAttribute with the specified
        /// pervasive name.
        /// </summary>
        /// <param name="pervasiveName">Name of the identifier in Sage 300</param>
        public PervasiveNameAttribute(string pervasiveName)
        {
            // A null name becomes an empty string.
            PervasiveName = pervasiveName ?? string.Empty;
        }

        /// <summary>
        /// The name of the identifier in Sage 300.
        /// </summary>
        public string PervasiveName { get; }

        /// <summary>
        /// Helper to identify any fields that are supposed to be a Contact ID
        /// </summary>
        public const string CONTACT_ID = "Contact_ID";
    }

}

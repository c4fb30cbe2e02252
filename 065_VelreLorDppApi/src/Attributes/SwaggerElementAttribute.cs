/*
 * Describes one extra element to document for an API operation: its name, location, type, required
 * flag and description. It may be applied to any target, and more than once.
 */
using System;

namespace VelreLor.DppApi.Attributes
{
    /// <summary>
    /// Describes an extra element to document for an API operation.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class SwaggerElementAttribute : Attribute
    {
        public string Name { get; set; }

        public string Location { get; set; }

        public string Type { get; set; }

        public bool Required { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// By default, the element is an optional string header with an empty description.
        /// </summary>
        public SwaggerElementAttribute(string name, bool required = false, string location = "header", string type = "string", string description = "")
        {
            Name = name;
            Location = location;
            Type = type;
            Required = required;
            Description = description;
        }

        /// <summary>
        /// This leaves every property null or false, to be filled through named-property syntax.
        /// </summary>
        public SwaggerElementAttribute()
        {
        }
    }
}

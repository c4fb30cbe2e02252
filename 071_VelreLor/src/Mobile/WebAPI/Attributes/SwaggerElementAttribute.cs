namespace VelreLor.Mobile.WebAPI.Attributes
{
    using System;

    /// <summary>
    /// Swagger attribute to define extra parameters that are needed for the methods.
    /// </summary>
    /// <seealso cref="System.Attribute" />
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class SwaggerElementAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets value to define name of the parameter.
        /// </summary>
        /// <value>
        /// The value that represents name of the parameter.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the location of the parameter.
        /// </summary>
        /// <value>
        /// The value that represents location of the parameter.
        /// </value>
        public string Location { get; set; }

        /// <summary>
        /// Gets or sets the type of the parameter.
        /// </summary>
        /// <value>
        /// The value that represents type of the parameter.
        /// </value>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this parameter is mandatory or required.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is required; otherwise, <c>false</c>.
        /// </value>
        public bool Required { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwaggerElementAttribute"/> class.
        /// </summary>
        /// <param name="name">The value that represents name of the parameter.</param>
        /// <param name="required">The value that indicates whether this parameter is mandatory or not. Default value is <c>false</c>.</param>
        /// <param name="location">The value that represents location of the parameter. Default value is <c>header</c>.</param>
        /// <param name="type">The value that represents type of the parameter. Default value is <c>string</c>.</param>
        /// <param name="description">The value that represents description of the parameter. Default value is <c>Empty string</c>.</param>
        public SwaggerElementAttribute(string name, bool required = false, string location = "header", string type = "string", string description = "")
        {
            // Constructor defaults describe a single optional string header with an empty
            // description.
            this.Name = name;
            this.Location = location;
            this.Type = type;
            this.Required = required;
            this.Description = description;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwaggerElementAttribute"/> class.
        /// </summary>
        public SwaggerElementAttribute()
        {
        }
    }
}

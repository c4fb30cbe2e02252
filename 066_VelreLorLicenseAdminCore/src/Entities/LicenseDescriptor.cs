namespace VelreLor.LicenseAdmin.Core.Entities
{
    /// <summary>
    /// Class LicenseDescriptor.
    /// </summary>
    public class LicenseDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseDescriptor"/> class.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="description">The description.</param>
        public LicenseDescriptor(string id, string description)
        {
            // Both values are stored as given, with no check for null or empty, and both stay
            // settable after construction.
            Id = id;
            Description = description;
        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public string Id { get; set; }
        
        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }
    }
}

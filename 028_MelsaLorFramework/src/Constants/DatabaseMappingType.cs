namespace MelsaLor.Framework.Constants
{
    public enum DatabaseMappingType
    {
        /// <summary>
        /// Starts at one, so a default of 0 matches no member.
        /// </summary>
        Schema = 1,
        Database = 2,

        // Mappings between a tenant's own (customer) cloud and the shared (public) cloud.
        CustomerCloud = 3,
        PublicCloud = 4
    }
}

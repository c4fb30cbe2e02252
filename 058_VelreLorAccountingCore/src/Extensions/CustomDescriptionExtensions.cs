namespace VelreLor.AccountingCore.Extensions
{
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
    using System.Diagnostics.CodeAnalysis;


    /// <summary>
    /// contains custom description extension
    /// </summary>
    public static class CustomDescriptionExtensions
    {
        /// <summary>
        /// apply any custom description if it matches with the description
        /// </summary>
        /// <param name="source">original description.</param>
        /// <param name="service">custom description service.</param>
        /// <returns>returns original description if there is no match with any custom description, returns custom description otherwise.</returns>
        public static string ApplyCustomDescriptions(
            this string source,
            ICustomDescriptionService service)
        {
            // The whole lookup is left to the service. A null service throws here, and the result
            // for an unmatched or null source depends on the service.
            return service.GetCustomDescription(source);
        }
    }
}

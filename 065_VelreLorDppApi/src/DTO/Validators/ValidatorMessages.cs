/*
 * Gives the DTO validation attributes their error texts, each looked up under its own property
 * name from the embedded resources in the thread's current UI culture at the moment of reading.
 */
using System.Globalization;
using System.Resources;

namespace VelreLor.DppApi.DTO.Validators
{
    /// <summary>
    /// The messages of the DTO validation attributes, read from ValidatorMessages.resx.
    /// </summary>
    internal static class ValidatorMessages
    {
        /// <summary>
        /// Built once; the base name must match the embedded resource's full name or every lookup
        /// fails.
        /// </summary>
        private static readonly ResourceManager ResourceManager = new ResourceManager("VelreLor.DppApi.DTO.Validators.ValidatorMessages", typeof(ValidatorMessages).Assembly);

        internal static string ValidationResultValueNotAllowedIfTrue => ResourceManager.GetString(nameof(ValidationResultValueNotAllowedIfTrue), CultureInfo.CurrentUICulture);

        internal static string ValidationResultValueRequired => ResourceManager.GetString(nameof(ValidationResultValueRequired), CultureInfo.CurrentUICulture);

        internal static string ValidationResultValueRequiredIfFalse => ResourceManager.GetString(nameof(ValidationResultValueRequiredIfFalse), CultureInfo.CurrentUICulture);

        internal static string ValidationResultValueRequiredIfTrue => ResourceManager.GetString(nameof(ValidationResultValueRequiredIfTrue), CultureInfo.CurrentUICulture);
    }
}

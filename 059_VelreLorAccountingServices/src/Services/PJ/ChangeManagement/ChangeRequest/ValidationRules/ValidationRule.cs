using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using System;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules
{
    /// <summary>
    /// Base validation rule abstract class.
    /// </summary>
    public abstract class ValidationRule
    {
        /// <summary>
        /// Gets or sets the custom description service instance.
        /// </summary>
        protected ICustomDescriptionService CustomDescriptionService { get; set; }

        /// <summary>
        /// Substitute in handy manner Enum.IsDefined specification.
        /// </summary>
        /// <typeparam name="TElement">Input parameter type to be verified.</typeparam>
        /// <param name="element">Input parameter element to be verified.</param>
        /// <param name="enumType">Input reference Enum type.</param>
        /// <returns>True if element inside enumeration false otherwise.</returns>
        protected static bool ElementInEnum<TElement>(TElement element, Type enumType)
        {
            // Converts the element to the enum's underlying type first, so for example an int 2
            // matches a byte-backed enum. ChangeType may throw if the element cannot convert. A
            // null or non-enum type returns false.
            if (enumType != null && enumType.IsEnum)
            {
                var comparableObject = Convert.ChangeType(element, Enum.GetUnderlyingType(enumType), CultureInfo.InvariantCulture);
                if (comparableObject != null && Enum.IsDefined(enumType, comparableObject))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Shot in handy manner validation with error status. Parameters are used as <see cref="string.Format(string, object)"/>.
        /// </summary>
        /// <param name="message">Message to be formated.</param>
        /// <param name="args">Replacement message parameters.</param>
        /// <returns>Validation result object with validation failed status.</returns>
        protected static ValidationResult FailValidation(string message, params object[] args) => ValidationResult.Error(string.Format(CultureInfo.InvariantCulture, message, args));

        /// <summary>
        /// Shut in the same manner validation with replace field descriptor. Parameters <c>T descriptor, string desciptorPostfix = ""</c> will be attached at the replaced parameter <param name="args"/> of message.
        /// </summary>
        /// <typeparam name="T">Type of descriptor argument.</typeparam>
        /// <param name="message">Message to be formated.</param>
        /// <param name="descriptor">Descriptor to be replaced inside mesasge.</param>
        /// <param name="desciptorPostfix">Descriptor postfix.</param>
        /// <param name="args">Message parameters.</param>
        /// <returns>Validation result object with validation failed status.</returns>
        protected ValidationResult FailValidationWithDescriptorCustomized<T>(string message, T descriptor, string desciptorPostfix = "", params object[] args) => FailValidation(message, new object[] { $"{FormatDescriptor(descriptor)}{desciptorPostfix.ApplyCustomDescriptions(CustomDescriptionService)}" }.Concat(args ?? Array.Empty<object>()).ToArray());

        /// <summary>
        /// Shoot in the same manner validation with custom descriptions applied to the formatted message.
        /// </summary>
        /// <param name="message">Message to be formated.</param>
        /// <param name="args">Message parameters.</param>
        /// <returns>Validation result object with validation failed status.</returns>
        protected ValidationResult FailValidationCustomized(string message, params object[] args) => FailValidation("{0}", string.Format(CultureInfo.InvariantCulture, message, args).ApplyCustomDescriptions(CustomDescriptionService));

        /// <summary>
        /// Wraps the descriptor as "[" + descriptor + "I]", the bracket form later resolved when
        /// custom descriptions are applied.
        /// </summary>
        private static string FormatDescriptor(object descriptor) => $"[{descriptor}I]";

        /// <summary>
        /// Intentionally overridden method that brings in validation semantic.
        /// </summary>
        /// <returns>Validation result according to validation analysis.</returns>
        public abstract ValidationResult Validate();
    }
}

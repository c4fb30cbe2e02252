/*
 * Runs DataAnnotations validation over a model and throws one TelteraModelException that holds an
 * error for each failed validation result.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Resources;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Resource;

namespace MelsaLor.Framework.Utility
{
    public static class ModelUtility
    {
        /// <summary>
        /// Validates the specified model.
        /// </summary>
        /// <param name="model">The model.</param>
        public static void Validate(this object model)
        {
            var invalidMessage = new ModelErrors();
            var validationContext = new ValidationContext(model, null, null);
            IList<ValidationResult> listErrorResults = new List<ValidationResult>();
            // Passing true checks every validation attribute on each property, not only Required.
            if (!Validator.TryValidateObject(model, validationContext, listErrorResults, true))
            {
                var resourceManager = Messages.ResourceManager;
                foreach (var result in listErrorResults)
                {
                    string key = result.MemberNames.ElementAt(0);
                    // ErrorMessage serves as a key into the Messages resources, and the first
                    // member name fills {0}. For example, a template "{0} is required" failing on
                    // Email gives "Email is required".
                    invalidMessage.AddError(key, string.Format(resourceManager.GetString(result.ErrorMessage), key), MessageType.Error);
                }
            }
            if (invalidMessage.Errors.Any())
                throw new TelteraModelException(invalidMessage);
        }
    }
}

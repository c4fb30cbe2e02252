using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Validator for PJFRSubcontractorHrsWorked list
    /// </summary>
    public class PJFRSubcontractorHrsWorkedListValidator : IPJFRSubcontractorHrsWorkedListValidator
    {
        #region IPJFRSubcontractorHrsWorkedListValidator Members

        /// <summary>
        /// Validates a list of PJFRSubcontractorHrsWorked entities
        /// </summary>
        /// <param name="entities">List of entities to validate</param>
        /// <returns>Resource IDs of the validation error messages</returns>
        public IEnumerable<string> ValidateList(IEnumerable<PJFRSubcontractorHrsWorked> entities)
        {
            // A null list is treated as having no lines and gives no errors.
            if (entities != null)
            {
                HashSet<string> classes = new HashSet<string>();
                foreach (PJFRSubcontractorHrsWorked entity in entities)
                {
                    // Only classifications with a value must be unique
                    if (entity.FR_Sub_Class != null && !classes.Add(entity.FR_Sub_Class))
                    {
                        // Stops at the first repeat, so at most one message is returned however
                        // many repeat.
                        return new[] { ValidationMessages.SubcontractorClassificationRepeated };
                    }
                }
            }
            return new List<string>();
        }

        #endregion
    }
}

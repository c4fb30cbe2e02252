using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace MelsaLor.Framework.Exceptions
{
    /// <summary>
    /// One failed data-annotation check of a model property: the message and the members it names.
    /// </summary>
    public class PropertyValidation
    {
        public PropertyValidation()
        {
            Members = new List<string>();
        }

        public PropertyValidation(ValidationResult result)
        {
            ErrorMessage = result.ErrorMessage;
            Members = result.MemberNames.ToList();
        }

        public string ErrorMessage { get; set; }

        public List<string> Members { get; set; }

        public object OriginalValue { get; set; }
    }
}

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using MelsaLor.Framework.Exceptions;

namespace MelsaLor.Framework.Models.ImportManagement.External
{
    /// <summary>
    /// Checks the DataAnnotations attributes on every public property of the concrete subclass and
    /// returns one entry per failure.
    /// </summary>
    public class BaseMetadataValidation
    {
        public BaseMetadataValidation() { }
        /// <summary>
        /// A static cache shared by all threads, and a plain Dictionary is not safe for concurrent
        /// writes. Every read and write of it is therefore done under a lock on the dictionary.
        /// </summary>
        private static Dictionary<System.Type, List<PropertyInfo>> _props = new Dictionary<System.Type, List<PropertyInfo>>();
        /// <summary>
        /// Validate customize attribute
        /// </summary>
        /// <returns></returns>
        public virtual List<PropertyValidation> ValidateValidModel()
        {
            var propValidationResult = new List<PropertyValidation>();
            var currentModel = this;
            var currentType = GetType();
            // Reflection runs once per type. Later calls reuse the cached PropertyInfo list.
            List<PropertyInfo> cachedpPropInfo;
            lock (_props)
            {
                cachedpPropInfo = _props.ContainsKey(currentType) ? _props[currentType] : CachePropInfo(currentType);
            }

            foreach (var p in cachedpPropInfo)
            {
                var pValue = p.GetValue(currentModel, null);

                var result = new List<ValidationResult>();
                var ctx = new ValidationContext(currentModel, null, null) { MemberName = p.Name };
                // Only the errors collected in result are used, so the boolean is never read. An
                // empty list means the model is valid.
                var valid = Validator.TryValidateProperty(pValue, ctx, result);
                propValidationResult.AddRange(result.Select(x => new PropertyValidation(x)));
            }

            return propValidationResult;
        }

        private List<PropertyInfo> CachePropInfo(System.Type type)
        {
            var props = type.GetProperties().ToList<PropertyInfo>();
            _props[type] = props;
            return props;
        }

    }
}

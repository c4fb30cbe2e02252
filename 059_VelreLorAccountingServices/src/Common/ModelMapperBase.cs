using System;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Common
{
    /// <summary>
    /// Maps a setup model from an entity by the field map a derived mapper gives: keys are model property
    /// names, values are entity property names. Enum model properties take the entity's stored code.
    /// </summary>
    public abstract class ModelMapperBase<TModel, TEntity> : IModelMapper<TModel, TEntity>
    {
        protected abstract Dictionary<string, string> GetfieldMap();

        public void SetModelFields(TModel model, TEntity entity)
        {
            foreach (var field in this.GetfieldMap())
            {
                var modelProperty = typeof(TModel).GetProperty(field.Key);
                var value = typeof(TEntity).GetProperty(field.Value).GetValue(entity);
                var targetType = Nullable.GetUnderlyingType(modelProperty.PropertyType) ?? modelProperty.PropertyType;
                if (value != null && targetType.IsEnum)
                {
                    value = Enum.ToObject(targetType, value);
                }
                else if (value != null && !targetType.IsInstanceOfType(value))
                {
                    value = Convert.ChangeType(value, targetType);
                }

                modelProperty.SetValue(model, value);
            }
        }
    }
}

/*
 * Reflection-based copier that builds new target objects from source objects by matching public
 * properties on name and type. MapToList applies Map to each element in order.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using VelreLor.AccountingCore.Interfaces.Utilities;

namespace VelreLor.AccountingCore.Utilities
{
    public class LookUpDataMapper : ILookUpDataMapper
    {
        public IEnumerable<TTarget> MapToList<TSource, TTarget>(IEnumerable<TSource> sourceList) where TTarget : new()
        {
            var returnList = (List<TTarget>)Activator.CreateInstance(typeof(List<TTarget>));
            // A null list gives an empty list, not null.
            if (sourceList == null)
                return returnList;

            IEnumerator<TSource> enumerator = sourceList.GetEnumerator();
            while (enumerator != null && enumerator.MoveNext())
            {
                TTarget returnValue = Map<TSource, TTarget>(enumerator.Current);
                returnList.Add(returnValue);
            }
            return returnList;
        }

        public TTarget Map<TSource, TTarget>(TSource source) where TTarget : new()
        {
            var target = (TTarget)Activator.CreateInstance(typeof(TTarget));
            // A null source yields a freshly constructed target with default values rather than
            // null.
            if (source == null)
                return target;

            foreach (var property in typeof(TTarget).GetProperties())
            {
                try
                {
                    // The lookup uses the source's runtime type and requires the exact property
                    // type, so a source int property does not fill a target long property of the
                    // same name.
                    PropertyInfo sourceProperty = source.GetType().GetProperty(property.Name, property.PropertyType);
                    if (sourceProperty != null)
                    {
                        property.SetValue(target, sourceProperty.GetValue(source, null), null);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return target;
        }
    }
}

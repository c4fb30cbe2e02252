using System;

namespace Sage.Data.CRE
{
    /// <summary>
    /// Converts values for comparison, with special cases for bool and null strings.
    /// </summary>
    internal static class SpecialConvert
    {
        /// <summary>
        /// Convert one field from type source to destination type, taking into account special cases.
        /// </summary>
        /// <param name="value">The value being modified.</param>
        /// <param name="toType">The specific type.</param>
        /// <returns></returns>
        public static object ChangeType(object value, Type toType) 
        {
            object retValue = null;

            // Note, this may proove unstable when considering foreign cursor languages and how they represent the variable types, take note of this potential
            if(toType == typeof(bool))
            {
                // Only "0" and "1" are handled here; for other values the fallback below does the
                // conversion.
                if(value!=null && value.ToString()=="0" || value.ToString()=="1")
                {
                    retValue = (value.ToString()=="1")?true:false;
                }
            }

            // This allows saving data that is a product of a right join.  The end result
            // is a conversion from nulls in the source data to empty strings.
            if(toType == typeof(string))
            {
                // Null or DBNull becomes "" for strings, so rows from a right join with missing
                // values can be saved.
                if( (value == null) || (value == System.DBNull.Value) )
                {
                    retValue = "";
                }
            }

            // Nothing found, so try to change the source type to destination
            if(retValue == null)
            {
                retValue = System.Convert.ChangeType(value, toType);
            }

            return retValue;
        }            
    }
}

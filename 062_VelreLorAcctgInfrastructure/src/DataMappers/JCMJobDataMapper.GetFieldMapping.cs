namespace VelreLor.AcctgInfrastructure.DataMappers
{
	using System;
	using Sage.Data.CRE;

	/// <summary>
	/// Enhanced data mapper for loading properties of JCMJob. 
	/// </summary>
	public partial class JCMJobDataMapper : IEnhancedDataMapper, IDataMapper
	{
        /// <summary>
        /// Gets the field name corresponding to the property name
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public string GetFieldMapping(string propertyName)
            {
            // A null name is rejected up front because Dictionary.TryGetValue would itself throw
            // on a null key, and this way the exception names the parameter.
            if (propertyName == null)
               {
               throw new ArgumentNullException("propertyName");
               }

            string result;
            // An unmapped property leaves result at its default, so callers get null rather than
            // an exception and must check for it.
            FieldMappings.TryGetValue(propertyName, out result);
            return result;
            }
    }
} // namespace VelreLor.AcctgInfrastructure.DataMappers

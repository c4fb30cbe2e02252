/*
 * Looks up the column code for an entity property name in FieldMappings. A null name throws
 * ArgumentNullException, and a name with no entry returns null, because TryGetValue leaves the out
 * string at its default.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public partial class GLMFiscalControlsDataMapper : IEnhancedDataMapper
    {
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
            {
                throw new System.ArgumentNullException("propertyName");
            }
            string returnValue;
            FieldMappings.TryGetValue(propertyName, out returnValue);
            return returnValue;
        }
    }
}

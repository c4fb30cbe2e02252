using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public partial class GLMFiscalControlsDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Resolves a field definition from its name; the lookup is supplied from outside and,
        /// being readonly, stays fixed for this mapper's lifetime.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// The fiscal controls are a control record with no key, like the other settings records.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            throw new NotImplementedException();
        }
    }
}

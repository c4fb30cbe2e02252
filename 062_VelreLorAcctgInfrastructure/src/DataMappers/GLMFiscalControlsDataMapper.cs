using System;
using ApplicationAccessor;
using VelreLor.Accounting.GL;
using Sage.Data.CRE;
using Sage.Data.CRE.Dataset;
using Sage.Data.CRE.Dataset.Operations;
using Sage.Data.CRE.Logging;
using Sage.Data.CRE.Marshal.Marshalling;
using Sage.Data.CRE.Operations;
using Sage.Data.CRE.QueryObject.AST;
using Sage.Data.CRE.QueryObject.ObjectSpaces;
using Sage.Data.CRE.QueryObject.Operations;
using Sage.Data.CRE.Transactional;
using Sage.MINOVIO.Core;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public partial class GLMFiscalControlsDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Resolves a field definition from its name; the lookup is supplied from outside and,
        /// being readonly, stays fixed for this mapper's lifetime.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;
    }
}

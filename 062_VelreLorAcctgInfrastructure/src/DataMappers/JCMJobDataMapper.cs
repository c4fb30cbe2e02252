/*
 * Declares part of a data mapper class that stores a lookup from strings to FieldDef values.
 */
using System;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public partial class JCMJobDataMapper : IEnhancedDataMapper, IDataMapper
    {
        /// <summary>
        /// Readonly, so it can only be assigned during construction.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;
    }
}

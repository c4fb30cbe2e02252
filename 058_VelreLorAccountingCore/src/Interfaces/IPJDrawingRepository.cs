/*
 * Declares the drawing repository over both the enhanced and the plain repository contracts. It
 * adds listings by a double index and field metadata lookups.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPJDrawingRepository : IEnhancedRepository<PJDrawing, PJDrawingKey>, IRepository<PJDrawing, PJDrawingKey>
    {
       
        IEnumerable<PJDrawing> GetList(double key);
        /// <summary>
        /// Returns a sequence for the same kind of index as GetList, capped by take.
        /// </summary>
        IEnumerable<PJDrawing> Get(double key, int take);

        /// <summary>
        /// Returns the Field length for the given property.
        /// </summary>
        [System.Obsolete("GetFieldLength is deprecated, please use GetFieldDef instead. The struct returned has a .FieldLength field you can cast as (UInt16)")]
        ushort GetFieldLength(string propertyName);
        string GetHumanReadableDescription(string propertyName);
    }
}

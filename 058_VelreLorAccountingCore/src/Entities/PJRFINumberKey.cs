using System.Collections.Concurrent;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// An object representing the composite key of the PJRFINumber entity
    /// </summary>
    public class PJRFINumberKey
    {
        /// <summary>
        /// The Job_Index property of the PJRFINumber entity
        /// </summary>
        public double Job_Index { get; set; }
        /// <summary>
        /// The RNUM_Sort_Key property of the PJRFINumber entity
        /// </summary>
        public string RNUM_Sort_Key { get; set; }
    }
}

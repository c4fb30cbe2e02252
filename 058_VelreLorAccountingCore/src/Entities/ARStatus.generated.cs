using System;
using System.ComponentModel.DataAnnotations;


namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Composite key properties for ARStatus
    /// </summary>
    public class ARStatusKey
    {
        /// <summary>
        /// Customer identifier
        /// </summary>
        public string Customer { get; set; }
        /// <summary>
        /// Status Activity Type, Invoice or Customer Cash Receipt
        /// </summary>
        public Int16 StatusType { get; set; }
        /// <summary>
        /// Date of transaction
        /// </summary>
        public DateTime? StatusDate { get; set; }
        /// <summary>
        /// Status activity sequence number
        /// </summary>
        public UInt16 StatusSeq { get; set; }
    }
}

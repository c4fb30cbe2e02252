/*
 * Plain holder for the four values that identify a batch, with no logic.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class CMTBatchKey
    {
        public String ApplicationofOrigin { get; set; }
        public String Batch { get; set; }
        public CMTBatch.Source BatchSource { get; set; }

        public string DPOriginalLocation { get; set; }
    }
}

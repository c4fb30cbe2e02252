namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Record numbers within MASTER.CMM, as CMMasterRepository hands them to GenericRecord.
    /// </summary>
    public enum CMMasterFileStructures
    {
        /// <summary>The bank account record (CMMasterDefs.BankAccountRecordNum).</summary>
        CMMasterFile = CMMasterDefs.BankAccountRecordNum
    }
}

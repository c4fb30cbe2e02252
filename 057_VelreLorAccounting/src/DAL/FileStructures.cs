namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Record numbers within the master files, as GenericRecord takes them.
    /// </summary>
    public enum FileStructures
    {
        /// <summary>The customer record of MASTER.ARM (062's ARCustomerRepository reads it as record 1).</summary>
        MasterARM = 1
    }
}

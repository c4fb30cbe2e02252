namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Record numbers within a Pervasive file, as the repositories pass them to GenericRecord and XioRecord.
    /// </summary>
    public enum IndexType
    {
        XIOindex01 = 1,
        XIOindex09 = 9
    }
}

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Row-level security status of a fetched record (GenericRecord.GetRLSStatus); 21 is the refusal that PJJobRepository also tests.
    /// </summary>
    public enum EntityError
    {
        UserDoesNotHaveRLSPermission_EditCode21 = 21
    }
}

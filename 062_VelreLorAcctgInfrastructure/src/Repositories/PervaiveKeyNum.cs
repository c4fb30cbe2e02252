namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Key numbers of a Pervasive record: key 0 is the primary key.
    /// </summary>
    public enum PervaiveKeyNum
    {
        Primary = 0
    }
}

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Kind of delete; its None value (0) is the primary key number that the submittal and transmittal repositories fetch by.
    /// </summary>
    public enum DeleteType
    {
        None = 0
    }
}

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
    }
}

using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PJDMostRecentMeetingMinutes records, as PJDMostRecentMeetingMinutesRepository implements it.
    /// </summary>
    public interface IPJDMostRecentMeetingMinutesRepository : IRepository<PJDMostRecentMeetingMinutes, PJDMostRecentMeetingMinutesKey>
    {
    }
}

using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PJDMeetingMinutesCustomFields records, as PJDMeetingMinutesCustomFieldsRepository implements it.
    /// </summary>
    public interface IPJDMeetingMinutesCustomFieldsRepository : IRepository<PJDMeetingMinutesCustomFields, double>
    {
    }
}

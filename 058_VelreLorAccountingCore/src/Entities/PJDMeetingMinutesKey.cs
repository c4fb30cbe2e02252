/*
 * Plain holder for one settable double index value, with no other members and no behaviour.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJDMeetingMinutesKey
    {
        public double MeetingMinutesIndex { get; set; }
    }
}

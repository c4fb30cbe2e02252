/*
 * Holds the single string that identifies one pay group record.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PRSPayGroupKey
    {
        public string Pay_Group { get; set; }
    }
}

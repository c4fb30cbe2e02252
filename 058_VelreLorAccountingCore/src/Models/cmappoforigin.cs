/*
 * Application codes with implicit values 0 to 3; AccountsPayable aliases AP, so both equal 3.
 */
namespace VelreLor.AccountingCore.Models
{
    public enum CMAppOfOrigin
    {
        RM,
        PM,
        CM,
        AP,
        AccountsPayable = AP
    }
}

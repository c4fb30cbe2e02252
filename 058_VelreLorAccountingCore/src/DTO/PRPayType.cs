namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The type of a PR pay ID (PRSPay.Pay_Type) that field report payroll time may use.
    /// </summary>
    public enum PRPayType
    {
        HourlyExtra = 1,
        Salary = 2
    }
}

namespace VelreLor.AccountingCore.Constants.Enums
{
    /// <summary>
    /// Error codes of a request whose data is inconsistent (a DTO failing validation).
    /// </summary>
    public enum ErrorInConstant
    {
        InconsistentParameters = 16,
    }
}

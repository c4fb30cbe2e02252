namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Which of the two contacts of a change request an update is for.
    /// </summary>
    public static class PJDisplayContactNumberEnum
    {
        public const short ToContact = 1;
        public const short ReplyToContact = 2;
    }
}

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The display sequence (PJDocumentContact.Display_Sequence) of a change request site contact.
    /// </summary>
    public static class PJDisplayContactSequenceEnum
    {
        public const uint ChangeOrderRequestSite = 1;
    }
}

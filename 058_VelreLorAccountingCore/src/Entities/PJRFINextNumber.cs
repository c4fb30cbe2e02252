/*
 * Carries a next RFI number as a string together with its RNUMSRTKey value.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJRFINextNumber
    {
        #region Public Properties
        public string Number { get; set; }
        public string RNUMSRTKey { get; set; }
        #endregion Public Properties
    }
}

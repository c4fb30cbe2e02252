namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// This class reflects code from the metadata-PJChangeRequestCMAddOnsTable-AddOnType-EnumDecodeColumn-Code
    /// in order to decode enum defined in the metadata and DAL layer.
    /// </summary>
    /// <remarks>
    /// These constants are extracted from metadata via metadata-{69F8BCD4-756F-426C-A07D-EC497F24A26B}-EditableGridViewSetup-Default
    /// column PJCMAddOns_AddOnType-Code.Unit TextPhraseField_EnumDecodeServerField = PJCM_AddOns_AddOnType-Code
    /// where the values of AddOnType comes from the metadata:PJCMAddOns-PJCMAddOnsTable-AddOnType-EnumDecodeColumn
    /// </remarks>
    public static class PJChangeRequestAddOnConstants
    {
        /// <summary>
        /// These texts follow the same order as PJDAddOnType, which numbers them 1, 2 and 3.
        /// </summary>
        public const string Percentage = "Percentage";
        public const string Amount = "Amount";
        public const string Subtotal = "Subtotal";
    }
}

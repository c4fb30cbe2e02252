namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Sequence Mask Section Information.
    /// </summary>
    public class SectionInformation
    {
        /// <summary>
        /// FieldCode
        /// </summary>
        public int FieldCode;

        /// <summary>
        /// Section
        /// </summary>
        public int Section;

        /// <summary>
        /// FieldType
        /// </summary>
        public int FieldType;

        /// <summary>
        /// Description
        /// </summary>
        public string Description;

        /// <summary>
        /// Length
        /// </summary>
        public int Length;

        /// <summary>
        /// Right_Justify
        /// </summary>
        public bool RightJustify;

        /// <summary>
        /// Capitals
        /// </summary>
        public bool Capitals;

        /// <summary>
        /// Punctuation
        /// </summary>
        public string Punctuation;
    }
}

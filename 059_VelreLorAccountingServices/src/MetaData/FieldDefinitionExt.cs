namespace VelreLor.AccountingServices.MetaData
{
    /// <summary>
    /// This is the overriding class that defines a field on the detail view.
    /// </summary>
    public class FieldDefinitionExt
    {
        #region Enums

        /// <summary>
        /// This enum defines what control type is to be used to display the field.
        /// </summary>
        public enum FieldType
        {
            /// <summary>
            /// Default.
            /// </summary>
            None = 0,
            /// <summary>
            /// The Combo Edit (drop down list)
            /// </summary>
            Combo = 1,

            /// <summary>
            /// The Text Edit with masked edit number display
            /// </summary>
            Number = 2,

            /// <summary>
            /// The Text Edit with Currency display
            /// </summary>
            Currency = 3

        }
        #endregion Enums

        /// <summary>
        /// Initializes a new instance of the <see cref="FieldDefinitionExt"/> class.
        /// </summary>
        public FieldDefinitionExt()
        {
            // Fields start visible, so a definition that never sets Visible is shown.
            Visible = true;
        }

        /// <summary>
        /// This is the custom description code.
        /// </summary>
        public int CustomDescriptionCode { get; set; }

        /// <summary>
        /// The custom description... e.g. [11C] .. is what appears next to the edit field when displayed.
        /// May also contain qualifier description as well,
        /// </summary>
        public string CustomDescription { get; set; }

        /// <summary>
        /// Determines whether validations have to be performed against a particular field.
        /// If yes, it will have a value of true; if no, it will either have a value of false or null.
        /// </summary>
        public bool? RequiredField { get; set; }

        /// <summary>
        /// This is the ReadOnly flag, which depends on the CustomProperties.ReadOnly flag as well.
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// This is the Visible flag, which may override the FieldLayout.Visible property.
        /// Like the ReadOnly flag, it also takes into account the value from CustomProperties.Visible.
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// This is the control type used to display the field.
        /// </summary>
        public FieldType Type { get; set; }
    }
}

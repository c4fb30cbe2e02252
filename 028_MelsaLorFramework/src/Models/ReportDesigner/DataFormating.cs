namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// The data formating.
    /// </summary>
    public class DataFormating
    {
        /// <summary>
        /// The create new hidden percen of group field.
        /// </summary>
        private bool createNewHiddenPercenOfGroupField;

        /// <summary>
        /// The format.
        /// </summary>
        private string format = string.Empty;

        /// <summary>
        /// Initializes a new instance of the DataFormating class.
        /// </summary>
        public DataFormating()
        {
        }

        /// <summary>
        /// Gets or sets Format.
        /// </summary>
        public string Format
        {
            get
            {
                // The starting value is string.Empty, not null, so a new instance can be formatted
                // without a null check. The setter accepts null, though.
                return this.format;
            }

            set
            {
                this.format = value;
            }
        }

        /// <summary>
        /// Format of the field's total; a percent format id asks for a percent-of-group field.
        /// </summary>
        public string TotalFormat { get; set; }

        /// <summary>
        /// Gets or sets CreateNewHiddenPercenOfGroupField.
        /// </summary>
        public bool CreateNewHiddenPercenOfGroupField
        {
            get
            {
                // This defaults to false until a caller sets it, because the field has no
                // initializer and the constructor leaves it alone.
                return this.createNewHiddenPercenOfGroupField;
            }

            set
            {
                this.createNewHiddenPercenOfGroupField = value;
            }
        }
    }
}

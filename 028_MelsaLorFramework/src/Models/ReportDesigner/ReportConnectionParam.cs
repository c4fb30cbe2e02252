namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// The Report Connexion parameter.
    /// </summary>
    public class ReportConnectionParam : ReportParam
    {
        /// <summary>
        /// The categories.
        /// </summary>
        private System.Collections.Generic.List<ReportCategoryParam> categories;

        /// <summary>
        /// Initializes a new instance of the ReportConnectionParam class.
        /// </summary>
        public ReportConnectionParam()
        {
        }

        /// <summary>
        /// The connection this parameter stands for: its Id.
        /// </summary>
        public System.Guid ConnectionId
        {
            get { return this.Id; }
            set { this.Id = value; }
        }

        /// <summary>
        /// Gets or sets Categories.
        /// </summary>
        public System.Collections.Generic.List<ReportCategoryParam> Categories
        {
            get
            {
                // No list is created here, so Categories stays null until a caller assigns one;
                // iterate only after a null check.
                return this.categories;
            }

            set
            {
                this.categories = value;
            }
        }
        public ReportCategoryParam Category { get; set; }
        public string Value { get; set; }
        public string CopiedFromType { get; set; }
        public string Columns { get; set; }
        public string DatabaseName { get; set; }
        public string DatabaseServer { get; set; }
    }
}

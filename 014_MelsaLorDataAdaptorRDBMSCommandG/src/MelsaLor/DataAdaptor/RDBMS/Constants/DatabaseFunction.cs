namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    /// <summary>
    /// Database Function Format
    /// </summary>
    public class DatabaseFunction
    {
        /// <summary>
        /// Gets DateAdd Function
        /// </summary>
        public virtual string DateAdd => "DATEADD";

        /// <summary>
        /// Gets DateDiff Function
        /// </summary>
        public virtual string DateDiff => "DATEDIFF";

        /// <summary>
        /// Gets DatePart Function
        /// </summary>
        public virtual string DatePart => "DATEPART";

        /// <summary>
        /// Gets Convert Function
        /// </summary>
        public virtual string Convert => "CONVERT";

        /// <summary>
        /// Gets Cast Function
        /// </summary>
        public virtual string Cast => "CAST";

        /// <summary>
        /// Gets Len Function
        /// </summary>
        public virtual string Len => "LEN";

        /// <summary>
        /// Gets GetDate Function
        /// </summary>
        public virtual string GetDate => "GETDATE()";

        /// <summary>
        /// Gets GetDate IIf
        /// </summary>
        public virtual string IIf => "IIF";

        /// <summary>
        /// Gets GetDate IsNull
        /// </summary>
        public virtual string IsNull => "ISNULL";

        /// <summary>
        /// Gets Round Function
        /// </summary>
        public virtual string Round => "ROUND";

        /// <summary>
        /// Gets Distinct in Function
        /// </summary>
        public virtual string Distinct => " DISTINCT ";

        #region --Case Section

        /// <summary>
        /// Gets Case
        /// </summary>
        public virtual string Case => "CASE";

        /// <summary>
        /// Gets When
        /// </summary>
        public virtual string When => "WHEN";

        /// <summary>
        /// Gets Then
        /// </summary>
        public virtual string Then => "THEN";

        /// <summary>
        /// Gets Else
        /// </summary>
        public virtual string Else => "ELSE";

        /// <summary>
        /// Gets End
        /// </summary>
        public virtual string End => "END";

        #endregion

        #region --Calculate Section

        /// <summary>
        /// Gets RTrim Function
        /// </summary>
        public virtual string RTrim => "RTRIM";

        #endregion
    }
}

/*
 * Declares a "Not Specified" jurisdiction value as a constant string.
 */
namespace VelreLor.Accounting.DAL.AccountingDefs
{
    public class Jurisdiction
    {
        public const string NotSpecified = "Not Specified";
        /// <summary>
        /// Default Constructor
        /// </summary>
        public Jurisdiction() {}
    }
}

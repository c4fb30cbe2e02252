using System;

namespace Sage.Business.CRE
{
    /// <summary>
    /// An exception class to use if there is a database exception thrown while managing company data
    /// </summary>
    public class CompanyDatabaseException : System.Exception
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public CompanyDatabaseException() { }

        /// <summary>
        /// Constructor with message
        /// </summary>
        /// <param name="message"></param>
        public CompanyDatabaseException(string message) : base(message) { }
    }
}

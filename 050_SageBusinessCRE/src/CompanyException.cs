namespace Sage.Business.CRE
{
    /// <summary>
    /// Thrown when a company management operation fails.
    /// </summary>
    public class CompanyException : System.Exception
    {
        public CompanyException(string message) : base(message) { }
    }
}

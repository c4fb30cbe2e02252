using Sage.AOF;
using Sage.Data.CRE;

namespace Sage.Data.Office.DataTransferGraphs
{
    /// <summary>
    /// Makes a company's data folder the one this thread works in: the thread's session gets the
    /// credentials and folder, the company is looked up in the register and its connections are
    /// established.
    /// </summary>
    public class PublishCompanyInformation
    {
        public void PublishCompany(string companyName, string dataFolderPath, string userName, string password)
        {
            using (WorkingSet workingSet = new WorkingSet())
            {
                CRESession session = null;
                if (workingSet.Contains(Constants.Session, WorkingSetScope.ThreadLocal))
                {
                    session = workingSet.GetValue(Constants.Session, WorkingSetScope.ThreadLocal) as CRESession;
                }
                if (session == null)
                {
                    session = new CRESession();
                    workingSet.AddValue(Constants.Session, session, WorkingSetScope.ThreadLocal);
                }

                session.UserName = userName;
                session.Password = password;
                session.Company = companyName;
                session.CompanyDataFolder = dataFolderPath;
                session.CompanyId = string.Empty;

                ConnectionProvider.EstablishCompanyConnections(session);
            }
        }
    }
}

// Stand-in for the JC posting engine's factory of Sage.Business.CRE.JobCost.dll: hands out posting services with the file names set.
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

namespace Sage.Business.CRE.JobCost
{
    public sealed class JCPostingServiceFactory : IJCPostingServiceFactory
    {
        public static JCPostingServiceFactory Instance { get; } = new JCPostingServiceFactory();

        private string _newFileName;
        private string _currentFileName;

        public void SetFileNames(string newFileName, string currentFileName)
        {
            _newFileName = newFileName;
            _currentFileName = currentFileName;
        }

        public IJCPostingService GetService()
        {
            return new JCPostingService { NewJCTFileName = _newFileName, CurrentJCTFileName = _currentFileName };
        }
    }
}

using System;
using System.IO;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AcctgInfrastructure.Repositories;
using VelreLor.AcctgInfrastructure.Transactions;
using Xunit;

namespace Backend.Tests.AcctgInfrastructure
{
    public class RepositorySaveTests
    {
        /// <summary>The request's open data folder as the repository holds it (the engine's DataFolder can't open here).</summary>
        private sealed class OpenFolder : IVirtualDataFolder
        {
            public OpenFolder(string path) { Path = path; }
            public IntPtr Handle { get { return IntPtr.Zero; } }
            public string Path { get; }
            public string StandardDescription(string desc) { return desc; }
            public string CustomDescription(string desc) { return desc; }
        }

        /// <summary>The request's connection with the company's files open (PervasiveConnect opens them in the engine).</summary>
        private sealed class OpenFiles : IPervasiveConnect
        {
            public string Asked;
            public string dataFolder { get; set; }
            public int GetFileNum(string fileName, int fileCode = 0) { return GetFileNum(false, fileName, fileCode); }
            public int GetFileNum(bool createIfNotFound, string fileName, int fileCode = 0) { Asked = fileName; return 12; }
            public void SetFileNum(string fileName, int fileNumber, int fileCode = 0) { }
            public void CloseFiles() { }
            public void Dispose() { }
        }

        [Fact]
        public void RfiSaveGoesThroughTheTransactionFactoryAndTheRepositoryToTheEngine()
        {
            string folder = Path.GetTempPath();
            // The factory the convention registration maps IPervasiveTransactionFactory to: the transaction
            // opens the company's data folder in the engine.
            IPervasiveTransactionFactory factory = new PervasiveTransactionFactory();
            var login = Assert.Throws<DllNotFoundException>(() => factory.CreateTransaction(folder));
            Assert.Contains("DataFolder", login.StackTrace);

            // The repository as Unity builds it: DOCUMENT.PJD's number from the request's connection, the
            // request's data folder; the update gets past its session check to the record of that file.
            var connection = new OpenFiles { dataFolder = folder };
            var repository = new PJRFIRepository(connection, new OpenFolder(folder));
            var rfi = new PJRFI { RFI_Index = 7, Number = "RFI-12" };

            var engine = Assert.Throws<DllNotFoundException>(() => repository.Update(rfi));
            Assert.Equal("DOCUMENT.PJD", connection.Asked);
            Assert.Contains("GenericRecord", engine.StackTrace);
        }
    }
}

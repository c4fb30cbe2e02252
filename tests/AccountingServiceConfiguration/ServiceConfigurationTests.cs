using System;
using System.IO;
using Microsoft.Practices.Unity;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using Moq;
using VelreLor.Mobile.RolesProviderService;
using Xunit;

namespace Backend.Tests.AccountingServiceConfiguration
{
    public class ServiceConfigurationTests
    {
        /// <summary>The request's open data folder, as the web app registers it (the engine's DataFolder can't open here).</summary>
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
            /// <summary>A file the company does not have: opening it fails as the engine's connection does.</summary>
            public string Missing;
            public string dataFolder { get; set; }
            public int GetFileNum(string fileName, int fileCode = 0) { return GetFileNum(false, fileName, fileCode); }
            public int GetFileNum(bool createIfNotFound, string fileName, int fileCode = 0)
            {
                if (fileName == Missing) throw new InvalidOperationException(fileName);
                Asked = fileName;
                return 12;
            }
            public void SetFileNum(string fileName, int fileNumber, int fileCode = 0) { }
            public void CloseFiles() { }
            public void Dispose() { }
        }

        [Fact]
        public void NextRfiNumberServiceIsBuiltWithTheJobRepositoryOfTheRequestsConnection()
        {
            string folder = Path.GetTempPath();
            var connection = new OpenFiles { dataFolder = folder };
            IUnityContainer container = new UnityContainer();
            // As the RFI controller: the request's connection first, then the service's registrations.
            container.RegisterInstance<IPervasiveConnect>(connection);
            container.RegisterInstance<IVirtualDataFolder>(new OpenFolder(folder));
            ServiceConfiguration.PJRFINextNumberService(container);

            var service = container.Resolve<IPJRFINextNumberService>();
            Assert.Same(service, container.Resolve<IPJRFINextNumberService>());

            // The job is looked up in the company's job file before any number is made.
            var engine = Assert.Throws<DllNotFoundException>(() => service.GetNextNumber(3));
            Assert.Equal("master.PJM", connection.Asked);
            Assert.Contains("PJJobRepository", engine.StackTrace);
        }
    

        [Fact]
        public void JobContactListServiceReadsTheJobsContactListGroupFromTheJobFile()
        {
            string folder = Path.GetTempPath();
            var connection = new OpenFiles { dataFolder = folder };
            IUnityContainer container = new UnityContainer();
            // As the job contact list controller: the request's connection, then the group service's registrations.
            container.RegisterInstance<IPervasiveConnect>(connection);
            container.RegisterInstance<IVirtualDataFolder>(new OpenFolder(folder));
            ServiceConfiguration.PJJCLGroupService(container);

            var service = container.Resolve<IPJJCLGroupService>();

            // No job: no list, and no file is read.
            Assert.Empty(service.GetContactsForJob(null));
            // A job: its contact list group is read from the job's record before any member.
            var engine = Assert.Throws<DllNotFoundException>(() => service.GetContactsForJob(7));
            Assert.Contains("PJJobJCLIdRepository", engine.StackTrace);
            Assert.DoesNotContain("ABGroupMemberRepository", engine.StackTrace);
        }
    
        [Fact]
        public void ChangeRequestNotesAreSavedThroughTheChangeRequestFileOfTheRequestsConnection()
        {
            string folder = Path.GetTempPath();
            var connection = new OpenFiles { dataFolder = folder };
            IUnityContainer container = new UnityContainer();
            // As the change request controller: the request's connection, then the notes service's registrations.
            container.RegisterInstance<IPervasiveConnect>(connection);
            container.RegisterInstance<IVirtualDataFolder>(new OpenFolder(folder));
            ServiceConfiguration.PJCRChangeRequestNotesService(container);

            var service = container.Resolve<IPJChangeRequestNotesService>();

            Assert.Throws<ArgumentNullException>(() => service.SaveChangeRequestNotes(null));
            // The change request is read locked from the company's document file, where its stamp is compared.
            var engine = Assert.Throws<DllNotFoundException>(() => service.SaveChangeRequestNotes(
                new PJDCRChangeRequestNotesSaveDTO { ChangeRequestIndex = 4, Notes = "Site visit", DateTimeStamp = DateTime.Today }));
            Assert.Contains("PJChangeRequestRepository.SaveNotes", engine.StackTrace);
        }

        [Fact]
        public void SendToPayrollThroughTheInterfaceTimeEntryChainRefusesWhenAPayrollFileIsMissing()
        {
            string folder = Path.GetTempPath();
            var connection = new OpenFiles { dataFolder = folder, Missing = "TAX.PRX" };
            IUnityContainer container = new UnityContainer();
            // As the send to payroll controller: the request's connection, then the service's registrations alone.
            container.RegisterInstance<IPervasiveConnect>(connection);
            container.RegisterInstance<IVirtualDataFolder>(new OpenFolder(folder));
            // The roles provider's security file opens in the engine when it is built; the test hands one in.
            container.RegisterInstance(new Mock<IRolesProviderService>().Object);
            ServiceConfiguration.PJFRSendToPayrollService(container);

            var service = container.Resolve<IPJFRSendToPayrollService>();

            // Before the transaction, payroll's validator opens its files; a missing one refuses the send by name.
            var refused = Assert.Throws<ValidationException>(() => service.PreTransaction());
            Assert.Contains("TAX.PRX", refused.Message);
        }
}
}

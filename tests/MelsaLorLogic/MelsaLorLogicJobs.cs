using System;
using System.IO;
using System.Security.Principal;
using System.Threading;
using MelsaLor.API.Bootstrappers;
using MelsaLor.Core;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic.Contracts;
using Nancy.TinyIoc;
using Xunit;

namespace Backend.Tests.MelsaLorLogic
{
    /// <summary>
    /// The reporting logic's jobs through the logic classes as the API's container
    /// (TelteraBootstraper) builds them. Each job reaches the system repository only through
    /// SystemConfiguration, whose hidden resources cannot be read (see README), so what is tested
    /// here is what runs before it.
    /// </summary>
    public class MelsaLorLogicJobs : IDisposable
    {
        private readonly IPrincipal principal = Thread.CurrentPrincipal;
        private readonly TinyIoCContainer container = new Bootstrapper().Configure();

        /// <summary>The API's container set-up, with the extensibility factory on the test's Mef folder.</summary>
        private class Bootstrapper : TelteraBootstraper
        {
            public TinyIoCContainer Configure()
            {
                var container = new TinyIoCContainer();
                container.Register<IExtensibilityFactory>(new ExtensibilityFactory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mef")));
                ConfigureApplicationContainer(container);
                return container;
            }
        }

        public void Dispose()
        {
            Thread.CurrentPrincipal = principal;
        }

        [Fact]
        public void AUserWithoutThePermissionToCreateReportsIsRefused()
        {
            Thread.CurrentPrincipal = new UserContext
            {
                CurrentUser = new User { Id = Guid.NewGuid(), UserName = "viewer" },
                Permissions = new Permission()
            };
            var logic = container.Resolve<IReportDesignerLogic>();

            Assert.Throws<UnAuthorizeException>(() => logic.UpdateReportDataModel(new ReportKey(), new ReportDefinition { Name = "Sales" }));
        }
    }
}

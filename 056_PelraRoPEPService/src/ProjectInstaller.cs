/*
 * Installer that registers the service under LocalSystem with automatic start, as configured in
 * InitializeComponent.
 */
using System.ComponentModel;
using System.Configuration.Install;

namespace PelraRo.PEPService
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            InitializeComponent();
        }
    }
}

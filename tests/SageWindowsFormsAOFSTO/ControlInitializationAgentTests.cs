/*
 * Checks that Activate keeps the FormattingService instance already in the working set and records
 * the chosen metadata source by name under "MetaDataLoaderInformation". Setup creates the data
 * root and writes Event.xml into a SupportedProxies folder under the messaging version folder.
 * That file names the formatting tests' EventBoardSupport type, which creating a FormattingService
 * relies on.
 */
using System.IO;
using Sage.Messaging;
using Backend.Tests.SageBase;
using Sage.AOF;
using Sage.Business.CRE;
using Sage.Windows.Forms.AOF.STO;
using Xunit;

namespace Backend.Tests.SageWindowsFormsAOFSTO
{
    public class ControlInitializationAgentTests
    {
        [Fact]
        public void ActivateKeepsAGivenFormattingServiceAndHandsOnTheChosenMetaDataSource()
        {
            // FormattingService() reads its formats through the EVENT message board: register the
            // same board support as the formatting test.
            DataRoot.Create();
            // CreateDirectory also returns a folder that already exists, so repeated runs reuse
            // it, and WriteAllText overwrites any earlier Event.xml.
            string proxies = Directory.CreateDirectory(Path.Combine(MessagingConfigLocator.VersionFolderPath, "SupportedProxies")).FullName;
            File.WriteAllText(Path.Combine(proxies, "Event.xml"), "<SupportedProxies><SupportedProxy Type=\"" + typeof(Backend.Tests.BusinessCRE.FormattingTests.EventBoardSupport).AssemblyQualifiedName + "\"/></SupportedProxies>");
            WorkingSet workingSet = new WorkingSet();
            workingSet.AddValue("ControlContainer", new System.ComponentModel.Container());
            FormattingService given = new FormattingService();
            workingSet.AddValue("FormattingService", given);

            using (ControlInitializationAgent agent = new ControlInitializationAgent())
            {
                agent.MetaDataConnectionType = ControlInitializationAgent.MetaDataSource.EstimatingDatabase;
                agent.Activate(workingSet);

                // Assert.Same requires the very instance that was added, so replacing it with an
                // equal service would fail.
                Assert.Same(given, workingSet.GetValue("FormattingService"));
                // The enum value is stored as its name string, not as the enum itself.
                Assert.Equal("EstimatingDatabase", workingSet.GetValue("MetaDataLoaderInformation"));
                Assert.Equal(ControlInitializationAgent.MetaDataSource.EstimatingDatabase, agent.MetaDataConnectionType);
            }
        }
    }
}

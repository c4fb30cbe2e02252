using Sage.AOF;
using Sage.Business.CRE;
using Sage.Windows.Forms.AOF.STO;
using Xunit;

namespace Backend.Tests.SageWindowsFormsAOFSTO
{
    public class ControlInitializationAgentTests
    {
        [Fact(Skip = "Needs the EVENT message board support that tests/BusinessCRE/FormattingTests.cs registers (FormattingService() reads formats through it); not wired yet")]
        public void ActivateKeepsAGivenFormattingServiceAndHandsOnTheChosenMetaDataSource()
        {
            WorkingSet workingSet = new WorkingSet();
            workingSet.AddValue("ControlContainer", new System.ComponentModel.Container());
            FormattingService given = new FormattingService();
            workingSet.AddValue("FormattingService", given);

            using (ControlInitializationAgent agent = new ControlInitializationAgent())
            {
                agent.MetaDataConnectionType = ControlInitializationAgent.MetaDataSource.EstimatingDatabase;
                agent.Activate(workingSet);

                Assert.Same(given, workingSet.GetValue("FormattingService"));
                Assert.Equal("EstimatingDatabase", workingSet.GetValue("MetaDataLoaderInformation"));
                Assert.Equal(ControlInitializationAgent.MetaDataSource.EstimatingDatabase, agent.MetaDataConnectionType);
            }
        }
    }
}

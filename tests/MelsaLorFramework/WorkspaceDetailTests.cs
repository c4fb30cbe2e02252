/*
 * Checks that WorkspaceDetail returns a hashcode dictionary assigned to it, and that a null source
 * data model leaves SourceConnections null.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.CopyManagement;
using Xunit;

namespace Backend.Tests.MelsaLorFramework
{
    public class WorkspaceDetailTests
    {
        [Fact]
        public void StoredHashcodesAndConnectionsReadBack()
        {
            var workspace = new WorkspaceDetail { SourceDataModel = null };
            workspace.AllHashcodes = new Dictionary<string, string> { { "GeneralSystemSetting", "h1" } };

            Assert.Null(workspace.SourceConnections);
            Assert.Equal("h1", workspace.AllHashcodes["GeneralSystemSetting"]);
        }
    }
}

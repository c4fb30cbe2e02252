/*
 * Checks name lookup in a dictionary keyed by file name and file code, and the file number round
 * trip on a connection built over that dictionary. A lookup matches the part after the dot
 * together with the code.
 */
using System;
using Moq;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.DatabaseConnection;
using VelreLor.DatabaseConnection.Pervasive;
using Sage.MINOVIO.DataConnectionProvider;
using Xunit;

namespace Backend.Tests.DatabaseConnections
{
    public class NamedFileDictionaryTests
    {
        [Fact]
        public void RegisteredNameIsFoundByAbbreviationAndFileCode()
        {
            INamedFileDictionary named = new NamedFileDictionary
            {
                [Tuple.Create("NEW.JCT", 1)] = "JOB01",
                [Tuple.Create("CURRENT.JCT", 2)] = "JOB02",
                [Tuple.Create("MASTER.PRM", 0)] = "PAY.PRM",
            };

            Assert.Equal("JOB02", named.GetRegisteredNameFromAbbreviation("JCT", 2));
            // Called without a code, the lookup finds the PRM entry registered with code 0.
            Assert.Equal("PAY.PRM", named.GetRegisteredNameFromAbbreviation("PRM"));
            // JCT entries exist only with codes 1 and 2, so code 0 returns null rather than
            // throwing.
            Assert.Null(named.GetRegisteredNameFromAbbreviation("JCT", 0));
            Assert.Null(named.GetRegisteredNameFromAbbreviation("ARM"));
        }

        [Fact]
        public void FileNumberSetForARegisteredPrefixIsTheOneGotBack()
        {
            var named = new NamedFileDictionary { [Tuple.Create("MASTER.JCM", 0)] = "JOB01" };
            // Only the dictionary matters here: the second argument is null and the provider is an
            // empty mock.
            var connection = new PervasiveConnect(named, null, Mock.Of<IDataConnectionProvider>());

            connection.SetFileNum("MASTER.JCM", 7);

            // The number set for a registered name is the one read back for that name.
            Assert.Equal(7, connection.GetFileNum("MASTER.JCM"));
        }
    }
}

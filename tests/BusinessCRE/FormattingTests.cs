using System.Data;
using System.IO;
using Backend.Tests.SageBase;
using Mono.Data.Sqlite;
using Sage.AOF;
using Sage.Messaging;
using Sage.Business.CRE;
using Sage.Data.AOF;
using Sage.Data.CRE;
using Xunit;

namespace Backend.Tests.BusinessCRE
{
	/// <summary>
	/// The formatting service formats a field's value as the current company's metadata describes
	/// the field (here an SQLite database stands in for the company data).
	/// </summary>
	[Collection("Sage.DataRoot")]
	public class FormattingTests
	{
		// The desktop's EVENT board, with no messaging host behind it (the formatter then posts no
		// description changes).
		public class EventBoardWithoutHost : MessageBoardProxy
		{
			protected override IMessageBoard GetInnerMessageBoard() { return null; }
			protected override void RegisterCallbackChannel() { }
		}

		public class EventBoardSupport : SupportMessageBoardProxyBase
		{
			protected override bool CanParseName(string namedMessageBoard) { return namedMessageBoard == "EVENT"; }
			protected override IMessageBoardProxy CreateProxy(string namedMessageBoard) { return new EventBoardWithoutHost(); }
		}

		private class SqliteConnectionInfo : IConnectionInfo
		{
			public string ConnectionString { get; set; }
			public string DBType { get { return "Mono.Data.Sqlite"; } }
			public void ApplyParameters(WorkingSet ws) { }
			public IConnectionInfo Clone() { return (IConnectionInfo)MemberwiseClone(); }
			public void SetFlag(string flagName, object flagValue) { }
			public void SetParameter(string parameterName, object value) { }
		}

		[Fact]
		public void ValuesAreFormattedAsTheFieldMetadataSays()
		{
			string root = DataRoot.Create();
			string proxies = Directory.CreateDirectory(Path.Combine(MessagingConfigLocator.VersionFolderPath, "SupportedProxies")).FullName;
			File.WriteAllText(Path.Combine(proxies, "Event.xml"), "<SupportedProxies><SupportedProxy Type=\"" + typeof(EventBoardSupport).AssemblyQualifiedName + "\"/></SupportedProxies>");
			string db = Path.Combine(root, "company.db");
			using (SqliteConnection conn = new SqliteConnection("Data Source=" + db))
			{
				conn.Open();
				using (SqliteCommand command = new SqliteCommand("CREATE TABLE VENDOR (VENDOR VARCHAR(10) PRIMARY KEY, NAME VARCHAR(30))", conn))
					command.ExecuteNonQuery();
			}
			CurrentConnectionInfo.SetAccountingInfo(new SqliteConnectionInfo { ConnectionString = "Data Source=" + db });

			FormattingService formatter = new FormattingService();
			// A field with no formatting keeps its value; one longer than the field is refused.
			Assert.Equal("  ACME-01 ", formatter.FormatText("VENDOR", "VENDOR", "  ACME-01 "));
			Assert.Throws<DataException>(() => formatter.FormatText("VENDOR", "VENDOR", "ACME-0000001"));
			Assert.Equal("Vendor names", formatter.ReplaceDescriptions("Vendor names"));
			Assert.Equal("VENDOR", FormattingService.ModifyString("Vendor", FormattingService.Modifier.UpperCase));
			Assert.Equal("vendor", FormattingService.ModifyString("Vendor", FormattingService.Modifier.LowerCase));
		}
	}
}

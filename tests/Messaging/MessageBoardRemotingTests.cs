/*
 * Writes a RemoteHost.xml into the data root and starts a remote host from it, publishing a traced
 * message board on a TCP channel at a free local port. The test then posts a message through the
 * local board channel and waits for the reply. The port reaches the channel through an environment
 * variable, which is cleared again in finally.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Backend.Tests.SageBase;
using Sage.Messaging;
using Xunit;

namespace Backend.Tests.Messaging
{
	[Collection("Sage.DataRoot")]
	public class MessageBoardRemotingTests
	{
		/// <summary>
		/// Receives the reply across the remoting boundary, which is why it derives from
		/// MarshalByRefObject. Setting MessageResponse first stores the text and then releases
		/// Received.
		/// </summary>
		class ResponseSink : MarshalByRefObject, IPostMessageReturn
		{
			public readonly ManualResetEvent Received = new ManualResetEvent(false);
			public string Response;

			public string MessageResponse
			{
				set { Response = value; Received.Set(); }
			}
		}

		[Fact]
		public void LocalBoardChannelPostsToTheBoardThatRemoteHostPublishes()
		{
			DataRoot.Create();
			var port = TestHosts.FreePort().ToString(CultureInfo.InvariantCulture);
			Environment.SetEnvironmentVariable("Sage.ServiceHost.WorkstationModePort", port);
			var hostFolder = Path.Combine(MessagingConfigLocator.VersionFolderPath, "RemoteHosts", "TestHost");
			Directory.CreateDirectory(hostFolder);
			File.WriteAllText(Path.Combine(hostFolder, "RemoteHost.xml"),
				"<RemoteHost><Channel Type='tcp' name='TestHost' port='" + port + "' machineName='localhost' rejectRemoteRequests='true'/>" +
				"<MessageBoard Name='LocalMessageBoard' Uri='LocalMessageBoard.rem' Trace='true'/></RemoteHost>");

			var host = new RemoteHost("TestHost");
			host.Start();
			try
			{
				var message = new MessageTypeDescriptor("Test.Hello");
				message["Greeting"] = "hi";
				var sink = new ResponseSink();

				SystemMessageBoardFactory.LocalMessageBoardChannel.PostMessage(message.Xml, null, sink);

				// Waits at most 20 seconds. The reply must contain trace output because the board
				// is configured with Trace='true'.
				Assert.True(sink.Received.WaitOne(TimeSpan.FromSeconds(20)));
				var responses = new MessageResponseCollection(sink.Response);
				Assert.Equal(1, responses.Count);
				Assert.Equal(0, responses.ErrorCount);
				Assert.Contains("TraceTarget", sink.Response);
			}
			finally
			{
				host.Stop();
				Environment.SetEnvironmentVariable("Sage.ServiceHost.WorkstationModePort", null);
			}
		}
	}
}

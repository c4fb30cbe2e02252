using System;

using System.Diagnostics;
using System.Threading;

using Sage.Configuration;
using Sage.Messaging;
using Sage.Diagnostics;

using Sage.MINOVIO.WebServices.Resources;

namespace Sage.MINOVIO.WebServices.Framework
{
	public class Messaging
	{
		/// <summary>
		/// Shared by every PostMessage call. It starts unsignalled.
		/// </summary>
		private static AutoResetEvent _evt;
		private const string TARGET_PATH = @"tsPath://Shared/ABMessageTargets.xml";

		private static string TargetPath
		{
			get { return TARGET_PATH; }
		}

		internal static AutoResetEvent Event
		{
			get
			{
				if (_evt == null)
				{
					_evt = new AutoResetEvent(false);
				}
				return _evt;
			}
		}

		private static IMessageBoard _msgBoard;

		private static TextWriterTraceListener _traceListener;

        /// <summary>
        /// Gets the message board.
        /// </summary>
        /// <value>The message board.</value>
		private static IMessageBoard MessageBoard
		{
			get
			{
				if (_msgBoard == null)
				{
					_msgBoard = MessageBoardFactory.CreateMessageBoardFromDefaultCatalogFile();

					_msgBoard.RoutingCatalogPersist.LoadFrom(PathRegistrar.ResolveUrl(TargetPath));
				}

				return _msgBoard;
			}
		}

		private Messaging()
		{
		}

        /// <summary>
        /// Sends the message.
        /// </summary>
        /// <param name="typeDescriptor">The type descriptor.</param>
        /// <param name="libraryInformation">The library information.</param>
        /// <param name="extendedXMLContents">Content of the extended XML.</param>
		public static string SendMessage(string typeDescriptor, string libraryInformation, string extendedXMLContents)
		{
			Logger.Debug(string.Format("Sage.MINOVIO.WebServices.DataObjects.SageMinovioDataWrapper.SendMessage({0},{1})", typeDescriptor, libraryInformation));

			MessageTypeDescriptor messageType = new MessageTypeDescriptor(typeDescriptor);
			messageType.ExtendedXml = string.Format("{0}{1}", libraryInformation, extendedXMLContents);

			// The console listener is added on the first call only, so each message is traced once.
			if (_traceListener == null)
			{
				Trace.Listeners.Add(_traceListener = new TextWriterTraceListener(Console.Out));
			}
			Trace.AutoFlush = true;
			Trace.Indent();
			Trace.WriteLine(messageType.Xml);
			Trace.WriteLine(string.Empty);
			Trace.Unindent();
			return MessageBoard.SendMessage(messageType.Xml, new IntPtr(0));
		}

        /// <summary>
        /// Posts the message.
        /// </summary>
        /// <param name="typeDescriptor">The type descriptor.</param>
        /// <param name="libraryInformation">The library information.</param>
        /// <param name="extendedXMLContents">Content of the extended XML.</param>
		public static string PostMessage(string typeDescriptor, string libraryInformation, string extendedXMLContents)
		{
            Logger.Debug(string.Format("Sage.MINOVIO.WebServices.DataObjects.SageMinovioDataWrapper.PostMessage({0},{1},{2})", typeDescriptor, libraryInformation, extendedXMLContents));

			PostMessageReturn returnVal = new PostMessageReturn();

			MessageTypeDescriptor messageType = new MessageTypeDescriptor(typeDescriptor);
			messageType.ExtendedXml = string.Format("{0}{1}", libraryInformation, extendedXMLContents);

			// Posts asynchronously. returnVal receives the reply.
			MessageBoard.PostMessage(messageType.Xml, new IntPtr(0), returnVal);

			// Blocks until the shared event is signalled: PostMessageReturn sets it when the reply
			// arrives.
			Event.WaitOne();

			return returnVal.MessageResponse;
		}
	}
}

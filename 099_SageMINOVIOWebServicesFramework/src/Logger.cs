/*
 * Static logger that turns Error, Fatal and Warn calls into CreateLogEntry messages sent over a
 * message board; the Debug overloads do nothing. Each message joins the LibraryInformation header,
 * built from the static UserName, Password and CompanyName, with an escaped XML log body. Those
 * properties therefore need to be set before the first message. The board is created and its
 * routing catalog loaded on first use, then reused.
 */
using System;
using System.Diagnostics;

using Sage.Configuration;
using Sage.Messaging;
using Sage.Diagnostics;

using Sage.MINOVIO.WebServices.Resources;

namespace Sage.MINOVIO.WebServices.Framework
{
    public class Logger
    {
		private static IMessageBoard _msgBoard;
		private static string _userName;
		private static string _password;
		private static string _companyName;

		public static string UserName
		{
			get { return _userName; }
			set { _userName = value; }
		}

		public static string CompanyName
		{
			get { return _companyName; }
            set
            {
                _companyName = value;
                if (!_companyName.Contains(@"\\") && !_companyName.Contains("//"))
                {
                    _companyName.Replace(@"\", @"\\");
                    _companyName.Replace("/", @"\\");
                }
            }
		}

		public static string Password
		{
			get { return _password; }
			set { _password = value; }
		}

		private static string LogTargetPath
		{
			get { return "specialpath://librarymanager.SharedConfigLocation/Solvinor Office/9.5/Shared/Config/RoutingCatalogs/Common/CommonMessageTargets.xml"; }
		}

		/// <summary>
		/// Created on the first logged message and reused for every later one.
		/// </summary>
		private static IMessageBoard MessageBoard
		{
			get
			{
				if (_msgBoard == null)
				{
					_msgBoard = MessageBoardFactory.CreateMessageBoardFromDefaultCatalogFile();

					_msgBoard.RoutingCatalogPersist.LoadFrom(PathRegistrar.ResolveUrl(LogTargetPath));
				}

				return _msgBoard;
			}
		}

		private Logger()
		{
		}

        private static string ExtendedLogXMLContents(string message, string type, string severity, string task, string details)
        {
			// SecurityElement.Escape turns <, >, &, quotes and apostrophes into entities, so a
			// message "a<b" is sent as a&lt;b. A null details value escapes to null and leaves
			// LogDetails empty.
			return String.Format("<LogMessage>{0}</LogMessage><LogType>{1}</LogType><LogSeverity>{2}</LogSeverity><LogTask>{3}</LogTask><LogDetails>{4}</LogDetails>", System.Security.SecurityElement.Escape(message), System.Security.SecurityElement.Escape(type), System.Security.SecurityElement.Escape(severity), System.Security.SecurityElement.Escape(task), System.Security.SecurityElement.Escape(details));
        }

        private static void LogMessage(string severity, string message, string details)
        {
			ArgumentValidator.ValidateNonNullReference(message, "Message", typeof(Logger).Name);
            
			MessageTypeDescriptor messageType = new MessageTypeDescriptor("CreateLogEntry");
			// The library header comes first, then the log elements, giving one flat sequence of
			// sibling elements.
			messageType.ExtendedXml = LibraryInformation.GetLibraryInformation(UserName, Password, CompanyName, "false")
									  + ExtendedLogXMLContents(message, "Application", severity, "Sage.MINOVIO.WebServices", details);
			MessageBoard.SendMessage(messageType.Xml, new IntPtr(0));
        }

		#region Public Static

		public static void Debug(string message)
		{
		}

		public static void Debug(string message, Exception exception)
		{
		}

		public static void Error(string message)
		{
			LogMessage("Error", message, null);
		}

		/// <summary>
		/// Only exception.Message is sent, not the type or stack trace; a null exception throws
		/// NullReferenceException.
		/// </summary>
		public static void Error(string message, Exception exception)
		{
			LogMessage("Error", message, exception.Message);
		}

		public static void Fatal(string message)
		{
			// Fatal is logged with severity "Error", so the receiver cannot tell it apart from
			// Error.
			LogMessage("Error", message, null);
		}

		public static void Fatal(string message, Exception exception)
		{
			LogMessage("Error", message, exception.Message);
		}

		public static void Warn(string message)
		{
			LogMessage("Warning", message, null);
		}

		public static void Warn(string message, Exception exception)
		{
			LogMessage("Warning", message, exception.Message);
		}


		#endregion
    }
}

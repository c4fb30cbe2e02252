using Sage.AOF;
using Sage.Diagnostics;
using Sage.Messaging;

namespace Sage.Business.Shared
{
	/// <summary>
	/// Sends a message or posts a message to the specifed desktop or snapshot message board
	/// </summary>
	public class DesktopMessageBoardCommandAgent : Sage.AOF.Agent
	{
		/// <summary>A public event channel to be given back to clients.</summary>
		public const string EVENT_CHANNEL = "EVENT";

		/// <summary>
		/// Each agent instance creates its own provider lazily on first use.
		/// </summary>
		private Sage.Messaging.MessageBoardProvider _provider;

		private string _messageBoardName;
		private string _message;
		private MessagingProtocols _messagingProtocol;
		public enum MessagingProtocols
				{
					/// <summary>
					/// Provides posting notification mechanism
					/// </summary>
					POST_MESSAGE = 0, 
					/// <summary>
					/// Provides send message mechanism
					/// </summary>
					SEND_MESSAGE = 1
				}
		/// <summary>
		/// Default constructor
		/// </summary>
		public DesktopMessageBoardCommandAgent()
		{
		}


		/// <summary>
		/// posts or sends the configured message to the configured message board
		/// </summary>
		protected override void OnActivate()
		{
			ArgumentValidator.ValidateNonEmptyString(MessageBoardName, "MessageBoardName", this.GetType().ToString());
			ArgumentValidator.ValidateNonEmptyString(Message, "Message", this.GetType().ToString());
			
			// An unknown board name yields no board, and then the agent does nothing without
			// raising an error.
			IMessageBoard msgBrd = this.MessageBoardProvider.GetMessageBoard(MessageBoardName);

			if (msgBrd != null)
			{	
				// POST_MESSAGE is the enum default, so an unset protocol posts rather than sends.
				if(this.MessagingProtocol==MessagingProtocols.POST_MESSAGE)
					msgBrd.PostMessage(this.Message, null, null);
				else
					msgBrd.SendMessage(this.Message, null);
			}
		}

		/// <summary>
		/// Property to get the MessageBoardProvider
		/// </summary>
		/// <value>current MessageBoardProvider</value>
		private MessageBoardProvider MessageBoardProvider
		{
			get
			{
				if (_provider == null)
				{
					_provider = new MessageBoardProvider();
				}

				return _provider;
			}
		}

		/// <summary>
		/// Name of target Message Board that message is to be posted to
		/// </summary>
		/// <value>message board name</value>
		public string MessageBoardName
		{
			get { return _messageBoardName; }
			set { _messageBoardName = value; }
		}

		/// <summary>
		/// Message to be posted
		/// </summary>
		/// <value>Message</value>
		public string Message
		{
			get { return _message; }
			set { _message = value; }
		}

		/// <summary>
		/// Messaging Protocol to use to post message to board
		/// </summary>
		/// <value>Message</value>
		public MessagingProtocols MessagingProtocol
		{
			get { return _messagingProtocol; }
			set { _messagingProtocol = value; }
		}
	}
}

// Stand-in for the desktop host's application services: the host's message board, handing on to Sage.Messaging's board and its default catalog.
namespace Sage.ApplicationServices.UI
{
	using Sage.Messaging;

	public class EnterpriseMessageBoard
	{
		private readonly IMessageBoard _board = MessageBoardFactory.CreateMessageBoardFromDefaultCatalogFile();

		public string SendMessage(string xmlMsgTypeDescriptor, object argument)
		{
			return _board.SendMessage(xmlMsgTypeDescriptor, argument);
		}

		public string SendMessage(IMessageTypeDescriptor descriptor, object argument)
		{
			return SendMessage(descriptor.Xml, argument);
		}
	}
}

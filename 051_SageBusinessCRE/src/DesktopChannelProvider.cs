/*
 * Looks up the EVENT message board and returns it only when it is a proxy that has an inner board;
 * otherwise callers get null.
 */
namespace Sage.Business.CRE
{
	internal sealed class DesktopChannelProvider
	{
		internal static Sage.Messaging.IMessageBoard GetBroadcastChannel()
		{
			Sage.Messaging.IMessageBoardProvider provider =
				new Sage.Messaging.RequiredMessageBoardProvider();
			
			Sage.Messaging.IMessageBoard channel = provider.GetMessageBoard("EVENT");
			Sage.Messaging.IMessageBoardProxy channelProxy = channel as Sage.Messaging.IMessageBoardProxy;
			if (channelProxy == null || !channelProxy.HasInnerMessageBoard)
				channel = null;

            return channel;
		}
	}
}

namespace Sage.Messaging
{
	/// <summary>
	/// Message argument that carries the originator's message board channel.
	/// </summary>
    public interface IServiceHostContextMessageArgument
	{
        // properties
        IMessageChannel OriginatorMessageBoardChannel { get; }
        
        /// <summary>
        /// Carried alongside OriginatorMessageBoardChannel.
        /// </summary>
        object InnerMessageArgument { get; }
    }
}

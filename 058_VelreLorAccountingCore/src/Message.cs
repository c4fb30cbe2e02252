using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore
{
    /// <summary>
    /// Class containing message info to be able to tell what messages will be displayed to user
    /// </summary>

    public class Message
    {
        /// <summary>
        /// Internal so only this assembly can build an unset NONE message; each new message gets
        /// its own Guid.
        /// </summary>
        internal Message()
        {
            MessageText = String.Empty;
            MessageCode = String.Empty;
            MessageLevel = MessageLevelEnum.NONE;
            MessageID = Guid.NewGuid();
        }
        public Message(string message, string messageCode, MessageLevelEnum messageLevel)
        {
            MessageText = message;
            MessageCode = messageCode;
            MessageLevel = messageLevel;
            MessageID = Guid.NewGuid();
        }
        /// <summary>
        /// Lets a caller keep an existing identifier, for instance when recreating a message.
        /// </summary>
        public Message(string message, string messageCode, MessageLevelEnum messageLevel, Guid messageGuid)
        {
            MessageText = message;
            MessageCode = messageCode;
            MessageLevel = messageLevel;
            MessageID = messageGuid;
        }
        // Public get accessor, only our code may set the properties
        public string MessageText { get; internal set; }
        public string MessageCode { get; internal set; }
        public MessageLevelEnum MessageLevel { get; internal set; }
        public Guid MessageID { get; internal set; }
        public enum MessageLevelEnum
        {
            /// <summary>An indicator that this is not set, so this class may be initialized internally but not externally</summary>
            NONE,
            /// <summary>For Information Only</summary>
            INFORMATION,
            /// <summary>For Warnings that must be addresed but we may allow the user to continue with acknowledgement - for instance a penny difference</summary>
            WARNING,
            /// <summary>For Errors that are enough that we should stop processing</summary>
            ERROR,
            /// <summary>For Errors that are really major and we should stop now and pop to the top of the stack any way we can like throwing an exception</summary>
            FATAL_ERROR
        }
    }

    /// <summary>
    /// Collects messages in insertion order; duplicates are kept.
    /// </summary>
    public class MessageContainer
    {
        public MessageContainer()
        {

        }

        private List<Message> _messages = new List<Message>();

        public void Add(Message msg)
        {
            if (msg != null)
            {
                if (_messages == null)
                    _messages = new List<Message>();
                _messages.Add(msg);
            }
        }
        /// <summary>
        /// Null entries inside the list are added as they are, unlike the single-message overload
        /// which skips null.
        /// </summary>
        public void Add(List<Message> messagesToAdd)
        {
            if (messagesToAdd != null)
            {
                if (_messages == null)
                    _messages = new List<Message>();
                foreach (var m in messagesToAdd)
                    _messages.Add(m);

            }
        }
        public void Add(String message, String messageCode, Message.MessageLevelEnum messageLevel)
        {
            Message msg = new Message(message, messageCode, messageLevel);
            if (_messages == null)
                _messages = new List<Message>();
            _messages.Add(msg);
        }

        /// <summary>
        /// The setter can store null; the Add methods and GetMessagesOfType cope with that by
        /// recreating or skipping the list.
        /// </summary>
        public List<Message> Messages
        {
            get
            {
                return _messages;
            }
            set
            {
                if (value != _messages)
                    _messages = value;
            }
        }
        /// <summary>
        /// Returns Messages of the specified type
        /// </summary>
        /// <param name="mlEnum">MessageLevelEnum type for which messages are desired</param>
        /// <returns></returns>
        public List<Message> GetMessagesOfType(Message.MessageLevelEnum mlEnum)
        {
            List<Message> outMessages = new List<Message>();
            if (_messages != null)
            {
                foreach (Message msg in _messages)
                {
                    if (msg.MessageLevel == mlEnum)
                        outMessages.Add(msg);
                }
            }
            return outMessages;
        }

        public void Clear()
        {
            _messages?.Clear();
        }

    }




}

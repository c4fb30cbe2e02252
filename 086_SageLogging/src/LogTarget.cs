using Sage.Diagnostics;
using Sage.Logging;
using Sage.Messaging;
using System;
using System.Reflection;

namespace Sage.Logging

{
    /// <summary>
    /// Log Service used to receive log messages thru the Sage.Logging interface
    /// </summary>
    public class LogTarget : IMessageTarget
    {
        /// <summary>
        /// Finds the correct method to callback for a given message
        /// </summary>
        /// <param name="xmlTypeDescriptor">
        ///   string of XML in the following format:
        /// 
        ///	<![CDATA[
        ///  <MessageDescriptor Id="[Name of method covered by message]">
        ///	   <MessageMetaData>
        ///	     <Key Id="[Name of source of message]"/>
        ///	   </MessageMetaData>
        ///	   <Message>
        ///	      <TypeId Id="[Message Parameter Name]">
        ///      <Value> [Message Parameter Value] </Value>
        ///	   </Message>
        ///	</MessageDescriptor>
        ///  ]]>
        /// </param>
        /// <param name="argument"></param>
        public void ReceiveMessage(string xmlTypeDescriptor, object argument)
        {
            // The reader is the only argument passed to the invoked method, so every target method
            // must take exactly one IMessageTypeDescriptorReader.
            IMessageTypeDescriptorReader reader = new MessageTypeDescriptorReader(xmlTypeDescriptor);

            string methodName = reader.MessageId;

            object[] arguments = new object[] { reader };

            // Get the MethodInfo object for the public method named by the message.
            MethodInfo methodInf = this.GetType().GetMethod(methodName);

            // Invoke the method.

            if (methodInf != null)
            {
                // A method with another signature makes Invoke throw, and that exception is not
                // caught here.
                methodInf.Invoke(this, arguments);
            }

        }

        /// <summary>
        /// Creates a log entry
        /// </summary>
        /// <param name="reader">IMessageTypeDescriptorReader from a MessageArrivedEvent handler</param>
        public void CreateLogEntry(IMessageTypeDescriptorReader reader)
        {
            DoCreateLogEntry(reader);
        }

        /// <summary>
        /// Creates a log entry to be used by CoreData
        /// </summary>
        /// <param name="reader">IMessageTypeDescriptorReader from a MessageArrivedEvent handler</param>
        public void CreateCoreDataLogEntry(IMessageTypeDescriptorReader reader)
        {
            DoCreateLogEntry(reader);
        }


        /// <summary>
        /// Common work needed for CreateLogEntry and CreateCoreDataLogEntry
        /// Creates a log entry
        /// </summary>
        /// <param name="reader">IMessageTypeDescriptorReader from a MessageArrivedEvent handler</param>
        private void DoCreateLogEntry(IMessageTypeDescriptorReader reader)
        {
            try
            {
                // Values absent from the message keep these defaults: empty strings, Unknown and
                // Undefined.
                string message = "";
                LogType logType = LogType.Unknown;
                LogSeverity logSeverity = LogSeverity.Undefined;
                string task = "";
                string details = "";
                string detailsStyleSheetId = "";

                IMessageTypeDescriptorIterator iterator = reader.Select("//LogMessage");

                if (iterator.MoveNext())
                {
                    message = iterator.Value;
                }

                iterator = reader.Select("//LogType");

                if (iterator.MoveNext())
                {
                    // The parse ignores case, but an unknown name throws, and the catch below
                    // drops the whole entry.
                    logType = (LogType)Enum.Parse(typeof(LogType), iterator.Value, true);
                }

                iterator = reader.Select("//LogSeverity");

                if (iterator.MoveNext())
                {
                    logSeverity = (LogSeverity)Enum.Parse(typeof(LogSeverity), iterator.Value, true);
                }

                iterator = reader.Select("//LogTask");

                if (iterator.MoveNext())
                {
                    task = iterator.Value;
                }

                iterator = reader.Select("//LogDetails");

                if (iterator.MoveNext())
                {
                    details = iterator.Value;
                }

                iterator = reader.Select("//LogDetailsStyleSheetId");

                if (iterator.MoveNext())
                {
                    detailsStyleSheetId = iterator.Value;
                }

                //
                // validate the input parameters
                //
                if (!string.IsNullOrEmpty(message) && LogTypes.ValidType(logType))
                {
                    // note: we trim/truncate right before passing data to SQL so that 
                    //       we don't break subscribers expecting message to be no longer than 512
                    if (message.Length > 512)
                    {
                        message = message.Substring(0, 512);
                    }
                    Log.CreateEntry(message, logType, logSeverity, task, details, detailsStyleSheetId);
                }
            }
            catch (System.Exception) 
            {
            }
        }
   }
}

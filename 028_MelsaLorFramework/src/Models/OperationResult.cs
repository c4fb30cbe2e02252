/*
 * Reports an operation's outcome as a success flag, a list of ModelError entries and an untyped
 * payload. Nothing is set by default, so Success is false and Messages and Data are null.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models
{
    public class OperationResult
    {
        private bool success;
        public bool Success
        {
            get { return success; }
            set { success = value; }
        }

        private List<ModelError> messages;
        public List<ModelError> Messages
        {
            get { return messages; }
            set { messages = value; }
        }

        private object data;
        public object Data
        {
            get { return data; }
            set { data = value; }
        }
    }
}

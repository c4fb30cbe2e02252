/*
 * One keyed error entry with a key, an optional detail object and a list of messages, which
 * ModelErrors merges by key. Messages is not initialised, so it starts null.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models
{
    public class ModelError
    {
        private string key;
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        private object detail;
        public object Detail
        {
            get { return detail; }
            set { detail = value; }
        }

        private List<string> messages;
        public List<string> Messages
        {
            get { return messages; }
            set { messages = value; }
        }
        public enum ErrorType { Fatal, e2005 }
    }
}

/*
 * Describes one report error: its type, a display message and a list of item error texts.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models
{
    public class ReportError
    {
        public ReportError()
        {
            // ItemErrors starts as an empty list, so callers can add to it without checking for
            // null. Message stays null and Type keeps its default value.
            ItemErrors = new List<string>();
        }

        private ReportErrorType type;
        /// <summary>
        /// Type of the error
        /// </summary>
        public ReportErrorType Type
        {
            get { return type; }
            set { type = value; }
        }
        
        private string message;
        /// <summary>
        /// Display message
        /// </summary>
        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        private List<string> itemErrors;
        public List<string> ItemErrors
        {
            get { return itemErrors; }
            set { itemErrors = value; }
        }
    }

}

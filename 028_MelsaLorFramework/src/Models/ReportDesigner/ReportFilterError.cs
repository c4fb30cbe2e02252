/*
 * Carries the result of validating a report filter: an overall message plus per-item errors, both
 * plain settable properties that start out null.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// Report Filter error.
    /// </summary>
    public class ReportFilterError
    {
        private string _message;
        /// <summary>
        /// The constructor does not create this list, so ItemErrors is null until assigned; callers
        /// adding entries must set a list first.
        /// </summary>
        private List<ItemError> _itemErrors;

        public ReportFilterError()
        {
        }

        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        public List<ItemError> ItemErrors
        {
            get
            {
                return _itemErrors;
            }
            set
            {
                _itemErrors = value;
            }
        }
    }
}

/*
 * Exception that carries a CorruptionStatus value, set when it is constructed and still changeable
 * afterwards through the Status property.
 */
using System;

namespace Sage.Data.CRE.Transactional
{
    internal sealed class CorruptDataFileException : System.ApplicationException
    {
        private CorruptionStatus _status;

        public CorruptDataFileException(CorruptionStatus status)
        {
            _status = status;
        }

        public CorruptionStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }
    }
}

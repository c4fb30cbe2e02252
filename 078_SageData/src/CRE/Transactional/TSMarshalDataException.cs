/*
 * Wraps a failed native status as a System.Data.DataException whose message is the given reason.
 * It keeps the raw status, a tsErrorCodes value, the operation and context strings, and optionally
 * the file name and description taken from a FileDef. Callers read these back through the virtual
 * getters, and the file getters turn a missing value into an empty string so callers need no null
 * check.
 */
using System.Data;
using System.Runtime.InteropServices;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// Summary description for TSMarshalDataException.
	/// </summary>
    [ComVisible(false)]
    public class TSMarshalDataException : System.Data.DataException, IDetailedLegacyDataException
	{
        protected short statusCode;
        protected tsErrorCodes errorCode;
        protected string operation;
        protected string context;
        protected string fileName;
        protected string fileDescription;

        public TSMarshalDataException(short status, string operation, string reason, string context, tsErrorCodes code, FileDef fd) : base(reason)
        {
            fileName = fd.FileName;
            fileDescription = fd.FileDescription;
            statusCode = status;
            errorCode = code;
            this.context = context;
            this.operation = operation;
        }

        /// <summary>
        /// Without a FileDef, fileName and fileDescription stay null, which GetFileName and
        /// GetFileDescription report as "".
        /// </summary>
        public TSMarshalDataException(short status, string operation, string reason, string context, tsErrorCodes code) : base(reason)
        {
            statusCode = status;
            errorCode = code;
            this.context = context;
            this.operation = operation;
        }

        public TSMarshalDataException() : base()
        {

        }

        /// <summary>
        /// Lets the status be replaced after construction, for example when the parameterless
        /// constructor left it at 0.
        /// </summary>
        public void SetStatusCode(short status)
        {
            statusCode = status;
        }

        public virtual short GetStatusCode()
        {
            return statusCode;
        }
        public virtual tsErrorCodes GetErrorCode()
        {
            return errorCode;
        }
        public virtual string GetContext()
        {
            return context;
        }
        public virtual string GetOperation()
        {
            return operation;
        }
        public virtual string GetFileName()
        {
            return fileName == null ? "" : fileName;
        }
        public virtual string GetFileDescription()
        {
            return fileDescription == null ? "" : fileDescription;
        }
	}
}

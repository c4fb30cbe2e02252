using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    [Guid("981CA0B7-C09C-3B86-A6D2-B21EFE05E8B8")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IErrorResponse : IMessageResponse
    {
        int Code { get; set; }
        string Message { get; set; }

        /// <summary>
        /// Adds an Error to the collection.
        /// </summary>
        /// <param name="err">The error to add, no duplicate check is performed.</param>
        void Add(IErrorResponse err);

        /// <summary>
        /// Add puts errors into a collection without checking for duplicates, so the same error can
        /// be listed more than once.
        /// </summary>
        IErrorResponses Errors
        {
            get;
        }
    }
}

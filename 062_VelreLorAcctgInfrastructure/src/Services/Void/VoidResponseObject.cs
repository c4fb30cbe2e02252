/*
 * Result of a void operation exposed through IVoidResponseObject, carrying the error flag, status
 * code and description, and the response texts.
 */
using System;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AcctgInfrastructure.Services.Void
{
    /// <summary>
    /// Response object to be returned
    /// </summary>
    public class VoidResponseObject : IVoidResponseObject
    {
        /// <summary>
        /// Presets UnexpectedError to false, StatusCode to 0 and every string to empty, so unfilled
        /// fields read as empty text instead of null, unlike PaymentResponseReturned, which has no
        /// constructor.
        /// </summary>
        public VoidResponseObject()
        {
            UnexpectedError = false;
            StatusCode = 0;
            StatusDescription = String.Empty;
            ResponseIndicator = String.Empty;
            ResponseCode = String.Empty;
            ResponseMessage = String.Empty;
            FriendlyMessage = String.Empty;
        }
        public Boolean UnexpectedError { get; set; }
        public int StatusCode { get; set; }
        public String StatusDescription { get; set; }
        public String ResponseIndicator { get; set; }
        public String ResponseCode { get; set; }
        public String ResponseMessage { get; set; }
        public String FriendlyMessage { get; set; }
    }
}

/*
 * Carries a sale or void result back to callers: the success flag, the message for the user, and
 * the reply for that operation.
 */
using VelreLor.AcctgInfrastructure.Services.Payments;
using VelreLor.AcctgInfrastructure.Interfaces;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AcctgInfrastructure.Services
{
    class SPSStatus : ISPSStatus
    {
        public bool Status { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// SPSService sets only the reply that matches the operation; the other stays null.
        /// </summary>
        public IPaymentResponseReturned SPSPaymentResponse { get; set; }
        public IVoidResponseObject SPSVoidResponse { get; set; }
    }
}

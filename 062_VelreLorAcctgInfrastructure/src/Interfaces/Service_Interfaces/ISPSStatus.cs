namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// Interface for the Gateway Payment Service status
    /// </summary>
    public interface ISPSStatus
    {
        /// <summary>
        /// Status is the success flag.
        /// </summary>
        bool Status {get; set;}
        string Message { get; set; }
        /// <summary>
        /// Only one of the payment or void response is expected to be set, matching the request
        /// that was made.
        /// </summary>
        IPaymentResponseReturned SPSPaymentResponse { get; set; }
        IVoidResponseObject SPSVoidResponse { get; set; }
        
    }
}

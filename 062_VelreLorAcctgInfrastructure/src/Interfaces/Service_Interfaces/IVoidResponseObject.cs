/*
 * Describes a void result using the same status, response and FriendlyMessage members as
 * IPaymentResponseReturned, without payment or payer details.
 */
namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IVoidResponseObject
    {
        bool UnexpectedError { get; set; }
        int StatusCode { get; set; }
        string StatusDescription { get; set; }
        string ResponseIndicator { get; set; }
        string ResponseCode { get; set; }
        string ResponseMessage { get; set; }
        string FriendlyMessage { get; set; }
    }
}

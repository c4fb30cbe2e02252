/*
 * Carries a void request: merchant credentials, transaction ID and type, and VANReference.
 */
namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IVoidObject
    {
        string MerchantID { get; set; }
        string MerchantKey { get; set; }		
        string TransactionID { get; set; }
        string TransactionType { get; set; }
        string VANReference { get; set; }
    }
}

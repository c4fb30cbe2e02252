// Stand-in for the payment gateway client (Sage Exchange, an outside payment service not available here): every request answers "could not connect".
using System;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AcctgInfrastructure.Services.AccountQuery;
using VelreLor.AcctgInfrastructure.Services.Payments;
using VelreLor.AcctgInfrastructure.Services.TransactionStatus;
using VelreLor.AcctgInfrastructure.Services.Void;

namespace VelreLor.AcctgInfrastructure.Services
{
    /// <summary>
    /// Sends SPSRequestor's requests to the payment gateway. No gateway is reachable here, so each
    /// response carries status code 10, which ResponseErrorHandler reports as a connection problem.
    /// </summary>
    public class Communicator
    {
        private const int CouldNotConnectStatus = 10;
        private const string CouldNotConnectDescription = "The payment gateway is not available.";

        /// <summary>
        /// A new transaction ID for a payment request.
        /// </summary>
        public string GetTransactionID()
        {
            return Guid.NewGuid().ToString("N").ToUpperInvariant();
        }

        public AccountQueryResponseObject GetAccountQueryResponse(AccountQueryObject accountQuery)
        {
            return new AccountQueryResponseObject { StatusCode = CouldNotConnectStatus, StatusDescription = CouldNotConnectDescription };
        }

        public PaymentResponseReturned GetPaymentResponse(IPaymentsObject payment)
        {
            return new PaymentResponseReturned { StatusCode = CouldNotConnectStatus, StatusDescription = CouldNotConnectDescription };
        }

        public TransactionStatusResponse GetTransactionStatusResponse(TransactionStatusObject transactionStatus)
        {
            return new TransactionStatusResponse { StatusCode = CouldNotConnectStatus, StatusDescription = CouldNotConnectDescription };
        }

        public VoidResponseObject GetVoidResponse(VoidObject voidRequest)
        {
            return new VoidResponseObject { StatusCode = CouldNotConnectStatus, StatusDescription = CouldNotConnectDescription };
        }
    }
}

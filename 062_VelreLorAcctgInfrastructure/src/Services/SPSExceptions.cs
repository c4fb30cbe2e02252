/*
 * Declares the exceptions that classify payment-service failures, grouped into service-level and
 * payment-level types. ResponseErrorHandler throws them based on a reply's status, and
 * SPSResponseHandler catches them by type to choose the user's message; a type with no matching
 * catch there falls to its general Exception handler.
 */
using System;

namespace VelreLor.AcctgInfrastructure.Services
{
    #region Service Exceptions

    /// <summary>
    /// Types without a text argument carry only the framework's default message, so handlers supply
    /// their own wording for them.
    /// </summary>
    [Serializable]
    public class SDKNotInstalledException : Exception
    {
        public SDKNotInstalledException() { }
    }

    [Serializable]
    public class SageExchangeNotInstalledException : Exception
    {
        public SageExchangeNotInstalledException() { }
    }

    [Serializable]
    public class InvalidMerchantIdOrKeyException : Exception
    {
        public InvalidMerchantIdOrKeyException() { }
    }

    [Serializable]
    public class UserCancelledException : Exception
    {
        public UserCancelledException() { }
    }

    [Serializable]
    public class SPSTimeoutException : Exception
    {
        /// <summary>
        /// Types that take a description carry text meant for the user: SPSResponseHandler copies
        /// ex.Message straight into its reply.
        /// </summary>
        public SPSTimeoutException(string errorDescription) : base(errorDescription) { }
    }

    [Serializable]
    public class UnexpectedResponseErrorException : Exception
    {
        public UnexpectedResponseErrorException() {}
    }

    [Serializable]
    public class CouldNotConnectException : Exception
    {
        public CouldNotConnectException(string errorDescription) : base(errorDescription) { }
    }

    [Serializable]
    public class SPSCommunicationException : Exception
    {
        public SPSCommunicationException(string errorDescription) : base(errorDescription) { }
    }

    #endregion

    #region Payment Exceptions

    [Serializable]
    public class MerchantValidationException : Exception
    {
        public MerchantValidationException() { }
    }

    [Serializable]
    public class PaymentDeclinedException : Exception
    {
        public PaymentDeclinedException(string errorDescription) : base(errorDescription) { }
    }

    [Serializable]
    public class PaymentErrorException : Exception
    {
        public PaymentErrorException(string errorDescription) : base(errorDescription) { }
    }

    [Serializable]
    public class SageExchangeNotStartedException : Exception
    {
        public SageExchangeNotStartedException(string errorDescription) : base(errorDescription) { }
    }

    #endregion
}

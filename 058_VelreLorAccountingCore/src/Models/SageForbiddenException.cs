/*
 * Exception with only message constructors, carrying no extra data, and marked serializable.
 */
using System;

namespace VelreLor.AccountingCore.Models
{
    [Serializable]
    public class SageForbiddenException : Exception
    {
        public SageForbiddenException()
        {
        }

        public SageForbiddenException(string message)
            : base(message)
        {
        }
    }
}

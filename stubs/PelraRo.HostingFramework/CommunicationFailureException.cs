// Stand-in for Sage.ServiceModel.CommunicationFailureException of the hosting framework's client library.
using System;

namespace Sage.ServiceModel
{
    /// <summary>
    /// Thrown when a hosted service can't be reached.
    /// </summary>
    public class CommunicationFailureException : Exception
    {
    }
}

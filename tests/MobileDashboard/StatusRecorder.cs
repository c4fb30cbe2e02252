/*
 * Records every status, error, warning, debug and info message in arrival order in one list, so
 * tests can search it without knowing which channel a job used.
 */
using System.Collections.Generic;
using Dashboard.Core.Interfaces;
using Dashboard.Core.Logging;

namespace Backend.Tests.MobileDashboard
{
    /// <summary>Keeps the status and log messages Dashboard.Core's jobs send.</summary>
    internal sealed class StatusRecorder : IStatus, IVelreLorLogger
    {
        public readonly List<string> Messages = new List<string>();
        public void SendStatus(string message) => Messages.Add(message);
        public void SendError(string message) => Messages.Add(message);
        public void SendWarning(string message) => Messages.Add(message);
        public void SendDebug(string message) => Messages.Add(message);
        public void SendInfo(string message) => Messages.Add(message);
    }
}

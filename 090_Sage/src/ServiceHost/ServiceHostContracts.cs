/*
 * Defines the contracts shared by a service host and its plugins. These are exception types whose
 * message carries a stack trace, an event-args class and a result object for server connection
 * state, a callback delegate, and interfaces for installation hooks, locating the server-mode
 * host, configuration, the controller and plugins, plus the enums they exchange. A configuration
 * is initialized with a locator and a callback; the callback takes that locator, a server name and
 * a fallback IP address and returns a ServerModeHostConnectionTestResult. State changes are
 * published as events that carry both the new and the previous state. Plugins receive the
 * controller, which exposes the configuration, in Initialize, and are then driven through Start
 * and Stop.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using Sage.Diagnostics;

#region ServiceHostBaseException

namespace Sage.ServiceHost
{
    /// <summary>
    /// Base class for host exceptions. Only the message-taking constructors append a stack trace;
    /// the parameterless and deserialization constructors pass nothing extra to
    /// TracingBaseException.
    /// </summary>
    [Serializable]
    public class ServiceHostBaseException : TracingBaseException
    {
        public ServiceHostBaseException()
            : base()
        {
            return;
        }

        /// <summary>
        /// The message is rewritten by BuildStackTrace before it reaches the base class. Message
        /// therefore holds the trace of the current thread at the point the exception object was
        /// created, which can differ from where it is later thrown.
        /// </summary>
        public ServiceHostBaseException(string message)
            : base(BuildStackTrace(message))
        {
            return;
        }

        /// <summary>
        /// Deserialization constructor, needed so the [Serializable] exception can be rebuilt from
        /// serialized data. It restores state through the base class and adds no second trace.
        /// </summary>
        protected ServiceHostBaseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            return;
        }

        public ServiceHostBaseException(string message, Exception innerException)
            : base(BuildStackTrace(message), innerException)
        {
            return;
        }

        /// <summary>
        /// Joins the message, a newline, "StackTrace: " and the current thread's trace, formatted
        /// with the invariant culture. The true argument asks for file and line details where
        /// symbols allow it. The captured frames include this method and the calling constructor,
        /// so "bad" becomes "bad\nStackTrace: " followed by those frames and their callers.
        /// </summary>
        private static string BuildStackTrace(string message)
        {
            return String.Format(
                CultureInfo.InvariantCulture,
                "{0}\nStackTrace: {1}",
                message,
                new StackTrace(Thread.CurrentThread, true).ToString());
        }
    } // end of ServiceHostBaseException class
} // end of Sage.ServiceHost namespace

#endregion // ServiceHostBaseException

#region ServiceHostConfigurationException

namespace Sage.ServiceHost
{
    /// <summary>
    /// Passes the raw message straight to ServiceHostBaseException, which appends the trace. The
    /// trace is therefore added exactly once, not once per level of inheritance.
    /// </summary>
    [Serializable]
    public class ServiceHostConfigurationException : ServiceHostBaseException
    {
        public ServiceHostConfigurationException()
            : base()
        {
            return;
        }

        public ServiceHostConfigurationException(string message)
            : base(message)
        {
            return;
        }

        protected ServiceHostConfigurationException(SerializationInfo info,
                                                    StreamingContext context)
            : base(info, context)
        {
            return;
        }

        public ServiceHostConfigurationException(string message, Exception innerException)
            : base(message, innerException)
        {
            return;
        }
    } // end of ServiceHostConfigurationException class
} // end of Sage.ServiceHost namespace

#endregion // ServiceHostConfigurationException

#region ServerConnectionStateChangedEventArgs

namespace Sage.ServiceHost
{
    /// <summary>
    /// Carries the new state and the state it replaced, so a handler can react to a transition such
    /// as Connected to ServerNotResponding. Both values are set only in the constructor and are
    /// read-only afterwards.
    /// </summary>
    [Serializable]
    public class ServerConnectionStateChangedEventArgs : EventArgs
    {
        // Constructors
        public ServerConnectionStateChangedEventArgs(ServerConnectionState serverConnectionState,
                                                     ServerConnectionState previousServerConnectionState)
        {
            _serverConnectionState = serverConnectionState;
            _previousServerConnectionState = previousServerConnectionState;

            return;
        }

        // Properties
        public ServerConnectionState ServerConnectionState
        {
            get
            {
                return _serverConnectionState;
            }
        }

        public ServerConnectionState PreviousServerConnectionState
        {
            get
            {
                return _previousServerConnectionState;
            }
        }

        // Fields
        private ServerConnectionState _serverConnectionState;
        private ServerConnectionState _previousServerConnectionState;
    } // end of ServerConnectionStateChangedEventArgs class
} // end of Sage.ServiceHost namespace

#endregion // ServerConnectionStateChangedEventArgs

#region ServerModeHostConnectionTestResult

namespace Sage.ServiceHost
{
    /// <summary>
    /// Result of a connection test, as returned by DetermineServerConnectionStateCallback and
    /// TestCandidateServerModeHost. All four values are fixed at construction.
    /// </summary>
    [Serializable]
    public class ServerModeHostConnectionTestResult
    {
        public ServerModeHostConnectionTestResult(ServerConnectionState serverConnectionState,
                                                  ServerNameUsageRecommendation serverNameUsageRecommendation,
                                                  string hostName,
                                                  string pingServiceInstanceId)
        {
            _serverConnectionState = serverConnectionState;
            _serverNameUsageRecommendation = serverNameUsageRecommendation;
            _hostName = hostName;
            _pingServiceInstanceId = pingServiceInstanceId;

            return;
        }

        public ServerConnectionState ServerConnectionState
        {
            get
            {
                return _serverConnectionState;
            }
        }

        public ServerNameUsageRecommendation ServerNameUsageRecommendation
        {
            get
            {
                return _serverNameUsageRecommendation;
            }
        }

        public string HostName
        {
            get
            {
                return _hostName;
            }
        }

        public string PingServiceInstanceId
        {
            get
            {
                return _pingServiceInstanceId;
            }
        }

        private ServerConnectionState _serverConnectionState;
        private ServerNameUsageRecommendation _serverNameUsageRecommendation;
        /// <summary>
        /// The String.Empty initializers run before the constructor body, which always overwrites
        /// them. A null hostName or pingServiceInstanceId argument therefore leaves the matching
        /// property null.
        /// </summary>
        private string _hostName = String.Empty;
        private string _pingServiceInstanceId = String.Empty;

    } // end of ServerModeHostConnectionTestResult class
} // end of Sage.ServiceHost namespace

#endregion // ServerModeHostConnectionTestResult

#region DetermineServerConnectionStateCallback
namespace Sage.ServiceHost
{
    /// <summary>
    /// Given a locator, a server name and a fallback IP address, returns a test result. Its
    /// ServerNameUsageRecommendation says whether to use the name or the fallback address.
    /// </summary>
    public delegate ServerModeHostConnectionTestResult
        DetermineServerConnectionStateCallback(
           IServerModeHostLocator serverModeHostLocator,
           string serverName,
           string fallbackIpAddress);

} // end of Sage.ServiceHost namespace

#endregion // DetermineServerConnectionStateCallback

#region IInstallServiceHost
namespace Sage.ServiceHost
{
    /// <summary>
    /// Installation hooks. AfterCommit gets the install log writer, the install parameters, a state
    /// dictionary and raw installation bytes; AfterUninstall gets the log writer, the parameters
    /// and the previously saved state dictionary.
    /// </summary>
    public interface IInstallServiceHost
    {
        void AfterCommit(TextWriter installContextLogWriter,
                         IDictionary installContextParameters,
                         IDictionary stateSaver,
                         byte[] installationBytes);

        void AfterUninstall(TextWriter installContextLogWriter,
                            IDictionary installContextParameters,
                            IDictionary savedState);
    } // end of IInstallServiceHost interface
} // end of Sage.ServiceHost namespace

#endregion // IInstallServiceHost

#region IServerModeHostLocator
namespace Sage.ServiceHost
{
    public interface IServerModeHostLocator
    {
        /// <summary>
        /// Takes raw install bytes, the same parameter type that AfterCommit receives.
        /// </summary>
        void   Initialize(byte[] installBytes);
        bool   IsServerModeHostRegistered { get; }
        /// <summary>
        /// Separate flags control whether the local machine may act as host in server mode and in
        /// workstation-only mode; RegistrationResponse has a matching "not allowed" value for each.
        /// </summary>
        bool   IsLocalHostAllowedInServerMode { get; }
        bool   IsLocalHostAllowedInWorkstationOnlyMode { get; }
        string ServerModeHost { get; set; }
        string ServerModeHostFallbackIPAddress { get; set; }
        void   CommitLocalMachineProvisioning();

        /// <summary>
        /// Raised with the host as a string payload in StringEventArgs.
        /// </summary>
        event EventHandler<StringEventArgs>
            ServerModeHostChanged;
                
    } // end of IServerModeHostLocator interface
} // end of Sage.ServiceHost namespace

#endregion // IServerModeHostLocator

#region IServiceHostConfiguration
namespace Sage.ServiceHost
{
    public interface IServiceHostConfiguration
    {
        /// <summary>
        /// The callback's signature takes an IServerModeHostLocator, so the locator passed here is
        /// of the type the callback expects.
        /// </summary>
        void Initialize(IServerModeHostLocator serverModeHostLocator,
           DetermineServerConnectionStateCallback determineServerConnectionStateCallback);

        event EventHandler<ServerConnectionStateChangedEventArgs>
            ServerConnectionStateChanged;

        OperatingMode            ProcessOperatingMode { get; }
        ServerConnectionState    ServerConnectionState { get; }
        string                   ServerName { get; }

        /// <summary>
        /// Provided as a pair; callers that pause are expected to call Resume to restore
        /// monitoring.
        /// </summary>
        void PauseServerConnectionStateMonitoring();
        void ResumeServerConnectionStateMonitoring();
    } // end of IServiceHostConfiguration interface
} // end of Sage.ServiceHost namespace

#endregion // IServiceHostConfiguration

#region IServiceHostConfigurationService
namespace Sage.ServiceHost
{
    public interface IServiceHostConfigurationService
    {
        bool IsServerModeHostRegistered { get; }

        /// <summary>
        /// Returns the same result type as the callback, so a candidate host can be checked before
        /// RegisterServerModeHost is called with it.
        /// </summary>
        ServerModeHostConnectionTestResult TestCandidateServerModeHost(string hostName);

        /// <summary>
        /// RegistrationResponse is a flags enum, so one call can report several outcomes; for
        /// example Succeded | ServerChangeDetected = 1 | 16 = 17.
        /// </summary>
        RegistrationResponse RegisterServerModeHost(string hostName);

        string ServerModeHost { get; }

    } // end of IServiceHostConfigurationService interface
} // end of Sage.ServiceHost namespace

#endregion // IServiceHostConfigurationService

#region IServiceHostController
namespace Sage.ServiceHost
{
    public interface IServiceHostController
    {
        IServiceHostConfiguration Configuration { get; }
        /// <summary>
        /// Read-write, unlike the other members, so the result of a server request can be recorded
        /// on the controller.
        /// </summary>
        ServerRequestResult       ResultOfLastServerRequest { get; set; }
        ReadOnlyCollection<string> ConnectedWorkstationModeHosts { get; }
        bool                      IsServerModeHostResponsive { get; }
    } // end of IServiceHostController interface
} // end of Sage.ServiceHost namespace

#endregion // IServiceHostController

#region IServicePlugin
namespace Sage.ServiceHost
{
    public interface IServicePlugin
    {
        /// <summary>
        /// The plugin receives the controller and the operating mode it should run in, which may
        /// combine flags.
        /// </summary>
        void Initialize(IServiceHostController serviceHostController,
                        OperatingMode pluginOperatingMode);
        void Start();
        void Stop();
    } // end of IServicePlugin interface
} // end of Sage.ServiceHost namespace

#endregion // IServicePlugin

#region OperatingMode
namespace Sage.ServiceHost
{
    /// <summary>
    /// Flags: Workstation | Server = 1 | 2 = 3 describes a process in both modes, and None = 0
    /// describes neither.
    /// </summary>
    [Flags]
    public enum OperatingMode
    {
        None        = 0,
        Workstation = (1 << 0),
        Server      = (1 << 1),
    } // end of OperatingMode enum

} // end of Sage.ServiceHost namespace

#endregion // OperatingMode

#region RegistrationResponse
namespace Sage.ServiceHost
{
    [Flags]
    public enum RegistrationResponse
    {
        None                              = 0,
        /// <summary>
        /// The misspelled name Succeded is part of the public contract; callers must use it as
        /// written.
        /// </summary>
        Succeded                          = (1 << 0),
        Failed                            = (1 << 1),
        LocalServerModeHostNotAllowed     = (1 << 2),
        LocalWorkstationOnlyModeHostNotAllowed = (1 << 3),
        ServerChangeDetected              = (1 << 4),
        ProcessOperatingModeChangeDetected = (1 << 5),
    } // end of RegistrationResponse enum

} // end of Sage.ServiceHost namespace

#endregion // RegistrationResponse

#region ServerConnectionState
namespace Sage.ServiceHost
{
    /// <summary>
    /// Not a flags enum, so it holds one state at a time. None = 0 is the value of an unset field.
    /// </summary>
    public enum ServerConnectionState
    {
        None                             = 0,
        Connected                        = 1,
        ServerNotResponding              = 2,
        CouldNotResolveServer            = 3,
        NetworkUnavailable               = 4,
        ServerModePingServiceNotResponding = 5,
    } // end of ServerConnectionState Enum

} // end of Sage.ServiceHost namespace

#endregion // ServerConnectionState

#region ServerNameUsageRecommendation
namespace Sage.ServiceHost
{
    public enum ServerNameUsageRecommendation
    {
        /// <summary>
        /// None = 0 is the value of an unset field; the other two values choose between the server
        /// name and the fallback IP address.
        /// </summary>
        None                    = 0,
        UseServerName           = 1,
        UseFallbackIPAddress    = 2,
    } // end of ServerNameUsageRecommendation Enum

} // end of Sage.ServiceHost namespace

#endregion // ServerNameUsageRecommendation

#region ServerRequestResult
namespace Sage.ServiceHost
{
    public enum ServerRequestResult
    {
        /// <summary>
        /// None = 0 is the value of an unset ResultOfLastServerRequest; the misspelled
        /// RequestAcknowldged must be used as written.
        /// </summary>
        None                    = 0,
        RequestAcknowldged      = 1,
        RequestNotAcknowledged  = 2,
    } // end of ServerRequestResult Enum

} // end of Sage.ServiceHost namespace

#endregion // ServerRequestResult

using System;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using Sage.Configuration;
using Sage.Diagnostics;


namespace Sage.Messaging
{
    #region HostProcessController

    /// <summary>
    /// Interface for handling the messaging host process
    /// </summary>
    [Guid("D86BD65A-CC55-4d1b-B2A9-54773D73673E"), ComVisible(true),
    ProgId("Sage.LS1.Messaging.MessagingHostProcessController.1.0"),
    ClassInterface(ClassInterfaceType.None), CLSCompliant(false)]
    public class MessagingHostProcessController : IMessageBoardHostController
    {
        #region Exposed Constants

        /// <summary>
        /// Under HKCU, the value named after HostName holds the host id that HostId returns.
        /// </summary>
        public static string HOST_ID_KEY = "Software\\Solvinor\\Remoting";

        /// <summary>
        /// Existence of this named mutex is how every process detects a running host; the check and
        /// the host must use the same name.
        /// </summary>
        public static readonly string HOST_PROCESS_MTX = "_MessagingHostProcessController3_";

        #endregion

        #region Private Methods

        /// <summary>
        /// Pinvoke to get current process id
        /// </summary>
        /// <returns></returns>
        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentProcessId();

        #endregion

        #region Static Methods

        /// <summary>
        /// Start the host process
        /// </summary>
        public static void Start()
        {
            ((IMessageBoardHostController)new MessagingHostProcessController()).Start();
        }

        #endregion

        #region Static Properties

        /// <summary>
        /// Get the id of the running messaging host process
        /// </summary>
        public static string HostId
        {
            get
            {
                return ((IMessageBoardHostController)new MessagingHostProcessController()).HostId;
            }
        }

        /// <summary>
        /// Get the name of the messaging host process
        /// </summary>
        public static string HostName
        {
            get
            {
                return ((IMessageBoardHostController)new MessagingHostProcessController()).HostName;
            }
        }

        /// <summary>
        /// Determine whether the messaging host process is started and running
        /// </summary>
        public static bool IsRunning
        {
            get { return ((IMessageBoardHostController)new MessagingHostProcessController()).IsRunning; }
        }

        #endregion

        #region IMessageBoardHostController interface implementation

        void IMessageBoardHostController.Start()
        {
            // Once _controllerMtx is set, InternalIsRunning returns true without checking again. A
            // second Start in this process therefore does nothing, unless a startup timeout has
            // cleared the field.
            if (InternalIsRunning == false)
            {
                // The decimal process id is the host's only argument and names its ready signal.
                // Example: process id 4120 gives the mutex "_HostStarted:4120".
                _controllerId = Convert.ToString(GetCurrentProcessId());
                _controllerMtxName = String.Format("_HostStarted:{0}", _controllerId);

                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.Arguments = _controllerId;
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = false;

                startInfo.FileName = AssemblyFullPath("TSMessagingHostProcess.exe");

                // Process.Start returns without waiting for startup, so readiness is detected by
                // polling for the ready mutex.
                Process.Start(startInfo);

                WaitForHostStartup();
            }
        }

        /// <summary>
        /// Tries the calling assembly's folder, then this assembly's folder, then the application
        /// base, then the CodeBase folder. The first existing file wins, and FileNotFoundException
        /// is thrown if none exists.
        /// </summary>
        private static string AssemblyFullPath(string assemblyFile)
        {
            // 1) See if the assembly is in the same folder as this dll
            string full = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetCallingAssembly().Location) + "\\" + assemblyFile;
            if (System.IO.File.Exists(full) == false)
            {
                // 2) Failing, get path of the file containing the code now executing and look there
                full = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\" + assemblyFile;
                if (System.IO.File.Exists(full) == false)
                {
                    // 3) Failing, try the base application folder
                    full = AppDomain.CurrentDomain.BaseDirectory + "\\" + assemblyFile;

                    if (System.IO.File.Exists(full) == false)
                    {
                        // 4) Last try in the bin folder
                        full = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().CodeBase.Remove(0,8)) + "\\" + assemblyFile;
                        if (System.IO.File.Exists(full) == false)
                        {
                            throw new System.IO.FileNotFoundException(String.Format(Strings.UnableToFindFormat, assemblyFile));
                        }
                    }
                }
            }

            return full;
        }

        string IMessageBoardHostController.HostId
        {
            get
            {
                // Throws rather than returning an empty or stale id when no host is detected.
                if (IsRunning == false)
                {
                    throw new System.InvalidOperationException(Strings.CannotGetHostIdBecauseTSMessagingHostProcessIsNotRunning);
                }
                RegistryHelper hostKey = new RegistryHelper(Microsoft.Win32.RegistryHive.CurrentUser, HOST_ID_KEY);
                return hostKey.GetKeyValue(((IMessageBoardHostController)this).HostName);
            }
        }

        string IMessageBoardHostController.HostName
        {
            get
            {
                return "TSMessagingHostProcess3";
            }
        }

        bool IMessageBoardHostController.IsRunning
        {
            get
            {
                bool running;
               
                // The probe handle is closed at once, so a mutex created by the probe disappears
                // again and does not make the host appear to be running.
                System.Threading.Mutex mtx = new System.Threading.Mutex(false, HOST_PROCESS_MTX, out running);
                
                // created true means no process held the name, so the host is not running.
                running = (running == false);   // The bool parameter is set to true if we created the mtx

                mtx.Close();
                mtx = null;

                VerboseTrace.WriteLine(this, "IsRunning = {0}", running);

                return running;
            }
        }

        #endregion

        #region Internal Properties

        private bool InternalIsRunning
        {
            get
            {
                bool running = true;

                if (_controllerMtx == null)
                {
                    bool created;
                    _controllerMtx = new System.Threading.Mutex(false, HOST_PROCESS_MTX, out created);
                    
                    running = (created == false);   // The bool parameter is set to true if we created the mtx
                }

                VerboseTrace.WriteLine(this, "InternalIsRunning = {0}", running);

                return running;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Wait to let the host process to start up
        /// </summary>
        private void WaitForHostStartup()
        {
            // 20000 ms in 50 ms steps allows up to 400 polls, roughly 20 seconds plus probe
            // overhead.
            int numMilliSecToWait = 20000;
            while (true)
            {
                bool created;

                System.Threading.Mutex mtx = new System.Threading.Mutex(false, _controllerMtxName, out created);
                // Closed immediately, so the probe does not keep the ready mutex's name alive.
                mtx.Close();

                // The host has created the mtx once it is started
                if (created == false) { break; }

                numMilliSecToWait -= 50;
                if (numMilliSecToWait <= 0)
                {
                    // Waited long enough, and don't want to wait forever!
                    if (_controllerMtx != null)
                    {
                        // Releasing the held mutex lets a later Start check again and launch the
                        // host.
                        _controllerMtx.Close();
                        _controllerMtx = null;
                    }
                    throw new System.Exception(Strings.FailedToStartMessageHostProcess);
                }
                Thread.Sleep(50);
            }		
        }

        #endregion

        #region Static Fields

        // Do not make const
        private static System.Threading.Mutex _controllerMtx = null;        

        // Do not make const
        private static string _controllerId = null;
        private static string _controllerMtxName = null;

        #endregion
    }
    #endregion // HostProcessController

    #region MessagingHostFormatter

    /// <summary>
    /// Formatter to be used by this messaging assembly.
    /// </summary>
    [Guid("6C1CA4F2-1562-45ff-97EB-6A724C2529DD"), ComVisible(true),
    ProgId("Sage.LS1.Messaging.MessagingHostFormatter.1.0"),
    ClassInterface(ClassInterfaceType.None)]
    public class MessagingHostFormatter : Sage.Remoting.IFormatter
    {
        #region IFormatter Members

        /// <summary>
        /// Implementation of IFormatter.Format
        /// </summary>
        /// <param name="input">Input string to be formatted.</param>
        /// <returns>Formatted string</returns>
        public string Format(string input)
        {
            // The input's {0} is replaced by the host id. Example: "MsgHost_{0}" with id "7" gives
            // "MsgHost_7". Throws InvalidOperationException when no host is running.
            string output = String.Format(input, MessagingHostProcessController.HostId);
            return output;
        }

        #endregion
    }
    #endregion // MessagingHostFormatter
}

using Microsoft.Win32;
using RemotePrintCommonInterface;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace RemotePrintWCFService
{
    /// <summary>
    /// Starts external applications and queues status messages for them, keyed by a GUID per run.
    /// The dictionaries are static, so they are shared by every instance. All access to them is
    /// guarded by locking _appIDToDataDictionary.
    /// </summary>
    public class RemotePrint : IRemotePrint
    {
        private const int INVALID_PROCESS_ID = -1;
        
        // This dictionary lets us lookup the AppID of a process based on its Process object
        static Dictionary<Process, string> _processToAppIDDictionary = new Dictionary<Process, string>();

        // This dictionary lets us lookup data (a RemotePrintProcessData object) based on an AppID
        static Dictionary<string, RemotePrintProcessData> _appIDToDataDictionary = new Dictionary<string, RemotePrintProcessData>();

        // This dictionary lets us lookup a Process object based on its PID (process ID)
        static Dictionary<int, Process> _pidToProcess = new Dictionary<int, Process>();

        [DllImport("kernel32.dll")]
        static extern IntPtr CreateMutex(IntPtr lpMutexAttributes, bool
                    bInitialOwner, string lpName);

        [DllImport("kernel32", SetLastError = true)]
        static extern bool CloseHandle(IntPtr hHandle);

        /// <summary>
        /// Returned by reference, so every caller receives the same array instance. This array
        /// differs from NORMAL_TERMINATION_MESSAGE only in its first byte.
        /// </summary>
        static byte[] ABNORMAL_TERMINATION_MESSAGE = { 0x03, 0x23, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21,
                                                       0x21, 0x22, 0x26, 0x22, 0x39, 0x22, 0x41, 0x22, 0x43, 0x22,
                                                       0x48, 0x22, 0x39, 0x21, 0x41, 0x22, 0x44, 0x22, 0x46, 0x22,
                                                       0x3d, 0x22, 0x42, 0x22, 0x48, 0x21, 0x41, 0x22, 0x48, 0x22,
                                                       0x35, 0x22, 0x47, 0x22, 0x3f, 0x21, 0x41, 0x22, 0x48, 0x22,
                                                       0x39, 0x22, 0x46, 0x22, 0x41, 0x22, 0x3d, 0x22, 0x42, 0x22,
                                                       0x35, 0x22, 0x48, 0x22, 0x39, 0x22, 0x38, 0x21, 0x41, 0x22,
                                                       0x35, 0x22, 0x36, 0x22, 0x42, 0x22, 0x43, 0x22, 0x46, 0x22,
                                                       0x41, 0x22, 0x35, 0x22, 0x40, 0x22, 0x40, 0x22, 0x4d, 0x21,
                                                       0x4f, 0x21, 0x21, 0x21, 0x1F, 0x21, 0x1F, 0x21, 0x1F, 0x21,
                                                       0x1F, 0x21, 0x1F, 0x21, 0x1F, 0x21, 0x1F, 0x21, 0x1F, 0x21,
                                                       0x1F, 0x21, 0x1F, 0x21, 0x22, 0x21, 0x21, 0x21, 0x21, 0x21,
                                                       0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21,
                                                       0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21,
                                                       0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21,
                                                       0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21,
                                                       0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21,
                                                       0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21,
                                                       0x21, 0x21, 0x21, 0x21, 0x00 };
        
        static byte[] NORMAL_TERMINATION_MESSAGE = { 0x21, 0x23, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 
                                                     0x21, 0x22, 0x26, 0x22, 0x39, 0x22, 0x41, 0x22, 0x43, 0x22,
                                                     0x48, 0x22, 0x39, 0x21, 0x41, 0x22, 0x44, 0x22, 0x46, 0x22,
                                                     0x3d, 0x22, 0x42, 0x22, 0x48, 0x21, 0x41, 0x22, 0x48, 0x22,
                                                     0x35, 0x22, 0x47, 0x22, 0x3f, 0x21, 0x41, 0x22, 0x48, 0x22,
                                                     0x39, 0x22, 0x46, 0x22, 0x41, 0x22, 0x3d, 0x22, 0x42, 0x22,
                                                     0x35, 0x22, 0x48, 0x22, 0x39, 0x22, 0x38, 0x21, 0x41, 0x22,
                                                     0x35, 0x22, 0x36, 0x22, 0x42, 0x22, 0x43, 0x22, 0x46, 0x22,
                                                     0x41, 0x22, 0x35, 0x22, 0x40, 0x22, 0x40, 0x22, 0x4d, 0x21,
                                                     0x4f, 0x21, 0x21, 0x21, 0x1F, 0x21, 0x1F, 0x21, 0x1F, 0x21,
                                                     0x1F, 0x21, 0x1F, 0x21, 0x1F, 0x21, 0x1F, 0x21, 0x1F, 0x21,
                                                     0x1F, 0x21, 0x1F, 0x21, 0x22, 0x21, 0x21, 0x21, 0x21, 0x21,
                                                     0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21,
                                                     0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21,
                                                     0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21,
                                                     0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21,
                                                     0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21,
                                                     0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21, 0x21,
                                                     0x21, 0x21, 0x21, 0x21, 0x00 };
        /// <summary>
        /// Entity object that holds information about app id and respective process mapping.
        /// </summary>
        private class RemotePrintProcessData
        {
            /// <summary>
            /// _status is a FIFO queue drained by GetStatus. _terminate is 0 while the app runs;
            /// after Terminate it counts the GetStatus calls made since.
            /// </summary>
            public List<byte[]> _status;
            public Process _process;
            public IntPtr _mutex;
            public short _terminate;

            public RemotePrintProcessData(List<byte[]> status, Process process, IntPtr mutex)
            {
                _status = status;
                _process = process;
                _mutex = mutex;
                _terminate = 0;
            }

        }

        public string Echo(string value)
        {
            return String.Format("You entered: {0}", value);
        }

        public string Execute(string app, string workingDirectory, string macro, string userID, string password)
        {
            string appName = app;
            
            #region check if file exists
            // Resolution order is the given path, then the registry's Shared Directory, then its
            // System Directory. If the registry key is missing, the original path is used and any
            // start failure is reported by the catch below.
            if (!File.Exists(appName))
            {
                RegistryKey softwareTimberlineKeyGeneral = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Timberline\General");
                if (softwareTimberlineKeyGeneral != null)
                {
                    appName = Path.Combine(softwareTimberlineKeyGeneral.GetValue("Shared Directory", "").ToString(), app);
                    if (!File.Exists(appName))
                    {
                        appName = Path.Combine(softwareTimberlineKeyGeneral.GetValue("System Directory", "").ToString(), app);

                        if (!File.Exists(appName))
                        {
                            // Failures return a string starting with "FAIL : " in place of an app
                            // ID.
                            return "FAIL : Could not find application";
                        }
                    }
                }
            }
            #endregion

            string appID = System.Guid.NewGuid().ToString();
            Process reportProcess = new Process();
            reportProcess.StartInfo.FileName = appName;

            // The macro is always quoted. The user ID and password are quoted only when they
            // contain whitespace or a quote.
            reportProcess.StartInfo.Arguments = " remote " + EscapeArgument(macro, true) + " " + EscapeArgument(userID, false) + " " + EscapeArgument(password, false);
            reportProcess.StartInfo.WorkingDirectory = workingDirectory;
            // With UseShellExecute false, WorkingDirectory becomes the child's current directory.
            // The file is started directly rather than through the shell.
            reportProcess.StartInfo.UseShellExecute = false;
            try
            {
                reportProcess.Start();
            }
            catch(Exception e)
            {
                return "FAIL : " + e.Message;
            }
            lock (_appIDToDataDictionary)
            {
                _appIDToDataDictionary.Add(appID, new RemotePrintProcessData(new List<byte[]>(), reportProcess, IntPtr.Zero));
                if (_processToAppIDDictionary.ContainsKey(reportProcess))
                {
                    // This case happens when the underlying app process has been killed due to a TSKill
                    // and so the RemotePrintProcessData object mapped to reportProcess.ID as it's key in 
                    // _appIDToDataDictionary has been removed. _processToAppIDDictionary still has an
                    // entry mapping reportProcess to an AppID. To disassociate  the reportProcess object 
                    // from the earlier AppID make it's _process entry null. Map these to the new AppID
                    _appIDToDataDictionary[_processToAppIDDictionary[reportProcess]]._process = null;
                    _processToAppIDDictionary[reportProcess] = appID;
                }
                else
                {
                    _processToAppIDDictionary.Add(reportProcess, appID);
                }
                // A PID can be reused by a later process. In that case the newer Process replaces
                // the old mapping.
                if (_pidToProcess.ContainsKey(reportProcess.Id))
                {
                    // This case happens when the underlying app process has been killed due to a TSKill. 
                    // We also need to ensure that something has removed key locked reportProcess.ID object's 
                    // mapping from _processToAppIDDictionary. This check is done in GetStatus whenever the
                    // associated RemotePrintProcessData object stored in _appToIDDictionary's _process entry 
                    // is null.
                    _pidToProcess[reportProcess.Id] = reportProcess;
                }
                else
                {
                    _pidToProcess.Add(reportProcess.Id, reportProcess);
                }
            }

            return appID;
        }

        /// <summary>
        /// Quotes a value by the Windows command-line parsing rules. Backslashes before a quote are
        /// doubled plus one, and trailing backslashes are doubled before the closing quote. For
        /// example, a"b becomes "a\"b", and a forced C:\dir\ becomes "C:\dir\\". A null value is
        /// treated as empty.
        /// </summary>
        private static string EscapeArgument(string value, bool forceQuotes)
        {
            value = value ?? string.Empty;
            if (!forceQuotes && value.IndexOfAny(new[] { ' ', '\t', '\n', '\v', '"' }) < 0)
            {
                return value;
            }
            var builder = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    builder.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    builder.Append('\\', backslashes);
                }
                builder.Append(c);
                backslashes = 0;
            }
            builder.Append('\\', backslashes * 2);
            builder.Append('"');
            return builder.ToString();
        }

        /// <summary>
        /// May be called while the caller already holds the lock; Monitor locks are re-entrant. The
        /// PID entry is removed only if it still points to this Process, because a reused PID may
        /// belong to a newer run. Any mutex handle from Terminate is closed here.
        /// </summary>
        void RemoveAppFromDataStructures(string appID)
        {
            lock (_appIDToDataDictionary)
            {
                if (_appIDToDataDictionary.ContainsKey(appID))
                {
                    Process process = _appIDToDataDictionary[appID]._process;
                    if (process != null && _pidToProcess.ContainsKey(process.Id) && _pidToProcess[process.Id] == process)
                    {
                        _pidToProcess.Remove(process.Id);
                    }
                    if (process != null && _processToAppIDDictionary.ContainsKey(process))
                    {
                        _processToAppIDDictionary.Remove(process);
                    }
                    if (_appIDToDataDictionary[appID]._mutex != IntPtr.Zero)
                    {
                        CloseHandle(_appIDToDataDictionary[appID]._mutex);
                    }
                    _appIDToDataDictionary.Remove(appID);
                }
            }
        }

        /// <summary>
        /// Returns the oldest queued status, or null when there is nothing yet. A termination
        /// message is returned once; after that the entry is gone and later calls return null.
        /// Queued statuses are drained before HasExited is checked, so an exited process still
        /// delivers them.
        /// </summary>
        public byte[] GetStatus(string appID)
        {
            lock (_appIDToDataDictionary)
            {
                if (_appIDToDataDictionary.ContainsKey(appID) && _appIDToDataDictionary[appID]._terminate == 0)
                {
                    // if the process has been killed due to a TSKill, the _process field would be null
                    // (see Execute())
                    if (_appIDToDataDictionary[appID]._process == null)
                    {
                        RemoveAppFromDataStructures(appID);
                        return ABNORMAL_TERMINATION_MESSAGE;
                    }
                    if (_appIDToDataDictionary[appID]._status.Count == 0)
                    {
                        try
                        {
                            if (_appIDToDataDictionary[appID]._process.HasExited)
                            {
                                RemoveAppFromDataStructures(appID);
                                return ABNORMAL_TERMINATION_MESSAGE;
                            }
                        }
                        catch (Exception)
                        {
                            // HasExited can throw an exception if it has already exited and been removed by the
                            // thread created in methods SendAppToBackground and SuppressWhenHidden. That thread
                            // attempts to set the status of the app to AppStatus.TileUpdateOnly, but since we return 
                            // the status as ABNORMAL_TERMINATION_MESSAGE to the caller, the caller (PrintManager.frxc)
                            // will not recognize it as AppStatus.TileUpdateOnly and wait for a PDF to be printed that 
                            // it will never receive and hang. If this method throws an exception, PrintManager.frxc
                            // will catch it and handle it much like ABNORMAL_TERMINATION_MESSAGE.
                            RemoveAppFromDataStructures(appID);
                            return ABNORMAL_TERMINATION_MESSAGE;
                        }

                        return null;
                    }
                    byte[] status = _appIDToDataDictionary[appID]._status[0];
                    _appIDToDataDictionary[appID]._status.RemoveAt(0);
                    return status;
                }
                else if (_appIDToDataDictionary.ContainsKey(appID) && _appIDToDataDictionary[appID]._terminate > 0)
                {
                    // _terminate starts at 1, so the first ten calls after Terminate return null.
                    // The eleventh call kills the process and returns the normal termination
                    // message.
                    if(_appIDToDataDictionary[appID]._terminate > 10) // wait for 10 further calls before returning a force terminate normal terminate message
                    {
                        try
                        {
                            _appIDToDataDictionary[appID]._process.Kill();
                        }
                        catch (Exception)
                        {
                            // Unfortunately HasExited can throw an exception if Pdf to Pcl6 has been run in the past, 
                            // when we TsKill the calling app via the mutex, this method will return "X...AD YF" to 
                            // the caller (CAccPac/View.cs), which will signal it to Kill it's underlying
                            // MFC app (MapOptions). CAccPac/View.cs will then have a handle to a dead process. When this 
                            // method is then called again to get the status, _appIDToDataDictionary[appID]._process is
                            // not null, but the process is actually dead, so trying to call HasExited (or below Kill())
                            // will fail.
                       
                        }
                        RemoveAppFromDataStructures(appID);
                        return NORMAL_TERMINATION_MESSAGE;
                    }

                    // Statuses still queued are not returned once termination has started.
                    _appIDToDataDictionary[appID]._terminate += 1;
                }
            }
            return null;
        }

        /// <summary>
        /// Appends to the run's FIFO queue. A status from an unregistered PID is dropped without
        /// error.
        /// </summary>
        public void UpdateStatus(int PID, byte[] status)
        {
            lock (_appIDToDataDictionary)
            {
                if (_pidToProcess.ContainsKey(PID))
                {
                    Process process = _pidToProcess[PID];
                    if (_processToAppIDDictionary.ContainsKey(process))
                    {
                        string appID = _processToAppIDDictionary[process];
                        if (_appIDToDataDictionary.ContainsKey(appID))
                        {
                            _appIDToDataDictionary[appID]._status.Add(status);
                        }
                    }
                }
            }
        }

        public void Terminate(string appID)
        {
            // Set the terminate flag to 1 so that GetStatus() can return a "Normal Termination" message
            // later on. This function's Force Terminate will not trigger the logic in the 
            // MapOptions app to clean up it's job resources (GWM table and unused temporary files), so the "Normal
            // Termination" code is meant to trigger this logic.
            lock (_appIDToDataDictionary)
            {
                if (_appIDToDataDictionary.ContainsKey(appID))
                {
                    // The flag is set before the mutex is created, so a failure below still ends
                    // the run through the GetStatus countdown.
                    _appIDToDataDictionary[appID]._terminate = 1;
                    try
                    {
                        int PID = _appIDToDataDictionary[appID]._process.Id;

                        // This signals MapOptions.EXE, waiting in a loop (method CMapOptions::WaitForSingleObject in 
                        // MapOptions.CPP), to kill itself and clean up resources. The format of the name is based on
                        // the one used by TSKILL.EXE
                        string mutexName = "TSKILL" + PID.ToString("x") + ".SEM";
                        // The handle is kept until RemoveAppFromDataStructures closes it.
                        // CreateMutex returns zero on failure, and a zero handle is never closed.
                        IntPtr ptr = CreateMutex(IntPtr.Zero, false, mutexName);
                        _appIDToDataDictionary[appID]._mutex = ptr;
                    }
                    catch (Exception)
                    {
                        // it is not the job of this method to throw exceptions, so we just eat it
                    }
                }
            }
        }

        public bool IsPrinterValid(string printerName)
        {
            RemotePrinters remotePrinters = new RemotePrinters();
            return remotePrinters.IsPrinterInstalled(printerName);
        }

        /// <summary>
        /// Checks the parent of path, so pass a file path, for example "C:\out\report.pdf" to check
        /// "C:\out". Only UnauthorizedAccessException maps to false; other exceptions propagate.
        /// </summary>
        public bool IsDirectoryAccessible(string path)
        {
            try
            {
                Directory.GetAccessControl(Path.GetDirectoryName(path));
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        public void GeneratePdf(string dataFolder, string userId, string password, string entityId, string reportDesignPath, string outputReportPath)
        {
            var service = new ReportService();
            service.GenerateReport(dataFolder, userId, password, entityId, reportDesignPath, outputReportPath);
        }

        public void GenerateSQLReportAsPdf(string datafolder, string reportfile, string pdffile, IList<ReportParameterDTO> parms)
        {
            GenerateSQLReport(datafolder, reportfile, pdffile, "pdf", parms);
        }

        public void GenerateSQLReportAsExcel(string datafolder, string reportfile, string excelfile, IList<ReportParameterDTO> parms)
        {
            // "xlsx" selects the data-only Excel 2007 export.
            GenerateSQLReport(datafolder, reportfile, excelfile, "xlsx", parms);
        }

        void GenerateSQLReport(string datafolder, string reportfile, string outputfile, string format, IList<ReportParameterDTO> parms)
        {
            var dto = BuildReportGenerateDTO(datafolder, reportfile, outputfile, format, parms);
            GenerateSQLReport(dto);
        }
        /// <summary>
        /// A new engine service is created for each report, so no state carries over between calls.
        /// </summary>
        void GenerateSQLReport(ReportGenerateDTO dto)
        {
            var service = new CrystalReportEngineService();
            service.GenerateReport(dto);
        }

        ReportGenerateDTO BuildReportGenerateDTO(string datafolder, string reportfile, string outputfile, string format, IList<ReportParameterDTO> parms)
        {
             var dto = new ReportGenerateDTO
                            {
                                ReportDesignPath = reportfile,
                                OutputReportPath = outputfile,
                                DataFolder = datafolder,
                                ExportFormat = format,
                                Parameters = parms
                            };

                
            return dto;
        }

        public IList<ReportParameterDTO> RetrieveReportParameters(string dataFolder, string designFilePath)
        {
            var service = new CrystalReportEngineService();
            return service.GetReportParameters(dataFolder, designFilePath);
        }

        /// <summary>
        /// Any failure, including a null or empty path, is reported as false.
        /// </summary>
        public bool ValidateReport(string designFilePath)
        {
            try
            {
                var service = new CrystalReportEngineService();
                service.ValidateReport(designFilePath);
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}

/*
 * Tracks the Pervasive transaction log files (*.LOG) in the engine's log directory and answers
 * whether a given MKD file name has appeared in them since it was last asked. ScanDirectory finds
 * the directory through TransactionLogDirectory, keeps one instance per hex-numbered log in a
 * sorted static map and refreshes each file's bytes through GetContents. HasMKDFileChanged then
 * walks that map in ascending log order, byte-searching each file with Find for the upper-cased
 * name, and remembers per name the log number and offset reached so later calls look only at new
 * data. Shared state is static and guarded by separate lock objects.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Win32;
using Sage.Diagnostics;

namespace Sage.GeneratedORM.Replicator
{
    public class PervasiveTransactionJournal
    {
        #region Properties

        public String FileName { get; set; }
        /// <summary>
        /// Number of bytes actually read into Contents at the last load; it also marks how far a
        /// scan of this file has reached.
        /// </summary>
        public Int32 FileSize { get; set; }
        public Byte[] Contents { get; set; }

        #endregion

        #region Variables

        /// <summary>
        /// Per-instance lock so two reloads of the same file's Contents do not run at once.
        /// </summary>
        private object Contents_Lock = new object();

        private static object logFiles_Lock = new object();
        /// <summary>
        /// Keyed by the log number parsed from the file name as hexadecimal, so enumeration runs
        /// from the lowest to the highest number.
        /// </summary>
        private static SortedDictionary<int, PervasiveTransactionJournal> logFiles = new SortedDictionary<int, PervasiveTransactionJournal>();
        private static Task scanningThread = Task.Run(() => { return; });

        private static object lastScanPositions_Lock = new object();
        /// <summary>
        /// Position per upper-cased MKD file name: the log number last scanned and the byte offset
        /// in it where the next scan resumes.
        /// </summary>
        private static Dictionary<string, LastScanPosition> lastScanPositions = new Dictionary<string, LastScanPosition>();

        public class LastScanPosition
        {
            public int LogNumber { get; set; }
            public int LastScanEnd { get; set; }
        }

        /// <summary>
        /// Empty means not yet resolved; the TransactionLogDirectory getter fills it on the first
        /// successful lookup.
        /// </summary>
        private static string TransactionLogDirectoryCache = String.Empty;
        private static object TransactionLogDirectoryCacheLock = new object();

        #endregion

        #region Constructors

        public PervasiveTransactionJournal()
        {
        }

        #endregion

        #region Methods

        private static void ScanDirectory()
        {
            // Held for the whole scan so HasMKDFileChanged never walks the map while entries are
            // being added or reloaded.
            lock (logFiles_Lock)
            {
                string[] logFileNames = Directory.GetFiles(TransactionLogDirectory, "*.LOG", SearchOption.TopDirectoryOnly);
                foreach (string logFileName in logFileNames)
                {
                    string fileNameToCheck = Path.GetFileNameWithoutExtension(logFileName);
                    // LAST_SEG.LOG is skipped, and so is any name that is not valid hexadecimal;
                    // for example 0000001A becomes key 26.
                    if (!fileNameToCheck.Equals("LAST_SEG", StringComparison.OrdinalIgnoreCase))
                    {
                        int result;
                        if (int.TryParse(fileNameToCheck, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out result))
                        {
                            PervasiveTransactionJournal stat;
                            if (!logFiles.TryGetValue(result, out stat))
                            {
                                stat = new PervasiveTransactionJournal();
                                logFiles.Add(result, stat);

                                stat.FileName = logFileName;
                            }

                            // Called for new and already known entries alike so files that have
                            // grown are reread.
                            stat.GetContents();
                        }
                    }
                }
            }
        }

        public static bool HasMKDFileChanged(string mkdFileName)
        {
            bool result = false;
            // Upper-casing makes the stored positions case-insensitive and fixes the exact bytes
            // searched for in the logs.
            mkdFileName = mkdFileName.ToUpperInvariant();

            // Taken before logFiles_Lock; other code taking both locks must use the same order to
            // avoid deadlock.
            lock (lastScanPositions_Lock)
            {
                lock (logFiles_Lock)
                {
                    // With no logs loaded there is nothing to compare, and no position is recorded
                    // for the name.
                    if (logFiles.Count == 0)
                    {
                        return false;
                    }

                    LastScanPosition lsp = null;
                    // A first call for a name starts at the lowest-numbered log at offset 0, so an
                    // occurrence already present after offset 0 counts as a change.
                    if (!lastScanPositions.TryGetValue(mkdFileName, out lsp))
                    {
                        lsp = new LastScanPosition();
                        lsp.LogNumber = logFiles.Keys.First();

                        lastScanPositions.Add(mkdFileName, lsp);
                    }

                    byte[] seq = System.Text.Encoding.ASCII.GetBytes(mkdFileName);


                    // With logs 1, 2 and 3 and a stored position of log 2 at offset 500, log 1 is
                    // skipped, log 2 is searched from 500 and log 3 from 0, and the position ends
                    // at log 3's size.
                    foreach (KeyValuePair<int, PervasiveTransactionJournal> logFile in logFiles)
                    {
                        int logNumber = logFile.Key;
                        PervasiveTransactionJournal stat = logFile.Value;

                        if (lsp.LogNumber == logNumber)
                        {
                            int seen = Find(stat.Contents, lsp.LastScanEnd, seq);
                            if (seen != -1 && seen > lsp.LastScanEnd)
                            {
                                result = true;
                            }

                            // The position moves to the file's current size whether or not the
                            // name was found, so the same occurrence is not reported twice.
                            lsp.LastScanEnd = stat.FileSize;
                        }

                        // Because LogNumber is updated inside the loop, each later log is searched
                        // in full and the position ends on the highest-numbered log.
                        if (logNumber > lsp.LogNumber)
                        {
                            int seen = Find(stat.Contents, 0, seq);
                            if (seen != -1)
                            {
                                result = true;
                            }

                            lsp.LogNumber = logNumber;
                            lsp.LastScanEnd = stat.FileSize;
                        }
                    }
                }
            }

            return result;
        }

        private void GetContents()
        {
            lock (Contents_Lock)
            {
                if (File.Exists(FileName))
                {
                    FileInfo fi = new FileInfo(FileName);

                    int size = (int)fi.Length;

                    // Rereads only when the size changed or nothing is loaded; a file rewritten at
                    // the same size keeps its old bytes.
                    if (FileSize != size || Contents == null)
                    {
                        Contents = new byte[size];

                        // FileShare.ReadWrite lets the file be opened while another process still
                        // has it open for writing.
                        using (FileStream fsSource = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            // FileSize takes what Read returned, which can be less than the length
                            // requested.
                            FileSize = fsSource.Read(Contents, 0, size);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the index in array, at or after start, where sequence begins, or -1; a null
        /// array gives -1.
        /// </summary>
        private static int Find(byte[] array, int start, byte[] sequence)
        {
            if (array == null)
                return -1;
            // Last start index where the whole sequence still fits: a 10-byte array and a 3-byte
            // sequence give 7, which keeps array[start + innerStart] in range.
            int searchMax = array.Length - sequence.Length;
            byte firstB = sequence[0];


            for (; start <= searchMax; ++start)
            {
                // A cheap first-byte check comes before comparing the rest; a mismatch breaks out
                // and moves start on by one.
                if (array[start] == firstB)
                {
                    for (int innerStart = 1; innerStart < sequence.Length; ++innerStart)
                    {
                        if (array[start + innerStart] != sequence[innerStart])
                            break;

                        if (innerStart == sequence.Length - 1)
                            return start;
                    }
                }
            }

            return -1;
        }

        private static string TransactionLogDirectory
        {
            get
            {
                lock (TransactionLogDirectoryCacheLock)
                {
                    // Only an empty cache triggers the registry read; if the key or value is
                    // missing the cache stays empty and the lookup repeats on the next access.
                    if (String.IsNullOrEmpty(TransactionLogDirectoryCache))
                    {
                        try
                        {
                            // Opens the 64-bit registry view so the same key is read whether this
                            // process runs as 32- or 64-bit.
                            using (RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                            {
                                using (RegistryKey engine = root.OpenSubKey(@"SOFTWARE\Pervasive Software\MicroKernel Server Engine\Version 12\Settings"))
                                {
                                    if (engine != null)
                                    {
                                        object regValue = engine.GetValue("Transaction Log Directory");
                                        if (regValue != null)
                                        {
                                            string realValue = regValue as string;
                                            if (realValue != null)
                                            {
                                                TransactionLogDirectoryCache = realValue;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Exception(ex);
                            // On any exception the error is logged and a fixed path under
                            // %ProgramData% is cached and used instead.
                            TransactionLogDirectoryCache = System.Environment.ExpandEnvironmentVariables(@"%ProgramData%\Actian\PSQL\Transaction Logs");
                        }
                    }

                    return TransactionLogDirectoryCache;
                }
            }
        }

        #endregion
    }
}

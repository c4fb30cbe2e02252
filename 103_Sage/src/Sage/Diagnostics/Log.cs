using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Eventing.Reader;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

using Sage.ExtensionMethods;

namespace Sage.Diagnostics
{
	/// <summary>
	/// Provides file based logging facilities.
	/// </summary>
	public class Log : IDisposable
	{
		/// <summary>
		/// ThreadStatic variable for use in constructing log messages
		/// to reduce the frequency of StringBuilder creation.
		/// </summary>
		[ThreadStatic]
		static StringBuilder sb = null;

		/// <summary>
		/// Random number generator used by debug statement decoration.
		/// </summary>
		static Random random = new Random();

		/// <summary>
		/// Words randomly appended to SQL statements in debug builds.
		/// </summary>
		static string[] paraniodWords = new string[]
		{
			"CIA", "Kennedy", "Castro", "Aliens", "Illuminati", "Assassination", "Secret", "MK ULTRA", "Templars", "tinfoil",
			"Roswell", "Area 51", "Mulder", "Scully", "Government Denies Knowledge", "Grassy Knoll", "Sheeple", "Inside Job",
			"Black Flag", "Chem Trails"
		};

		/// <summary>
		/// SQL statements whose remaining text is redacted before logging.
		/// </summary>
		static string[] sensitiveSQLStatements = new string[]
		{
			"EXEC [Security].[CreateMasterEncryptionKey]",
			"IF NOT (EXISTS(SELECT * FROM [syslogins] WHERE [name] = N'SageTimeSync'))",
			"IF (NOT EXISTS(SELECT * FROM sys.server_principals WHERE [name] = 'SageApplicationTelemetry'))",
			"IF NOT (EXISTS(SELECT * FROM [syslogins] WHERE [name] = N'SageAuthorizationToken'))",
			"IF (NOT EXISTS(SELECT * FROM [sys].[server_principals]"
		};

		/// <summary>
		/// Encryption options whose remaining text is redacted before logging.
		/// </summary>
		static string[] encryptionOptions = new string[]
		{
			"WITH ENCRYPTION", ",ENCRYPTION", ", ENCRYPTION", "ENCRYPTION,", "ENCRYPTION, ", "ENCRYPTION ,"
		};

		/// <summary>
		/// Number of records in the log file.
		/// </summary>
		long recordCount;

		/// <summary>
		/// Log file stream.
		/// </summary>
		FileStream stream;

		/// <summary>
		/// Log file writer.
		/// </summary>
		StreamWriter writer;

		/// <summary>
		/// Separates the fields of a record.
		/// </summary>
		const string FieldSeparator = "\u001F";

		/// <summary>
		/// Terminates a record.
		/// </summary>
		const string RecordSeparator = "\u001E";

		/// <summary>
		/// I/O control code that marks a file as sparse.
		/// </summary>
		const int FSCTL_SET_SPARSE = 0x000900C4;

		/// <summary>
		/// The default log.
		/// </summary>
		static Log currentLog = null;

		/// <summary>
		/// Synchronizes access to the thread name table.
		/// </summary>
		static object ThreadNameLock = new object();

		/// <summary>
		/// Thread names by managed thread id.
		/// </summary>
		static Dictionary<int, string> ThreadName = new Dictionary<int, string>();

		/// <summary>
		/// True when the log file is sparse.
		/// </summary>
		bool sparse;

		/// <summary>
		/// Windows Script Host shell type used to create shortcuts.
		/// </summary>
		static System.Type type => System.Type.GetTypeFromProgID("WScript.Shell");

		/// <summary>
		/// Windows Script Host shell instance used to create shortcuts.
		/// </summary>
		static object shell => Activator.CreateInstance(type);

		/// <summary>
		/// Header of the log file.
		/// </summary>
		Header header = new Header();

		/// <summary>
		/// Synchronizes access to the log stream.
		/// </summary>
		object streamLock = new object();

		/// <summary>
		/// Creates the default log.
		/// </summary>
		static Log()
		{
			Initialize();
		}

		/// <summary>
		/// Constructs a logging interface to the specified file.
		/// If the specified fileName exists and uses an incompatible
		/// "reserved record block" size, the existing log file is
		/// renamed using the Settings.MakeUnique() method and a
		/// new log file is created.
		/// </summary>
		/// <param name="fileName">File to use for logging.</param>
		/// <param name="reserveSpace">If this value is true, and the Log.Settings.ReserveSpace
		/// option is false then no reserved file will be created.</param>
		public Log(string fileName, bool reserveSpace = true)
		{
			// Log file properties must be valid before initializing
			bool log_file_exists = File.Exists(fileName);
			if (log_file_exists)
			{
				if (!IsValidLogFile(fileName))
				{
					try
					{
						switch (Settings.LogFileAction)
						{
							case Settings.CorruptLogFileAction.Rename:
								File.Move(fileName, fileName.MakeUnique());
								break;
							case Settings.CorruptLogFileAction.Overwrite:
								File.Delete(fileName);
								break;
						}
					}
					catch
					{
						fileName = fileName.MakeUnique();
					}
				}
			}

			// Initialize the current log path
			FileName = fileName;
			log_file_exists = File.Exists(FileName);

			// Initialize the reserved log file
			this.ReserveFileName = Path.Combine(Path.GetDirectoryName(FileName), "SageLog≡Reserve");

			// Logs under the common documents folder keep the reserve file in the parent folder
			var common_documents = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments);
			if (FileName.StartsWith(common_documents))
			{
				this.ReserveFileName = Path.Combine(Path.GetDirectoryName(FileName), "..", "SageLog≡Reserve");
			}

			lock (streamLock)
			{
				// If the named file doesn't exist, create a reserved file,
				// create a new log file using the default header parameters,
				// write the default header into the log file.
				// Otherwise, open the existing file getting the header parameters
				// and record count from the existing file.
				if (log_file_exists || Settings.AnyLoggingEnabled)
				{
					// Reserve a block of disk space
					if ((Settings.ReserveSpace) && (reserveSpace))
					{
						DriveInfo drive = new DriveInfo(Path.GetPathRoot(FileName));
						bool low_disk_space = (drive.AvailableFreeSpace < 1 << 30);
						if (!File.Exists(this.ReserveFileName))
						{
							if (!low_disk_space)
							{
								using (var reserve = 
									new FileStream(this.ReserveFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None, 4096))
								{
									reserve.SetLength(1 << 30);
								}
								File.SetAttributes(this.ReserveFileName, 
									FileAttributes.Hidden | FileAttributes.System);
							}
						}
					}

					// Open the log stream
					this.stream = new FileStream(this.FileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
					this.writer = new StreamWriter(stream, Encoding.Unicode, header.RecordBlockSize * 2);

					if (Settings.IsSageLoggingCompatible)
					{
						// Initialize a new log file
						if (!log_file_exists)
						{
							// Mark the file as sparse
							if (Settings.SparseFile)
							{
								sparse = MarkAsSparseFile(this.stream.SafeFileHandle);
							}

							if (Settings.CompressedFile)
							{
								Compress(this.FileName);
							}

							// Write the header information
							if (Settings.AnyLoggingEnabled)
							{
								this.WriteHeader(header);
							}
						}
						// Open an existing file
						else
						{
							// Read the header information from the log file
							header = ReadHeader();

							// Get the log file size and reserved block size to determine the record count
							long file_length = new FileInfo(FileName).Length;
							long header_block_size = file_length / header.RecordBlockSize;
							long existing_record_count = header_block_size - 1;

							// Is the file sparse?
							this.stream.Seek(header.RecordBlockSize - 2, SeekOrigin.Begin);
							
							// Sparse files will contain NULL values, non-sparse files will contain spaces
							sparse = (this.stream.ReadByte() == 0);
							this.stream.Seek(0, SeekOrigin.Begin);

							// If the file is sparse, the header was null-padded to the end of the block,
							// so add one to the record count, since the header will count as a record in the file.
							if (sparse)
							{
								existing_record_count++;
							}

							// Initialize the number of records and the index of the last record read
							Interlocked.Add(ref recordCount, existing_record_count);
						}
					}

					this.stream.Seek(0, SeekOrigin.Begin);
				}
			}
		}

		/// <summary>
		/// Update the record count based on what the file size is.
		/// </summary>
		public void UpdateRecordCount()
		{
			var file_length = new FileInfo(this.FileName).Length;
			long header_block_size = file_length / header.RecordBlockSize;
			var existing_record_count = header_block_size - 1;
			Interlocked.Exchange(ref recordCount, existing_record_count);
		}

		/// <summary>
		/// Opens the current log file with its associated application.
		/// </summary>
		/// <param name="force">If true, opens the file even when the OpenLog setting is not set.</param>
		public static void OpenLogFile(bool force = false)
		{
			if (File.Exists(currentLog.FileName))
			{
				OpenLogFile(currentLog.FileName, force);
			}
		}

		/// <summary>
		/// Opens a log file with its associated application.
		/// </summary>
		/// <param name="fileName">The log file to open.</param>
		/// <param name="force">If true, opens the file even when the OpenLog setting is not set.</param>
		public static void OpenLogFile(string fileName, bool force = false)
		{
			if ((System.Environment.UserInteractive && Sage.GlobalSettings.Application.IsSet("OpenLog")) || force)
			{
				var start_info = new ProcessStartInfo
				{
					FileName = fileName,
					CreateNoWindow = false,
					Verb = "open"
				};
				Process.Start(start_info);
			}
		}

		/// <summary>
		/// Gets the number of records written to the file.
		/// </summary>
		public long RecordCount
		{
			get { return Interlocked.Read(ref recordCount); }
		}

		/// <summary>
		/// Gets the header information for the log file.
		/// </summary>
		public Header HeaderInformation
		{
			get { return header; }
		}

		/// <summary>
		/// Gets the name of the file that contains, or will contain, the log entries.
		/// </summary>
		public string FileName { get; protected set; }

		/// <summary>
		/// Gets the name of the disk reserved file to be used to reserve free space on the drive containing the log file.
		/// </summary>
		public string ReserveFileName { get; protected set; }

		/// <summary>
		/// Releases the file memory by closing the disk file handle.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void Close()
		{
			if (currentLog != null)
			{
				currentLog.Dispose();
				currentLog = null;
			}
		}

		/// <summary>
		/// Releases the file memory by closing the disk file handle.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Flushes all buffers then closes the file
		/// </summary>
		/// <param name="managedResource">True to release managed resources.</param>
		protected virtual void Dispose(bool managedResource)
		{
			if (managedResource)
			{
				lock (this.streamLock)
				{
					if (this.writer != null)
					{
						this.writer.Flush();
						this.writer.Close();
						this.writer.Dispose();
						this.writer = null;
					}
					else
					{
						if (this.stream != null)
						{
							this.stream.Flush();
							this.stream.Close();
							this.stream.Dispose();
							this.stream = null;
						}
					}
				}
			}
		}

		/// <summary>
		/// Read a single entry from the current log file via the current filestream object.
		/// </summary>
		/// <param name="recordNumber">The entry record number to seek to.</param>
		/// <param name="readData">Indicates if the entry data needs to be read.  If not, the data field will be empty.</param>
		/// <returns>A complete entry, or an entry without data (if the readData flag is false).</returns>
		public Entry ReadEntry(long recordNumber, bool readData = true)
		{
			return this.ReadEntry(recordNumber, readData, this.streamLock, this.stream);
		}

		/// <summary>
		/// Read a single entry from the stream.
		/// </summary>
		/// <param name="recordNumber">Record number to seek.</param>
		/// <param name="readData">Whether or not to read data.  If the data flag is false, Data field will be empty.</param>
		/// <param name="stream">Stream used to read entry.</param>
		/// <returns>An entry.</returns>
		public Entry ReadEntry(long recordNumber, bool readData, FileStream stream)
		{
			return ReadEntry(stream, recordNumber, HeaderInformation.RecordBlockSize, readData);
		}

		/// <summary>
		/// Read a single entry from the stream.
		/// </summary>
		/// <param name="recordNumber">Record number to seek.</param>
		/// <param name="readData">Whether or not to read data.  If the data flag is false, Data field will be empty.</param>
		/// <param name="streamLock">Stream synchronization object.</param>
		/// <param name="stream">Stream used to read entry.</param>
		/// <returns>An entry.</returns>
		public Entry ReadEntry(long recordNumber, bool readData, object streamLock, FileStream stream)
		{
			lock (streamLock)
			{
				return ReadEntry(stream, recordNumber, HeaderInformation.RecordBlockSize, readData);
			}
		}

		/// <summary>
		/// Writes the header to the log file.
		/// </summary>
		/// <param name="header">Header to be written.</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void WriteHeader(Header header)
		{
			StringBuilder sb = new StringBuilder(this.header.RecordBlockSize * 2);

			// Marker 0x01, then the fields that ReadHeader and IsValidLogFile read back.
			sb.AppendFormat("\u0001{0}\u001F{1}\u001F{2}\u001F{3}\u001F{4}\u001F{5}\u001F{6}\u001F{7}\u001F{8}\u001F{9}\u001F{10}" + RecordSeparator,
				Convert.ToString(header.RecordBlockSize / 1024, 16),
				header.ApplicationName,
				header.ApplicationVersion,
				header.CommandLine,
				header.UserName,
				header.MachineName,
				header.OSVersion,
				header.UTCOffset.ToString(),
				header.IsDaylightSavings.ToString(),
				header.DaylightName,
				header.StandardName);

			// Pad records to the end of the block size
			if (!sparse)
			{
				int padding = this.header.RecordBlockSize;
				padding -= 2;
				padding -= (sb.Length * 2);

				sb.Append(new string(' ', padding / 2));
			}

			this.stream.Seek(0, SeekOrigin.Begin);
			this.writer.Write(sb.ToString());
			this.writer.Flush();
		}

		[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
		[Conditional("DEBUG")]
		static void BreakOnLongCommandExecute(double elapsed)
		{
			var functions = new[] 
			{
				"Sage.SQL.Server.CreateDatabase",
				"Sage.BISQL.Server_Extensions.CreateCompanyDatabase",
				"Sage.JalroBex.Replicator.BulkCopier.ExecuteBulkTransferProcedure",
				"Sage.JalroBex.Replicator.Program.ApplyPermissions"
			};

			if (Debugger.IsBreakRequired(false, "BreakOnLongCommandExecute", functions))
			{
				var break_on_elapsed_threshold = 1000000;

				var break_threshold = Sage.GlobalSettings.Shared.GetSetting("BreakOnLongCommandExecute");
				if (!string.IsNullOrEmpty(break_threshold))
				{
					if (!int.TryParse(break_threshold, out break_on_elapsed_threshold))
					{
						break_on_elapsed_threshold = 1000000;
					}
				}

				var elapsed_time = (int)(elapsed);
			}
		}

		/// <summary>
		/// Trace logging function.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void Trace(string data)
		{
			if (Settings.TraceEnabled)
			{
				currentLog.RawWrite(data, Type.Trace);
			}
		}

		/// <summary>
		/// Trace logging function.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void Trace(string format, params object[] parameters)
		{
			if (Settings.TraceEnabled)
			{
				Trace(string.Format(format, parameters));
			}
		}

		/// <summary>
		/// Exception logging function.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void Exception(Exception x)
		{
			currentLog.RawWrite(x.ToString(), Type.Exception);
		}

		/// <summary>
		/// SQL Statement message logging function.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void SQLMessage(string message)
		{
			if (Settings.SQLEnabled)
			{
				message = RedactSQLStatement(message);
				currentLog.RawWrite(message, Type.SQL);
			}
		}

		/// <summary>
		/// SQL Statement exception logging function.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void SQLError(string message)
		{
			if (Settings.SQLEnabled)
			{
				message = RedactSQLStatement(message);
				currentLog.RawWrite(message, Type.SQL);
			}
		}

		/// <summary>
		/// SQL Command logging function.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void SQL(string statement, DateTime start)
		{
			var elapsed_time = ((DateTime.UtcNow - start).TotalMilliseconds) * 1000.0;

			if (Settings.SQLEnabled)
			{
				statement = RedactSQLStatement(statement);

				if (elapsed_time <= 1000)
				{
					var data = string.Format("Statement: {0}\n∆t: ≤1 ms", statement);
					currentLog.RawWrite(data, Type.SQL);
				}
				else if (elapsed_time <= 1000000)
				{
					var data = string.Format("Statement: {0}\n∆t: {1:N0} ms", statement, elapsed_time / 1000.0);
					currentLog.RawWrite(data, Type.SQL);
				}
				else
				{
					var data = string.Format("Statement: {0}\n∆t: {1:N0} ms", statement, elapsed_time / 1000.0);
					currentLog.RawWrite(data, Type.SQLWarning);
				}
			}
		}

		/// <summary>
		/// Exception logging function with data.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void Exception(Exception x, string format, params object[] parameters)
		{
			var data = string.Format("{0}{1}{2}", x.ToString(), System.Environment.NewLine, string.Format(format, parameters));
			currentLog.RawWrite(data, Type.Exception);
		}

		/// <summary>
		/// Exception logging function with data.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void Exception(string format, params object[] parameters)
		{
			var data = string.Format(format, parameters);
			currentLog.RawWrite(data, Type.Exception);
		}

		/// <summary>
		/// Error logging function.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void Error(string format, params object[] args)
		{
			var data = string.Format(format, args);
			currentLog.RawWrite(data, Type.Error);
		}

		/// <summary>
		/// Warning logging function.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void Warning(string format, params object[] args)
		{
			var data = string.Format(format, args);
			currentLog.RawWrite(data, Type.Warning);
		}

		/// <summary>
		/// Information logging function.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void Information(string format, params object[] args)
		{
			var data = string.Format(format, args);
			currentLog.RawWrite(data, Type.Information);
		}

		/// <summary>
		/// Detail logging function.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void Detail(string format, params object[] args)
		{
			var data = string.Format(format, args);
			currentLog.RawWrite(data, Type.Detail);
		}

		/// <summary>
		/// Environment logging function.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void Environment(string format, params object[] args)
		{
			var data = string.Format(format, args);
			currentLog.RawWrite(data, Type.Environment);
		}

		/// <summary>
		/// Configuration logging function.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void Configuration(string format, params object[] args)
		{
			var data = string.Format(format, args);
			currentLog.RawWrite(data, Type.Configuration);
		}

		/// <summary>
		/// Diagnostic logging function.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void Diagnostic(string format, params object[] args)
		{
			var data = string.Format(format, args);
			currentLog.RawWrite(data, Type.Diagnostic);
		}

		/// <summary>
		/// Write a custom log message.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void Write(string data, string type)
		{
			currentLog.RawWrite(data, EscapeControlCharacters(type));
		}

		/// <summary>
		/// Write a custom log message.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void Write(string data, Type type)
		{
			currentLog.RawWrite(data, type);
		}

		/// <summary>
		/// Create the default log file, if it doesn't exist. 
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static void Initialize()
		{
			if (currentLog == null)
			{
				if (string.IsNullOrEmpty(Settings.FileName))
				{
					Settings.UseGlobalSettingsDefaults();
				}
				currentLog = new Log(Settings.FileName);
			}
		}

		/// <summary>
		/// Gets the log file.
		/// </summary>
		public static Log CurrentLog
		{
			get { return currentLog; }
		}

		/// <summary>
		/// Randomly adds a paranoid word to a SQL statement.
		/// </summary>
		/// <param name="statement">The SQL statement to conditionally modify.</param>
		[Conditional("DEBUG")]
		static void Fun(ref string statement)
		{
			if (random.Next() % 12345 == 0)
			{
				statement = statement + paraniodWords[random.Next(0, paraniodWords.Length - 1)];
			}
		}

		/// <summary>
		/// Sets the thread name for logging purposes.
		/// </summary>
		/// <param name="name">The thread name that will appear in the log if no other thread name is provided.</param>
		public static void SetCurrentThreadName(string name)
		{
			// If there's no name on this thread, set the name.
			if (string.IsNullOrEmpty(Thread.CurrentThread.Name))
			{
				Thread.CurrentThread.Name = name;
			}

			lock (ThreadNameLock)
			{
				if (!ThreadName.ContainsKey(Thread.CurrentThread.ManagedThreadId))
				{
					ThreadName.Add(Thread.CurrentThread.ManagedThreadId, name);
				}
				else
				{
					ThreadName[Thread.CurrentThread.ManagedThreadId] = name;
				}
			}
		}

		/// <summary>
		/// Gets the current thread name.
		/// </summary>
		/// <returns>The current thread name.</returns>
		public static string GetCurrentThreadName()
		{
			var current = string.IsNullOrEmpty(Thread.CurrentThread.Name) ? "anonymous" : Thread.CurrentThread.Name;
			var name = current;
			lock (ThreadNameLock)
			{
				if (!ThreadName.TryGetValue(Thread.CurrentThread.ManagedThreadId, out name))
				{
					name = current;
				}
			}
			return name;
		}

		/// <summary>
		/// Creates a Windows shortcut to an existing log file in the log file's folder.
		/// </summary>
		/// <param name="name">Name of shortcut to create, without the .lnk extension.</param>
		/// <param name="info">Comment for shortcut.</param>
		/// <param name="hideTarget">If true, hides the target file.</param>
		/// <returns>The output filename.</returns>
		public static string CreateLogFileShortcut(string name, string info, bool hideTarget)
		{
			var output = Path.Combine(Path.GetDirectoryName(currentLog.FileName), name);
			try
			{
				if (File.Exists(currentLog.FileName))
				{
					CreateShortcut(output, currentLog.FileName, null, null, info, string.Empty, null);
					if (hideTarget)
					{
						var info_ = new FileInfo(currentLog.FileName);
						info_.Attributes |= FileAttributes.Hidden;
					}
				}
			}
			catch
			{
			}
			return output;
		}

		/// <summary>
		/// Tests if a file is a valid log file.
		/// </summary>
		/// <param name="fileName">The name of the log file to test.</param>
		/// <returns>True if the log file is valid, otherwise false.</returns>
		public static bool IsValidLogFile(string fileName)
		{
			// If this isn't a sage log file, skip the tests
			if (!Settings.IsSageLoggingCompatible)
			{
				return true;
			}

			// Assume file is not valid
			bool result = false;

			// Open the log file
			using (FileStream stream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite,
				FileShare.ReadWrite))
			{
				stream.Seek(0, SeekOrigin.Begin);

				byte[] bytes = new byte[6];
				stream.Read(bytes, 0, 3);

				// BOM marker is present
				if ((bytes[0] == 0xff) && (bytes[1] == 0xfe) && (bytes[2] == 0x01))
				{
					// Get the stored record block size
					stream.Seek(4, SeekOrigin.Begin);
					bytes = new byte[2];
					stream.Read(bytes, 0, 2);
					int record_block_size = int.Parse(Encoding.Unicode.GetString(bytes, 0, 2),
						NumberStyles.HexNumber) * 1024;

					// Determine if the file length is a factor of 
					// record block size
					if ((stream.Length % record_block_size) == 0)
					{
						result = true;
					}
				}
			}

			// Return results
			return result;
		}

		/// <summary>
		/// Reads a header from the beginning of the log file.
		/// </summary>
		/// <returns>The header read from the log file.</returns>
		public Header ReadHeader()
		{
			// Create a new header container
			Header result = new Header();

			// Read file header
			lock (this.streamLock)
			{
				// Seek to the packing format information using as stream to avoid writer's internal buffer
				this.stream.Seek(4, SeekOrigin.Begin);

				// Get record block size, convert it from hex, and multiply by 1024 to return the scaled value
				byte[] bytes = new byte[2];
				this.stream.Read(bytes, 0, 2);
				int size = int.Parse(Encoding.Unicode.GetString(bytes, 0, 2), NumberStyles.HexNumber) * 1024;

				// Read remaining header fields
				string[] fields = ReadASCIIRecord(this.stream, 0, size);
				result.RecordBlockSize = int.Parse(fields[0].Substring(2), NumberStyles.HexNumber) * 1024;
				result.ApplicationName = fields[1];
				result.ApplicationVersion = fields[2];
				result.CommandLine = fields[3];
				result.UserName = fields[4];
				result.MachineName = fields[5];
				result.OSVersion = fields[6];
				result.UTCOffset = Convert.ToInt32(fields[7]);
				result.IsDaylightSavings = Convert.ToBoolean(fields[8]);
				result.DaylightName = fields[9];
				result.StandardName = fields[10];
			}

			// Return results
			return result;
		}

		/// <summary>
		/// Read a single entry from the current log file.
		/// </summary>
		/// <param name="stream">Stream to seek.</param>
		/// <param name="recordNumber">The entry record number to seek to.</param>
		/// <param name="recordBlockSize">The size of the record block to read.</param>
		/// <param name="readData">Whether or not data should be read.</param>
		/// <returns>A complete entry, or an entry without data (if the readData flag is false).</returns>
		static Entry ReadEntry(FileStream stream, long recordNumber, int recordBlockSize, bool readData)
		{
			Entry result = new Entry();

			string[] fields = ReadASCIIRecord(stream, recordNumber + 1, recordBlockSize);
			result.Id = long.Parse(fields[0].Substring(2), NumberStyles.HexNumber);
			result.Date = DateTime.FromFileTimeUtc(long.Parse(fields[1], NumberStyles.HexNumber));
			result.DateLong = result.Date.ToFileTime();
			result.ThreadId = int.Parse(fields[2], NumberStyles.HexNumber);
			result.ThreadName = fields[3];
			result.ThreadDisplayName = string.Format("{0:000} - {1}", result.ThreadId, result.ThreadName);
			result.Type = fields[4];

			// The index of zero, always represents the header data. Other indexes contain log data
			if (readData)
			{
				result.Data = fields[5];
				if (result.Data.StartsWith("\x1A"))
				{
					result.Data = result.Data.Substring(1).Decompress();
				}
				else if (result.Data.EndsWith("\x1A"))
				{
					result.Data = result.Data.TrimEnd('\x1A') + System.Environment.NewLine + "[Continued]";
				}
			}

			return result;
		}

		/// <summary>
		/// Compresses the specified binary file using NTFS compression.
		/// </summary>
		/// <param name="fileName">Binary file to be compressed.</param>
		/// <returns>True if the file was compressed successfully, otherwise false.</returns>
		static bool Compress(string fileName)
		{
			// Assume the file wasn't compressed
			bool result = false;

			// Determine if the file is currently uncompressed
			FileInfo info = new FileInfo(fileName);
			if ((info.Attributes & FileAttributes.Compressed) == 0)
			{
				try
				{
					// Escape the path for use in a WMI object path
					var wmi_path = info.FullName.Replace("\\", "\\\\").Replace("'", "\\'");

					// Compress the file using the WMI method
					using (ManagementObject wmi_file = new ManagementObject(string.Format("CIM_DataFile='{0}'", wmi_path)))
					{
						using (ManagementBaseObject outParams = wmi_file.InvokeMethod("Compress", null, null))
						{
							result = (((uint)(outParams.Properties["ReturnValue"].Value)) == 0);
						}
					}
				}
				catch
				{
					result = false;
				}
			}
			else
			{
				result = true;
			}

			// Return results
			return result;
		}

		/// <summary>
		/// Redacts sensitive security statements and encryption options from SQL statements.
		/// </summary>
		/// <param name="statement">The SQL statement to query.</param>
		/// <returns>The original SQL statement if no security keywords are found in the statement.
		/// Otherwise the matched statement followed by the masked remainder and a [Redacted] marker.</returns>
		static string RedactSQLStatement(string statement)
		{
			// Proceed with normal logging if NoSQLRedaction is specified.
			if (Sage.GlobalSettings.Application.IsSet("NoSQLRedaction"))
			{
				return statement;
			}

			statement = statement.Trim();
			string result = statement;

			// Redact sensitive security statements
			foreach (string sensitive_statement in sensitiveSQLStatements)
			{
				int index = statement.IndexOf(sensitive_statement, 0, StringComparison.OrdinalIgnoreCase);
				if (index >= 0)
				{
					result = statement.Substring(0, index + sensitive_statement.Length);
					for (int i = index + sensitive_statement.Length; i < statement.Length; i++)
					{
						if (char.IsLetterOrDigit(statement[i]))
						{
							result += "■";
						}
						else
						{
							result += statement[i].ToString();
						}
					}

					result += " [Redacted]";
					return result;
				}
			}

			// Redact encryption options
			foreach (string option in encryptionOptions)
			{
				var index = statement.IndexOf(option);

				if (index >= 0)
				{
					result = statement.Substring(0, index + option.Length);
					for (int i = index + option.Length; i < statement.Length; i++)
					{
						if (char.IsLetterOrDigit(statement[i]))
						{
							result += "■";
						}
						else
						{
							result += statement[i].ToString();
						}
					}

					result += " [Redacted]";
					return result;
				}
			}

			return result;
		}

		/// <summary>
		/// Writes a record to the log file.
		/// </summary>
		/// <param name="data">Data to record in the log.</param>
		/// <param name="type">Type of data to record in the log</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		void RawWrite(string data, Log.Type type)
		{
			if (Settings.LogEnabled)
			{
				RawWrite(data, type.ToString());
			}
			else
			{
				switch (type)
				{
					case Log.Type.Error: if (Settings.ErrorEnabled) RawWrite(data, type.ToString()); break;
					case Log.Type.Exception: if (Settings.ExceptionEnabled) RawWrite(data, type.ToString()); break;
					case Log.Type.Information: if (Settings.InfoEnabled) RawWrite(data, type.ToString()); break;
					case Log.Type.Trace: if (Settings.TraceEnabled) RawWrite(data, type.ToString()); break;
					case Log.Type.Warning: if (Settings.WarningEnabled) RawWrite(data, type.ToString()); break;
					case Log.Type.SQL: if (Settings.SQLEnabled) RawWrite(data, type.ToString()); break;
					case Log.Type.SQLWarning: if (Settings.SQLEnabled) RawWrite(data, type.ToString()); break;
				}
			}
		}

		/// <summary>
		/// Writes a record to the log file.
		/// </summary>
		/// <param name="data">Data to record in the log.</param>
		/// <param name="type">Type of data to record in the log.</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		void RawWrite(string data, string type)
		{
			// The writer may be null when a lingering thread writes after the log was closed.
			if (writer == null)
			{
				return;
			}

			if (Settings.IsSageLoggingCompatible)
			{
				// Get timestamp
				long file_time = DateTime.UtcNow.ToFileTimeUtc();

				// Apply indentation before writing
				long level = Interlocked.Read(ref ScopeLogger.Indent);
				if (level < 0)
				{
					level = 0;
				}
				data = string.Format("{0}{1}", new string(' ', (int)level * 4), data);

				// Get unique row
				long row_number = Interlocked.Increment(ref recordCount);

				// Do character escape
				data = EscapeControlCharacters(data);

				// Get managed ID of the current thread
				Thread currrent_thread = Thread.CurrentThread;
				var thread_name = GetCurrentThreadName();

				// Start a new message
				if (sb == null)
				{
					sb = new StringBuilder(header.RecordBlockSize * 2);
				}
				else
				{
					sb.Clear();
				}

				// Start using the buffer; records begin with CR LF on every platform, as ReadEntry expects
				sb.Append("\r\n");

				sb.Append(Convert.ToString(row_number, 16));
				sb.Append(FieldSeparator);

				sb.Append(Convert.ToString(file_time, 16));
				sb.Append(FieldSeparator);

				sb.Append(Convert.ToString(currrent_thread.ManagedThreadId, 16));
				sb.Append(FieldSeparator);
				sb.Append(thread_name);
				sb.Append(FieldSeparator);

				sb.Append(type);
				sb.Append(FieldSeparator);

				// Split the data, if very long
				string remaining_data = null;

				// Shorten record to fit record block size
				// Account for the continuation marker (0x001A)
				int record_block_length = (header.RecordBlockSize / 2) - sb.Length - 1;
				if (data.Length > record_block_length)
				{
					remaining_data = data.Substring(record_block_length - 1);
					data = data.Substring(0, record_block_length - 1) + Convert.ToChar(26);
				}
				sb.Append(data);

				// Add the record separator and determine the amount of padding, if needed
				sb.Append(RecordSeparator);

				if (!sparse)
				{
					int padding = header.RecordBlockSize;
					padding -= (sb.Length * 2);
					sb.Append(new string(' ', padding / 2));
				}

				// Write the record
				lock (streamLock)
				{
					// Seek to the position of the entry based on the row number to account for sparse or padded files
					writer.BaseStream.Seek((row_number * header.RecordBlockSize), SeekOrigin.Begin);
					writer.Write(sb.ToString());
					writer.Flush();
				}

				// If the data didn't fit into the record, go write the remaining data as another record
				if (!string.IsNullOrEmpty(remaining_data))
				{
					RawWrite(remaining_data, type);
				}
			}
			// Write ordinary ASCII data
			else
			{
				lock (streamLock)
				{
					// If the reserve file is in use and low disk space is present, release the reserved file
					if (ReserveDiskSpace())
					{
						RawWrite("Reserved file space in use.", "Internal");
					}

					writer.BaseStream.Seek(0, SeekOrigin.End);
					writer.Write(data);
					writer.Flush();
				}
			}
		}

		/// <summary>
		/// Releases the reserved disk space when the current drive is low on space.
		/// </summary>
		/// <returns>True if a block of reserved space was deleted.</returns>
		bool ReserveDiskSpace()
		{
			var result = false;

			if (File.Exists(this.ReserveFileName))
			{
				var drive = new DriveInfo(Path.GetPathRoot(FileName));
				if (drive.AvailableFreeSpace < (1 << 30))
				{
					File.SetAttributes(this.ReserveFileName, FileAttributes.Normal);
					File.Delete(this.ReserveFileName);
					result = true;
				}
			}

			return result;
		}

		/// <summary>
		/// Read a single record from a file.
		/// </summary>
		/// <param name="stream">File stream.</param>
		/// <param name="recordNumber">The record to read.</param>
		/// <param name="recordBlockSize">The size of each record block in the file.</param>
		/// <returns>The record read from the specified record number.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		static string[] ReadASCIIRecord(FileStream stream, long recordNumber, int recordBlockSize)
		{
			StringBuilder result = new StringBuilder(recordBlockSize);
			long position = recordNumber * recordBlockSize;
			stream.Seek(position, SeekOrigin.Begin);

			byte[] bytes = new byte[recordBlockSize];
			stream.Read(bytes, 0, recordBlockSize);
			string buffer = Encoding.Unicode.GetString(bytes, 0, recordBlockSize);

			// Parse the record
			bool end_of_record = false;
			for (int i = 0; (i < buffer.Length) && (!end_of_record); i++)
			{
				char character = buffer[i];

				switch (character)
				{
					case '\u001B':
						i++;
						character = buffer[i];
						result.Append(character);
						break;
					case '\u001E':
						end_of_record = true;
						break;
					default:
						result.Append(character);
						break;
				}
			}

			// Split the fields
			return result.ToString().Split(Convert.ToChar(31));
		}

		/// <summary>
		/// Escapes control characters and control data used to denote field separation,
		/// record separation.
		/// </summary>
		/// <param name="data">Data to escape.</param>
		/// <returns>Returns the escaped data, if the log compatibility allows SAGE style logging.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		static string EscapeControlCharacters(string data)
		{
			if (Settings.IsSageLoggingCompatible)
			{
				data = data.Replace(Convert.ToString(Convert.ToChar(27)), Convert.ToString(Convert.ToChar(27)) + Convert.ToString(Convert.ToChar(27)));
				data = data.Replace(Convert.ToString(Convert.ToChar(1)), Convert.ToString(Convert.ToChar(27)) + Convert.ToString(Convert.ToChar(1)));
				data = data.Replace(Convert.ToString(Convert.ToChar(31)), Convert.ToString(Convert.ToChar(27)) + Convert.ToString(Convert.ToChar(31)));
				data = data.Replace(Convert.ToString(Convert.ToChar(30)), Convert.ToString(Convert.ToChar(27)) + Convert.ToString(Convert.ToChar(30)));
			}
			return data;
		}

		/// <summary>
		/// Marks a specified disk file as sparse.
		/// </summary>
		/// <param name="fileHandle">Disk file to mark as sparse.</param>
		/// <returns>True if the file is marked as sparse, otherwise false.</returns>
		private static bool MarkAsSparseFile(Microsoft.Win32.SafeHandles.SafeFileHandle fileHandle)
		{
			int lpBytesReturned = 0;
			NativeOverlapped lpOverlapped = new NativeOverlapped();
			return DeviceIoControl(fileHandle, FSCTL_SET_SPARSE, IntPtr.Zero, 0, IntPtr.Zero, 0, 
				ref lpBytesReturned, ref lpOverlapped);
		}

		/// <summary>
		/// Marks a file as sparse.
		/// </summary>
		/// <param name="hDevice">Device file handle.</param>
		/// <param name="dwIoControlCode">I/O control request.</param>
		/// <param name="InBuffer">Buffer pointer.</param>
		/// <param name="nInBufferSize">Buffer size.</param>
		/// <param name="OutBuffer">Output buffer pointer.</param>
		/// <param name="nOutBufferSize">Output buffer size.</param>
		/// <param name="pBytesReturned">Returned buffer size.</param>
		/// <param name="lpOverlapped">Overlapped disk I/O structure.</param>
		/// <returns>True if the operation succeeded.</returns>
		[DllImport("Kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
		private static extern bool DeviceIoControl(Microsoft.Win32.SafeHandles.SafeFileHandle hDevice, int dwIoControlCode, IntPtr InBuffer, int nInBufferSize, IntPtr OutBuffer, int nOutBufferSize, ref int pBytesReturned, [In] ref NativeOverlapped lpOverlapped);

		/// <summary>
		/// Enumerated log entry types.
		/// </summary>
		public enum Type
		{
			/// <summary>
			/// Application trace-level messages.
			/// </summary>
			Trace = 0,
			/// <summary>
			/// Diagnostics-level messages.
			/// </summary>
			Diagnostic = 1,
			/// <summary>
			/// Application information-level messages.
			/// </summary>
			Information = 2,
			/// <summary>
			/// Application detail-level messages.
			/// </summary>
			Detail = 3,
			/// <summary>
			/// Environmental setting logging.
			/// </summary>
			Environment = 4,
			/// <summary>
			/// Application configuration logging.
			/// </summary>
			Configuration = 5,
			/// <summary>
			/// Application warning-level messages.
			/// </summary>
			Warning = 6,
			/// <summary>
			/// Application error-level messages.
			/// </summary>
			Error = 7,
			/// <summary>
			/// Full application exception messages.
			/// </summary>
			Exception = 8,
			/// <summary>
			/// SQL related messages.
			/// </summary>
			SQL=9,
			/// <summary>
			/// SQL related warnings.
			/// </summary>
			SQLWarning=10
		}

		/// <summary>
		/// Represents a single log entry.
		/// </summary>
		public class Entry
		{
			/// <summary>
			/// Gets or sets the entry id.
			/// </summary>
			public long Id { get; set; }
			/// <summary>
			/// Gets or sets the entry date.
			/// </summary>
			public DateTime Date { get; set; }
			/// <summary>
			/// Gets or sets the entry long date (windows global time).
			/// </summary>
			public long DateLong { get; set; }
			/// <summary>
			/// Gets or sets the entry thread id.
			/// </summary>
			public int ThreadId { get; set; }
			/// <summary>
			/// Gets or sets the entry thread name.
			/// </summary>
			public string ThreadName { get; set; }
			/// <summary>
			/// Gets or sets the human readable 'Thread ID - Thread Name' formatted value.
			/// </summary>
			public string ThreadDisplayName { get; set; }
			/// <summary>
			/// Gets or sets the entry type.
			/// </summary>
			public string Type { get; set; }
			/// <summary>
			/// Gets or sets the entry data.
			/// </summary>
			public string Data { get; set; }

			/// <summary>
			/// Determines if this line contains the given input.
			/// </summary>
			/// <param name="text">The text to test.</param>
			/// <returns>True if the text is contained in the data of this entry; otherwise false.</returns>
			public bool ContainsSearchText(string text)
			{
				return (Data.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
			}

			/// <summary>
			/// Gets a formatted text file of the log entry information.
			/// </summary>
			/// <param name="header">Log header information, used to determine local time offset.</param>
			/// <param name="showHeader">Whether or not to display a header entry.</param>
			/// <returns>A formatted text string.</returns>
			public string DetailedInformation(Header header, bool showHeader)
			{
				string data = ShowControlCharacterGlyphs(Data, false, false);
				data = data.Replace("\n", "\r\n");

				if (this.Type.StartsWith("Trace", StringComparison.OrdinalIgnoreCase))
				{
					data = data.TrimStart();
				}

				if (showHeader)
				{
					string thread_name = this.ThreadName;

					string note =
						"           Entry Id:  {0:N0}\r\n" +
						"            Created:  {1} (UTC)\r\n" +
						" Creator Local Time:  {3} ({10} {9})\r\n" +
						"Observer Local Time:  {2} ({11} {8})\r\n" +
						"  \r\n" +
						"          Thread Id:  {4} - {5}\r\n" +
						"         Entry Type:  {6}\r\n" +
						"               Data:\r\n\r\n" +
						"{7}\r\n";

					object[] args = new object[12];
					args[0] = this.Id;
					args[1] = this.Date.ToString("yyyy-MM-dd HH:mm:ss.ffffff");
					args[2] = this.Date.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss.ffffff");
					args[3] = this.Date.AddMinutes(header.UTCOffset).ToString("yyyy-MM-dd HH:mm:ss.ffffff");
					args[4] = this.ThreadId;
					args[5] = thread_name;
					args[6] = this.Type;
					args[7] = data;
					args[8] = (TimeZone.CurrentTimeZone.IsDaylightSavingTime(this.Date.ToLocalTime()))
						? TimeZone.CurrentTimeZone.DaylightName : TimeZone.CurrentTimeZone.StandardName;
					args[9] = (header.IsDaylightSavings ? header.DaylightName : header.StandardName);
					args[10] = this.Date.AddMinutes(header.UTCOffset).ToString("~hh:mm:ss.fff tt");
					args[11] = this.Date.ToLocalTime().ToString("~hh:mm:ss.fff tt");

					return string.Format(note, args);
				}
				else
				{
					return data;
				}
			}

			/// <summary>
			/// Replace control characters with control character glyphs for rendering.
			/// </summary>
			/// <param name="data">The string data to be displayed.</param>
			/// <param name="newlineToSpace">If true, replace newline characters with space characters.</param>
			/// <param name="tabToSpace">If true, replace tab characters with space characters.</param>
			/// <returns>Data containing value glyphs that can be rendered optimally by the selected screen font.</returns>
			string ShowControlCharacterGlyphs(string data, bool newlineToSpace = false, bool tabToSpace = false)
			{
				// Replace control characters with equivalent glyphs
				for (int i = 0; i < 32; i++)
				{
					switch (i)
					{
						case (char)(10):
						case (char)(13):
						case (char)(9):
							continue;
						default:
							data = data.Replace(char.ConvertFromUtf32(i), char.ConvertFromUtf32(0x2400 + i));
							break;
					}
				}

				// If desired, replace newline characters with spaces
				if (newlineToSpace)
				{
					data = data.Replace(char.ConvertFromUtf32(10), " ");
					data = data.Replace(char.ConvertFromUtf32(13), " ");
					if (!this.Type.StartsWith("Trace", StringComparison.OrdinalIgnoreCase))
					{
						data = data.TrimStart();
					}
				}

				// If desired, replace tab characters with spaces
				if (tabToSpace)
				{
					data = data.Replace(char.ConvertFromUtf32(9), "    ");
					if (!this.Type.StartsWith("Trace", StringComparison.OrdinalIgnoreCase))
					{
						data = data.TrimStart();
					}
				}

				return data;
			}
		}

		/// <summary>
		/// Describes the log file header.
		/// </summary>
		public class Header
		{
			/// <summary>
			/// Creates a default header using the global settings values.
			/// </summary>
			public Header()
			{
				RecordBlockSize = Settings.RecordBlockSize;

				ApplicationName = Settings.ApplicationName
					?? System.Windows.Forms.Application.ProductName;

				ApplicationVersion = Settings.ApplicationVersion
					?? Process.GetCurrentProcess().MainModule.FileVersionInfo.ProductVersion;

				CommandLine = System.Environment.GetCommandLineArgs()[0];

				UserName = string.Format("{0}\\{1}", (string.IsNullOrEmpty(System.Environment.UserDomainName)) ? System.Environment.MachineName : System.Environment.UserDomainName, System.Environment.UserName);
				MachineName = System.Environment.MachineName;
				OSVersion = System.Environment.OSVersion.ToString();
				UTCOffset = Convert.ToInt32(TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalMinutes);
				IsDaylightSavings = TimeZone.CurrentTimeZone.IsDaylightSavingTime(DateTime.Now);
				DaylightName = TimeZone.CurrentTimeZone.DaylightName;
				StandardName = TimeZone.CurrentTimeZone.StandardName;
			}

			/// <summary>
			/// Gets or sets the record block size.
			/// </summary>
			public int RecordBlockSize { get; set; }
			/// <summary>
			/// Gets or sets the name of the application that generated this log file.
			/// </summary>
			public string ApplicationName { get; set; }
			/// <summary>
			/// Gets or sets the application version of the application that generated this log file.
			/// </summary>
			public string ApplicationVersion { get; set; }
			/// <summary>
			/// Gets or sets the command line of the application that generated this log file.
			/// </summary>
			public string CommandLine { get; set; }
			/// <summary>
			/// Gets or sets the user name of the application that generated this log file.
			/// </summary>
			public string UserName { get; set; }
			/// <summary>
			/// Gets or sets the machine name of the machine where the log file was generated.
			/// </summary>
			public string MachineName { get; set; }
			/// <summary>
			/// Gets or sets the computer operating system version of the machine where the log file was generated.
			/// </summary>
			public string OSVersion { get; set; }
			/// <summary>
			/// Gets or sets the UTC offset of the machine where the log file was generated.
			/// </summary>
			public int UTCOffset { get; set; }
			/// <summary>
			/// Gets or sets a flag specifying if the (local) machine runs on daylight's savings time.
			/// </summary>
			public bool IsDaylightSavings { get; set; }
			/// <summary>
			/// Gets or sets the local machine name of the daylight savings time.
			/// </summary>
			public string DaylightName { get; set; }
			/// <summary>
			/// Gets or sets the local machine name of the standard time during winter months.
			/// </summary>
			public string StandardName { get; set; }
		}

		/// <summary>
		/// Represents a collection of global logger settings.
		/// </summary>
		public static class Settings
		{
			/// <summary>
			/// The record block size. Must be a multiple of 1024.
			/// </summary>
			public static int RecordBlockSize = 8192;
			/// <summary>
			/// Possible actions that can be taken when a corrupt log file is found.
			/// </summary>
			public enum CorruptLogFileAction
			{
				/// <summary>
				/// Rename the corrupt log file.
				/// </summary>
				Rename = 0,
				/// <summary>
				/// Overwrite the corrupt log file.
				/// </summary>
				Overwrite = 1
			}

			/// <summary>
			/// Indicates if the shared newly allocated disk space should be sparse (true), or padded to the record block size (false).  Please note that sparse files must have adequate contiguous space across the entire file before it can be marked as sparse.
			/// </summary>
			public static bool SparseFile = false;
			/// <summary>
			/// Indicates if a new log file is NTFS compressed.  Defaults to true.
			/// </summary>
			public static bool CompressedFile = true;
			/// <summary>
			/// Default log file name.
			/// </summary>
			static string fileName = string.Empty;
			/// <summary>
			/// Indicates if the log file is compatible with Sage-style logging.  Defaults to false.
			/// </summary>
			public static bool IsSageLoggingCompatible = false;
			/// <summary>
			/// Gets or sets the action to take when a corrupt log is found.  The default is to rename the corrupt log.
			/// </summary>
			public static Log.Settings.CorruptLogFileAction LogFileAction = CorruptLogFileAction.Rename;
			/// <summary>
			/// Log information is enabled when true.  Defaults to false.
			/// </summary>
			public static bool LogEnabled = false;
			/// <summary>
			/// Trace level logging is enabled when true.  Defaults to false.
			/// </summary>
			public static bool TraceEnabled = false;
			/// <summary>
			/// Information level logging is enabled when true.  Defaults to false.
			/// </summary>
			public static bool InfoEnabled = false;
			/// <summary>
			/// Warning level logging is enabled when true.  Defaults to false.
			/// </summary>
			public static bool WarningEnabled = false;
			/// <summary>
			/// Error level logging is enabled when true.  Defaults to false.
			/// </summary>
			public static bool ErrorEnabled = false;
			/// <summary>
			/// Exception level logging is enabled when true.  Defaults to false.
			/// </summary>
			public static bool ExceptionEnabled = false;
			/// <summary>
			/// SQL level logging is enabled when true.  Defaults to false.
			/// </summary>
			public static bool SQLEnabled = false;
			/// <summary>
			/// Create a reserved data block (by default, 1 GB) for close-to-full drive exception handling.
			/// </summary>
			public static bool ReserveSpace = true;		// always reserve space

			/// <summary>
			/// Gets a value indicating if any of the logging subsystems are enabled.
			/// </summary>
			public static bool AnyLoggingEnabled
			{
				get { return LogEnabled || InfoEnabled || WarningEnabled || ErrorEnabled || ExceptionEnabled || TraceEnabled || SQLEnabled; }
			}

			/// <summary>
			/// Sets global settings using the values currently provided by the settings files.
			/// </summary>
			public static void UseGlobalSettingsDefaults()
			{
				// Use a unique file name built from the process id and the UTC file time.
				FileName = Path.Combine(GlobalSettings.Application.GetPath(), string.Format("{1} - {0}.slg", DateTime.UtcNow.ToFileTimeUtc(), Process.GetCurrentProcess().Id));

				// Enable the logging levels requested by the application settings.
				LogEnabled |= GlobalSettings.Application.IsSet("LogAll");
				TraceEnabled |= GlobalSettings.Application.IsSet("LogTrace");
				InfoEnabled |= GlobalSettings.Application.IsSet("LogInfo");
				WarningEnabled |= GlobalSettings.Application.IsSet("LogWarning");
				ErrorEnabled |= GlobalSettings.Application.IsSet("LogError");
				ExceptionEnabled |= GlobalSettings.Application.IsSet("LogException");
				SQLEnabled |= GlobalSettings.Application.IsSet("LogSQL");
			}

			/// <summary>
			/// Causes the system logger to record all settings on the system.
			/// </summary>
			public static void ShowAllSettings()
			{
				GlobalSettings.Application.SetSetting("ShowAllSettings_");
				GlobalSettings.Application.SetSetting("LogAll_");
				GlobalSettings.Application.SetSetting("LogTrace_");
				GlobalSettings.Application.SetSetting("LogInfo_");
				GlobalSettings.Application.SetSetting("LogWarning_");
				GlobalSettings.Application.SetSetting("LogError_");
				GlobalSettings.Application.SetSetting("LogException_");
				GlobalSettings.Application.SetSetting("LogSQL_");
			}
			/// <summary>
			/// Gets or sets the name of the log file.  If the FileName is an .slg file, it must be Sage logging compatible.
			/// </summary>
			public static string FileName
			{
				get
				{
					return fileName;
				}
				set
				{
					fileName = value;
					if (Path.GetExtension(fileName).Equals(".slg", StringComparison.OrdinalIgnoreCase))
					{
						IsSageLoggingCompatible = true;
					}
				}
			}
			/// <summary>
			/// Gets or sets the name of the application that generated the log file.
			/// </summary>
			public static string ApplicationName { get; set; }
			/// <summary>
			/// Gets or sets the application version of the application that generated the log file.
			/// </summary>
			public static string ApplicationVersion { get; set; }
		}

		/// <summary>
		/// Windows Script Host shortcut interface.
		/// </summary>
		[ComImport, Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B"), TypeLibType(4160)]
		interface IWshShortcut
		{
			[DispId(0)]
			string FullName
			{
				[DispId(0)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
			}

			[DispId(1000)]
			string Arguments
			{
				[DispId(1000)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[DispId(1000)]
				[param: In, MarshalAs(UnmanagedType.BStr)]
				set;
			}

			[DispId(1001)]
			string Description
			{
				[DispId(1001)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[DispId(1001)]
				[param: In, MarshalAs(UnmanagedType.BStr)]
				set;
			}

			[DispId(1002)]
			string Hotkey
			{
				[DispId(1002)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[DispId(1002)]
				[param: In, MarshalAs(UnmanagedType.BStr)]
				set;
			}

			[DispId(1003)]
			string IconLocation
			{
				[DispId(1003)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[DispId(1003)]
				[param: In, MarshalAs(UnmanagedType.BStr)]
				set;
			}

			[DispId(1004)]
			string RelativePath
			{
				[DispId(1004)]
				[param: In, MarshalAs(UnmanagedType.BStr)]
				set;
			}

			[DispId(1005)]
			string TargetPath
			{
				[DispId(1005)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[DispId(1005)]
				[param: In, MarshalAs(UnmanagedType.BStr)]
				set;
			}

			[DispId(1006)]
			int WindowStyle
			{
				[DispId(1006)]
				get;
				[DispId(1006)]
				[param: In]
				set;
			}

			[DispId(1007)]
			string WorkingDirectory
			{
				[DispId(1007)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[DispId(1007)]
				[param: In, MarshalAs(UnmanagedType.BStr)]
				set;
			}

			[DispId(2000)]
			[TypeLibFunc(0x40)]
			void Load([In, MarshalAs(UnmanagedType.BStr)] string PathLink);

			[DispId(2001)]
			void Save();
		}

		static void CreateShortcut(string fileName, string targetPath, string arguments, string workingDirectory, string description, string hotkey, string iconPath)
		{
			var shortcut = ((IWshShortcut)(type.InvokeMember("CreateShortcut", System.Reflection.BindingFlags.InvokeMethod, null, shell, new object[] { fileName })));
			if ( shortcut != null)
			{
				shortcut.Description = description;
				shortcut.Hotkey = hotkey;
				shortcut.TargetPath = targetPath;
				shortcut.WorkingDirectory = workingDirectory;
				shortcut.Arguments = arguments;
				if (!string.IsNullOrEmpty(iconPath) && System.IO.File.Exists(iconPath))
				{
					shortcut.IconLocation = iconPath;
				}
				shortcut.Save();
			}
		}
	}
}

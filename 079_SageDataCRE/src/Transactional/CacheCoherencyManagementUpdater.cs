using System;
using System.IO;

namespace Sage.Data.CRE.Transactional
{
	// This class keeps track of changes to a single file, such as the
	// control file of the Accounting Database (CTL_R1.MKD). When the file
	// changes, the attached cache is reset.
	class CacheCoherencyManagementUpdater : IDisposable
	{
		#region CacheCoherencyManagementUpdater
		/// <summary>
		/// Watches one file and marks the cache for reset on each change. With a null cache or a
		/// missing file it stays inert and never raises events.
		/// </summary>
		public CacheCoherencyManagementUpdater( string watchFile, ICacheCoherencyControl cache)
		{
			_cache = cache;
			if(_cache == null)
			{	
				return;
			}

			if(!File.Exists(watchFile))
			{
				// The target file does not exist.
				return;
			}
			
			// Path and Filter are set before EnableRaisingEvents because the watcher needs a valid
			// directory to start.
			_watcher.Path = Path.GetDirectoryName(watchFile);
			_watcher.Filter = Path.GetFileName(watchFile);
			_watcher.EnableRaisingEvents = true;

			_watcher.Changed += new FileSystemEventHandler(OnFileChanged);

		}

		void Detach()
		{
			// Removing a new delegate works because delegate equality compares target and method.
			_watcher.Changed -= new FileSystemEventHandler(OnFileChanged);
		}
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			// A null watcher means Dispose already ran, so repeat calls do nothing.
			if(_watcher != null )
			{
				Detach();
				
				try
				{
					_watcher.Dispose();
				}
				catch(Exception)
				{ /* ignore problems on cleanup*/
				}

				_watcher = null;
			}
			GC.SuppressFinalize( this );
		}

		#endregion

		#region Event Handlers
		void OnFileChanged(object sender, FileSystemEventArgs e)
		{
			if(_cache != null)
			{
				// Raised on a thread-pool thread; Reset only sets a flag, and the reload runs
				// later on the connection's own calls.
				_cache.Reset();
			}
		}
		#endregion

		#region member variables
		ICacheCoherencyControl _cache;
		FileSystemWatcher _watcher = new FileSystemWatcher();
		#endregion
	}

	/// <summary>
	/// Watches a whole directory for created or deleted files and resets the cache, since those
	/// change which tables exist. A null cache or missing directory leaves it inert.
	/// </summary>
	class CacheCoherencyManager : IDisposable
	{
		#region CacheCoherencyManager
		public CacheCoherencyManager( string path , ICacheCoherencyControl cache)
		{
			_cache = cache;
			_path = path;
			if (_cache == null)
			{
				return;
			}

			if (!Directory.Exists(_path))
			{
				// The target directory does not exist.
				return;
			}

			Initialize();
		}

		void Initialize()
		{
			_pathWatcher.Filter = "*.*";
			_pathWatcher.Path = _path;
			_pathWatcher.EnableRaisingEvents = true;

			_pathWatcher.Created += new FileSystemEventHandler(OnFileCreated);
			_pathWatcher.Deleted += new FileSystemEventHandler(OnFileDeleted);
		}

		void Detach()
		{
			_pathWatcher.Created -= new FileSystemEventHandler(OnFileCreated);
			_pathWatcher.Deleted -= new FileSystemEventHandler(OnFileDeleted);
		}
		#endregion

		#region Event Handlers
		void CheckForReset(string name)
		{

			// Changes to the ~pvsw~.loc lock file do not trigger a reset.
			if (name.IndexOf("~pvsw~.loc", StringComparison.CurrentCultureIgnoreCase) != -1)
			{
				return;
			}

			if(_cache != null)
			{
				_cache.Reset();
			}
		}
		void OnFileCreated(object sender, FileSystemEventArgs e)
		{
			CheckForReset( e.Name );
		}
		void OnFileDeleted(object sender, FileSystemEventArgs e)
		{
			CheckForReset( e.Name );
		}
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			if (_pathWatcher != null)
			{
				Detach();
				
				try
				{
					_pathWatcher.Dispose();
				}
				catch(Exception)
				{ /* ignore problems on cleanup*/
				}

				_pathWatcher = null;
			}
			GC.SuppressFinalize( this );
		}
		#endregion
		#region member variables
		ICacheCoherencyControl _cache;
		FileSystemWatcher _pathWatcher = new FileSystemWatcher();
		string _path = "";
		#endregion

	}
}

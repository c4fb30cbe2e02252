using System;
using System.Globalization;
using System.Threading;

namespace Sage.Threading
{
	/// <summary>
	/// Holds a named, machine-wide mutex for the life of a using block.
	/// </summary>
	public sealed class GlobalMutex : IDisposable
	{
		readonly Mutex mutex;
		bool owned;

		/// <summary>
		/// Waits up to <paramref name="timeout"/> milliseconds for the mutex called <paramref name="name"/>.
		/// </summary>
		/// <exception cref="TimeoutException">The mutex was not released in time.</exception>
		public GlobalMutex(int timeout, string name)
		{
			mutex = new Mutex(false, name);
			try
			{
				owned = mutex.WaitOne(timeout);
			}
			catch (AbandonedMutexException)
			{
				owned = true;
			}
			if (!owned)
			{
				mutex.Dispose();
				throw new TimeoutException(string.Format(CultureInfo.InvariantCulture, "Timed out after {0} ms waiting for mutex {1}.", timeout, name));
			}
		}

		public void Dispose()
		{
			if (owned)
			{
				owned = false;
				mutex.ReleaseMutex();
				mutex.Dispose();
			}
		}
	}
}

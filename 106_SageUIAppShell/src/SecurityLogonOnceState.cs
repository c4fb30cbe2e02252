using System;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Tracks the security logon refresh state while one or more scopes are open.
	/// </summary>
	public class SecurityLogonOnceState : IDisposable
	{
		private static LOGON_STATE _state = LOGON_STATE.IGNORE;
		private static long _logonOnceCalls = 0L;

		public SecurityLogonOnceState()
		{
			// The first open scope resets the counter to one and moves the state to REFRESH_ONCE;
			// a nested scope only adds to the count.
			if (State == LOGON_STATE.IGNORE)
			{
				_logonOnceCalls = 1L;
				State = LOGON_STATE.REFRESH_ONCE;
			}
			else
			{
				_logonOnceCalls++;
			}
		}

		void IDisposable.Dispose()
		{
			// The count is static and shared by all instances, so the state returns to IGNORE only
			// when the last open scope is disposed. Two scopes give 2, then 1 (still
			// REFRESH_ONCE), then 0 (IGNORE).
			_logonOnceCalls--;
			if (!(_logonOnceCalls > 0L))
			{
				State = LOGON_STATE.IGNORE;
			}
		}

		/// <summary>
		/// Get or Set the current logon state.
		/// </summary>
		public static LOGON_STATE State
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// Available logon states.
		/// </summary>
		public enum LOGON_STATE
		{
			IGNORE = 0,
			REFRESH_ONCE = 1,
			DO_NOT_REFRESH = 2
		}
	}
}

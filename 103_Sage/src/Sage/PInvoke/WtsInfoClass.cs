namespace Sage.PInvoke
{
	/// <summary>
	/// The Terminal Services session facts that <see cref="Wtsapi32.WTSQuerySessionInformation"/> returns (WTS_INFO_CLASS).
	/// </summary>
	public enum WtsInfoClass
	{
		/// <summary>The session id, a 32-bit number.</summary>
		WTSSessionId = 4,
		/// <summary>The name of the session's user.</summary>
		WTSUserName = 5
	}
}

/*
 * Holds a security user's id, user name, password hash and Windows user in a private struct and
 * exposes each through a get/set property. It keeps the same begin/end loading flag as
 * SecurityRole.
 */
using System.Security.Cryptography;
using System.Security.Principal;
using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain
{
	public class SecurityUser : ISecurityUser, INotifyLoadData
	{
		#region ISecurityUser

		public string SecurityUserId
		{
			get { return currentData._SecurityUserId; }
			set { currentData._SecurityUserId = value; }
		}

		public string UserName
		{
			get { return currentData._UserName; }
			set { currentData._UserName = value; }
		}

		/// <summary>
		/// Stored and returned exactly as assigned; this class computes no hash itself.
		/// </summary>
		public string PasswordHash
		{
			get { return currentData._PasswordHash; }
			set { currentData._PasswordHash = value; }
		}

		public string WindowsUser
		{
			get { return currentData._WindowsUser; }
			set { currentData._WindowsUser = value; }
		}

		#endregion


		#region INotifyLoadData

		private bool _loadingData = false;

		public void BeginLoadData()
		{
			_loadingData = true;
		}

		public void EndLoadData()
		{
			_loadingData = false;
		}

		public bool HasDataLoaded()
		{
			return _loadingData;
		}
		#endregion

		private struct SecurityUserData
		{
			internal string _SecurityUserId;
			internal string _UserName;
			internal string _PasswordHash;
			internal string _WindowsUser;
		}
		/// <summary>
		/// Every string starts as null until the matching property is set.
		/// </summary>
		private SecurityUserData currentData = new SecurityUserData();
	}
}

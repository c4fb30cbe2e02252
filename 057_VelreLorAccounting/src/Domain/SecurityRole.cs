/*
 * Holds a security role's id and displayed flag in a private struct, plus a loading flag for
 * INotifyLoadData.
 */
using System.Security.Cryptography;
using System.Security.Principal;
using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain
{
	public class SecurityRole : ISecurityRole, INotifyLoadData
	{
		#region ISecuritRole

		/// <summary>
		/// The properties assign through the currentData field directly, which updates the struct
		/// in place; copying it into a local first would lose the write.
		/// </summary>
		public string SecurityRoleId
		{
			get { return currentData._SecurityRoleId; }
			set { currentData._SecurityRoleId = value; }
		}

		public bool Displayed
		{
			get { return currentData._Displayed; }
			set { currentData._Displayed = value; }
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

		/// <summary>
		/// Returns true only while a load is in progress.
		/// </summary>
		public bool HasDataLoaded()
		{
			return _loadingData;
		}
		#endregion

		private struct SecurityRoleData
		{
			internal string _SecurityRoleId;
			internal bool _Displayed;
		}
		private SecurityRoleData currentData = new SecurityRoleData();
	}
}

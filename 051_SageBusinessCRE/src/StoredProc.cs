/*
 * Builds the call strings for the formatting stored procedures. For a TimberlineOffice connection
 * it returns a bare procedure name, and the accounting ones also carry a CompanyId parameter
 * marker. Otherwise the name is prefixed with a resolved assembly path and type name. The two
 * paths are static fields set by every constructor call, so the static properties give the
 * resolved path only after some StoredProc has been built; before that, the path part formats as
 * empty.
 */
using System;
using Sage.Configuration;
using Sage.Data.Common;

namespace Sage.Business.CRE
{
	internal sealed class StoredProc
	{
		private ConnectionManager _connectionManager;

		public StoredProc(ConnectionManager manager)
		{
			_connectionManager = manager;
			// Each constructor call overwrites the shared static paths for all instances.
			acctPath = String.Format("{0};Sage.Business.CRE.FormattingServiceSP", 
                Paths.ResolveUrl(@"tsPath://Shared/Sage.Business.CRE.FormattingServiceSP.dll"));
			
            sysPath = string.Format("{0};Sage.Business.CRE.FormattingServiceSysSP", 
                Paths.ResolveUrl(@"tsPath://Shared/Sage.Business.CRE.FormattingServiceSysSP.dll"));
		}

		public string SystemKeyFieldsSp
		{
			get 
			{
				if(_connectionManager.IsTimberlineOfficeConnection)
				{
					return "Call spSysFields";
				}
				// Yields the shape "Call <resolved dll path>;<type name>;spSysFields".
				return String.Format("Call {0};spSysFields", sysPath);
			}
		}

		public string SystemSectionsSp
		{
			get 
			{
				if(_connectionManager.IsTimberlineOfficeConnection)
				{
					return "Call spSysSections";
				}
				return String.Format("Call {0};spSysSections", sysPath); 
			}
		}

		public string SystemCustomListsSp
		{
			get 
			{
				if(_connectionManager.IsTimberlineOfficeConnection)
				{
					return "Call spSysCustomLists";
				}
				return String.Format("Call {0};spSysCustomLists", sysPath); 
			}
		}

		public string AccountingSectionsSp
		{
			get 
			{
				if(_connectionManager.IsTimberlineOfficeConnection)
				{
					return "Call spSections [!Int32:@CompanyId]";
				}
				return String.Format("Call {0};spSections", acctPath);
			}
		}

		public string AccountingCustomListsSp
		{
			get
			{
				if(_connectionManager.IsTimberlineOfficeConnection)
				{
					return "Call spCustomLists [!Int32:@CompanyId]";
				}
				return String.Format("Call {0};spCustomLists", acctPath);
			}
		}

		// The following are needed for the static call to create the command provider
		// for AOF.  It will only be called when we are using a Sage Connection
		public static string StaticAccountingSectionsSp
		{
			get {return String.Format("Call {0};spSections", acctPath); }
		}

		public static string StaticAccountingCustomListsSp
		{
			get {return String.Format("Call {0};spCustomLists", acctPath); }
		}
		static private string acctPath;
		static private string sysPath;
	}
}

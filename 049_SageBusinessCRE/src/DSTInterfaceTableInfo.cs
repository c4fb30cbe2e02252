/*
 * Reads application interface definitions on the system connection, using an embedded SQL resource
 * streamed from a shared assembly. CreateFilter selects a row by source and destination
 * application. PopulateObjectFromRow turns the stored update type code into a posting setting.
 * This source is read-only: updates and removals are reported as not allowed, and writing a row
 * throws.
 */
using System;
using System.Data;
using Sage.Configuration;
using Sage.Data.AOF;
using Sage.Data.CRE;

namespace Sage.Business.CRE
{
	/// <summary>
	/// Class that defines information to get to the dst_interface table in the ts.dst file.
	/// </summary>
	class DSTInterfaceTableInfo : ITableInfo
	{
		#region Constructors

		public DSTInterfaceTableInfo()
		{
		}

		#endregion

		#region ITableInfo Members

		public IConnectionInfo ConnectionInfo
		{
			// Fetched from CurrentConnectionInfo on each read, rather than kept from a constructor
			// argument.
			get { return CurrentConnectionInfo.GetSystemInfo(); }
		}

		public string CommandString
		{
			// Names a stream, the embedded resource sys_embedded.sql and DSTInterfaceDef, instead
			// of a stored-procedure type.
			get { return string.Format("Call {0};stream;Sage.Business.CRE.sys_embedded.sql;DSTInterfaceDef", PathRegistrar.ResolveUrl("tsPath://Shared/Sage.Business.CRE.AppDataServices.dll")); }
		}

		public string CreateFilter(object data)
		{
			IAppInterface appInterface = data as IAppInterface;

			// These inline column names must match those read in PopulateObjectFromRow.
			string filter = string.Format("{0} = '{1}' AND {2} = '{3}'", "SOURCE_APPL", appInterface.SourceApplication, "DESTINATION_APPL", appInterface.DestinationApplication);
			return filter;
		}

		public bool CanUpdateData()
		{
			return false;
		}

		public bool CanRemoveData()
		{
			return false;
		}

		public void PopulateObjectFromRow(out object data, DataRow row)
		{
			data = new AppInterface();

			AppInterface appInterface = data as AppInterface;

			appInterface.SourceApplication = row["SOURCE_APPL"] as string;
			appInterface.DestinationApplication = row["DESTINATION_APPL"] as string;
			appInterface.ActivationRequired = Convert.ToBoolean(row["ACTIVATION_REQUIRED"]);
			appInterface.CreateEntries = Convert.ToBoolean(row["CREATE_ENTRIES"]);

			// UPDATE_TYPE 1 gives Automatic, and 2 or 3 gives Manual. Any other value leaves
			// PostingSetting as the new AppInterface set it.
			int updateType = Convert.ToInt32(row["UPDATE_TYPE"]);

			switch (updateType)
			{
				case 1:
					appInterface.PostingSetting = PostingSettingEnum.Automatic;
					break;

				case 2:
				case 3:
					appInterface.PostingSetting = PostingSettingEnum.Manual;
					break;
			}

			// No column is read for control totals, so rows from this source always get false.
			appInterface.ControlTotals = false;
		}

		public void PopulateRowFromObject(DataRow row, object data)
		{
			// Always throws, in line with CanUpdateData and CanRemoveData returning false.
			throw new ApplicationException("Changes can not be written to the ts.dst file.");
		}

		#endregion
	}
}

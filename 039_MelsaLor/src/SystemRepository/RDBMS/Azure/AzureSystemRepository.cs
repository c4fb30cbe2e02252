/*
 * Exports to MEF an Azure SQL variant of the SQL system repository as one shared instance with
 * server-type metadata. It differs only in the connection it supplies.
 */
using System.ComponentModel.Composition;
using MelsaLor.Framework;
using MelsaLor.SystemRepository.RDBMS.SQL;
using MelsaLor.Azure;

namespace MelsaLor.SystemRepository.RDBMS.Azure
{
	[Export(typeof(ISystemRepository))]
	[PartCreationPolicy(CreationPolicy.Shared)]
	[ExportMetadata("ServerType", "D968E96F-91DC-414D-9FD8-AEF2926C9A18|AZSQL|[AZSQL] AzureSQL")]
	public class AzureSystemRepository : SQLSystemRepository
	{
		public AzureSystemRepository()
		{
		}

		public override IConnection Connection
		{
			// Each read creates a new AzureConnection, so opens go through its retry loop.
			get { return new AzureConnection(); }
		}
	}
}

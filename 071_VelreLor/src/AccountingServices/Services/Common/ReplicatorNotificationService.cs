using System;
using System.Collections.Generic;

using Microsoft.Practices.Unity;

using Sage.BISQL;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;

namespace VelreLor.AccountingServices.Services.Common
{
  /// <summary>
  /// This service will provide a central location for all of the replication pings
  /// </summary>
  public class ReplicatorNotificationService : IReplicatorNotificationService
  {
    private readonly ISQLConnection _sqlConnect;
    private readonly IServer _server;

    public ReplicatorNotificationService(IUnityContainer container)
    {
      // The concrete server is needed later because WaitForReplicationOfPervasiveRecord is called
      // on Server, not on IServer.
      _server = container.Resolve<IServer>();
      _sqlConnect = container.Resolve<ISQLConnection>();
    }

    /// <summary>
    /// This will send off a replication notification to the replicator when given a rowid.
    /// </summary>
    /// <param name="pervasiveTableName">Pervasive table name to check</param>
    /// <param name="rowID">Row ID to check</param>
    /// <param name="rowVersion">Row Version to check. It is important to get this information prior to an update so it can be compared in the replicator</param>
    /// <param name="action">The action taking place</param>
    /// <param name="replicationTimeout">An optional replication timeout that, if null, will default to the value in any configs</param>
    public bool NotifyReplicator(string pervasiveTableName, string rowID, string rowVersion, ReplicatorAction action, int? replicationTimeout = null)
    {
      Guid guidID;
      // A rowID that is not a GUID sends no notification and returns false.
      if (Guid.TryParse(rowID, out guidID))
      {
        // The dictionary is local and never leaves this method, so filling it has no effect beyond
        // this call.
        var tempDictionary = new Dictionary<string, List<Tuple<string, Guid>>>();
        List<Tuple<string, Guid>> replicationList;

        if (!tempDictionary.TryGetValue(pervasiveTableName, out replicationList))
        {
          replicationList = new List<Tuple<string, Guid>>();
          tempDictionary.Add(pervasiveTableName, replicationList);
        }
        // The action code is the first letter of the enum name, for example "D" for Delete; an
        // empty name would make Substring throw.
        replicationList.Add(new Tuple<string, Guid>(action.ToString().Substring(0, 1), guidID));
        return NotifyReplicator(pervasiveTableName, guidID, rowVersion, action, replicationTimeout);
      }
      return false;
    }

    /// <summary>
    /// This will send off a replication notification to the replicator when given a row guid.
    /// </summary>
    /// <param name="pervasiveTableName">Pervasive table name to check</param>
    /// <param name="rowID">Row ID to check</param>
    /// <param name="rowVersion">Row Version to check. It is important to get this information prior to an update so it can be compared in the replicator</param>
    /// <param name="action">The action taking place</param>
    /// <param name="replicationTimeout">An optional replication timeout that, if null, will default to the value in any configs</param>
    public bool NotifyReplicator(string pervasiveTableName, Guid rowID, string rowVersion, ReplicatorAction action, int? replicationTimeout = null)
    {
      // Database can be for repopre or the normal companyCode DB, 
      // depending on which ISQLConnection instance it was initialized with
      if (_sqlConnect?.Database == null)
        return false;

      int replicationTimeoutMS;
      // A null timeout falls back to the configured value; if that is not an integer, the call
      // returns false without waiting.
      if (replicationTimeout == null)
      {
        string replicationTimeoutString = ServiceConfig.ReplicationTimeout;
        if (!int.TryParse(replicationTimeoutString, out replicationTimeoutMS))
          return false;
      }
      else
      {
        replicationTimeoutMS = replicationTimeout.Value;
      }

      // The cast throws if the container resolved some other IServer; a Delete action makes the
      // replicator wait for the row to disappear rather than for a new version.
      return ((Server)_server).WaitForReplicationOfPervasiveRecord(
          _sqlConnect?.Database,
          pervasiveTableName,
          rowID,
          rowVersion,
          replicationTimeoutMS,
          action == ReplicatorAction.Delete,
          1000);
    }
  }
}

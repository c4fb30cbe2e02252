/*
 * Reads and writes byte values by string key through [Security] procedures and a scalar function
 * in the instance's configuration database. Every public method goes through RunCommand, which
 * logs in with the fixed storage login, opens one connection and one transaction per call, runs
 * the command and commits. Bytes are passed through unchanged, and any encryption is up to the
 * caller.
 */
using System;
using Sage.Diagnostics;
using Sage.Environment;

namespace Sage.BISQL.StoredProcedureExecutors.Security
{
  /// <summary>Stored data value which is encrypted by the SQL server.</summary>
  public static class SecuredAccountStorage
  {
    private const string SageSecuredAccountStorageUserPassword = "<SECURED_ACCOUNT_STORAGE_PASSWORD>";
    private const string SageSecuredAccountStorageUserName = "Sage≡SecuredAccountStorage";

    public const string ScalarFunctionHasSecuredValue = "[Security].[HasSecuredValue]";
    public const string StoredProcedureRetrieveSecuredValue = "[Security].[RetrieveSecuredValue]";
    public const string StoredProcedureStoreSecuredValue = "[Security].[StoreSecuredValue]";
    public const string StoredProcedureClearSecuredAccountStorage = "[Security].[ClearSecuredAccountStorage]";

    public static void ClearSecuredAccountStorage(string instanceName)
    {
      RunCommand(instanceName, command =>
      {
        command.ExecuteStoredProcedure(StoredProcedureClearSecuredAccountStorage);
      });
    }

    public static bool HasSecuredValue(string instanceName, string key)
    {
      bool result = false;
      RunCommand(instanceName, command =>
      {
        command.SetParameter("@Key", key);
        // The scalar result is cast straight to bool, so a NULL return from the function would
        // throw InvalidCastException.
        result = (bool) command.ExecuteScalar($@"SELECT {ScalarFunctionHasSecuredValue}(@Key);");
      });
      return result;
    }

    public static byte[] RetrieveSecuredValue(string instanceName, string key)
    {
      byte[] result = null;
      RunCommand(instanceName, command =>
      {
        command.SetParameter("Key", key);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(StoredProcedureRetrieveSecuredValue))
        {
          // Returns null when the procedure yields no row; only the first column of the first row
          // is read.
          if (reader.HasRows)
          {
            if (reader.Read())
            {
              result = (byte[]) reader.SqlDataReader[0];
            }
          }
        }
      });
      return result;
    }

    public static void StoreSecuredValue(string instanceName, string key, byte[] value)
    {
      RunCommand(instanceName, command =>
      {
        command.SetParameter("Key", key);
        command.SetParameter("Value", value);
        command.ExecuteStoredProcedure(StoredProcedureStoreSecuredValue);
      });
    }

    /// <summary>
    /// Commit is reached only when the action returns without throwing. Results leave through the
    /// action's closure, as in HasSecuredValue and RetrieveSecuredValue.
    /// </summary>
    private static void RunCommand(string instanceName, Action<Sage.SQL.Command> action)
    {
      using (Sage.SQL.Server server = Server_Extensions.GetServer(instanceName, SageSecuredAccountStorageUserName, SageSecuredAccountStorageUserPassword))
      {
        using (Sage.SQL.Database db = server.GetConfigurationDatabase())
        using (Sage.SQL.Connection connection = db.CreateConnection())
        using (Sage.SQL.Transaction transaction = connection.BeginTransaction())
        {
          using (Sage.SQL.Command command = transaction.CreateCommand())
          {
            action(command);
          }
          transaction.Commit();
        }
      }
    }
  }
}

/*
 * Provides SQL connections for a fixed set of service accounts, each picked by an account type and
 * opened with SQL authentication. GetServerForSecuredAccount first checks that the calling
 * assembly outside this one carries the same public key. It then reads the account's password from
 * SecuredAccountData, running InitializeSecuredAccount first when nothing is stored yet.
 * Initialization logs in with an initializer login, runs a per-type stored procedure, and stores
 * the two returned values: the account password and the next initializer password. All accounts
 * use CurrentUser protection except MobileDashboard, which uses LocalMachine.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using Sage.Diagnostics;

namespace Sage.BISQL.SecuredAccounts
{
  /// <summary>Manages the installation of the secured accounts.</summary>
  public static class SecuredAccountManager
  {
    /// <summary>
    /// Each name is the suffix of the login name, the initializer login name and the
    /// Initialize…SecuredAccount procedure. The paired default password is used only until an
    /// initializer password has been stored.
    /// </summary>
    private const string Cre300ApiAccountName = "CRE300API";
    private const string Cre300ApiAccountDefaultPass =
      "<CRE300API_ACCOUNT_DEFAULT_PASSWORD>";
    private const string MobileAccountName = "Mobile";
    private const string MobileAccountDefaultPass =
      "<MOBILE_ACCOUNT_DEFAULT_PASSWORD>";
    private const string HangFireAccountName = "HangFire";
    private const string HangFireAccountDefaultPass =
      "<HANGFIRE_ACCOUNT_DEFAULT_PASSWORD>";
    private const string ReplicatorAccountName = "Replicator";
    private const string ReplicatorAccountDefaultPass =
      "<REPLICATOR_ACCOUNT_DEFAULT_PASSWORD>";
    private const string RemotePrintAccountName = "RemotePrint";
    private const string RemotePrintAccountDefaultPass =
      "<REMOTEPRINT_ACCOUNT_DEFAULT_PASSWORD>";
    private const string MobileDashboardAccountName = "MobileDashboard";
        private const string MobileDashboardAccountDefaultPass =
            "<MOBILEDASHBOARD_ACCOUNT_DEFAULT_PASSWORD>";
    private const string TrendingSchedulerAccountName = "TrendingScheduler";
        private const string TrendingSchedulerAccountDefaultPass =
            "<TRENDINGSCHEDULER_ACCOUNT_DEFAULT_PASSWORD>";

    /// <summary>
    /// Used wherever no scope is passed explicitly; changing it moves lookups to different keys and
    /// entropy, so existing stored values would no longer be found.
    /// </summary>
    private static DataProtectionScope ProtectionScope
    {
      get
      {
        return DataProtectionScope.CurrentUser;
      }
    }

    /// <summary>
    /// Turns off multiple active result sets and assigns ExecuteAsLogin from the login that
    /// AuthorizationToken resolves for the token.
    /// </summary>
    public static Sage.SQL.Server GetServerForCRE300API(string instanceName, Guid authenticationToken)
    {
      Sage.SQL.Server result = GetServerForSecuredAccount(instanceName, Cre300ApiAccountName, Cre300ApiAccountDefaultPass);
      result.Csb.MultipleActiveResultSets = false;
      result.ExecuteAsLogin = AuthorizationToken.GetExecuteAsLoginFromAuthenticationToken(instanceName, authenticationToken);
      return result;
    }

      /// <summary>
      /// Same steps as GetServerForCRE300API, for the Mobile account.
      /// </summary>
      public static Sage.SQL.Server GetServerForMobile(string instanceName, Guid authenticationToken)
      {
      Sage.SQL.Server result = GetServerForSecuredAccount(instanceName, MobileAccountName, MobileAccountDefaultPass);
      result.Csb.MultipleActiveResultSets = false;
      result.ExecuteAsLogin = AuthorizationToken.GetExecuteAsLoginFromAuthenticationToken(instanceName, authenticationToken);
      return result;
    }

      /// <summary>
      /// LocalMachine scope keys and encrypts this account's values by machine name, so every
      /// Windows user on that machine resolves the same stored password.
      /// </summary>
      public static Sage.SQL.Server GetServerForMobileDashboard(string instanceName)
      {
          Sage.SQL.Server result = GetServerForSecuredAccount(
                               instanceName,
                               MobileDashboardAccountName,
                               MobileDashboardAccountDefaultPass,
                               DataProtectionScope.LocalMachine);
                return result;
    }

      public static Sage.SQL.Server GetServerForHangFire(string instanceName)
      {
      Sage.SQL.Server result = GetServerForSecuredAccount(instanceName, HangFireAccountName,
        HangFireAccountDefaultPass);
      return result;
    }
      public static Sage.SQL.Server GetServerForRemotePrint(string instanceName)
      {
      Sage.SQL.Server result = GetServerForSecuredAccount(instanceName, RemotePrintAccountName,
        RemotePrintAccountDefaultPass);
      return result;
    }

      public static Sage.SQL.Server GetServerForTrendingScheduler(string instanceName)
      {
          Sage.SQL.Server result = GetServerForSecuredAccount(instanceName, TrendingSchedulerAccountName,
                               TrendingSchedulerAccountDefaultPass);
          return result;
      }

      public static Sage.SQL.Server GetServerForReplicator(string instanceName)
      {
      Sage.SQL.Server result = GetServerForSecuredAccount(instanceName, ReplicatorAccountName,
        ReplicatorAccountDefaultPass);
      return result;
    }
    
      
      /// <summary>
      /// Despite its name, this initializes only the Replicator account, with the default
      /// CurrentUser scope, and it runs even when a password is already stored.
      /// </summary>
      internal static void InitializeAllResetSageSqlLogins(string instanceName)
      {
      InitializeSecuredAccount(instanceName, ReplicatorAccountName,
        ReplicatorAccountDefaultPass);
    }

    private static Sage.SQL.Server GetServerForSecuredAccount(string instanceName, string type, string initialPassword)
    {
      return GetServerForSecuredAccount(instanceName, type, initialPassword, ProtectionScope);
    }

    /// <summary>
    /// Throws InvalidOperationException when the first caller outside this assembly has a different
    /// public key. A call chain that never leaves this assembly compares the assembly with itself
    /// and passes.
    /// </summary>
    private static Sage.SQL.Server GetServerForSecuredAccount(string instanceName, string type, string initialPassword, DataProtectionScope dataProtectionScope)
    {
      if (!Assembly.GetExecutingAssembly().GetName().GetPublicKey().SequenceEqual(GetOutsideCallingAssembly().GetName().GetPublicKey()))
      {
        throw new InvalidOperationException("Sage Internal Use Only");
      }

      // For type HangFire, the login name is the fixed prefix followed by HangFire; the same
      // string is the storage key holding that login's password.
      string isqlLoginName = @"Sage≡" + type;
      // Only the first request per key and scope triggers initialization; later requests just read
      // the stored value.
      if (!SecuredAccountData.HasSecuredValue_LocalAppData(instanceName, isqlLoginName, dataProtectionScope))
      {
        InitializeSecuredAccount(instanceName, type, initialPassword, dataProtectionScope);
      }

      string isqlLoginPassword = SecuredAccountData.RetrieveSecuredValue_LocalAppData(instanceName, isqlLoginName, dataProtectionScope);
      return Server_Extensions.GetServer(instanceName, SQL.Server.Authentication.Sql, isqlLoginName, isqlLoginPassword, SQL.Server.Language.English);
    }

    /// <summary>
    /// Walks the stack from the innermost frame and returns the assembly of the first method
    /// declared outside this assembly. Frames without a method or declaring type are skipped, and
    /// the executing assembly is returned if none qualifies.
    /// </summary>
    private static Assembly GetOutsideCallingAssembly()
    {
      Assembly executing = Assembly.GetExecutingAssembly();
      foreach (System.Diagnostics.StackFrame frame in new System.Diagnostics.StackTrace().GetFrames())
      {
        MethodBase method = frame.GetMethod();
        if (method != null && method.DeclaringType != null && method.DeclaringType.Assembly != executing)
        {
          return method.DeclaringType.Assembly;
        }
      }
      return executing;
    }

    private static void InitializeSecuredAccount(string instanceName, string type, string password)
    {
      InitializeSecuredAccount(instanceName, type, password, ProtectionScope);
    }

    private static void InitializeSecuredAccount(string instanceName, string type, string password, DataProtectionScope dataProtectionScope)
    {
      string isqlLoginName = @"Sage≡" + type;
      // For type Mobile, this is the prefix plus SecuredMobileAccountInitializer. It is both the
      // SQL login that runs the initializer and the storage key for that login's password.
      string isqlLoginPasswordName = @"Sage≡Secured" + type + @"AccountInitializer";
      Log.Information(string.Format(@"Initializing {0} secured accounts on {1} with scope {2}", type, instanceName, dataProtectionScope));
      // A stored initializer password overrides the default passed in, because each successful run
      // replaces it with the value from column 1.
      if (SecuredAccountData.HasSecuredValue_LocalAppData(instanceName, isqlLoginPasswordName, dataProtectionScope))
      {
        Log.Information(@"Using existing password");
        password = SecuredAccountData.RetrieveSecuredValue_LocalAppData(instanceName, isqlLoginPasswordName, dataProtectionScope);
        // Only the length is logged, so the password itself stays out of the log.
        Log.Information(@"Retrieved password of length " + password.Length);
      }
      else
      {
        Log.Information(@"Using initial password");
      }

      // The procedure name is built from the type, so each account type needs its own Initialize
      // procedure on the server.
      using (Sage.SQL.Server server = Server_Extensions.GetServer(instanceName, isqlLoginPasswordName, password))
      {
        using (Sage.SQL.Database db = server.GetConfigurationDatabase())
        using (Sage.SQL.Connection connection = db.CreateConnection())
        using (Sage.SQL.Transaction transaction = connection.BeginTransaction())
        {
          using (Sage.SQL.Command command = transaction.CreateCommand())
          using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure(@"[Security].[Initialize" + type + @"SecuredAccount]"))
          {
            // Column 0 becomes the account password that GetServerForSecuredAccount reads back,
            // and column 1 becomes the next initializer password. If no row comes back, nothing is
            // stored.
            if (reader.HasRows && reader.Read())
            {
              // Each store opens its own storage connection through SecuredAccountStorage,
              // separate from this transaction.
              SecuredAccountData.StoreSecuredValue_LocalAppData(instanceName, isqlLoginName, reader.GetString(0), dataProtectionScope);
              Log.Information(isqlLoginName + @" has been initialized");

              SecuredAccountData.StoreSecuredValue_LocalAppData(instanceName, isqlLoginPasswordName, reader.GetString(1), dataProtectionScope);
              Log.Information(isqlLoginPasswordName + @" has been initialized");
            }
          }

          // Runs after the reader is disposed, whether or not a row was returned.
          transaction.Commit();
        }
      }
    }
  }
}

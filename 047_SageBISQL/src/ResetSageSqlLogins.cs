namespace Sage.BISQL
{
  using Microsoft.Web.Administration;
  using Sage.SQL;
  using Sage.Diagnostics;
  using SecuredAccounts;
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Globalization;
  using System.IO;
  using System.Linq;
  using System.ServiceProcess;
  using System.Threading;

  /// <summary>
  /// Utility module to handle the resetting of the various 300 CRE dedicated SQL logins.
  /// </summary>
  public static class ResetSageSqlLogins
  {
    /// <summary>
    /// Result codes returned by the reset of the dedicated SQL logins.
    /// </summary>
    public enum ReturnCode
    {
      /// <summary>
      /// Indicates success.
      /// </summary>
      Success = 0,

      /// <summary>
      /// Indicates the specified SQL instance name is not valid.
      /// </summary>
      ErrorBadSqlInstance = -2,

      /// <summary>
      /// Indicates the specified SQL login is not a member of the "sysadmin" role.
      /// </summary>
      ErrorLoginNotSysAdmin = -3,

      /// <summary>
      /// Indicates failure to start a required service.
      /// </summary>
      ErrorServicesFailed = -4
    }

    private static readonly string[] Cre300AppPaths = new string[] { "/WebAPI", "/API", "/MobileDashboard" };
    private static readonly string[] SageServices = new string[] { "SageWorkerEngine", "SageRemotePrint", "Sage Remote Print" };

    /// <summary>
    /// High-level method to reset the dedicated SQL logins on the given SQL instance to their defaults.
    /// </summary>
    /// <param name="instance">The name of the targeted SQL instance.</param>
    /// <param name="forceLogs">Specify true to log to the parent console in addition to the debug console.</param>
    /// <param name="login">The user login for the SQL installation.</param>
    /// <param name="password">The user password for the SQL installation.</param>
    /// <returns>Returns ReturnCode.Success or a fail-code.</returns>
    public static int ResetSageSqlLoginsToDefault(string instance, string login, string password, bool forceLogs = false)
    {
      //Enable the Sage.Diagnostics logger for writing SQL commands to the standard output.
      if (!Log.Settings.LogEnabled && forceLogs)
      {
        // The logger is closed and opened again so that the enabled setting takes effect. This
        // happens only when logging was off and forceLogs is true.
        Log.Close();
        Log.Settings.LogEnabled = true;
        Log.Initialize();
      }

      Log.Information("Title: “ResetSageSQLLogins”");
      Log.Information("SQL Instance name: “" + instance + "”.");
      Log.Information("SQL Login: “" + login + "”.");
      // The password is never written to the log. Only a masked placeholder is logged.
      Log.Information("SQL Password: “■■■■■■■■■”. [Redacted]");

      // The server is disposed after the reset, whatever result is returned.
      using (Server server = new Server(instance, login, password))
      {
        /* Default 300 CRE SQL Login names: */
        //Sage≡SecuredCRE300APIAccountInitializer
        //Sage≡SecuredMobileAccountInitializer
        //Sage≡SecuredHangFireAccountInitializer
        //Sage≡SecuredRemotePrintAccountInitializer
        //Sage≡SecuredMobileDashboardAccountInitializer
        //Sage≡SecuredTrendingSchedulerAccountInitializer
        //Sage≡SecuredReplicatorAccountInitializer
        ReturnCode returnCode = ResetSageSqlLoginsToDefault(server);
        Log.Information("Finished with result " + returnCode);
        // The enum values are returned as plain ints: 0 for success and negative values for
        // failures.
        return (int)returnCode;
      }
    }

    /// <summary>
    /// This utility is designed for internal use by the Sage 300 CRE development team to reset or restore the dedicated SQL login accounts for each of the Sage 300 CRE components. 
    /// After the execution of this utility, the machine and Sage 300 CRE environment will be restored to default, including:
    ///  - Delete dedicated Sage SQL Login encrypted credentials from all previously configured files on the machine.
    ///  - Remove all persisted Sage 300 CRE SQL dedicated credentials from the previously configured surrogate data source.
    ///  - Reset all dedicated Sage 300 CRE SQL user login credentials to the Sage 300 CRE default.
    /// The following dedicated Sage SQL Logins will be reset to their default passwords:
    /// Sage 300 CRE API
    /// DEFAULT USERNAME:	Sage≡SecuredCRE300APIAccountInitializer
    ///
    /// Sage 300 CRE Mobile
    /// DEFAULT USERNAME:	Sage≡SecuredMobileAccountInitializer
    /// 
    /// Sage 300 CRE Scheduler / Highfire
    /// DEFAULT USERNAME:	Sage≡SecuredHangFireAccountInitializer
    ///
    /// Sage 300 CRE Remote Print
    /// DEFAULT USERNAME:	Sage≡SecuredRemotePrintAccountInitializer
    ///
    /// Sage 300 CRE Mobile Dashboard
    /// DEFAULT USERNAME:	Sage≡SecuredMobileDashboardAccountInitializer
    ///
    /// Sage 300 CRE Trending Scheduler
    /// DEFAULT USERNAME:	Sage≡SecuredTrendingSchedulerAccountInitializer
    ///
    /// Sage 300 CRE Replicator
    /// DEFAULT USERNAME:	Sage≡SecuredReplicatorAccountInitializer
    /// </summary>
    /// <param name="server">The SQL Server instance name.</param>
    /// <returns><c>ReturnCode.Success</c> if successful, or an error code;</returns>
    public static ReturnCode ResetSageSqlLoginsToDefault(Server server)
    {
      ReturnCode validate = ValidateSqlServerConnection(server);
      if (validate != ReturnCode.Success)
      {
        return validate;
      }

      // If a service cannot be stopped, the run ends here, before any pool, login or file has been
      // touched.
      try
      {
        // Stop all Sage 300 CRE Services that require use of the dedicated SQL logins (i.e. SageWorkerEngine, SageRemotePrint).
        StopSageServices(ResetSageSqlLogins.SageServices);
      }
      catch (Exception exception)
      {
        Log.Error(exception.Message);
        return ReturnCode.ErrorServicesFailed;
      }

      // Stop all Sage 300 CRE IIS Application Pools that require use of the dedicated SQL logins (i.e. /WebAPI, /API, and /MobileDashboard).
      IEnumerable<string> appPoolsStopped = StopIisApplicationPools(ResetSageSqlLogins.Cre300AppPaths);

      // Reset all the dedicated SQL logins to their default values.
      ResetSqlLogins(server);

      // Delete all cached and persisted SQL logins from the environment (Registry and files).
      DeletePersistedSqlLogins(server);

      // Delete MobileDashboard izendadb.config.
      DeleteMobileDashboardConfig();

      // We need to make sure WAS is running before we start the IIS Application Pools
      Sage.Environment.Service.EnsureServiceIsRunning("WAS", TimeSpan.FromMinutes(1));

      // Re-start all Sage 300 CRE IIS Application Pools that were stopped (i.e. /WebAPI, /API, /MobileDashboard).
      StartIisApplicationPools(appPoolsStopped);

      // The pools are already running again at this point, so a service failure here returns an
      // error code after the reset has finished.
      try
      {
        //Re-start the Sage 300 CRE services that were stopped previously.
        StartSageServices(ResetSageSqlLogins.SageServices);
      }
      catch (Exception exception)
      {
        Log.Error(exception.Message);
        return ReturnCode.ErrorServicesFailed;
      }

      return ReturnCode.Success;
    }
    
    private static void DeleteMobileDashboardConfig()
    {
      using (ServerManager iisManager = new ServerManager())
      {
        // The site check uses the exact, case-sensitive name CRE300, while the pool methods
        // compare names ignoring case.
        if(!iisManager.Sites.Any(x => x.Name.Equals("CRE300")))
        {
          Log.Warning(Properties.Resources.Warning_CRE300IISNotFound);
          return;
        }

        Microsoft.Web.Administration.Application mobileDashboardApp = iisManager.Sites["CRE300"]?.Applications["/MobileDashboard"];
        if (mobileDashboardApp == null)
        {
          Log.Warning(Properties.Resources.Warning_CRE300IISNotFound);
          return;
        }

        // This file is removed after the logins are reset and before the pools restart, so the
        // dashboard does not start again on stale connection settings. It is recreated the next
        // time it is needed.
        const string fileName = "izendadb.config";

        // The physical path may contain environment variables such as %SystemDrive%, so it is
        // expanded before the file name is added.
        var dirPath = System.Environment.ExpandEnvironmentVariables(mobileDashboardApp.VirtualDirectories["/"].PhysicalPath);
        var filePath = Path.Combine(dirPath, fileName);
        Log.Information(dirPath);

        if (File.Exists(filePath))
        {
          //There is an issue with the config file being overwritten by Teltera on a Sage 300 startup. Because item was reset,
          //Teltera will take the reset data and do its own thing with it, going against the config file. So this file has to go
          //before items are reset as well. 
          //The system will repopulate the TelteraDB.config file once the SqlOperations class is
          //instantiated next time.
          try
          {
            File.Delete(filePath);
          }
          catch (IOException e)
          {
            Log.Error(string.Format(CultureInfo.InvariantCulture, Sage.BISQL.Properties.Resources.FailedToRemoveTelteraConfig, filePath));
            Log.Error(e.ToString());
          }
          catch (UnauthorizedAccessException e)
          { 
            Log.Error(string.Format(CultureInfo.InvariantCulture, Sage.BISQL.Properties.Resources.FailedToRemoveTelteraConfig, filePath));
            Log.Error(e.ToString()); 
          }
        }
      }
    }

    private static void DeletePersistedSqlLogins(Server server)
    {
      try
      {
        // Failures here are logged and suppressed, so that the settings files below are still
        // deleted.
        DeleteSqlLogins(server.DataSource);
      }
      catch (Exception exception)
      {
        //Failure is acceptably supressed in cases where the container 'Settings.ps' does not exist or cannot be accessed.
        Log.Exception(
          exception,
          "Failed to delete database-peristed protected storage."
          + " This is completely nominal behavior for Sage 300 CRE version 17.1.x.");
      }

      DeleteSqlLoginFiles();
    }

    private static void DeleteSqlLogins(string instanceName)
    {
      Log.Information("Attempting to delete Sage SQL secured account logins.");
      try
      {
        // This function will delete the database-persisted protected storage kept in the Settings.ps database identified by the SQL Instance.
        SecuredAccountData.ClearSecuredAccounts(instanceName);
        Log.Information("   Successfully deleted Sage 300 CRE dedicated SQL logins.");
      }
      catch (Exception exception)
      {
        Log.Exception(exception, "   Failed to delete Sage 300 CRE dedicated SQL logins.");
      }
    }

    private static void DeleteSqlLoginFiles()
    {
      Log.Information("Attempting to delete SQL login files.");

      // The Create option makes sure the common application data path resolves even if the folder
      // does not exist yet. The whole Sage\Settings tree is deleted recursively.
      string settings = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData, System.Environment.SpecialFolderOption.Create), "Sage", "Settings");

      if (Directory.Exists(settings))
      {
        // Failures from this delete are logged, so that the stopped pools and services are still restarted.
        try
        {
          Directory.Delete(settings, true);
          Log.Information("   Successfully deleted SQL login files.");
        }
        catch (IOException exception)
        {
          Log.Exception(exception, "   Failed to delete SQL login files.");
        }
        catch (UnauthorizedAccessException exception)
        {
          Log.Exception(exception, "   Failed to delete SQL login files.");
        }
      }
      else
      {
        Log.Information("   No SQL login files exist.");
      }
    }

    // Change the login password on the SQL instance for each dedicated SQL login.
    private static bool ResetSqlLogins(Server server)
    {
      // Each login is reset in its own try block, so one failure does not stop the others. The
      // result is false if any reset failed.
      bool success = true;
      Log.Information("Attempting to reset Sage 300 CRE dedicated SQL logins.");

      using (Database sqlMasterDatabase = server.GetMasterDatabase())
      {
        try
        {
          Log.Information("   Attempting to reset SQL login: “Sage≡SecuredCRE300APIAccountInitializer”.");
          sqlMasterDatabase.ExecuteNonQuery("ALTER LOGIN [Sage≡SecuredCRE300APIAccountInitializer] WITH PASSWORD = N'API_ACCOUNT_DEFAULT_PASSWORD_PLACEHOLDER';");
          Log.Information("      Successfully reset SQL login: “Sage≡SecuredCRE300APIAccountInitializer”.");
        }
        catch (Exception exception)
        {
          Log.Exception(exception, "      Failed to reset SQL login: “Sage≡SecuredCRE300APIAccountInitializer”.");
          success = false;
        }

        try
        {
          Log.Information("   Attempting to reset SQL login: “Sage≡SecuredMobileAccountInitializer”.");
          sqlMasterDatabase.ExecuteNonQuery("ALTER LOGIN [Sage≡SecuredMobileAccountInitializer] WITH PASSWORD = N'MOBILE_ACCOUNT_DEFAULT_PASSWORD_PLACEHOLDER';");
          Log.Information("      Successfully reset SQL login: “Sage≡SecuredMobileAccountInitializer”.");
        }
        catch (Exception exception)
        {
          Log.Exception(exception, "      Failed to reset SQL login: “Sage≡SecuredMobileAccountInitializer”.");
          success = false;
        }

        try
        {
          Log.Information("   Attempting to reset SQL login: “Sage≡SecuredHangFireAccountInitializer”.");
          sqlMasterDatabase.ExecuteNonQuery("ALTER LOGIN [Sage≡SecuredHangFireAccountInitializer] WITH PASSWORD = N'HANGFIRE_ACCOUNT_DEFAULT_PASSWORD_PLACEHOLDER';");
          Log.Information("      Successfully reset SQL login: “Sage≡SecuredHangFireAccountInitializer”.");
        }
        catch (Exception exception)
        {
          Log.Exception(exception, "      Failed to reset SQL login: “Sage≡SecuredHangFireAccountInitializer”.");
          success = false;
        }

        try
        {
          Log.Information("   Attempting to reset SQL login: “Sage≡SecuredRemotePrintAccountInitializer”.");
          sqlMasterDatabase.ExecuteNonQuery("ALTER LOGIN [Sage≡SecuredRemotePrintAccountInitializer] WITH PASSWORD = N'REMOTE_PRINT_ACCOUNT_DEFAULT_PASSWORD_PLACEHOLDER';");
          Log.Information("      Successfully reset SQL login: “Sage≡SecuredRemotePrintAccountInitializer”.");
        }
        catch (Exception exception)
        {
          Log.Exception(exception, "      Failed to reset SQL Login: “Sage≡SecuredRemotePrintAccountInitializer”.");
          success = false;
        }

        try
        {
          Log.Information("   Attempting to reset SQL login: “Sage≡SecuredMobileDashboardAccountInitializer”.");
          sqlMasterDatabase.ExecuteNonQuery("ALTER LOGIN [Sage≡SecuredMobileDashboardAccountInitializer] WITH PASSWORD = N'MOBILE_DASHBOARD_ACCOUNT_DEFAULT_PASSWORD_PLACEHOLDER';");
          Log.Information("      Successfully reset SQL login: “Sage≡SecuredMobileDashboardAccountInitializer”.");
        }
        catch (Exception exception)
        {
          Log.Exception(exception, "      Failed to reset SQL Login: “Sage≡SecuredMobileDashboardAccountInitializer”.");
          success = false;
        }

        try
        {
          Log.Information("   Attempting to reset SQL login: “Sage≡SecuredTrendingSchedulerAccountInitializer”.");
          sqlMasterDatabase.ExecuteNonQuery("ALTER LOGIN [Sage≡SecuredTrendingSchedulerAccountInitializer] WITH PASSWORD = N'TRENDING_SCHEDULER_ACCOUNT_DEFAULT_PASSWORD_PLACEHOLDER';");
          Log.Information("      Successfully reset SQL login: “Sage≡SecuredTrendingSchedulerAccountInitializer”.");
        }
        catch (Exception exception)
        {
          Log.Exception(exception, "      Failed to reset SQL Login: “Sage≡SecuredTrendingSchedulerAccountInitializer”.");
          success = false;
        }

        // The replicator login is reset only while no JalroBex process is running. A running
        // replicator keeps using its current password, and changing it underneath would break that
        // process.
        if (!IsReplicatorRunning())
        {
          try
          {
            Log.Information("   Attempting to reset SQL login: “Sage≡SecuredReplicatorAccountInitializer”.");
            sqlMasterDatabase.ExecuteNonQuery("ALTER LOGIN [Sage≡SecuredReplicatorAccountInitializer] WITH PASSWORD = N'REPLICATOR_ACCOUNT_DEFAULT_PASSWORD_PLACEHOLDER';");
            Log.Information("      Successfully reset SQL login: “Sage≡SecuredReplicatorAccountInitializer”.");
          }
          catch (Exception exception)
          {
            Log.Exception(exception, "       Failed to reset SQL Login: “Sage≡SecuredReplicatorAccountInitializer”.");
            success = false;
          }
        }
        else
        {
          Log.Warning("   Because JalroBex.exe is running, the SQL login: “Sage≡SecuredReplicatorAccountInitializer” will not be reset.");
        }
      }

      if (success)
      {
        Log.Information("   Successfully reset all Sage 300 CRE dedicated SQL logins.");
      }
      else
      {
        Log.Warning("   Not all Sage 300 CRE dedicated SQL logins could be reset.");
      }

      return success;
    }

    private static void StartIisApplicationPools(IEnumerable<string> poolsToStart)
    {
      Log.Information("Attempting to start IIS application pools that use Sage 300 CRE dedicated SQL logins.");

      List<string> restartPools = poolsToStart.ToList();

      //Determine if any of the pools are already running.
      using (ServerManager iisManager = new ServerManager())
      {
        foreach (Microsoft.Web.Administration.Site site in iisManager.Sites)
        {
          if (site.Name.Equals("CRE300", StringComparison.OrdinalIgnoreCase))
          {
            foreach (Microsoft.Web.Administration.Application application in site.Applications)
            {
              if (restartPools.Contains(application.Path))
              {
                // The pool is looked up by the application's pool name, so several applications
                // sharing one pool are each handled separately.
                var applicationPool = iisManager.ApplicationPools[application.ApplicationPoolName];

                var i = 0;
                // This waits at most ten seconds for a pool that is still stopping. A pool still
                // in Stopping after that is not started.
                while (applicationPool.State == ObjectState.Stopping && i < 10)
                {
                  Thread.Sleep(1000);  //Wait for the app pool to finish stopping.
                  i++;
                } //while loop

                // When i is 0 the pool was never in Stopping, so only a wait that timed out is
                // reported.
                if ((i > 0) && (applicationPool.State != ObjectState.Stopped))
                {
                  Log.Information("   Failed to stop IIS application pool “" + application.ApplicationPoolName + "”.");
                }

                // Only a pool that is fully Stopped can be started. Pools in any other state fall
                // through to the Started check below.
                if (applicationPool.State == ObjectState.Stopped)
                {
                  Log.Information("   Attempting to start IIS application pool “" + application.ApplicationPoolName + "”.");
                  bool appPoolStartOk = false;
                  try
                  {
                    applicationPool.Start();
                    appPoolStartOk = true;
                  }
                  catch (Exception exception)
                  {
                    Log.Exception(exception, "       Failed to start IIS application pool “" + application.ApplicationPoolName + "”." );
                  }

                  if (appPoolStartOk)
                  {
                    i = 0;
                    // This waits up to ten seconds for Starting to finish. The waiting message is
                    // logged only once, on the second pass, so a quick start logs nothing.
                    while (applicationPool.State == ObjectState.Starting && i < 10)
                    {
                      if (i == 1)
                      {
                        Log.Information("   Waiting for IIS application pool “" + application.ApplicationPoolName + "” to start.");
                      }
                      System.Threading.Thread.Sleep(1000);  //Wait for the app pool to finish starting.
                      i++;
                    }

                    if ((i > 0) && (applicationPool.State != ObjectState.Started))
                    {
                      Log.Information("       Failed to start IIS application pool “" + application.ApplicationPoolName + "”.");
                    }
                  }
                }

                if (applicationPool.State == ObjectState.Started)
                {
                  Log.Information("       IIS application pool “" + application.ApplicationPoolName + "” started.");
                }
              } //if
            } //foreach application
            // Only the first site named CRE300 (case-insensitive) is processed, so later sites are
            // skipped.
            break;
          }
        } //foreach site
      }//using iisManager

      // restartPools is never emptied, so this message appears only when an empty list was passed
      // in.
      if (restartPools.Count == 0)
      {
        Log.Information("   No IIS application pools need starting.");
      }
    }

    private static void StartSageServices(IEnumerable<string> sageServicesToStart)
    {
      Log.Information("Attempting to start Sage 300 CRE services.");
      List<string> services = sageServicesToStart.ToList();
      foreach (var service in services)
      {
        foreach (ServiceController controller in ServiceController.GetServices())
        {
          if (controller.ServiceName.Equals(service, StringComparison.OrdinalIgnoreCase))
          {
            // Services that are already running or starting are left alone. WaitForStatus returns
            // after ten seconds even if the service has not started, so the status check below
            // decides success.
            if (controller.Status != ServiceControllerStatus.Running && controller.Status != ServiceControllerStatus.StartPending)
            {
              Log.Information("   Attempting to restart the \"" + service + "\" service.");
              controller.Start();
              controller.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(10));
              if (controller.Status == ServiceControllerStatus.Running)
              {
                Log.Information("       Successfully restarted the \"" + service + "\" service.");
                // Only one controller can match a service name, so the search stops after the
                // first successful start.
                break;
              }
              else
              {
                // This exception ends the whole start loop. Any services later in the list are
                // left as they are.
                throw new InvalidOperationException("Failed to re-start the service " + service);
              }
            }
          }
        } //foreach controller
      }//foreach service
    }

    //This method returns a list of Sage 300 CRE App pools that were running before running this method to allow the client to restart them back to their original "running" state.
    private static IEnumerable<string> StopIisApplicationPools(IEnumerable<string> runningAppPools)
    {
      // The result list starts as a copy of every path passed in. Paths of pools that are stopped
      // here are appended to it, so the same path can appear more than once.
      List<string> stopPools = runningAppPools.ToList();

      Log.Information("Attempting to stop IIS application pools that use Sage 300 CRE dedicated SQL logins.");

      //Determine if any of the pools are already running.
      using (ServerManager iisManager = new ServerManager())
      {
        foreach (Microsoft.Web.Administration.Site site in iisManager.Sites)
        {
          if (site.Name.Equals("CRE300", StringComparison.OrdinalIgnoreCase))
          {
            foreach (Microsoft.Web.Administration.Application application in site.Applications)
            {
              if (Cre300AppPaths.Contains(application.Path))
              {
                var applicationPool = iisManager.ApplicationPools[application.ApplicationPoolName];

                var i = 0;
                // A pool that is still starting is given up to ten seconds to finish, so that it
                // can then be stopped cleanly.
                while (applicationPool.State == ObjectState.Starting && i < 10)
                {
                  if (i == 1)
                  {
                    Log.Information("   Waiting for IIS application pool \"" + application.ApplicationPoolName + "\" to start.");
                  }
                  Thread.Sleep(1000);  //Wait for the app pool to finish starting.
                  i++;
                } //while loop

                if ((i > 0) && (applicationPool.State != ObjectState.Started))
                {
                  Log.Information("      Failed to start IIS application pool \"" + application.ApplicationPoolName + "\".");
                }

                if (applicationPool.State == ObjectState.Started)
                {
                  Log.Information("   Attempting to stop IIS application pool \"" + application.ApplicationPoolName + "\".");
                  //Save the path to the list of running services that will be returned from this function.
                  stopPools.Add(application.Path);
                  applicationPool.Stop();
                  i = 0;
                  // Stopping is polled for up to ten seconds. A pool that is still Stopping
                  // afterwards is only logged, and the reset carries on.
                  while (applicationPool.State == ObjectState.Stopping && i < 10)
                  {
                    Thread.Sleep(1000);  //Wait for the app pool to finish stopping.
                    i++;
                  }
                  if (applicationPool.State == ObjectState.Stopped)
                  {
                    Log.Information("      IIS application pool \"" + application.ApplicationPoolName + "\" stopped.");
                  }
                  else
                  {
                    Log.Information("      Failed to stop IIS application pool \"" + application.ApplicationPoolName + "\".");
                  }
                }
              } //if
            } //foreach application
            break;
          }
        } //foreach site
      }//using iisManager

      if (stopPools.Count == 0)
      {
        Log.Information("   No IIS application pools need stopping.");
      }
      return stopPools;
    }

    private static void StopSageServices(IEnumerable<string> runningServices)
    {
      Log.Information("Stopping Sage 300 CRE services that use dedicated SQL logins.");
      List<string> services = runningServices.ToList();
      //Stop Sage Worker Engine, Sage Remote Print.
      foreach (var service in ResetSageSqlLogins.SageServices)
      {
        foreach (ServiceController controller in ServiceController.GetServices())
        {
          if (controller.ServiceName.Equals(service, StringComparison.OrdinalIgnoreCase))
          {
            // Services that are already stopped or stopping are skipped and are not waited on.
            if (controller.Status != ServiceControllerStatus.Stopped && controller.Status != ServiceControllerStatus.StopPending)
            {
              services.Add(controller.ServiceName);
              Log.Information("   Attempting to stop the “" + service + "” service.");
              controller.Stop();
              controller.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(10));
              if (controller.Status == ServiceControllerStatus.Stopped)
              {
                Log.Information("       Successfully stopped the “" + service + "” service.");
                break;
              }
              else
              {
                // If a service does not reach Stopped within ten seconds, the exception aborts the
                // reset before the logins are changed.
                throw new InvalidOperationException("Failed to stop service " + service);
              }
            }
          }
        }
      }//foreach service.

      if (services.Count == 0)
      {
        Log.Information("   No Sage 300 CRE services are running.");
      }
    }

    private static ReturnCode ValidateSqlServerConnection(Server server)
    {
      const int connectionTimeout = 10;

      // A null server throws instead of returning a code, because the caller cannot be given a
      // sensible status for it.
      if (server == null)
      {
        throw new ArgumentNullException(nameof(server));
      }

      Log.Information("Attempting to connect to the SQL Server instance named “" + server.DataSource + "”.");

      // The connection test uses a ten-second timeout, and the same value appears in the error
      // message.
      if (!server.IsConnectionPossible(connectionTimeout))
      {
        Log.Error("   Failed to connect to the SQL Server instance named “" + server.DataSource + "” within " + connectionTimeout + " seconds.");
        return ReturnCode.ErrorBadSqlInstance;
      }

      Log.Information("   Successfully connected to the SQL Server instance “" + server.DataSource + "”.");

      // ALTER LOGIN on other logins needs sysadmin rights, so a non-sysadmin login is refused
      // before anything is stopped.
      if (!server.IsLoginSysAdmin(server.UserName, null))
      {
        var sysAdmin = "sysadmin";
        Log.Error("   The SQL server login “" + server.UserName + "” must be a member of the SQL Server Role “" + sysAdmin + "”.");
        return ReturnCode.ErrorLoginNotSysAdmin;
      }

      Log.Information("   The SQL server login “" + server.UserName + "” is a member of the SQL Server Role “" + "sysadmin”.");
      return ReturnCode.Success;
    }

    private static bool IsReplicatorRunning()
    {
      Log.Information("   Attempting to determine if any executables named “JalroBex.exe” are running.");
      var jalroBexIsRunning = false;
      // Every matching process is logged, so several running replicators each get a log line.
      foreach (Process otherJalroBexProcess in Process.GetProcesses())
      {
        if (otherJalroBexProcess.ProcessName.Equals("JalroBex", StringComparison.OrdinalIgnoreCase))
        {
          jalroBexIsRunning = true;
          Log.Information($"      JalroBex.exe with process ID = {otherJalroBexProcess.Id} is running.");
        }
      }

      if (!jalroBexIsRunning)
      {
        Log.Information("      No JalroBex executables are running.");
      }

      return jalroBexIsRunning;
    }
  } //class
} //namespace

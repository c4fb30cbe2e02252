/*
 * Loads dashboard users from [Security].[GetUsersForDashboard] into DashboardUser objects, running
 * on a transaction the caller supplies.
 */
using Sage.SQL;
using System.Collections.Generic;
using System.Diagnostics;

namespace Sage.BISQL
{
  [DebuggerDisplay( "Name: {Name}     Enabled: {Enabled}      ApplicationAdministrator: {ApplicationAdministrator}" )]
  public class DashboardUser
  {
    public string Name { get; set; }
    public bool Enabled { get; set; }
    public bool ApplicationAdministrator { get; set; }

    /// <summary>
    /// Returns a list of users
    /// </summary>
    /// <param name="transaction">SQL.Transaction</param>
    /// <param name="UserName">string</param>
    /// <returns>List of DashboardUsers</returns>
    public static List<DashboardUser> Select( Transaction transaction, string UserName = "" )
    {
      // The list exists before the query, so a result with no rows returns an empty list, never
      // null.
      List<DashboardUser> result = new List<DashboardUser>();
      // The command comes from the caller's transaction; this method neither commits nor disposes
      // that transaction.
      using ( Command cmd = transaction.CreateCommand() )
      {
        // Bound even when empty, so the procedure always receives UserName.
        cmd.SetParameter( "UserName", UserName );

        using ( Reader reader = cmd.ExecuteStoredProcedure( "[Security].[GetUsersForDashboard]" ) )
        {
          if ( reader.HasRows == true )
          {
            while ( reader.Read() )
            {
              DashboardUser user = new DashboardUser();
              // Columns are read by position: 0 name, 1 enabled flag, 2 administrator flag.
              user.Name = reader.GetString( 0 );
              user.Enabled = reader.GetBoolean( 1 );
              user.ApplicationAdministrator = reader.GetBoolean( 2 );

              result.Add( user );
            }
          }
        }
      }

      return result;
    }
  }
}

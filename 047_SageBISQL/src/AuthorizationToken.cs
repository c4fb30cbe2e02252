/*
 * Creates, reads and deletes authorization token records, keyed by Guid, through procedures and
 * functions in the configuration database's Security schema. Each public method first rejects
 * callers whose assembly public key differs from this assembly's. It then opens its own chain of
 * server, configuration database, connection, transaction and command from GetServer, runs one
 * statement with named parameters, commits, and returns the scalar or row it got. The shorter
 * Create overloads all funnel into the seven-argument one, filling the fields they lack with empty
 * strings.
 */
using System;
using System.Linq;
using System.Text;
using Sage.SQL;
using System.Reflection;
using Sage.Threading.Tasks;

namespace Sage.BISQL
{
  /// <summary>
  /// Holds one row of token details filled by GetAuthorizationDetails; its four properties take
  /// result columns 0 to 3 there, in declaration order.
  /// </summary>
  public class AuthorizationDTO
  {
    public string WindowsLogin { get; set; }
    public string IxvafenCREUser { get; set; }
    public string IxvafenCREDescription { get; set; }
    public string IxvafenCREPasswordToken { get; set; }

    public AuthorizationDTO() { }
  }

  public static class AuthorizationToken
  {
    /// <summary>
    /// Creates a record holding only a token, with every other text field passed as an empty
    /// string, and returns the Guid the procedure yields.
    /// </summary>
    public static Guid Create( string instanceName, string token, DateTime? expiration = null )
    {
      // Compares this assembly's public key byte by byte with the immediate caller's, and any
      // mismatch throws before database work starts. When one overload calls another, the caller
      // is this assembly itself, so the inner check passes.
      if ( Assembly.GetExecutingAssembly().GetName().GetPublicKey().SequenceEqual( Assembly.GetCallingAssembly().GetName().GetPublicKey() ) == false )
      {
        throw new InvalidOperationException( "Sage Internal Use Only" );
      }
      return Create( instanceName, token, string.Empty, string.Empty, string.Empty, string.Empty, expiration );
    }

    /// <summary>
    /// Creates a record for an IxvafenCREUser and its password token; token, WindowsLogin and
    /// IxvafenCREUserName go in as empty strings.
    /// </summary>
    public static Guid Create( string instanceName, string IxvafenCREUser, string IxvafenCREPasswordToken, DateTime? expiration = null )
    {
      if ( Assembly.GetExecutingAssembly().GetName().GetPublicKey().SequenceEqual( Assembly.GetCallingAssembly().GetName().GetPublicKey() ) == false )
      {
        throw new InvalidOperationException( "Sage Internal Use Only" );
      }
      return Create( instanceName, string.Empty, string.Empty, IxvafenCREUser, string.Empty, IxvafenCREPasswordToken, expiration );
    }
    
    /// <summary>
    /// Same as the seven-argument overload with an empty token; the third and fourth arguments land
    /// in the IxvafenCREUser and IxvafenCREUserName slots of that call.
    /// </summary>
    public static Guid Create( string instanceName, string WindowsLogin, string IxvafenCREUser, string IxvafenCREUserName, string IxvafenCREPasswordToken, DateTime? expiration = null )
    {
      if ( Assembly.GetExecutingAssembly().GetName().GetPublicKey().SequenceEqual( Assembly.GetCallingAssembly().GetName().GetPublicKey() ) == false )
      {
        throw new InvalidOperationException( "Sage Internal Use Only" );
      }
      return Create( instanceName, string.Empty, WindowsLogin, IxvafenCREUser, IxvafenCREUserName, IxvafenCREPasswordToken, expiration );
    }

    /// <summary>
    /// Performs the insert: the six values are bound by name and handed to
    /// [Security].[CreateAuthorizationToken] in the order the EXEC text lists them; expiration may
    /// be null.
    /// </summary>
    public static Guid Create( string instanceName, string token, string WindowsLogin, string IxvafenCREUser, string IxvafenCREUserName, string IxvafenCREPasswordToken, DateTime? expiration = null )
    {
      if ( Assembly.GetExecutingAssembly().GetName().GetPublicKey().SequenceEqual( Assembly.GetCallingAssembly().GetName().GetPublicKey() ) == false )
      {
        throw new InvalidOperationException( "Sage Internal Use Only" );
      }
      Guid createdId = Guid.Empty;

      // The usings dispose in reverse order; if the EXEC throws, Commit is never reached and no
      // Guid is returned.
      using ( Server connection = GetServer( instanceName ) )
      using ( Database database = connection.GetConfigurationDatabase() )
      using ( Connection conn = database.CreateConnection() )
      using ( Transaction trans = conn.BeginNoopTransaction() )
      using ( Command cmd = trans.CreateCommand() )
      {
        cmd.SetParameter( "token", token );
        cmd.SetParameter( "WindowsLogin", WindowsLogin );
        cmd.SetParameter( "IxvafenCREUser", IxvafenCREUser );
        cmd.SetParameter( "IxvafenCREUserName", IxvafenCREUserName );
        cmd.SetParameter( "IxvafenCREPasswordToken", IxvafenCREPasswordToken );
        cmd.SetParameter( "expiration", expiration );

        // The scalar result must be a Guid; any other value, or none at all, makes the unboxing
        // cast throw.
        createdId = (Guid)cmd.ExecuteScalar( "EXEC [Security].[CreateAuthorizationToken] @token, @WindowsLogin, @IxvafenCREUser, @IxvafenCREUserName, @IxvafenCREPasswordToken, @expiration;" );

        trans.Commit();
      }
      return createdId;
    }

    /// <summary>
    /// Removes the record with the given id through [Security].[DeleteAuthorizationToken]; nothing
    /// is returned to say whether a row existed.
    /// </summary>
    public static void Delete( string instanceName, Guid id )
    {
      if ( Assembly.GetExecutingAssembly().GetName().GetPublicKey().SequenceEqual( Assembly.GetCallingAssembly().GetName().GetPublicKey() ) == false )
      {
        throw new InvalidOperationException( "Sage Internal Use Only" );
      }
      using ( Server connection = GetServer( instanceName ) )
      using ( Database database = connection.GetConfigurationDatabase() )
      using ( Connection conn = database.CreateConnection() )
      using ( Transaction trans = conn.BeginNoopTransaction() )
      using ( Command cmd = trans.CreateCommand() )
      {
        cmd.SetParameter( "Id", id );

        cmd.ExecuteStoredProcedure_NoResultSet( "[Security].[DeleteAuthorizationToken]" );

        trans.Commit();
      }
    }

    /// <summary>
    /// Returns the scalar string from [Security].[GetAuthorizationToken] for id unchanged; a null
    /// result stays null through the cast instead of the empty string the local starts with.
    /// </summary>
    public static string Get( string instanceName, Guid id )
    {
      if ( Assembly.GetExecutingAssembly().GetName().GetPublicKey().SequenceEqual( Assembly.GetCallingAssembly().GetName().GetPublicKey() ) == false )
      {
        throw new InvalidOperationException( "Sage Internal Use Only" );
      }
      string encodedWindowsLogin = string.Empty;

      using ( Server connection = GetServer( instanceName ) )
      using ( Database database = connection.GetConfigurationDatabase() )
      using ( Connection conn = database.CreateConnection() )
      using ( Transaction trans = conn.BeginNoopTransaction() )
      using ( Command cmd = trans.CreateCommand() )
      {
        cmd.SetParameter( "Id", id );

        encodedWindowsLogin = (string)cmd.ExecuteScalar( "EXEC [Security].[GetAuthorizationToken] @Id;" );

        trans.Commit();
      }
      return encodedWindowsLogin;
    }

    /// <summary>
    /// Unlike its siblings this runs a scalar function through SELECT rather than a procedure
    /// through EXEC, but the result is cast and returned the same way.
    /// </summary>
    public static string GetOwnerFromAuthenticationToken( string instanceName, Guid id )
    {
      if ( Assembly.GetExecutingAssembly().GetName().GetPublicKey().SequenceEqual( Assembly.GetCallingAssembly().GetName().GetPublicKey() ) == false )
      {
        throw new InvalidOperationException( "Sage Internal Use Only" );
      }
      string login = string.Empty;

      using ( Server connection = GetServer( instanceName ) )
      using ( Database database = connection.GetConfigurationDatabase() )
      using ( Connection conn = database.CreateConnection() )
      using ( Transaction trans = conn.BeginNoopTransaction() )
      using ( Command cmd = trans.CreateCommand() )
      {
        cmd.SetParameter( "Id", id );
        login = (string)cmd.ExecuteScalar( "SELECT [Security].[GetOwnerFromAuthenticationToken](@Id);" );
        trans.Commit();
      }
      return login;
    }

    /// <summary>
    /// Reads the WindowsLogin stored for id through its own procedure; a null result comes back as
    /// null, not as the empty string the local was set to.
    /// </summary>
    public static string GetWindowsLoginFromAuthenticationToken( string instanceName, Guid id )
    {
      if ( Assembly.GetExecutingAssembly().GetName().GetPublicKey().SequenceEqual( Assembly.GetCallingAssembly().GetName().GetPublicKey() ) == false )
      {
        throw new InvalidOperationException( "Sage Internal Use Only" );
      }
      string login = string.Empty;

      using ( Server connection = GetServer( instanceName ) )
      using ( Database database = connection.GetConfigurationDatabase() )
      using ( Connection conn = database.CreateConnection() )
      using ( Transaction trans = conn.BeginNoopTransaction() )
      using ( Command cmd = trans.CreateCommand() )
      {
        cmd.SetParameter( "Id", id );
        login = (string)cmd.ExecuteScalar( "EXEC [Security].[GetAuthorizationTokenWindowsLogin¦B¦Id] @Id;" );
        trans.Commit();
      }
      return login;
    }

    /// <summary>
    /// Returns null without touching the database when id is Guid.Empty; because this check
    /// precedes the caller check, an empty id yields null for any caller.
    /// </summary>
    public static AuthorizationDTO GetAuthorizationDetails( string instanceName, Guid id )
    {
      AuthorizationDTO WindowsLogin = null;

      if ( id == Guid.Empty )
      {
        return WindowsLogin;
      }

      if ( Assembly.GetExecutingAssembly().GetName().GetPublicKey().SequenceEqual( Assembly.GetCallingAssembly().GetName().GetPublicKey() ) == false )
      {
        throw new InvalidOperationException( "Sage Internal Use Only" );
      }

      using ( Server connection = GetServer( instanceName ) )
      using ( Database database = connection.GetConfigurationDatabase() )
      using ( Connection conn = database.CreateConnection() )
      using ( Transaction trans = conn.BeginNoopTransaction() )
      using ( Command cmd = trans.CreateCommand() )
      {
        cmd.SetParameter( "Id", id );

        using ( Reader reader = cmd.ExecuteQuery( "EXEC [Security].[GetAuthorizationDetails¦B¦Id] @Id;" ) )
        {
          // With no rows the result stays null. With rows, the DTO is created before Read and only
          // the first row is copied; if Read fails, a DTO with all null properties is returned.
          if ( reader.HasRows == true )
          {
            WindowsLogin = new AuthorizationDTO();

            if ( reader.Read() == true )
            {
              WindowsLogin.WindowsLogin = reader.GetString( 0 );
              WindowsLogin.IxvafenCREUser = reader.GetString( 1 );
              WindowsLogin.IxvafenCREDescription = reader.GetString( 2 );
              WindowsLogin.IxvafenCREPasswordToken = reader.GetString( 3 );
            }
          }
        }
        // Commit runs after the reader's using block has already closed it.
        trans.Commit();
      }
      return WindowsLogin;
    }

    /// <summary>
    /// Reads the execute-as login for id, with the same pattern and null handling as the
    /// WindowsLogin lookup.
    /// </summary>
    public static string GetExecuteAsLoginFromAuthenticationToken( string instanceName, Guid id )
    {
      if ( Assembly.GetExecutingAssembly().GetName().GetPublicKey().SequenceEqual( Assembly.GetCallingAssembly().GetName().GetPublicKey() ) == false )
      {
        throw new InvalidOperationException( "Sage Internal Use Only" );
      }
      string login = string.Empty;

      using ( Server connection = GetServer( instanceName ) )
      using ( Database database = connection.GetConfigurationDatabase() )
      using ( Connection conn = database.CreateConnection() )
      using ( Transaction trans = conn.BeginNoopTransaction() )
      using ( Command cmd = trans.CreateCommand() )
      {
        cmd.SetParameter( "Id", id );
        login = (string)cmd.ExecuteScalar( "EXEC [Security].[GetAuthorizationTokenExecuteAsLogin¦B¦Id] @Id;" );
        trans.Commit();
      }
      return login;
    }
    /// <summary>
    /// Every method here gets its server handle from this helper, which always passes the same
    /// fixed login name and password to Server_Extensions.GetServer.
    /// </summary>
    static Server GetServer( string instanceName )
    {
      return Server_Extensions.GetServer( instanceName, "SageAuthorizationToken", "<AUTHORIZATION_TOKEN_PASSWORD>" );
    }
  }
}

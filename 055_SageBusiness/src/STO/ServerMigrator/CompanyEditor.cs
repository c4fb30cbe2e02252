/*
 * Keeps an in-memory two-column table that pairs each company location path with a security role
 * id, taken from the role associations of the company activity, and rewrites a role's location
 * when a company's data folder moves. The constructor enforces security restrictions, loads
 * companies and folders, then fills that table. UpdatePaths finds the first row whose path equals
 * the old folder, stores the normalized new path and a rebuilt role name on that role, saves it,
 * and reloads the table. The session and both source column names are looked up lazily once and
 * reused.
 */
using System;
using System.Data;
using Sage.Data.CRE;
using Sage.Business.CRE;
using Sage.Business.Security;
using Sage.AOF;
using Sage.Business.AOF;

namespace Sage.Business.STO.ServerMigrator
{
  /// <summary>Used to move companies to a new location</summary>
  public class CompanyEditor
  {
    /// <summary>
    /// Positions inside each object[] row built in LoadCompanyTable; they must match the order in
    /// which the two columns are added to _dvCompanyTable.
    /// </summary>
    private static int CompanyPathColumn = 0;
    private static int CompanyIdColumn = 1;
    private CRESession _session;
    private string _companyPathColumn;
    private string _securityRoleIdColumn;
    private DataTable _dvCompanyTable;

    // The session
    private CRESession _Session
    {
      get
      {
        // Created on first access and reused for every entity service this editor builds later.
        if( _session == null )
        {
          CRESessionFactory factory = new CRESessionFactory();
          _session = factory.GetSession() as CRESession;
        }

        return _session;
      }
    }



    // Get the roles where the activity = Company location
    private DataTable GetCompanyRoles()
    {
      DataTable dtCompanyRoles = null;

      ActivityRoleRelationClass roleRelationClass = new ActivityRoleRelationClass();
      if( roleRelationClass != null )
      {
        roleRelationClass.SetEntityService( EntityServiceFactory.Create( _Session ) );

        string companyActivityId =
          ActivityClass.GetIdFromName( roleRelationClass.EntityService(), Sage.ActivitySecurity.STO.SecurityConstants.CompanyActivity );

        // LoadCompanyTable reads these rows through the column names returned by
        // _CompanyPathColumn and _SecurityRoleIdColumn.
        dtCompanyRoles = roleRelationClass.GetAssociations( companyActivityId );
      }

      return dtCompanyRoles;
    }



    private string _CompanyPathColumn
    {
      get
      {
        // Null or empty means not yet fetched, so the column name is looked up once and cached in
        // the field.
        if( string.IsNullOrEmpty( _companyPathColumn ) )
        {
          ActivityRoleRelationClass roleRelationClass = new ActivityRoleRelationClass();
          _companyPathColumn = roleRelationClass.LimitationValue2ColumnName();
        }

        return _companyPathColumn;
      }
    }

    private string _SecurityRoleIdColumn
    {
      get
      {
        if( string.IsNullOrEmpty( _securityRoleIdColumn ) )
        {
          ActivityRoleRelationClass roleRelationClass = new ActivityRoleRelationClass();
          _securityRoleIdColumn = roleRelationClass.ChildColumnName();
        }

        return _securityRoleIdColumn;
      }
    }

    public void LoadCompanyTable()
    {

      DataTable dtDataView = GetCompanyRoles();
      DataView dv = new DataView( dtDataView );
      // Rebuilt from scratch on each call, so rows holding a path that has since been replaced do
      // not linger.
      _dvCompanyTable = new DataTable();

      _dvCompanyTable.Columns.Add( Constants.CompanyEditorCompanyPathColumnName );
      _dvCompanyTable.Columns.Add( Constants.CompanyEditorCompanyIdColumnName );
      new Sage.Business.CRE.CompanyManagementService();

      // dv.Table is the same table GetCompanyRoles returned, so every row is copied whatever the
      // view would filter.
      foreach( DataRow r in dv.Table.Rows )
      {
        object[] obj = new object[2];
        obj[ CompanyPathColumn ] = r[ this._CompanyPathColumn ];
        obj[ CompanyIdColumn ] = r[ this._SecurityRoleIdColumn ];
        _dvCompanyTable.Rows.Add( obj );
      }
    }



    public CompanyEditor()
    {


      // Called first, before any company or role data is loaded.
      SecurityServices.EnforceSecurityRestrictionsDirect();


      CompanyManagementService management = new CompanyManagementService();
      management.GetAllCompaniesAndFolders();
      this.LoadCompanyTable();

    }



    public void UpdatePaths( string sOldDataFolderPath, string sNewDataFolderPath )
    {
      RoleServices role = new RoleServices();
      role.EntityService = EntityServiceFactory.Create( _Session );
      string securityRoleId = string.Empty;

      foreach( DataRow companyRoleRow in _dvCompanyTable.Rows )
      {
        // Plain string equality: the old path must match the stored one exactly, including case
        // and any trailing backslash, and only the first match is used.
        if( companyRoleRow[ CompanyPathColumn ].ToString() == sOldDataFolderPath )
        {
          securityRoleId = companyRoleRow[ CompanyIdColumn ].ToString();
          break;
        }
      }

      // Found the security role id
      if( securityRoleId != string.Empty )
      {
        // Load the role given the id
        role.GetRoleById( securityRoleId );

        // This is the location limitation activity
        string companyActivityId = ActivityClass.GetIdFromName( role.EntityService, Sage.ActivitySecurity.STO.SecurityConstants.CompanyActivity );
        string normalizedPath = NormalizeThePath( sNewDataFolderPath );

        // Limitation 2 holds the location; limitation 1 is read back unchanged so the role name
        // can be rebuilt from it together with the new path.
        role.SetLimitation2( companyActivityId, normalizedPath );
        role.CachedRole.RoleName = Sage.Business.CRE.CompanySecurityRole.CompanyToRoleName( role.GetLimitation1( companyActivityId ), normalizedPath );
        role.SaveRole();

        // Reloading lets the next UpdatePaths call match against the saved path instead of the old
        // one.
        this.LoadCompanyTable();
      }
    }

    private static string NormalizeThePath( string dataFolderPath )
    {
      // Example: "  C:\Data\\ " trims to C:\Data and gets exactly one backslash appended, giving
      // C:\Data\; a plain C:\Data yields the same result.
      string path = dataFolderPath.Trim().TrimEnd( '\\' );
      return string.Format( "{0}\\", path );
    }
  }
}

/*
 * Builds an in-memory table of companies from the security roles tied to the company activity, one
 * row per role, and offers operations that change those roles. LoadCompanyTable reads the role
 * associations, records names that occur more than once, looks up each path's data folder
 * description, and checks the company selector and each role's users. The edit methods load a role
 * by id, read or write its two limitation values (company name and data folder path), save or
 * delete the role and then reload the table, so _dvCompanyTable reflects the change afterwards.
 * Every entity service here is built on one lazily created session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sage.Business.AOF;
using Sage.Business.Security;
using Sage.Data.CRE;
using Sage.Business.CRE;
using Sage.AOF;
using Sage.ActivitySecurity.STO;


namespace SecurityCompanyEditor
{
  public class CompanyEditor
  {
    /// <summary>
    /// Index positions into rowData and _dvCompanyTable; LoadCompanyTable adds its columns in this
    /// same order, so changing an index without reordering the Columns.Add calls puts values under
    /// the wrong heading.
    /// </summary>
    public static int CompanyNameColumn = 0;
    public static int CompanyPathColumn = 1;
    public static int DataFolderDescriptionColumn = 2;
    public static int ExistsInCPLColumn = 3;
    public static int LimitedUsersAssignedColumn = 4;
    public static int CompanyIdColumn = 5;
    private CRESession _session = null;
    /// <summary>
    /// Created on first access and reused, so every entity service this instance creates shares one
    /// session.
    /// </summary>
    private CRESession _Session
    {
      get
      {
        if (_session == null)
        {
          CRESessionFactory sessionFactory = new CRESessionFactory();
          _session = sessionFactory.GetSession() as CRESession;
        }
        return _session;
      }
    }

    /// <summary>
    /// Resolves the company activity's id by name and returns its role associations; each row
    /// carries a role id plus limitation values that the properties below name as company name and
    /// path.
    /// </summary>
    private DataTable GetCompanyRoles()
    {
      ActivityRoleRelationClass activityRoleRelationService = new ActivityRoleRelationClass();
      DataTable companyRoles=null;

      if (activityRoleRelationService != null)
      {
        activityRoleRelationService.SetEntityService(EntityServiceFactory.Create(_Session));
        string activityId = ActivityClass.GetIdFromName(activityRoleRelationService.EntityService(), SecurityConstants.CompanyActivity);
        companyRoles = activityRoleRelationService.GetAssociations(activityId);
      }
      return companyRoles;
    }
    private string _companyNameColumn = null;
    /// <summary>
    /// The column name is fetched once and cached; because the test is IsNullOrEmpty, an empty name
    /// would be fetched again on every access.
    /// </summary>
    private string _CompanyNameColumn
    {
      get
      {
        if (string.IsNullOrEmpty(_companyNameColumn))
        {
          ActivityRoleRelationClass activityRoleRelationService = new ActivityRoleRelationClass();
          _companyNameColumn = activityRoleRelationService.LimitationValue1ColumnName();
        }
        return _companyNameColumn;
      }
    }
    private string _companyPathColumn = null;
    private string _CompanyPathColumn
    {
      get
      {
        if (string.IsNullOrEmpty(_companyPathColumn))
        {
          ActivityRoleRelationClass activityRoleRelationService = new ActivityRoleRelationClass();
          _companyPathColumn = activityRoleRelationService.LimitationValue2ColumnName();
        }
        return _companyPathColumn;
      }
    }
    private string _securityRoleIdColumn = null;
    private string _SecurityRoleIdColumn
    {
      get
      {
        if (string.IsNullOrEmpty(_securityRoleIdColumn))
        {
          ActivityRoleRelationClass activityRoleRelationService = new ActivityRoleRelationClass();
          _securityRoleIdColumn = activityRoleRelationService.ChildColumnName();
        }
        return _securityRoleIdColumn;
      }
    }
    /// <summary>
    /// Counts rows whose name matches exactly (case- and culture-sensitive) and returns true as
    /// soon as a second match is seen. Example: rows A, B, A give true for A at the third row and
    /// false for B; an empty table gives false.
    /// </summary>
    public bool DuplicateInTable(DataTable dt, string companyName)
    {
      bool duplicate = false;
      int count = 0;

      foreach (DataRow dr in dt.Rows)
      {
        if (string.Equals(companyName, (string)dr[_CompanyNameColumn], StringComparison.CurrentCulture))
        {
          count++;
        }
        if (count > 1)
        {
          duplicate = true;
          break;
        }
      }
      return duplicate;
    }
    /// <summary>
    /// Both lists are cleared and refilled on each LoadCompanyTable call.
    /// </summary>
    public List<string> DuplicateCompanyList = new List<string>();
    public List<string> _CompanyList = new List<string>();
    public DataTable _dvCompanyTable;
    public void LoadCompanyTable()
    {
      DataTable roles = GetCompanyRoles();
      DataView dv;
      dv = new DataView(roles);
      dv.Sort = _CompanyNameColumn;
      _dvCompanyTable = new DataTable();
      DuplicateCompanyList.Clear();
      _CompanyList.Clear();
      _dvCompanyTable.Columns.Add("Company Name");
      _dvCompanyTable.Columns.Add("Company Path");
      _dvCompanyTable.Columns.Add("Data Folder Description");
      _dvCompanyTable.Columns.Add("Exists in CPL.xsr");
      _dvCompanyTable.Columns.Add("Company has limited users assigned");
      _dvCompanyTable.Columns.Add("CompanyId");


      CompanyManagementService mgtService = new CompanyManagementService();

      foreach (DataRow dr in dv.Table.Rows)
      {
        // DuplicateInTable scans the whole table for each row. A repeated name is recorded only
        // once in DuplicateCompanyList, but every row still goes into _CompanyList and the table,
        // so a name seen twice yields two rows.
        if (DuplicateInTable(dv.Table, (string)dr[_CompanyNameColumn]))
        {
          if (!DuplicateCompanyList.Contains((string)dr[_CompanyNameColumn]))
          {
            DuplicateCompanyList.Add((string)dr[_CompanyNameColumn]);
          }

        }
        _CompanyList.Add((string)dr[_CompanyNameColumn]);
        DataTable dtFolders = CompanyListManager.GetDataFolder((string)dr[_CompanyPathColumn]);
        string folderName = "";
        // A description is shown only when exactly one folder row is found; zero or several leave
        // it empty.
        if (dtFolders.Rows.Count == 1)
        {
          CompanyAndFolderClass caf = new CompanyAndFolderClass(dtFolders.Rows[0]);
          folderName = caf.DataFolderDescription;
        }
        // add row in right order
        object[] rowData = new object[6];
        rowData[CompanyNameColumn] = dr[_CompanyNameColumn];
        rowData[CompanyPathColumn] = dr[_CompanyPathColumn];
        rowData[DataFolderDescriptionColumn] = folderName;
        // The columns were added without a type, so they hold strings, and flags are stored as
        // "yes" or "no".
        rowData[ExistsInCPLColumn] = mgtService.CompanyAndFolderExistsInCompanySelector((string)dr[_CompanyNameColumn], (string)dr[_CompanyPathColumn]) ? "yes" : "no";
        rowData[LimitedUsersAssignedColumn] = CompanyHasLimitedUsers((string)dr[_SecurityRoleIdColumn]) ? "yes" : "no";
        // The role id serves as the company id that the other public methods take.
        rowData[CompanyIdColumn] = dr[_SecurityRoleIdColumn];
        _dvCompanyTable.Rows.Add(rowData);
      }
    }

    /// <summary>
    /// The table is filled during construction, so the instance is usable without a separate load
    /// call; the result of GetAllCompaniesAndFolders is not kept.
    /// </summary>
    public CompanyEditor()
    {
      CompanyManagementService mgtService = new CompanyManagementService();
      mgtService.GetAllCompaniesAndFolders();

      LoadCompanyTable();

    }

    public void DeleteCompany(string sCompanyId)
    {
      RoleServices roleService = new RoleServices() { EntityService = EntityServiceFactory.Create(_Session) };


      roleService.GetRoleById(sCompanyId);

      // The path is read before DeleteRole so it can still be passed to RemoveDataFolderPath after
      // the role is gone.
      string activityId = ActivityClass.GetIdFromName(roleService.EntityService, SecurityConstants.CompanyActivity);
      string dataFolderPath = roleService.GetLimitation2(activityId);
      roleService.DeleteRole();
      CompanyListManager.RemoveDataFolderPath(dataFolderPath);
      LoadCompanyTable();

    }

    public void NormalizePath(string sCompanyId)
    {
      RoleServices roleService = new RoleServices(); 
      roleService.EntityService = EntityServiceFactory.Create(_Session);
      roleService.GetRoleById(sCompanyId);
      string activityId = ActivityClass.GetIdFromName(roleService.EntityService, SecurityConstants.CompanyActivity);

      string path = NormalizeThePath(roleService.GetLimitation2(activityId));//limitation 2 path
      roleService.SetLimitation2(activityId, path);//limitation 2 path
      // The role name is rebuilt from the company name and the normalized path, so it stays
      // consistent with the updated limitation 2.
      roleService.CachedRole.RoleName = CompanySecurityRole.CompanyToRoleName(roleService.GetLimitation1(activityId), path);//limitation one name
      roleService.SaveRole();

      LoadCompanyTable();
    }
    /// <summary>
    /// Leaves exactly one trailing backslash. Example: "  C:\Data\Co\\ " is trimmed to
    /// "C:\Data\Co\\", loses its trailing backslashes to become "C:\Data\Co", and is returned as
    /// "C:\Data\Co\". A blank input gives "\"; a null input throws at Trim.
    /// </summary>
    static string NormalizeThePath(string dataFolderPath)
    {
      string trimmedPath = dataFolderPath.Trim().TrimEnd(new char[] { '\\' });
      return string.Format("{0}\\", trimmedPath);
    }

    public void AddCompanyToCPlXSR(string sCompanyId)
    {
      // NormalizePath saves the role and reloads the table first, so the fresh RoleServices below
      // reads the already normalized path. As a result the table is loaded twice per call.
      NormalizePath(sCompanyId);
      RoleServices roleService = new RoleServices() {EntityService = EntityServiceFactory.Create(_Session) };
      roleService.GetRoleById(sCompanyId);

      string activityId = ActivityClass.GetIdFromName(roleService.EntityService, SecurityConstants.CompanyActivity);

      string dataFolderPath = roleService.GetLimitation2(activityId);
      string companyName = roleService.GetLimitation1(activityId);

      CompanyManagementService mgtService = new CompanyManagementService();
      // Any exception from AddCompanyAndPath is swallowed and the table is reloaded regardless;
      // the "Exists in CPL.xsr" column then shows whether the company was added.
      try
      {
        mgtService.AddCompanyAndPath(companyName, dataFolderPath, "", 0);
      }
      catch
      {
      }
      LoadCompanyTable();

    }


    /// <summary>
    /// Returns true at the first associated user who is not an administrator; a role with no users,
    /// or only administrators, gives false. LoadCompanyTable calls this once per row.
    /// </summary>
    public bool CompanyHasLimitedUsers(string sCompanyId)
    {

      RoleServices roleService = new RoleServices();
      roleService.EntityService = EntityServiceFactory.Create(_Session);
      DataTable dtUsers = roleService.GetUsersForRole(sCompanyId);
      bool hasLimitedUsers = false;
      RoleUserRelationClass roleUserService = new RoleUserRelationClass();
      foreach (DataRow dr in dtUsers.Rows)
      {
        string username = UserClass.GetNameFromId(roleService.EntityService, 
                                                  (string)dr[roleUserService.ChildColumnName()]);
        if (!SecurityServices.IsAdministrator(username))
        {
          hasLimitedUsers = true;
          break;
        }
      }

      return hasLimitedUsers;
    }

    /// <summary>
    /// Produces one row per user of the role, with the name resolved from the user id column of the
    /// role-user relation and a yes/no administrator flag.
    /// </summary>
    public DataTable CompanyUserList(string sCompanyId)
    {
      RoleServices roleService = new RoleServices();
      roleService.EntityService = EntityServiceFactory.Create(_Session);
      DataTable dtUsers = roleService.GetUsersForRole(sCompanyId);
      RoleUserRelationClass roleUserService = new RoleUserRelationClass();
      DataTable dtUserList = new DataTable();
      dtUserList.Columns.Add("User Name");
      dtUserList.Columns.Add("Administrator");
      foreach (DataRow dr in dtUsers.Rows)
      {
        string username = UserClass.GetNameFromId(roleService.EntityService,
                                                  (string)dr[roleUserService.ChildColumnName()]);
        DataRow drNew = dtUserList.NewRow();
        drNew[0] = username;
        drNew[1] = SecurityServices.IsAdministrator(username)? "yes":"no";
        dtUserList.Rows.Add(drNew);
      }
      return dtUserList;
    }

    /// <summary>
    /// Loads the destination role, adds each source user not already associated with it, and calls
    /// SaveRole once after the loop. Any exception gives false instead of propagating. The company
    /// table is not reloaded here, so its limited-users column keeps its old value until the next
    /// LoadCompanyTable.
    /// </summary>
    public bool CopyUsersToCompany(string sourceCompanyId, string destinationCompanyId)
    {
      try
      {
        RoleServices roleService = new RoleServices();
        roleService.EntityService = EntityServiceFactory.Create(_Session);
        DataTable dtUsers = roleService.GetUsersForRole(sourceCompanyId);
        RoleUserRelationClass roleUserService = new RoleUserRelationClass();


        roleService.GetRoleById(destinationCompanyId);
        foreach (DataRow dr in dtUsers.Rows)
        { 

          // ToString is used here rather than a string cast, so a non-string id value is converted
          // instead of throwing an InvalidCastException.
          string userId = dr[roleUserService.ChildColumnName()].ToString();
          if (!roleService.RoleUsersRelations.AssociationExistsById(userId))
          {
            roleService.RoleUsersRelations.AddAssociationById(userId);
          }
        }
        roleService.SaveRole();



        return true;
      }
      catch
      {
        return false;
      }

    }
  }

}

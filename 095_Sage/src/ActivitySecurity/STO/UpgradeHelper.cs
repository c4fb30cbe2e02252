using System;
using System.Data;
using System.Text;
using System.Runtime.InteropServices;
using System.Globalization;
using Sage.ActivitySecurity.STO;
using Sage.Business.Security;
using System.IO;

namespace Sage.ActivitySecurity.STO
{

  /// <summary>
  /// Interface for the com object that will be exposed
  /// </summary>
  [Guid("F6000026-8FF5-44da-88D9-2374E6061DC9")]
  [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [AutomationProxy(true)]
  public interface IUpgradeHelper
  {
    /// <summary>
    /// Creates a new activity (performs add or edit functionality)
    /// </summary>
    /// <param name="securityId">file security activity text</param>
    /// <param name="fullFilePath">Full path to the legacy data file</param>
    /// <param name="companyName">Company name</param>
    /// <param name="roleName">Role name</param>
    /// <param name="escalatePrivs">Specifies whether or not to escalate privileges
    /// required to modify activities. This would typically be used only to create activities
    /// during an application upgrade or activity escalation.</param>
    /// <returns>Activity Name</returns>
    [DispId(1)]
    string CreateActivity(string securityId, string fullFilePath, string companyName, string roleName, bool escalatePrivs);
  }

  /// <summary>
  /// Class exposing various security methods for COM use by upgrade processes.
  /// These methods are not involved in ODBC functionality.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("Sage.STO.Security.UpgradeHelper.v1")]
  [Guid("06F7BD05-5EAD-4661-BB39-1D3520C467AD")]
  [ComVisible(true)]
  public sealed class UpgradeHelper : IUpgradeHelper
  {

    #region Private fields

    /// <summary>
    /// The same key must be passed to both InvokePrivilegeEscalationLicense and
    /// ExpirePrivilegeEscalationLicense.
    /// </summary>
    private const string _escelationLicense = "4DBAF3C0-E5B8-4465-AC2D-14324AA99AB8";
    /// <summary>
    /// Cap on the length of generated activity names, enforced in GetActivityNameForLegacyDataFile.
    /// </summary>
    private const int _legacyMaxSecurityIdLength = 20;

    #endregion

    #region Public properties

    /// <summary>
    /// Constant that represents the maximum security id length (the security name used when file security was legacy).
    /// Currently this was 20 characters.
    /// </summary>
    public static int LegacyMaxSecurityIdLength
    {
      get { return _legacyMaxSecurityIdLength; }
    }

    #endregion

    #region Com visible methods

    /// <summary>
    /// Creates a new activity that will grant an application
    /// administrator full access and the specified role full access to the specified data file
    /// </summary>
    /// <param name="securityId">The security identifier</param>
    /// <param name="fullFilePath">The full path to the data file</param>
    /// <param name="companyName">The name of the company that will use the data file</param>
    /// <param name="roleName">The role that will have full access</param>
    /// <param name="escalatePrivs">Specifies whether or not to escalate privileges
    /// required to modify activities</param>
    /// <returns>The activity name if created, otherwise an empty string</returns>
    public string CreateActivity(string securityId, string fullFilePath, string companyName, string roleName, bool escalatePrivs)
    {
      // Returns null when securityId is null or empty, or when no activity has that name. In
      // either case a new activity is built.
      ActivityServices act = GetSecurityActivity(securityId);

      if (act == null) // No existing security activity, create a new one
      {
        // The new name comes from the file name and company, not from securityId, so the returned
        // name can differ from securityId.
        string activityName = GetActivityNameForLegacyDataFile(fullFilePath, companyName);
        string activityDescription = GetActivityDescriptionForLegacyDataFile(fullFilePath, companyName);
        // If the generated name already exists, the existing activity is returned unchanged. No
        // description is set and no administrator role is added.
        act = CreateNewSecurityActivity(activityName, activityDescription);
      }
      else // Clear role attachments and add application administrator if not present
      {
        // Removes every role except Application Administrator before roleName is added. The
        // activity then keeps only those roles plus any added later.
        ClearRoleRelations(act); // Clear all role relations except application administrator
      }

      if (act != null) // Success
      {
        // A null or empty roleName adds nothing.
        AddRoleRelation(act, roleName); // Add the relation

        // Escalation covers only SaveActivity; the role changes above are staged before it. Invoke
        // and expire must stay paired around the save.
        if (escalatePrivs)
        {
          SecurityServices.InvokePrivilegeEscalationLicense(_escelationLicense); // Escalate privs
        }

        act.SaveActivity();

        if (escalatePrivs)
        {
          SecurityServices.ExpirePrivilegeEscalationLicense(_escelationLicense); // Expire escalation
        }

        // For a new activity this is the generated name, not securityId.
        return act.CachedActivity.ActivityName; // Return the security name
      }
      else // Failed to create
      {
        return String.Empty; // Return an empty string
      }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Gets a security activity with the specified security name, if it exists
    /// </summary>
    /// <param name="securityActivityName">The security activity name</param>
    /// <returns>ActivityServices object pointing to the security activity, if it exists, otherwise null</returns>
    public static ActivityServices GetSecurityActivity(string securityActivityName)
    {
      ActivityServices act = new ActivityServices();
      act.SessionInfo = SecuritySetup.RetrieveSession();

      // A null or empty name skips the lookup and yields null.
      if (!String.IsNullOrEmpty(securityActivityName))
      {
        act.GetActivityByName(securityActivityName);

        if (act.CachedActivity != null)
        {
          // Activity exists
          return act;
        }
      }

      return null; // Fail 
    }

    /// <summary>
    /// Returns an activity name in the format of "FilenameCompanyname" from the legacy upgrade (limited to 20 chars)
    /// while maintaining uniqueness.
    /// </summary>
    /// <param name="fullFilePath">The full file path to the legacy data file</param>
    /// <param name="companyName">The company name that corresponds to the legacy data file</param>
    /// <returns>Activity name</returns>
    private static string GetActivityNameForLegacyDataFile(string fullFilePath, string companyName)
    {
      // Path.GetFileName drops the directory. For example, a path ending in "GL.dat" with company
      // "Co" gives "GL.datCo".
      StringBuilder activityName = new StringBuilder(Path.GetFileName(fullFilePath));
      activityName.Append(companyName);

      if (activityName.Length > _legacyMaxSecurityIdLength)
      {
        // For a 25-character name, Remove(19, 5) drops positions 19–23. This keeps the first 19
        // characters plus the last one, 20 in all.
        activityName.Remove(_legacyMaxSecurityIdLength - 1, activityName.Length 
          - _legacyMaxSecurityIdLength); // Should result in length of 20
      }

      return GetUniqueActivityName(activityName.ToString());
    }

    /// <summary>
    /// Returns an activity description in the format of "Requires access to 
    /// [file name] for company [company name]"
    /// </summary>
    /// <param name="fullFilePath">the full file path</param>
    /// <param name="companyName">the company name</param>
    /// <returns>Activity description as described in the summary above</returns>
    private static string GetActivityDescriptionForLegacyDataFile(string fullFilePath, string companyName)
    {
      // The resource text takes {0} as the file name and {1} as the company name.
      string activityDescription = String.Format(Properties.Resources.ActivityDescription, 
        Path.GetFileName(fullFilePath), companyName);
      return activityDescription;
    }

    /// <summary>
    /// Method that loops through until it comes up with a unique activity name. The first
    /// time the name is unique, it returns that name. On an exception and for performance,
    /// it returns the passed in name.
    /// </summary>
    /// <param name="activityName">The activity name to check for uniqueness</param>
    /// <returns>The activity name that was passed in concatenated with a value</returns>
    private static string GetUniqueActivityName(string activityName)
    {
      // Loop until we find a unique activity name.
      string currentActivityName = activityName;
      // Counts collisions. It also bounds the loop, so at most 10002 lookups are made.
      int loopCounter = 0;

      ActivityServices actSvcs = new ActivityServices();
      actSvcs.SessionInfo = SecuritySetup.RetrieveSession();

      // Note, looping with 10000 as the max since a company will only have a few data
      // files and there will be no conflicts until multiple data files with the exact
      // name and access type exist. The 10000 ensures that we don't spend an inordinate
      // amount of time looping.
      actSvcs.GetActivityByName(currentActivityName);
      // Once the cap is passed, the last name tried is returned even if that name is taken.
      while (actSvcs.CachedActivity != null && loopCounter <= 10000)
      {
        loopCounter++;
        // Invariant culture keeps the counter as plain digits whatever the thread culture is.
        string loopString = loopCounter.ToString(CultureInfo.InvariantCulture);

        // The following performs a weird replacement. It removes the last digit
        // character from the end of the string and adds the boolCounter to the end.
        // This assumes that the caller of this method will have added exactly one
        // digit character to the end of the activity name.
        currentActivityName = currentActivityName.Remove((currentActivityName.Length -
          loopString.Length), loopString.Length);
        // Each pass removes as many end characters as the counter has digits, then inserts the
        // counter before the last remaining character, so the length never changes. "GL.datCo"
        // becomes "GL.dat1C", then "GL.dat21". The name must be longer than the counter's digit
        // count, or Remove/Insert throws ArgumentOutOfRangeException.
        currentActivityName = currentActivityName.Insert((currentActivityName.Length - 1),
          loopString);

        actSvcs.GetActivityByName(currentActivityName);
      }

      return currentActivityName;
    }

    /// <summary>
    /// Creates a new security activity with the specified name and description. It approximates
    /// the activity when activities were created via the legacy file security process.
    /// </summary>
    /// <param name="activityName">The activity name</param>
    /// <param name="activityDescription">The activity description</param>
    /// <returns>ActivityServices object pointing to the security activity that was created</returns>
    private static ActivityServices CreateNewSecurityActivity(string activityName, string activityDescription)
    {
      ActivityServices actSvcs = new ActivityServices();
      actSvcs.SessionInfo = SecuritySetup.RetrieveSession();

      actSvcs.GetActivityByName(activityName);

      // Only a name not yet in use gets a new activity, a description and the Application
      // Administrator role.
      if (actSvcs.CachedActivity == null)
      {
        actSvcs.NewActivity();
        actSvcs.CachedActivity.ActivityName = activityName;
        actSvcs.CachedActivity.Description = activityDescription;
        // Added before the caller adds its role, so every new activity keeps administrator access.
        AddRoleRelation(actSvcs, SecurityConstants.ApplicationAdministratorRole);
      }

      return actSvcs;
    }

    /// <summary>
    /// Clears all role relations from the specified security activity except 
    /// application administrator
    /// </summary>
    /// <param name="activityServices">The activity services object for the security activity</param>
    private static void ClearRoleRelations(ActivityServices activityServices)
    {
      DataTable roleRelations = activityServices.CachedActivityRoles;
      IRelationsServices relationships = activityServices.ActivityRolesRelations;

      foreach (DataRow rowCurrent in roleRelations.Rows)
      {
        string currentRole = rowCurrent[RoleClass.RoleIdentifierName].ToString();
        // Exact ordinal comparison against the role identifier column. Only an identical
        // Application Administrator name is kept.
        if (currentRole != SecurityConstants.ApplicationAdministratorRole)
        {
          relationships.RemoveAssociationByName(currentRole);
        }
      }
    }

    /// <summary>
    /// Adds the provided role relation, if the relation does not currently exist
    /// </summary>
    /// <param name="activityServices">The activity that the relation should be added to
    /// represented by an ActivityServices object</param>
    /// <param name="roleName">The name of the role to add as a relation</param>
    private static void AddRoleRelation(ActivityServices activityServices, string roleName)
    {
      if (!String.IsNullOrEmpty(roleName))
      {
        IRelationsServices relationships = activityServices.ActivityRolesRelations;

        // Checked first so a role already attached is not associated twice.
        if (!relationships.AssociationExistsByName(roleName))
        {
          relationships.AddAssociationByName(roleName);
        }
      }
    }

    #endregion

  }

}

namespace Sage.ActivitySecurity.STO.Properties
{
	// This class was auto-generated by the StronglyTypedResourceBuilder
	// class via a tool like ResGen or Visual Studio.
	// To add or remove a member, edit your .ResX file then rerun ResGen
	// with the /str option, or rebuild your VS project.
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources
	{

		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources()
		{
		}

		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// Created on first use; later calls return the same instance.
				if ((resourceMan == null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Sage.ActivitySecurity.STO.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Requires access to {0} for company {1}..
		/// </summary>
		internal static string ActivityDescription
		{
			get
			{
				// A null resourceCulture makes ResourceManager use the current thread's UI
				// culture.
				return ResourceManager.GetString("ActivityDescription", resourceCulture);
			}
		}
	}
}

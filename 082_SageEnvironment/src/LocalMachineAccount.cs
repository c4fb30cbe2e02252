using System;
using System.DirectoryServices.AccountManagement;
using System.Globalization;
using System.Security.Principal;

namespace Sage.Environment
{
  /// <summary>
  /// This class encapsulates operations on local machine accounts.
  /// </summary>
  public static class LocalMachineAccount
  {
    /// <summary>
    /// Creates or (re)configures a local account.
    /// </summary>
    /// <param name="userName">
    /// The user name of the account (required).
    /// </param>
    /// <param name="password">
    /// The password for the account (required).
    /// </param>
    /// <param name="displayName">
    /// The display name for the account (optional).
    /// </param>
    /// <param name="description">
    /// The description of the account (optional).
    /// </param>
    /// <param name="progressController">
    /// An optional instance of the Sage.Threading.Tasks.ProgressControl class.
    /// </param>
    public static void CreateOrUpdate(string userName, string password, string displayName, string description, Threading.Tasks.ProgressControl progressController)
    {
      // A first attempt creates the account. If it already exists, the PrincipalExistsException
      // handler updates it instead.
      try
      {
        using (PrincipalContext context = new PrincipalContext(ContextType.Machine, System.Environment.MachineName))
        {
          using (UserPrincipal user = new UserPrincipal(context))
          {
            user.Name                  = userName;
            // The password is set before Save, so the account is never stored without one.
            user.SetPassword(password);
            user.DisplayName           = displayName;
            user.Description           = description;
            user.UserCannotChangePassword = false;
            user.PasswordNeverExpires  = true;

            // Save throws PrincipalExistsException when the name is taken. Control then moves to
            // the update branch and skips the group step.
            user.Save();

            if (progressController != null)
            {
              progressController.ReportProgress(
                string.Format(
                  CultureInfo.InvariantCulture,
                  "Creating Local Machine Account \"{0}\"...",
                  userName
                )
              );
            }

            // The group is located by its well-known SID, so a localized group name still resolves.
            // FindByIdentity returns null when no such group exists, and Add would then throw.
            using (GroupPrincipal group = GroupPrincipal.FindByIdentity(context, IdentityType.Sid, new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null).Value))
            {
              // Adding a user who is already a member throws when the group is saved.
              group.Members.Add(user);

              group.Save();
            }
          }
        }
      }
      catch (PrincipalExistsException)
      {
        if (progressController != null)
        {
          progressController.ReportProgress(
            string.Format(
              CultureInfo.InvariantCulture,
              "Updating existing Local Machine Account \"{0}\"...",
              userName
            )
          );
        }

        using (PrincipalContext context = new PrincipalContext(ContextType.Machine, System.Environment.MachineName))
        {
          // Group membership is not changed on this path, so an existing account keeps its current
          // groups.
          using (UserPrincipal user = UserPrincipal.FindByIdentity(context, userName))
          {
            user.SetPassword(password);
            user.DisplayName           = displayName;
            user.Description           = description;
            user.UserCannotChangePassword = false;
            user.PasswordNeverExpires  = true;

            user.Save();
          }
        }
      }
    }

    /// <summary>
    /// Determines if the named account exists.
    /// </summary>
    /// <param name="userName">
    /// Account name to identity the user.
    /// </param>
    /// <returns>
    /// True if the named account exists.
    /// </returns>
    public static bool Exists(string userName)
    {
      bool exists = false;

      using (PrincipalContext context = new PrincipalContext(ContextType.Machine, System.Environment.MachineName))
      {
        // FindByIdentity returns null when no match is found, so a missing account yields false
        // without throwing.
        UserPrincipal user = UserPrincipal.FindByIdentity(context, userName);

        exists = user != null;

        if (user != null)
        {
          user.Dispose();
        }
      }

      return exists;
    }
  }
}

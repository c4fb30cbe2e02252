using System;
using Sage.Business.Security;
using VelreLor.AcctgInfrastructure.Interfaces;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AcctgInfrastructure.Services
{
    /// <summary>
    /// Thin wrapper over SecurityServices, so callers can depend on ITaskSecurityService.
    /// </summary>
    public class TaskSecurityService : ITaskSecurityService
    {
        /// <summary>
        /// Determines current user has access to the activity.
        /// </summary>
        /// <param name="sActivityName">The name of the activity to check.</param>
        /// <returns>True if the user has access granted, false otherwise.</returns>
        public bool AccessAllowed(string sActivityName)
        {
            return SecurityServices.AccessAllowed(sActivityName);
        }

        /// <summary>
        /// Determines if the current user has access to the task, <paramref name="iTaskId"/> which 
        /// is part of the application, <paramref name="sApplicationAbbreviation"/>.
        /// </summary>
        /// <param name="iTaskId">The database ID of the task in question.</param>
        /// <param name="sApplicationAbbreviation">The abbreviation of the application where the 
        ///     task exists.</param>
        public void AccessAllowedWithException(short iTaskId, string sApplicationAbbreviation)
        {
            // Signals denied access through whatever SecurityServices raises; nothing here checks
            // a return value.
            SecurityServices.AccessAllowedWithException(iTaskId, sApplicationAbbreviation);
        }

        /// <summary>
        /// Determines if the current user has access to the task, <paramref name="iTaskId"/> which 
        /// is part of the application, <paramref name="sApplicationAbbreviation"/>.
        /// </summary>
        /// <param name="iTaskId">The database ID of the task in question.</param>
        /// <param name="sApplicationAbbreviation">The abbreviation of the application where the 
        /// task exists.</param>
        /// <returns>True if the user has access to the task, false if the user does not have 
        /// access to the task.</returns>     
        public bool AccessAllowed(short iTaskId, string sApplicationAbbreviation)
        {
            return SecurityServices.AccessAllowed(iTaskId, sApplicationAbbreviation);
        }

        /// <summary>
        /// Determines if the current user is a member of the Application Administrator role.
        /// </summary>
        /// <returns>True if current user is a member of the Application Administrator role, otherwise false.</returns>
        public bool CurrentUserIsApplicationAdministrator()
        {
            // Role membership is matched by this exact role name.
            return SecurityServices.CurrentUserIsRoleMember("Application Administrator");
        }

        /// <summary>
        /// Returns an identifier that corresponds to the currently logged in user.
        /// </summary>
        /// <returns>String as identifier for the current user.</returns>
        public string CurrentUserIdentifier()
        {
            return SecurityServices.CurrentUserIdentifier();
        }
    }
}

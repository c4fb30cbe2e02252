using System;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// Checks the current user's access rights to tasks and activities.
    /// </summary>
    public interface ITaskSecurityService
    {
        /// <summary>
        /// Returns true if the current user is allowed to access the activity with the given name.
        /// </summary>
        /// <param name="sActivityName">Name of the activity.</param>
        bool AccessAllowed(string sActivityName);

        /// <summary>
        /// Throws an exception if the user does not have matching credentials to access the activity based on a short task id as opposed to a string key.
        /// </summary>
        /// <param name="iTaskId">Current task id.</param>
        /// <param name="sApplicationAbbreviation">MAS90, CMAP300, TAAP300 etc</param>
        void AccessAllowedWithException(short iTaskId, string sApplicationAbbreviation);

        /// <summary>
        /// Returns true if the current user is allowed to access the activity based on a short task id as opposed to a string key.
        /// </summary>
        /// <param name="iTaskId">Current task id.</param>
        /// <param name="sApplicationAbbreviation">MAS90, CMAP300, TAAP300 etc</param>
        bool AccessAllowed(short iTaskId, string sApplicationAbbreviation);

        /// <summary>
        /// Returns if the current user is a system administrator. 
        /// </summary>
        /// <returns>Boolean</returns>
        bool CurrentUserIsApplicationAdministrator();

        /// <summary>
        /// Returns the current Employee Id (UserIdentifier) as selected in ApplicationAccessor Curtain.
        /// </summary>
        /// <returns>Employee Id</returns>
        string CurrentUserIdentifier();
    }
}

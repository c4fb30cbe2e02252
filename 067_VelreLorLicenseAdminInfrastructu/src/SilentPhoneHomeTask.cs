/*
 * Runs as a hub task that refreshes this machine's license registration and entitlements. It wraps
 * a LicenseProxyService in LicenseAdminService, fills in missing registration data, then phones
 * home. When that succeeds for one specific registration, every installed license is requested at
 * a use count of 30 and a second phone-home follows. The proxy is disposed when the using block
 * ends, even on an exception.
 */
using System;
using System.Linq;
using Sage.Constants;
using PelraRo.Licensing.Interfaces;
using VelreLor.LicenseAdmin.Core;
using VelreLor.LicenseAdmin.Core.Interfaces;
using VelreLor.LicenseAdmin.Core.Services;
using VelreLor.LicenseAdmin.Infrastructure.Services;
using Sage.Diagnostics;
using Sage.HubService;
using Sage.Windows.Forms.Controls.HubControl;

namespace VelreLor.LicenseAdmin.Infrastructure
{
  public class SilentPhoneHomeTask : TasksBase
  {
    protected override bool OnInvokeTask()
    {
      try
      {
        using (var licProxy = new LicenseProxyService())
        {
          var licenseService = new LicenseAdminService((ILicenseProxyService)licProxy);

          licenseService.AutoUpdateMissingRegistration();

          var result = licenseService.PhoneHome();

          if (result == PhoneHomeResult.Success && IsTestAccount(licenseService.RegistrationInfo))
          {
            // Maps each installed license to 30; a license listed twice makes ToDictionary throw,
            // which lands in the catch below.
            var licenses = licenseService.LicenseInfo.ToDictionary(li => li.License, li => 30);

            licenseService.SetAllocationModeAquireRequested(licenses);

            licenseService.PhoneHome();
          }
        }
      }
      catch (Exception e)
      {
        EventLogger.WriteMessage("", e.ToString(), MessageType.Error);
      }

      // Any failure is logged and swallowed, so the task always reports Finished and returns
      // true.
      FireUpdateTasksStatus(this, new TaskStatusEventArgs(TaskProperties.TaskId, HubTaskState.Finished));

      return true;
    }

    private bool IsTestAccount(RegistrationInfo registrationInfo)
    {
      // Both fields must match, ignoring case, for the extra allocation step to run.
      return registrationInfo.ClientId.Equals("12121212", StringComparison.OrdinalIgnoreCase) &&
             registrationInfo.RegistrationName.Equals("SAMPLE TEST HOLDINGS", StringComparison.OrdinalIgnoreCase);
    }
  }
}

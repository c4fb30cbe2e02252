using System;
using System.ServiceProcess;

namespace Sage.Environment
{
  /// <summary>
  /// The Windows services of this machine.
  /// </summary>
  public static class Service
  {
    /// <summary>
    /// Starts the named service unless it is running, and waits up to the timeout for it to run.
    /// Throws System.ServiceProcess.TimeoutException when it doesn't.
    /// </summary>
    public static void EnsureServiceIsRunning(string serviceName, TimeSpan timeout)
    {
      using (var controller = new ServiceController(serviceName))
      {
        if (controller.Status == ServiceControllerStatus.Running)
          return;
        if (controller.Status != ServiceControllerStatus.StartPending)
          controller.Start();
        controller.WaitForStatus(ServiceControllerStatus.Running, timeout);
      }
    }
  }
}

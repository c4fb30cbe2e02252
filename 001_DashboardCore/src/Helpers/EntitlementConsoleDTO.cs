/*
 * Holds two settable flags, one for each dashboard entitlement: designer and user.
 */
namespace Dashboard.Core.Helpers
{    
  public class EntitlementConsoleDTO
  {
    public bool DashboardDesigner { get; set; }
    public bool DashboardUser { get; set; }
  }
}

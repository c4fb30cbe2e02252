// Stand-in for the desktop host's application services: the ids of the messages the host answers.
namespace Sage.ApplicationServices.UI
{
	public static class EnterpriseMessageIds
	{
		public const string SECURITY_ISENABLED = "Sage.ApplicationServices.UI.Security.IsEnabled";
		public const string CREDENTIALS_DLG = "Sage.ApplicationServices.UI.Credentials.Dialog";
	}
}

namespace Sage.MINOVIO.ApplicationAccessor
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// The application list of TS.APL, as COM clients and assemblies that load the accessor by name see it.
	/// </summary>
	[ComVisible(true)]
	public interface IApplicationAccessor
	{
		int ActiveApplicationCount { get; }
		int ApplicationCount { get; }
		IApplication getActiveApplication(int index);
		IApplication getApplication(int index);
		bool IsApplicationInstalled(string appAbbreviation);
		IApplication GetApplicationByAbbrev(string appAbbreviation);
		void SetActiveApplication(string appAbbreviation, bool setActive);
	}
}

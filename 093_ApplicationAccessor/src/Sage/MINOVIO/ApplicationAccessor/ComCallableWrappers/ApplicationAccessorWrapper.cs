using System.Runtime.InteropServices;

namespace Sage.MINOVIO.ApplicationAccessor.ComCallableWrappers
{
	/// <summary>
	/// COM Callable Wrapper for ApplicationAccessor
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("Sage.MINOVIO.ApplicationAccessor.ApplicationAccessor")]
	[ComVisible(true)]
	[Guid("F206A80A-864C-42d5-8047-F1401C4DB990")]
	public class ApplicationAccessorWrapper : IApplicationAccessor
	{
		/// <summary>
		/// Active Application Count
		/// </summary>
		public int ActiveApplicationCount
		{
			get
			{
				// Both counts read lists built once by the static constructor, so they stay fixed
				// for the life of the process.
				return (ApplicationAccessor.ActiveApplications.Count);
			}
		}

		/// <summary>
		/// Application Count
		/// </summary>
		public int ApplicationCount
		{
			get
			{
				return (ApplicationAccessor.Applications.Count);
			}
		}

		/// <summary>
		/// Returns an Active Application at the specified index
		/// </summary>
		public IApplication getActiveApplication(int index)
		{
			// Indexes are zero-based and follow the TS.APL order; an index outside 0 to
			// ActiveApplicationCount - 1 throws ArgumentOutOfRangeException, which COM clients
			// receive as a failure HRESULT.
			return (ApplicationAccessor.ActiveApplications[index] as IApplication);
		}

		/// <summary>
		/// Return an Application at the specified index
		/// </summary>
		public IApplication getApplication(int index)
		{
			return (ApplicationAccessor.Applications[index] as IApplication);
		}

		/// <summary>
		/// Tests to see if an application is installed
		/// </summary>
		public bool IsApplicationInstalled(string appAbbreviation)
		{
			// COM clients get the TN-to-TS mapping but not the registry fallback for DM.
			return (ApplicationAccessor.IsApplicationInstalled(appAbbreviation));
		}

		/// <summary>
		/// Returns an Application with the specified abbreviation
		/// </summary>
		public IApplication GetApplicationByAbbrev(string appAbbreviation)
		{
			// Returns null for an unknown abbreviation, which reaches COM clients as Nothing.
			return ApplicationAccessor.GetApplicationByAbbrev(appAbbreviation);
		}

		/// <summary>
		/// Marks an application as active or inactive
		/// </summary>
		/// <param name="appAbbreviation">The string abbreviation for the app, e.g., "HOME", "GL", "tn", etc</param>
		/// <param name="setActive">True to activate the app, false to set it inactive</param>
		public void SetActiveApplication(string appAbbreviation, bool setActive)
		{
			// Always throws NotImplementedException, so COM callers receive an error HRESULT.
			ApplicationAccessor.SetActiveApplication(appAbbreviation, setActive);
		}
	}
}

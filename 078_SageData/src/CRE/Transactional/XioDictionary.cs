
namespace Sage.Data.CRE.Transactional
{
	public sealed class XioDictionary : CachedDictionary
	{
		private IVirtualDataFolder m_df;

		private bool m_standardLookup;

		public XioDictionary(IVirtualDataFolder df, int fileNum, bool standardLookup) : base(fileNum)
		{
			m_df = df;
			m_standardLookup = standardLookup;
		}

		public XioDictionary(IVirtualDataFolder df, int fileNum) : base(fileNum)
		{
			m_df = df;
			// This overload always turns standard lookup off.
			m_standardLookup = false;
		}

		/// <summary>
		/// Dereferences m_df, so the folder passed to the constructor must not be null when this is
		/// used.
		/// </summary>
		private unsafe void* DataFolder => m_df.Handle.ToPointer();
	}
}

namespace Sage.Data.CRE.Transactional
{
	public sealed class TsioDictionary : CachedDictionary
	{
		/// <summary>
		/// All caching comes from the base class; only the file number is passed on.
		/// </summary>
		public TsioDictionary(int fileNum) : base(fileNum)
		{
		}
	}
}

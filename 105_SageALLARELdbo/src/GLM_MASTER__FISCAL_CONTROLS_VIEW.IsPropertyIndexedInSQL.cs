/*
 * Answers whether a mobile property is indexed in SQL for this view's records.
 */
using Newtonsoft.Json;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;

namespace Sage.ALLAREL.dbo
{
	public partial class GLM_MASTER__FISCAL_CONTROLS_VIEW : GuidRecord, IPOCOCommon
	{
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			// Any name, including null or empty, gets false.
			return false;
		}
	}
}

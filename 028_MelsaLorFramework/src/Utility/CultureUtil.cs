/*
 * Sets the calling thread's formatting culture and UI culture to the same value. It uses the given
 * culture name, or Constant.DefaultCulture when the name is null or empty.
 */
using System.Globalization;
using System.Threading;

namespace MelsaLor.Framework.Utility
{
    public static class CultureUtil
    {
        public static void SetupCulture(string cultureName)
        {
            if (!string.IsNullOrEmpty(cultureName))
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(cultureName);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureName);
                return;
            }
            Thread.CurrentThread.CurrentCulture = new CultureInfo(Constants.Constant.DefaultCulture);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Constants.Constant.DefaultCulture);
        }
    }
}

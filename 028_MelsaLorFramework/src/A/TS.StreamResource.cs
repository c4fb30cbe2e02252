/*
 * Loads te once by decoding a Base64 resource name and opening that manifest resource from the
 * executing assembly, then keeping what j.uc returns for it and 97.
 */
using System.IO;
using System.Reflection;
namespace A {
	internal partial class h {
		internal static readonly byte[] te;
		internal readonly int tf;
		static h() {
			if (te == null) {
				string x = "SXplbmRhLkJJLkZyYW1ld29yayU=";
				byte[] y = System.Convert.FromBase64String(x);
				x = System.Text.Encoding.UTF8.GetString(y, 0, y.Length);
				System.IO.Stream @as = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(x);
				te = j.uc(97L, @as);
			}
		}
	}
}

/*
 * Fills tp the same way: it decodes a Base64 resource name, opens that resource stream and keeps
 * j.uc's result for it and 97.
 */
namespace A {
	internal partial class i {
		internal static readonly byte[] tp;
		static i() {
			if (tp == null) {
				string x = "SXplbmRhLkJJLkZyYW1ld29yayQ=";
				byte[] y = System.Convert.FromBase64String(x);
				x = System.Text.Encoding.UTF8.GetString(y, 0, y.Length);
				System.IO.Stream @as = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(x);
				tp = j.uc(97L, @as);
			}
		}
	}
}

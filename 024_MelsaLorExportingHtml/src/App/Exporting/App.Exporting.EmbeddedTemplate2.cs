/*
 * Loads a manifest resource from the executing assembly once, in the static constructor, and keeps
 * the bytes returned by SharedState.ReadResource in a shared static field.
 */
namespace App.Exporting
{
	#region Wrapper for embedded resource
	internal class EmbeddedTemplate2
	{
		internal static readonly byte[] TemplateBytes;

		static EmbeddedTemplate2()
		{
			if (TemplateBytes == null)
			{
				string resourceName = "SXplbmRhLkJJLkV4cG9ydGluZy5IdG1sJA==";
				// The resource name is stored Base64-encoded and is decoded to UTF-8 text before
				// the lookup.
				byte[] nameBytes = System.Convert.FromBase64String(resourceName);
				resourceName = System.Text.Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
				System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
				TemplateBytes = SharedState.ReadResource(97L, stream);
			}
		}

		public EmbeddedTemplate2()
		{
		}
	}
	#endregion
}

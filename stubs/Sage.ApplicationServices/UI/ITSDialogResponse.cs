// Stand-in for the desktop host's application services: the answer of a host dialog or query.
namespace Sage.ApplicationServices.UI
{
	using System.Windows.Forms;

	public interface ITSDialogResponse
	{
		string ReturnValue { get; }

		DialogResult Result { get; }

		string GetValue(string name);

		void ThrowExceptionIfErrorExists();
	}
}

// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE
{
	/// <summary>Raised when a connection's cached data is to be read again.</summary>
	public delegate void ConnectionRefreshedEventHandler(object sender, System.EventArgs e);
}

// Stand-in for Owin's IAppBuilder (package Owin, not served): the application builder handed to an OWIN startup class.
namespace Owin
{
    public interface IAppBuilder
    {
    }
}

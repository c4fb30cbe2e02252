// Stand-in for the holder of the text the hidden code gives dynamic binder arguments and unnamed entries: it holds none (null).
namespace App.Reporting
{
    internal static class StringHolder
    {
        internal static readonly string CurrentText = null;
    }
}

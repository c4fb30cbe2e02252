// Stand-in for the holder of the detail object that the hidden code hands to error entries and labels: it holds none (null).
namespace App.Reporting
{
    internal static class ObjectHolder
    {
        internal static readonly object CurrentObject = null;
    }
}

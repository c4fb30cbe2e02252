namespace Sage.Reflection
{
    /// <summary>
    /// A named property bag, such as the application information that IAppShell.ApplicationInfo hands out.
    /// </summary>
    public interface INamedProperty
    {
    }
}

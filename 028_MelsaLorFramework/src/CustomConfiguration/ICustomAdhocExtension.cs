namespace MelsaLor.Framework.CustomConfiguration
{
    /// <summary>
    /// Marks a host's own ad hoc extension (as opposed to DefaultAdHocExtension); with one
    /// installed, the themes come from the host's AdHocConfig.GetThemes provider.
    /// </summary>
    public interface ICustomAdhocExtension : IAdHocExtension
    {
    }
}

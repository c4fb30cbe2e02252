// Stand-in for Microsoft.Web.Administration.Application, an application of an IIS site.
namespace Microsoft.Web.Administration
{
    public sealed class Application
    {
        public string Path { get; set; }

        public string ApplicationPoolName { get; set; }

        public NamedCollection<VirtualDirectory> VirtualDirectories { get; } = new NamedCollection<VirtualDirectory>(directory => directory.Path);
    }
}

// Stand-in for Microsoft.Web.Administration.Site, an IIS web site.
namespace Microsoft.Web.Administration
{
    public sealed class Site
    {
        public string Name { get; set; }

        public NamedCollection<Application> Applications { get; } = new NamedCollection<Application>(application => application.Path);
    }
}

// Stand-in for Microsoft.Web.Administration.VirtualDirectory, a virtual directory of an IIS application.
namespace Microsoft.Web.Administration
{
    public sealed class VirtualDirectory
    {
        public string Path { get; set; }

        public string PhysicalPath { get; set; }
    }
}

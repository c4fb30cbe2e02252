/*
 * An empty settings type for views that declares no properties.
 */
namespace MelsaLor.RDBMS.Models
{
    public class ViewExtendedProperty
    {
        public ViewExtendedProperty()
        {
        }
    }
}

/*
 * An empty settings type for tables that declares no properties.
 */
namespace MelsaLor.RDBMS.Models
{
    public class TableExtendedProperty
    {
        public TableExtendedProperty()
        {
        }
    }
}

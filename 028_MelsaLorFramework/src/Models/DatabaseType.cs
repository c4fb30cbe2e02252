/*
 * Plain data holder for a database type: its Name, ShortName and Guid Id.
 */
namespace MelsaLor.Framework.Models
{
    public class DatabaseType
    {
        public DatabaseType() { }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public System.Guid Id { get; set; }
    }
}

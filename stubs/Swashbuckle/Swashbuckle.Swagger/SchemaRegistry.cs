// Stand-in for Swashbuckle's SchemaRegistry (not served): the schemas of the documented types.
namespace Swashbuckle.Swagger
{
    public class SchemaRegistry
    {
    }
}

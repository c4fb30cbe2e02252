// Stand-in for Swashbuckle's SwaggerUiConfig (not served): the options of the documentation page (none are used).
namespace Swashbuckle.Application
{
    public class SwaggerUiConfig
    {
    }
}

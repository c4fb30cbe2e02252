// Stand-in for Swashbuckle's Parameter (not served): one documented parameter of an operation.
namespace Swashbuckle.Swagger
{
    public class Parameter
    {
        public string name;

        public string @in;

        public string description;

        public bool? required;

        public string type;
    }
}

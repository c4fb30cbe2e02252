// Stand-in for Swashbuckle's Operation (not served): the description of one API operation.
using System.Collections.Generic;

namespace Swashbuckle.Swagger
{
    public class Operation
    {
        public IList<Parameter> parameters;
    }
}

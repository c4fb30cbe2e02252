/*
 * Base for the filter generators, giving each one a settable DataType and the FunctionFormat
 * templates it fills.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Utility.Reflections;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators
{
    public class FilterGeneratorBase
    {
        private string _dataType;

        public FilterGeneratorBase()
        {
        }

        public string DataType
        {
            get
            {
                return _dataType;
            }

            set
            {
                _dataType = value;
            }
        }

        public DatabaseFunctionFormat FunctionFormat
        {
            get
            {
                // Each read repeats the TypeUtil lookup keyed on the concrete generator type. The
                // generators read it several times per filter.
                return (DatabaseFunctionFormat)TypeUtil.GetAssignableInstanceFromAssembly(GetType(), typeof(DatabaseFunctionFormat), null);
            }
        }
    }
}

/*
 * Builds a named string parameter, using a fixed default pattern when only a name is given.
 */
namespace Sage.SQL.Exceptions
{
    public class StringParameter : Parameter
    {
        public StringParameter(string name) : base(name, "%.\\*ls") { }
        public StringParameter(string name, string pattern) : base(name, pattern) { }
        public StringParameter(string name, string pattern, string regex) : base(name, pattern, regex) { }
    }
}

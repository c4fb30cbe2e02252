namespace Sage.Collections.Generic
{
    using System.Collections.Generic;

    /// <summary>
    /// A list of the Sage collections namespace; holds its items as the framework list does.
    /// </summary>
    public class List<T> : System.Collections.Generic.List<T>
    {
        public List()
        {
        }

        public List(IEnumerable<T> items)
            : base(items)
        {
        }
    }
}

namespace MelsaLor.Framework.Models.Comparer
{
    /// <summary>
    /// A source object and its copy at the destination; DestBeforeOverwriting is the destination
    /// as it stood before an import overwrote it.
    /// </summary>
    public class SourceAndDest<T>
    {
        public T Source { get; set; }

        public T Dest { get; set; }

        public T DestBeforeOverwriting { get; set; }
    }
}

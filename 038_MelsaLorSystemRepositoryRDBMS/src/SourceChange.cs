namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// A query source key paired with the change recorded for it.
    /// </summary>
    public class SourceChange<TKey, TValue>
    {
        public SourceChange(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        public TKey Key { get; private set; }

        public TValue Value { get; private set; }
    }
}

namespace MelsaLor.Logic.Dashboard
{
    /// <summary>
    /// One titled entry of a validation result: a part's title (the key) and its messages (the value).
    /// </summary>
    public class KeyValueEntry<TKey, TValue>
    {
        public KeyValueEntry(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        public TKey Key { get; set; }

        public TValue Value { get; set; }
    }
}

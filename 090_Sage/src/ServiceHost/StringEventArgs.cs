using System;

namespace Sage.ServiceHost
{
    /// <summary>
    /// Event data that carries one string, such as the new name of a changed setting.
    /// </summary>
    [Serializable]
    public class StringEventArgs : EventArgs
    {
        public StringEventArgs(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }
}

// The MVVM infrastructure's event argument that carries one value (written from its callers in 061).
using System;

namespace VelreLor.MvvmInfrastructure
{
    public class GenericEventArgs<T> : EventArgs
    {
        public GenericEventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }
}

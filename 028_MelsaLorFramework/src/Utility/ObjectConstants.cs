/*
 * Declares private static read-only values: a lock object, the int range limits, two zero-capacity
 * memory streams and a zero byte.
 */
using System.IO;

namespace MelsaLor.Framework.Utility
{
    internal class ObjectConstants
    {
        private static readonly object ObjHookLocker = new object();

        private static readonly int IntMaxValue = int.MaxValue;

        private static readonly int IntMinValue = int.MinValue;

        private static readonly MemoryStream MsStreamEmpty = new MemoryStream(0);

        private static readonly MemoryStream MsEmpty = new MemoryStream(0);

        private static readonly byte BtStreamEmpty = 0;
    }
}

using MelsaLor.Framework.Constants;

namespace MelsaLor.Framework
{
    public static class ActionUtility
    {
        /// <summary>
        /// The name of a report, template or dashboard without the folder path in front of it
        /// ("Sales\Monthly\Revenue" gives "Revenue"). The same rule holds for every type, global or
        /// local (a guess: nothing names a per-type folder form).
        /// </summary>
        public static string GetObjectNameWithOutFolder(string name, CategoryType type, bool isGlobal)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }
            var index = name.LastIndexOfAny(new[] { '\\', '/' });
            return index < 0 ? name : name.Substring(index + 1);
        }
    }
}

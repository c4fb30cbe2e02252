using System.Collections.Generic;

namespace MelsaLor.Framework.Models.Setting
{
    /// <summary>
    /// A variable exposes separate display, persisted and working values.
    /// </summary>
    public interface IContextVariable
    {
        /// <summary>
        /// One variable may expand to several inner values.
        /// </summary>
        IEnumerable<string> GetInnerValue();
        string DisplayValue { get; }

        bool IsMatch(string value);

        /// <summary>
        /// Used for value needs to persistent to database
        /// </summary>
        string PersistentValue { get; }

        string VariableValue { get; set; }

    }
}

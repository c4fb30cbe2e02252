/*
 * Registers report part types as a map from string key to Type.
 */
using MelsaLor.Framework.Contracts;
using System.Collections.Generic;

namespace MelsaLor.Framework.CustomConfiguration
{
    public interface IReportPartContentRegistry
    {
        void Register(IDictionary<string, System.Type> reportPartTypes);
    }
}

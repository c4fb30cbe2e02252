/*
 * Execute receives two stores of the same shape: Guid keys mapping to row lists, each row a
 * dictionary from column name to value.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Components.Fusion.Contracts
{
    public interface IMapReduceJob
    {
        #region Public methods

        void Execute(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage,
            Dictionary<Guid, List<IDictionary<string, object>>> reuseData);

        #endregion
    }
}

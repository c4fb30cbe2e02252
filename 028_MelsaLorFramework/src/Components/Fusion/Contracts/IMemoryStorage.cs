/*
 * Storage contract whose Emit files one row object under a Guid key.
 */
using System;

namespace MelsaLor.Framework.Components.Fusion.Contracts
{
    public interface IMemoryStorage
    {
        #region Public methods

        void Emit(Guid key, object row);

        #endregion
    }
}

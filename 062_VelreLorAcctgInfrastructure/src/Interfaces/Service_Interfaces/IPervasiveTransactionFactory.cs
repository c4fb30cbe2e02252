/*
 * Declares a disposable transaction with Commit, and a factory that creates one, optionally for a
 * given data folder.
 */
using System;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
     public interface IPervasiveTransaction : IDisposable
    {
        void Commit();
    }

    public interface IPervasiveTransactionFactory
    {
        IPervasiveTransaction CreateTransaction();

        IPervasiveTransaction CreateTransaction(string dataFolder);
    }

}

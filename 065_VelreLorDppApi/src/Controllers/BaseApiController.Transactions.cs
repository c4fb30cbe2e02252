using System;

namespace VelreLor.DppApi.Controllers
{
    public abstract partial class BaseApiController
    {
        /// <summary>
        /// Runs the function in one Pervasive transaction, committed when it returns; an exception rolls it back.
        /// Needs a constructor overload that takes the transaction factory.
        /// </summary>
        protected T ExecuteInPervasiveTransaction<T>(Func<T> func)
        {
            using (var transaction = _pervasiveTransactionFactory.CreateTransaction())
            {
                var result = func();
                transaction.Commit();
                return result;
            }
        }
    }
}

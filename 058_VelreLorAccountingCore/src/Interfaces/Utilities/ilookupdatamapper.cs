using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces.Utilities
{

    /// <summary>
    /// Base Interface for all LookUp Data Mapper classes
    /// </summary>
    public interface ILookUpDataMapper
    {
        //map one source type to one target type
        TTarget Map<TSource, TTarget>(TSource source) where TTarget : new();

        //map an IEnumerable of source type to an IEnumerable of Target type
        IEnumerable<TTarget> MapToList<TSource, TTarget>(IEnumerable<TSource> sourceList) where TTarget : new();
    }
}

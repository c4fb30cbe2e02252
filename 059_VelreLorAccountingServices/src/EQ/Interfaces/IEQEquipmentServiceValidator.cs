/*
 * Declares an equipment existence check that returns a sequence of strings.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingServices.EQ.Interfaces
{
    public interface IEQEquipmentServiceValidator
    {
        IEnumerable<string> Exists(string equipment);
    }
}

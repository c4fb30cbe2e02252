// Stands in for the AOF framework's Sage.AOF.WorkFlow.IReadOnlyColumnCheck: custom code a grid asks whether a column, or one row's cell, is read-only.
using System.Data;
using Sage.AOF;

namespace Sage.AOF.WorkFlow
{
    public interface IReadOnlyColumnCheck
    {
        bool IsColumnReadOnly(TaskSession workingSet, DataColumn column);
        bool IsReadOnly(TaskSession workingSet, DataRow row, DataColumn column);
    }
}

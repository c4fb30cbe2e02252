/*
 * Counts and appends tasks through the list that GetList returns, so both members work on the same
 * list.
 */
using System.Diagnostics.CodeAnalysis;

namespace Sage.MINOVIO.Security.Upgrade
{
    public sealed partial class SecurableTaskList
    {
        public int NumberOfTasks
        {
            get { return GetList().Count; }
        }

        public void AddTask( SecurableTask task )
        {
            GetList().Add( task );
        }
    }
}

// Stands in for the AOF framework's Sage.Business.AOF.ListProvider: a list of values read from an entity's operation, shown in a combo by the members it names.
using Sage.Data.MetaData;

namespace Sage.Business.AOF
{
    public abstract class ListProvider : IListProvider
    {
        public virtual bool ShowVScrollbar { get { return true; } }
        public virtual bool ShowColumnHeader { get { return true; } }
        public abstract string DisplayMember { get; }
        public abstract string DisplayMemberVerbose { get; }
        public abstract string ValueMember { get; }
        public abstract string MetaDataTableName { get; }
        protected abstract string EntityName { get; }
        protected abstract string OperationSet { get; }
        protected abstract string VisibleColumns { get; }
    }
}

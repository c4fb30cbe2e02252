/*
 * A named list of strings that can be created empty or filled with a copy of a seed sequence.
 */
using System.Collections.Generic;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.SubTotalGenerator
{
    public class GroupingSetFieldList : List<string>
    {
        public GroupingSetFieldList() : base() { }

        public GroupingSetFieldList(IEnumerable<string> seed) : base(seed) { }
    }
}

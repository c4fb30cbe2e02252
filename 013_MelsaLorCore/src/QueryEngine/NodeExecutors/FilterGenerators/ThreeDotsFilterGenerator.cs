/*
 * Supplies a filter that accepts every object, ignoring the value and field name.
 */
using System;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{

    public class ThreeDotsFilterGenerator
    {
        public Func<Object, bool> ThreeDots(string value, string fieldName)
        {
            return t => true;
        }
    }
}

/*
 * Builds a list of activities once, in the constructor, by reflecting over the assemblies already
 * loaded in the current AppDomain. It then runs them one at a time against a context the caller
 * passes in. Assemblies loaded after construction are never scanned. Execute reuses the same
 * instances on every call, so any state an activity keeps carries over between runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MelsaLor.Framework.Components.SequenceWorkflows
{
    /// <summary>
    /// Finds every concrete subclass of TActivity in loaded assemblies whose name contains
    /// "Teltera", and runs them in ascending Order.
    /// </summary>
    public class SequenceWorkflow<TActivity, TContext> : ISequenceWorkflow<TActivity, TContext>
        where TActivity : IActivity<TContext>
    {
        private readonly List<TActivity> _listActivities;

        public SequenceWorkflow()
        {
            _listActivities = GenerateActivites();
        }

        private List<TActivity> GenerateActivites()
        {
            var listActivities = new List<TActivity>();
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            // string.Contains is an ordinal, case-sensitive match, so an assembly whose name
            // differs only in letter case is skipped.
            var listAssemblies = assemblies.Where(x => x.FullName.Contains("Teltera")).ToList();

            foreach (var assembly in listAssemblies)
            {
                var types = new List<Type>();
                // IsSubclassOf is true only for classes deriving from TActivity, so TActivity
                // itself is never included, and an interface TActivity finds nothing.
                types.AddRange(assembly.GetTypes().Where(x => x.IsAbstract == false
                                                              && x.IsSubclassOf(typeof(TActivity))).ToArray());
                foreach (var type in types)
                {
                    // CreateInstance needs a public parameterless constructor; a matching type
                    // without one throws and the whole workflow fails to construct.
                    var referenceObject = (TActivity) Activator.CreateInstance(type);
                    listActivities.Add(referenceObject);    
                }
            }

            // OrderBy is a stable sort, so activities with equal Order keep their
            // assembly-then-type discovery order.
            return listActivities.OrderBy(x => x.Order).ToList();
        }

        public void Execute(TContext context)
        {
            foreach (var activity in _listActivities)
            {
                activity.Execute(context);
            }
        }
    }
}

/*
 * Builds a MEF part catalog from every .dll under a directory and all its subdirectories, keeping
 * only assemblies that load and expose at least one part, and answers Parts from their aggregate.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.IO;
using System.Linq;

namespace MelsaLor.Core.Factories.Customization
{
    public class SafeDirectoryCatalog: ComposablePartCatalog
    {
        private readonly AggregateCatalog _catalog;

        public SafeDirectoryCatalog(string directory)
        {
            var files = Directory.EnumerateFiles(directory, "*.dll", SearchOption.AllDirectories);
            _catalog = new AggregateCatalog();
            foreach (var file in files)
            {
                try
                {
                    var catalog = new AssemblyCatalog(file);
                    // Any exception while loading a file or reading its parts skips that file, so
                    // one unloadable DLL does not stop the scan; catalogs with no parts are
                    // dropped.
                    if (catalog.Parts.ToList().Count > 0)
                        _catalog.Catalogs.Add(catalog);
                }
                catch (Exception)
                {
                    // ignored
                }
            }
        }

        public override IQueryable<ComposablePartDefinition> Parts
        {
            get { return _catalog.Parts; }
        }
    }
}

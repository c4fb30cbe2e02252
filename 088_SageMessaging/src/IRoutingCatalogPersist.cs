using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// A routing catalog persist interface.
    /// </summary>
    [GuidAttribute("48EDACB1-4298-3FBA-B856-6BA8CE0114BF")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IRoutingCatalogPersist
    {
        /// <summary>
        /// Get / Set the value to determine the file state.
        /// </summary>
        string FileName
        {
            get; 
            // This is the active file for Load and Save. LoadFrom and SaveTo also change it, so a
            // later Save writes to the file named last.
            set;
        }

        /// <summary>
        /// Creates a new routing catalog from the default catalog file.
        /// </summary>
        void Create();


        /// <summary>
        /// Loads the routing catalog from the active file.
        /// </summary>
        void Load();


        /// <summary>
        /// Saves the routing catalog to the active file.
        /// </summary>
        void Save();


        /// <summary>
        /// Creates a new routing catalog from the file given.
        /// </summary>
        /// <param name="fileName">The name of the file.</param>
        void CreateFile(string fileName);


        /// <summary>
        /// Given the file name, loads the file and sets the current file.
        /// </summary>
        /// <param name="fileName">The name of the file to load.</param>
        void LoadFrom(string fileName);


        /// <summary>
        /// Given the file name, Saves the file and sets the new name as the active file.
        /// </summary>
        void SaveTo(string fileName);
    }
}

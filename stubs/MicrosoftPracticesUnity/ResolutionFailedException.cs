// Stand-in for Microsoft.Practices.Unity.ResolutionFailedException (old Unity, not served): wraps the served Unity 5 exception.
namespace Microsoft.Practices.Unity
{
    using System;

    /// <summary>
    /// Resolve could not build the type; InnerException is the Unity 5 failure that tells why.
    /// </summary>
    [Serializable]
    public class ResolutionFailedException : Exception
    {
        public ResolutionFailedException(Type typeRequested, string nameRequested, Exception innerException)
            : base(string.Format("Resolution of the dependency failed, type = \"{0}\", name = \"{1}\".", typeRequested, nameRequested ?? "(none)"), innerException)
        {
            this.TypeRequested = typeRequested?.Name;
            this.NameRequested = nameRequested;
        }

        public string TypeRequested { get; }

        public string NameRequested { get; }
    }
}

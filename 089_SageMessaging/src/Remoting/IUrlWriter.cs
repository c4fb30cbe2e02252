namespace Sage.Remoting
{
    /// <summary>
    /// Handed from a host to the objects it publishes; none of its members is called in this code.
    /// </summary>
    public interface IUrlWriter
    {
    }
}

namespace Sage.MINOVIO.DataConnectionProvider
{
    /// <summary>
    /// Logs into a data folder so that the data it holds can be read.
    /// </summary>
    public interface IDataConnectionProvider
    {
        void EstablishConnection();
    }
}

namespace MelsaLor.Framework.Constants
{
    public enum DatabaseQueryable
    {
        /// <summary>
        /// None is zero and therefore the default.
        /// </summary>
        None = 0,
        Partial = 1,
        Full = 2,
        // A node the database runs whole on its own connection, as a driver.
        Driver = Full,
    }
}

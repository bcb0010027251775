namespace Domain.Interfaces
{
    /// <summary>
    /// Service for acquiring database path.
    /// </summary>
    public interface ISQLDatabaseService
    {
        /// <summary>
        /// Acquires the path to where application data is stored.
        /// </summary>
        /// <returns>Returns path.</returns>
        string GetDatabasePath();
    }
}

namespace OBDEREN.PRINOMEX.Domain
{
    /// <summary>
    /// Abstraction for projects with http connectivity.
    /// </summary>
    public interface IProjectLocation
    {
        /// <summary>
        /// Base address used to reach the project over http.
        /// </summary>
        string URL { get; set; }
    }
}

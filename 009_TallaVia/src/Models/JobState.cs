namespace TallaVia.Models
{
    /// <summary>
    /// Mimic the Microsoft.EntityFrameworkCore.ChangeTracking.EntityState
    /// </summary>
    public enum JobState
    {
        /// <summary>
        /// Only two states, so any job that is not Pending counts as Done.
        /// </summary>
        Pending,
        Done
    }
}

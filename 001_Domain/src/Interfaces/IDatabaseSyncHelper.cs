using Domain.Enums;
using System.Threading.Tasks;

namespace Domain.Interfaces
{
    /// <summary>
    /// Defines members for preparing a database sync.
    /// </summary>
    public interface IDatabaseSyncHelper
    {
        /// <summary>
        /// pre checks before sync
        /// </summary>
        /// <returns>The status of the sync preparation.</returns>
        Task<SyncResultStatus> PrepareForSync();
    }
}

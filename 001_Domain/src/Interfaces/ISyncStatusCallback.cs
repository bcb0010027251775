using Domain.Enums;

namespace Domain.Interfaces
{
    /// <summary>
    /// Interface for updating callbacks related to sync.
    /// </summary>
    public interface ISyncStatusCallback
    {
        /// <summary>
        /// Callback during unscheduled sync.
        /// Used to update sync progress UI.
        /// </summary>
        /// <param name="progressString">Shows status of sync.</param>
        /// <param name="progress">Shows percentage of sync progress. valid values: { 0, 5, 10, 15, 16, 20, 50, 75, 100 }</param>
        /// <param name="isProgress">Indicate whether a sync is in progress using android. valid values: { true, false } </param>
        void SyncProgressCallback(string progressString, float progress, bool isProgress);

        /// <summary>
        /// Callback after sync completion.
        /// Used to update sync completion UI.
        /// </summary>
        void SyncCompletedCallback();

        /// <summary>
        /// Callback for a sync error.
        /// Used to show sync error message in UI.
        /// </summary>
        /// <param name="syncResultState">Specifies reason for failed sync.</param>
        void SyncErrorCallback(SyncResultStatus syncResultState);
    }
}

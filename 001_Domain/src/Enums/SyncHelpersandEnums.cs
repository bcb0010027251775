using static Domain.Enums.Keys;

namespace Domain.Enums
{
    public enum SyncStartState
    {
        Started = 0,
        NoInternet = 1,
        AlreadyRunning = 2,
        InvalidCredential = 3,
        ExecutingCmd = 4,
        /// <summary>
        /// No explicit value, so this takes 5, one after ExecutingCmd.
        /// </summary>
        BatteryLow
    }

    public enum SyncResultStatus
    {
        /// <summary>
        /// Sync Stopped with error.
        /// </summary>
        StopOnError = 0,

        /// <summary>
        /// Sync Completed on Success
        /// </summary>
        CompletedOnSuccess = 1,

        /// <summary>
        /// Sync is still progressing, this is used when only part of the callback is sent back 
        /// </summary>
        InProcess = 2,


        /// <summary>
        /// Sync stopped because there was a authentication error 
        /// </summary>
        StopOnAuthenticationError = 3,


        /// <summary>
        /// Sync Stopped due to cancellation request 
        /// </summary>
        StopOnCancel = 4,

        /// <summary>
        /// Cannot start another sync while there's one in progress
        /// </summary>
        StopOnAlreadyRunning = 5,

        /// <summary>
        /// Numeric values are fixed explicitly, so new members should take new numbers instead of
        /// reusing these.
        /// </summary>
        StopOnSqlError = 6


    }
}

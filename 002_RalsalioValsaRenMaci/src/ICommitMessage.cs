using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("503FFEFA-565F-11EC-A2B3-CF66050E6D8B"), ComVisible(true)]
    public interface ICommitMessage : IDisposable
    {
        /// <summary>
        /// The progress percentage of the action. Progress varies between 0 and 100.
        /// </summary>
        [DispId(1610743808)]
        Int16 ProgressPercentage { get; }

        /// <summary>
        /// Indicates if the message envelop an error code or not
        /// </summary>
        /// <returns>true if the error code is available, false otherwise</returns>
        [DispId(1610743809)]
        bool HasErrorCode();

        /// <summary>
        /// The last error code if one exists
        /// </summary>
        [DispId(1610743810)]
        Int16 ErrorCode { get; }
    }
}

using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Always check GetStatus before using GetRecord; the record comes from the captured data.
    /// </summary>
    [ComVisible(true), Guid("21090A38-BD16-4C78-BBFF-5B571AE0C826")]
    public interface IAcquisitionResult : IDisposable
    {
        /// <summary>
        /// Gets the operation status
        /// </summary>
        /// <returns>Operation Status</returns>
        [DispId(1610743808)]
        BiometricStatus GetStatus();
        /// <summary>
        /// Gets The record made from the captured data
        /// </summary>
        /// <returns>The record made from the captured data</returns>
        [DispId(1610743809)]
        Record GetRecord();
    }
}

using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Values run 0 to 3 in order; DISABLED is last (3), not 0, so a zero value means STANDARD
    /// rather than off.
    /// </summary>
    [ComVisible(true), Guid("457FD205-E7D1-40B6-9825-345BC881427E")]
    public enum FFDSecurityLevel
    {
        /// <summary>
        /// Standard
        /// </summary>
        FFD_SECURITY_LEVEL_STANDARD,
        /// <summary>
        /// Medium
        /// </summary>
        FFD_SECURITY_LEVEL_MEDIUM,
        /// <summary>
        /// High
        /// </summary>
        FFD_SECURITY_LEVEL_HIGH,
        /// <summary>
        /// Disabled
        /// </summary>
        FFD_SECURITY_LEVEL_DISABLED
    };

}

using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Explicit values are not sequential: STANDARD is 0, HIGH 256, MEDIUM 512, DEFAULT 65535.
    /// Ordering members by value does not give increasing strength.
    /// </summary>
    [ComVisible(true), Guid("A6115B95-30B5-44BD-9515-F32A4DF86504")]
    public enum FVPSecurityLevel
    {
        /// <summary>
        /// Default Value
        /// </summary>
        FVP_SECURITY_LEVEL_DEFAULT = 65535,
        /// <summary>
        /// Standard
        /// </summary>
        FVP_SECURITY_LEVEL_STANDARD = 0,
        /// <summary>
        /// High
        /// </summary>
        FVP_SECURITY_LEVEL_HIGH = 256,
        /// <summary>
        /// Medium
        /// </summary>
        FVP_SECURITY_LEVEL_MEDIUM = 512,
    };
}

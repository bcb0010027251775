using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// CONSOLIDATED is 0 and NOT_CONSOLIDATED is 1; Acquire ignores this for non-fingerprint
    /// formats.
    /// </summary>
    [ComVisible(true), Guid("F38D8DEE-1009-4238-AA98-CD861DB9AE01")]
    public enum EnrollmentType
    {
        /// <summary>
        /// Consolidated Enrollment
        /// </summary>
        CONSOLIDATED,
        /// <summary>
        /// Not Consolidated Enrollment
        /// </summary>
        NOT_CONSOLIDATED
    }
}

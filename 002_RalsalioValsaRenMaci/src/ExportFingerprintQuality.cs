using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// DONT_EXPORT_QUALITY is 0, so an unset field means quality is not exported.
    /// </summary>
    [ComVisible(true), Guid("0DDB7E30-EB9F-493C-BE54-738F799D2D14")]
    public enum ExportFingerprintQuality
    {
        /// <summary>
        /// Do not export biometrics quality.
        /// </summary>
        DONT_EXPORT_QUALITY,
        /// <summary>
        /// Export biometrics quality.
        /// </summary>
        EXPORT_QUALITY
    };
}

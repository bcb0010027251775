using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// DISABLED is 0, so a zero value turns latent detection off.
    /// </summary>
    [ComVisible(true), Guid("4FC70975-49FA-4ED4-9D74-7A4357634CED")]
    public enum FingerprintLatentDetection
    {
        /// <summary>
        /// Latent detection is disabled.
        /// </summary>
        LATENT_DETECTION_DISABLED,
        /// <summary>
        /// Latent detection is enabled.
        /// </summary>
        LATENT_DETECTION_ENABLED
    };
}

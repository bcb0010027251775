using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Values are implicit, so CHECK_DUPLICATE_TEMPLATE is 0 and IGNORE_DUPLICATE_TEMPLATE is 1;
    /// reordering members changes what COM clients send.
    /// </summary>
    [ComVisible(true), Guid("B4F978F6-A53E-48CF-AD80-9D17B43B1BEE")]
    public enum DuplicateTemplateDetection
    {
        /// <summary>
        /// Checks that the biometrics which are being enrolled did not already exist with a different identity.
        /// </summary>
        CHECK_DUPLICATE_TEMPLATE,

        /// <summary>
        /// Does not checks that the biometrics which are being enrolled did not already exist with a different identity.
        /// </summary>
        IGNORE_DUPLICATE_TEMPLATE
    };
}

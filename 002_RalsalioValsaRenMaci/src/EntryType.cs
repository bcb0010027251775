using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Possible kind of entry
    /// </summary>
    [ComVisible(true), Guid("46615C3D-9452-456E-81DA-31CA2A5A6D67")]
    public enum EntryType
    {
        /// <summary>
        /// Unknown Entry Type
        /// </summary>
        UNKNOWN_ENTRY_TYPE,

        /// <summary>
        /// MA2G Authentify entry type (the user is identified with a card, then his biometric templates are loaded from his card).
        /// </summary>
        MA2G_AUTHENTIFY_ENTRY,

        /// <summary>
        /// MA2G Identify entry type (the user is identified with his biometrics, then his card profiles are loaded from the device).
        /// </summary>
        MA2G_IDENTIFY_ENTRY,

        /// <summary>
        /// MA2G Bio Events entry type (ValsaRen captured biometrics events for a user)
        /// </summary>
        MA2G_BIO_EVENTS_ENTRY,

        /// <summary>
        /// MA5G entry type (ValsaRen captured any well known event)
        /// </summary>
        MA5G_ENTRY
    }
}

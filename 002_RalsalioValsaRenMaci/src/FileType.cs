using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Implicit values: UNKNOWN_FILE_TYPE is 0, VIDEO 1, AUDIO 2, PICTURE 3, and so on up to
    /// CUSTOMER_SPECIFIC at 11. Order is part of the COM contract.
    /// </summary>
    [ComVisible(true), Guid("683899EE-C2C6-4CD7-86E3-C2B2630F664B")]
    public enum FileType
    {
        /// <summary>
        /// Value 0, so an uninitialised field reads as unknown.
        /// </summary>
        UNKNOWN_FILE_TYPE,
        /// <summary>
        /// Binary file that contains 1 mp4 video
        /// </summary>
        VIDEO,
        /// <summary>
        /// Binary file that contains 1 wav audio file
        /// </summary>
        AUDIO,
        /// <summary>
        /// Binry file that contains 1 jpeg picture
        /// </summary>
        PICTURE,
        STOLEN_CARD_LIST,
        DIAGNOSTIC_INFO,
        SSL_COMPONENT,
        LANGUAGE,
        BIOMETRIC_SENSOR,
        FIRMWARE_UPGRADE,
        FONT,
        CUSTOMER_SPECIFIC
    }
}

using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Implicit values run 0 to 2 in declaration order, so DYNAMIC_MSG_NONE is 0; new members
    /// belong at the end.
    /// </summary>
    [ComVisible(true), Guid("52B21D2C-5D81-4FC3-AB07-31D3A803F8C6")]
    public enum DynamicMessageType
    {
        /// <summary>
        /// None
        /// </summary>
        DYNAMIC_MSG_NONE,
        /// <summary>
        /// A text
        /// </summary>
        DYNAMIC_MSG_TEXT,
        /// <summary>
        /// An image
        /// </summary>
        DYNAMIC_MSG_IMAGE
    };
}

using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [ComVisible(true), Guid("B90FA246-CEBD-440E-AC4F-3551B25E67B4")]
    public interface IBiometryMessage : IDisposable
    {
        /// <summary>
        /// Type of message
        /// </summary>
        [DispId(1610743808)]
        BiometryMessageType MessageType { get; }

        /// <summary>
        /// Index of received data. This data add 1 for each new data
        /// </summary>
        [DispId(1610743809)]
        Int32 Index { get; }

        /// <summary>
        /// Context sent with message
        /// </summary>
        [DispId(1610743810)]
        Int32 Format { get; }

        /// <summary>
        /// Additional data sent with message
        /// </summary>
        [DispId(1610743811)]
        Byte[] Data { get; }

        /// <summary>
        /// Compare 2 IBiometryMessage
        /// </summary>
        /// <param name="rhs">The compare operand</param>
        /// <returns>Returns true if rhs has the same attributes than this IBiometryMessage</returns>
        [DispId(1610743812)]
        Boolean IsEqual(BiometryMessage rhs);
    }
}

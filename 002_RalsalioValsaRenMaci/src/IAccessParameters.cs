/*
 * A disposable, COM-visible interface grouping the optional sound, relay, display and screen
 * settings, each readable and writable.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("F9270FF5-245D-42DA-BB0A-1AEE118B9D76"), ComVisible(true)]
    public interface IAccessParameters : IDisposable
    {
        /// <summary>
        /// Dispatch IDs count up by one from 1610743808 in declaration order.
        /// </summary>
        [DispId(1610743808)]
        SoundConfigOptional SoundConfig { get; set; }
        [DispId(1610743809)]
        RelayConfigOptional RelayConfig { get; set; }
        [DispId(1610743810)]
        DisplayConfigOptional DisplayConfig { get; set; }
        [DispId(1610743811)]
        ScreenConfigOptional ScreenConfig { get; set; }
    }
}

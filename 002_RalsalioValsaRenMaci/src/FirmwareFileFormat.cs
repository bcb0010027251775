using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Implicit values 0 to 2 in declaration order; append new formats at the end.
    /// </summary>
    [ComVisible(true), Guid("ABFE856F-13C3-40ED-9B9C-5A470D01D21B")]
    public enum FirmwareFileFormat
    {
        /// <summary>
        /// MA2G Firmware File Format.
        /// </summary>
        MA2G_FIRMWARE_FILE_FORMAT,
        /// <summary>
        /// MA5G Firmware File Format.
        /// </summary>
        MA5G_FIRMWARE_FILE_FORMAT,
        /// <summary>
        /// Sensor Firmware File Format.
        /// </summary>
        SENSOR_FIRMWARE_FILE_FORMAT
    };
}

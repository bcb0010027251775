/*
 * Delegate type accepted by IBioManager.SetEnrollmentCallback, receiving a finger index and a
 * capture index.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("E36348AD-0E1B-433F-A6BE-3FCA672FA0F0")]
    public delegate void EnrollmentEvent(int finger_index, int capture_index);
}

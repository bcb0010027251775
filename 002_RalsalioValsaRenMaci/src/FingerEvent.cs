/*
 * Delegate type accepted by IBioManager.SetFingerCallback, taking one FingerEventStatus value.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("416ECF9F-A1C1-4F4A-A6FE-8BDC53269315")]
    public delegate void FingerEvent(FingerEventStatus finger_event);
}

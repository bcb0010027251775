/*
 * Status codes handed to FingerEvent callbacks. Only the first two members have explicit values,
 * so each later member's number is its distance from BIO_EVENT_NO_BIO.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [ComVisible(true), Guid("DCBFCD21-BB96-41CF-9990-BEA4BE8E9841")]
    public enum FingerEventStatus
    {
        /// <summary>
        /// This is the only negative value; every other member counts up from zero.
        /// </summary>
        BIO_EVENT_UNKNOWN = -1,
        BIO_EVENT_NO_BIO = 0,
        /// <summary>
        /// Implicit numbering starts here at 1. Inserting a member anywhere below shifts every
        /// later number, which changes the integers COM clients see.
        /// </summary>
        BIO_EVENT_MOVE_UP,
        BIO_EVENT_MOVE_DOWN,
        BIO_EVENT_MOVE_LEFT,
        BIO_EVENT_MOVE_RIGHT,
        BIO_EVENT_PRESS_HARDER,
        BIO_EVENT_LATENT,
        BIO_EVENT_REMOVE_BIO,
        BIO_EVENT_BIO_OK,
        BIO_EVENT_BIO_DETECTED,
        BIO_EVENT_BIO_MISPLACED,
        BIO_EVENT_LIVE_OK,
        BIO_EVENT_TOO_FAST,
        BIO_EVENT_TOO_INCLINED,
        /// <summary>
        /// The ten low-quality finger members run from 14 to 23, left hand first and then right,
        /// with fingers in alphabetical order.
        /// </summary>
        BIO_EVENT_LOW_QUALITY_LEFT_INDEX,
        BIO_EVENT_LOW_QUALITY_LEFT_LITTLE,
        BIO_EVENT_LOW_QUALITY_LEFT_MIDDLE,
        BIO_EVENT_LOW_QUALITY_LEFT_RING,
        BIO_EVENT_LOW_QUALITY_LEFT_THUMB,
        BIO_EVENT_LOW_QUALITY_RIGHT_INDEX,
        BIO_EVENT_LOW_QUALITY_RIGHT_LITTLE,
        BIO_EVENT_LOW_QUALITY_RIGHT_MIDDLE,
        BIO_EVENT_LOW_QUALITY_RIGHT_RING,
        BIO_EVENT_LOW_QUALITY_RIGHT_THUMB,
        /// <summary>
        /// BIO_EVENT_DUPLICATE_BIO is 24, right after the last low-quality member.
        /// </summary>
        BIO_EVENT_DUPLICATE_BIO,
        BIO_EVENT_INCONSISTENT_CAPTURES,
        BIO_EVENT_FAKE_DETECTED,
        BIO_EVENT_WRONG_BIO_NUMBER,
        BIO_EVENT_DEVICE_DIRTY,
        BIO_EVENT_GLASS_SCRATCHED,
        BIO_EVENT_CAPTURE_STARTED,
        BIO_EVENT_PRE_PROCESSING_DONE,
        BIO_EVENT_CODING_MATCHING_DONE,
        BIO_EVENT_TEMPERATURE_HIGH,
        BIO_EVENT_TEMPERATURE_TOO_HIGH,
        BIO_EVENT_PRESENCE_DETECTED,
        BIO_EVENT_CAPTURE_ENDED,
        BIO_EVENT_FORCE_BIO_OK,
        BIO_EVENT_INCORRECT_HAND,
        BIO_EVENT_INCORRECT_DIRECTION,
        BIO_EVENT_TOO_SLOW,
        BIO_EVENT_NOT_DEEP_ENOUGH,
        BIO_EVENT_TOO_DEEP,
        BIO_EVENT_LOW_QUALITY_BIO,
        BIO_EVENT_REMOVE_GLASSES,
        BIO_EVENT_TOO_CLOSE,
        BIO_EVENT_TOO_FAR,
        BIO_EVENT_ROTATE_RIGHT,
        BIO_EVENT_ROTATE_LEFT,
        BIO_EVENT_ROTATE_UP,
        BIO_EVENT_ROTATE_DOWN,
        BIO_EVENT_TILT_HEAD_RIGHT,
        BIO_EVENT_TILT_HEAD_LEFT,
        /// <summary>
        /// This is the last member, with value 53.
        /// </summary>
        BIO_EVENT_STAND_STILL
    };
}

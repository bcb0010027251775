using System;

namespace Domain.Enums
{
    /// <summary>
    /// Flags, so Shift at 0x10000 can be OR'd onto a key code without clashing; the key values
    /// below it are not distinct bits and should not be combined with each other.
    /// </summary>
    [Flags]
    public enum Keys
    {
        /// <summary>
        /// The shift key.
        /// </summary>
        Shift = 0x10000, // The SHIFT key.

        /// <summary>
        /// The left mouse button.
        /// </summary>
        LButton = 0x01,

        /// <summary>
        /// The backspace.
        /// </summary>
        Back = 0x08, // The BACKSPACE key.

        /// <summary>
        /// The tab key.
        /// </summary>
        Tab = 0x09,

        /// <summary>
        /// The center mouse button.
        /// </summary>
        MButton = 0x04,

        /// <summary>
        /// The clear key.
        /// </summary>
        Clear = 0x0C,

        /// <summary>
        /// The enter key.
        /// </summary>
        Enter = 0x0D,

        /// <summary>
        /// The space key.
        /// </summary>
        Space = 0x20, // The SPACEBAR key.

        /// <summary>
        /// The down-arrow key.
        /// </summary>
        Down = 0x28, // The DOWN ARROW key.
    }
}

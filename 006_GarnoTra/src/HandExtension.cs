using Ralsalio.ValsaRen.Maci;

namespace GarnoTra
{
    /// <summary>
    /// Hand extension
    /// </summary>
    internal static class HandExtension
    {
        /// <summary>
        /// Gets the wave hand identifiers.
        /// </summary>
        /// <param name="side">Hand enum value for the hand wave.</param>
        /// <returns>List of BioDataIdentifier corresponding to the hand wave.</returns>
        public static BioDataIdentifier[] GetWaveHandIdentifiers(this Hand side)
        {

            // Any side other than Hand.Left yields the right-hand set. The shared array itself is
            // returned, so writing to it alters every hand; its forefinger-to-little order fixes
            // the slot indexes in WaveHand.Fingers.
            return side == Hand.Left ? LeftHandIdentifiers : RightHandIdentifiers;
        }


        /// <summary>
        /// The left hand identifiers
        /// </summary>
        private static readonly BioDataIdentifier[] LeftHandIdentifiers =
        {
            BioDataIdentifier.LeftIndex, BioDataIdentifier.LeftMiddle,
            BioDataIdentifier.LeftRing, BioDataIdentifier.LeftLittle
        };

        /// <summary>
        /// The right hand identifiers
        /// </summary>
        private static readonly BioDataIdentifier[] RightHandIdentifiers =
        {
            BioDataIdentifier.RightIndex, BioDataIdentifier.RightMiddle,
            BioDataIdentifier.RightRing, BioDataIdentifier.RightLittle
        };

    }
}

/*
 * Groups one hand's fingerprints into four fixed slots whose order comes from the hand's
 * identifier list (index, middle, ring, little). The constructor that takes fingers fills each
 * slot by matching Finger.Identifier, so input order does not matter. A slot with no match stays
 * null, and only the first match is kept when identifiers repeat. Fingers with any other
 * identifier are dropped. The counting properties skip null slots and fingers whose URI is blank.
 */
using Domain.Helpers;
using Ralsalio.ValsaRen.Maci;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Domain.DTOs.BiometricFormats
{
    public enum Hand
    {
        Left,
        Right,
    }

    internal static class HandExtension
    {
        private static readonly BioDataIdentifier[] LeftHandIdentifiers = new[] { BioDataIdentifier.LeftIndex,
            BioDataIdentifier.LeftMiddle,
            BioDataIdentifier.LeftRing,
            BioDataIdentifier.LeftLittle};

        private static readonly BioDataIdentifier[] RightHandIdentifiers = new[] {
            BioDataIdentifier.RightIndex,
            BioDataIdentifier.RightMiddle,
            BioDataIdentifier.RightRing,
            BioDataIdentifier.RightLittle};

        /// <summary>
        /// Returns the same shared static array on every call. Its order sets the slot order used
        /// by WaveHand.
        /// </summary>
        public static BioDataIdentifier[] GetWaveHandIdentifiers(this Hand side)
        {
            return side == Hand.Left ? LeftHandIdentifiers : RightHandIdentifiers;
        }
    }

    public class WaveHand
    {
        private const int MaxFingers = 4;

        public Hand Side { get; set; }
        public IList<Finger> Fingers { get; set; }

        public IList<BioDataIdentifier> Identifiers => Side.GetWaveHandIdentifiers();

        public WaveHand(Hand side)
        {
            Side = side;
            // Fingers starts as an array, so it holds exactly four entries, and Add or Remove
            // through IList throws NotSupportedException.
            Fingers = new Finger[MaxFingers];
        }

        /// <summary>
        /// A null sequence throws in ToArray. Example: input [RightRing, RightIndex] for Hand.Right
        /// gives [RightIndex, null, RightRing, null].
        /// </summary>
        public WaveHand(Hand side, IEnumerable<Finger> waveFingers) : this(side)
        {
            Finger[] arr = waveFingers.ToArray();

            for (int i = 0; i < (MaxFingers); i++)
            {
                // Ensure biodata are added in the same order 
                Fingers[i] = arr.FirstOrDefault(f => f.Identifier == Identifiers[i]);
            }
        }

        /// <summary>
        /// Slot 0 holds the index finger, the first identifier in each hand's list.
        /// </summary>
        public Finger ForeFinger => Fingers[0];
        public Finger MiddleFinger => Fingers[1];
        public Finger RingFinger => Fingers[2];
        public Finger LittleFinger => Fingers[3];

        public bool HasAnyFingers => Fingers.Any(f => f != null && f.IsValid);
        /// <summary>
        /// True only when all four slots hold a finger with a non-blank URI.
        /// </summary>
        public bool HasAllFingers => Fingers.All(f => f != null && f.IsValid);
        public int FingerCount => Fingers.Count(f => f != null && f.IsValid);
    }
}

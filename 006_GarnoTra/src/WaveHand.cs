using System.Collections.Generic;
using System.Linq;
using Ralsalio.ValsaRen.Maci;

namespace GarnoTra
{

    /// <summary>
    /// WaveHand class is an object that represents a User's hand on a fingerprint scanner.
    /// There are two <see cref="WaveHand"/> sides <see cref="Hand.Left"/> or <see cref="Hand.Right"/>
    /// WaveHand allow access to all it's fingers <see cref="Finger"/>.
    /// </summary>
    public class WaveHand
    {
        /// <summary>
        /// The maximum fingers count for a hand
        /// </summary>
        private const int MaxFingers = 4;

        /// <summary>
        /// Gets or sets the hand's side. <see cref="Hand.Left"/> or <see cref="Hand.Right"/>.
        /// </summary>
        /// <value>
        /// The side.
        /// </value>
        public Hand Side { get; set; }
        /// <summary>
        /// Gets or sets the list of fingers.
        /// 0 = Forefinger
        /// 1 = Middle
        /// 2 = Ring
        /// 3 = Little
        /// </summary>
        /// <value>
        /// The fingers' list.
        /// </value>
        public IList<Finger> Fingers { get; set; }

        /// <summary>
        /// Gets the wave hand identifiers.
        /// </summary>
        /// <value>
        /// The wave hand identifiers.
        /// </value>
        public IList<BioDataIdentifier> Identifiers => Side.GetWaveHandIdentifiers();

        /// <summary>
        /// Initializes a new WaveHand instance with the specified side.
        /// </summary>
        /// <param name="side">The hand's side <see cref="Hand"/> enum</param>
        public WaveHand(Hand side)
        {
            Side = side;
            // There are always four slots, all null until filled. Because the list is an array,
            // its size is fixed, so Add or Remove through IList throws. The validity checks count
            // a null slot as invalid.
            Fingers = new Finger[MaxFingers];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WaveHand"/> class with the specifid side and a collection of fingers.
        /// WaveHand is in charge of associating fingers to the appropriate index.
        /// </summary>
        /// <param name="side">The hand's side <see cref="Hand"/> enum</param>
        /// <param name="waveFingers">A collection of fingers</param>
        public WaveHand(Hand side, IEnumerable<Finger> waveFingers) : this(side)
        {
            // The source is copied once so it is enumerated a single time rather than once per
            // slot. A null collection throws here, and a null element would throw in the lookup
            // below.
            var fingers = waveFingers.ToArray();

            for (var i = 0; i < MaxFingers; i++)
            {
                // Each slot takes the first finger whose identifier matches that slot's
                // identifier. With duplicates the earliest wins, fingers of the other hand are
                // dropped, and a slot with no match stays null. For example, on a left hand a
                // LeftRingFinger record lands at index 2.
                Fingers[i] = fingers.FirstOrDefault(f => f.Identifier == Identifiers[i]);
            }
        }

        /// <summary>
        /// Gets the forefinger.
        /// </summary>
        /// <value>
        /// The forefinger.
        /// </value>
        public Finger ForeFinger => Fingers[0];
        /// <summary>
        /// Gets the middle finger.
        /// </summary>
        /// <value>
        /// The middle finger.
        /// </value>
        public Finger MiddleFinger => Fingers[1];
        /// <summary>
        /// Gets the ring finger.
        /// </summary>
        /// <value>
        /// The ring finger.
        /// </value>
        public Finger RingFinger => Fingers[2];
        /// <summary>
        /// Gets the little finger.
        /// </summary>
        /// <value>
        /// The little finger.
        /// </value>
        public Finger LittleFinger => Fingers[3];


        /// <summary>
        /// Gets a value indicating whether this <see cref="WaveHand"/> has any fingers.
        /// </summary>
        /// <value>
        ///   <c>true</c> if has any fingers; otherwise, <c>false</c>.
        /// </value>
        public bool HasAnyFingers => Fingers.Any(f => f?.IsValid ?? false);

        /// <summary>
        /// Gets a value indicating whether this <see cref="WaveHand"/> has all fingers.
        /// </summary>
        /// <value>
        ///   <c>true</c> if has all fingers; otherwise, <c>false</c>.
        /// </value>
        public bool HasAllFingers => Fingers.All(f => f?.IsValid ?? false);

        /// <summary>
        /// Gets the count of valid fingers.
        /// </summary>
        /// <value>
        /// The finger count.
        /// </value>
        public int FingerCount => Fingers.Count(f => f?.IsValid ?? false);
    }
}

namespace GarnoTra
{
    /// <summary>
    /// Local MA Sigma, utility class to store a card serial number as a byte vector and convert it to many string representations.
    /// </summary>
    internal class LocalCardInformation
    {
        /// <summary>
        /// Constructor from card type only.
        /// </summary>
        public LocalCardInformation(Ralsalio.ValsaRen.Maci.CardType cardType)
        {
            // The setter already clears UserId and serial number.
            CardType = cardType;
            UserId = string.Empty;
            SerialNumberBytes = new byte[] { };
        } // constructor LocalCardInformation


        private Ralsalio.ValsaRen.Maci.CardType _cardType;
        private string _userId;


        /// <summary>
        /// The type of the current card.
        /// Beware, it resets the card serial number.
        /// </summary>
        public Ralsalio.ValsaRen.Maci.CardType CardType
        {
            get { return _cardType; }
            set
            {
                _cardType = value;
                // Any assignment discards UserId and serial number, even one that sets the same
                // type.
                UserId = string.Empty;
                SerialNumberBytes = new byte[] { };
            }
        }


        /// <summary>
        /// The card user identifier as a string.
        /// </summary>
        public string UserId
        {
            // UserId never returns null.
            get { return _userId ?? string.Empty; }
            set { _userId = value ?? string.Empty; }
        }


        /// <summary>
        /// The card serial number as a byte vector.
        /// </summary>
        public byte[] SerialNumberBytes { get; set; }


        /// <summary>
        /// The card serial number as a hexadecimal string.
        /// </summary>
        public string SerialNumberHexadecimal
        {
            get { return Tools.ToHexadecimalString(SerialNumberBytes); }
        }


        /// <summary>
        /// The card serial number as a decimal integer string.
        /// </summary>
        public string SerialNumberDecimal
        {
            get
            {
                // handle special cases
                if (SerialNumberBytes == null) return string.Empty;
                // Nine or more bytes cannot fit in a ulong. An empty array gives "0".
                if (SerialNumberBytes.Length > 8) return "(too large)";

                // put all serial number into an integer
                ulong serialAsDecimal = 0;

                for (int i = 0; i < SerialNumberBytes.Length; i++)
                {
                    // The bytes are little-endian: byte 0 is least significant, so {0x01, 0x02}
                    // gives 1 + 2*256 = 513. Each byte fills its own 8 bits, so the sum never
                    // carries.
                    serialAsDecimal += ((ulong)SerialNumberBytes[i] << (i * 8));
                }

                return serialAsDecimal.ToString();
            }
        }

    } // class LocalCardInformation

} // namespace GarnoTra

// Stand-in for the terminal SDK's card encoder: it works on the card lying on the simulated terminal's reader.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ralsalio.ValsaRen.Maci
{
    public interface IEncoder : IDisposable
    {
        void WriteCard(CardProfileSet profile_set);
        CardProfile ReadCard(CardProfileSet profile_set);
        void EraseCard(CardProfileSet profile_set);
        CardInformation RetrieveCardInformation();
        void ProcessSpecialCard(SpecialCardType card_type);
    }

    public partial interface ITerminal
    {
        Encoder CreateCardEncoder(uint timeout_in_seconds);
    }

    public partial class Terminal
    {
        public Encoder CreateCardEncoder(uint timeout_in_seconds)
        {
            ReadState();
            return new Encoder(this);
        }
    }

    public partial class TerminalState
    {
        /// <summary>
        /// The card on the reader; null when there is none.
        /// </summary>
        [JsonProperty]
        internal CardState Card { get; set; }
    }

    internal class CardState
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public CardType Type { get; set; }
        public string Serial { get; set; } = "";
        public string UserId { get; set; } = "";
        public uint PortId { get; set; }
        public string WiegandProtocol { get; set; } = "";
        public string Wiegand { get; set; } = "";
        public List<CardApplication> Applications { get; set; } = new List<CardApplication>();
        /// <summary>
        /// MIFARE blocks (16 bytes each, hex) by block number.
        /// </summary>
        public SortedDictionary<uint, string> Blocks { get; set; } = new SortedDictionary<uint, string>();
        /// <summary>
        /// iCLASS data (hex) by "book/page".
        /// </summary>
        public Dictionary<string, string> Pages { get; set; } = new Dictionary<string, string>();
    }

    /// <summary>
    /// A DESFire application on the card: the key values it was written with (by key number, hex)
    /// and its files' contents (by file id, hex).
    /// </summary>
    internal class CardApplication
    {
        public uint Id { get; set; }
        public Dictionary<ContactlessDesfireAppKeyNumber, string> Keys { get; set; } = new Dictionary<ContactlessDesfireAppKeyNumber, string>();
        public SortedDictionary<uint, string> Files { get; set; } = new SortedDictionary<uint, string>();
    }

    public class Encoder : IEncoder
    {
        private const int MifareBlockSize = 16;

        private readonly Terminal m_terminal;

        internal Encoder(Terminal terminal)
        {
            m_terminal = terminal;
        }

        /// <summary>
        /// Writes the data of the set's profile that fits the card.
        /// </summary>
        public void WriteCard(CardProfileSet profile_set)
        {
            TerminalState state = m_terminal.ReadState();
            CardState card = CardOf(state);
            CardProfile profile = ProfileFor(profile_set, card);
            switch (profile)
            {
                case DesfireProfile desfire:
                    DesfireKey(state, desfire.CardMasterKeyId);
                    if ((desfire.SpecialParameters & DesfireProfile.DoNotFormatOnWrite) == 0)
                    {
                        card.Applications.Clear();
                    }
                    foreach (DesfireApplication app in desfire.Applications)
                    {
                        var written = new CardApplication { Id = app.ApplicationId };
                        foreach (var key in app.AccessKeys)
                        {
                            written.Keys[key.Key] = DesfireKey(state, key.Value);
                        }
                        foreach (DesfireFile file in app.Files)
                        {
                            written.Files[file.Identifier] = Hex.Of(file.Data);
                        }
                        card.Applications.RemoveAll(a => a.Id == app.ApplicationId);
                        card.Applications.Add(written);
                    }
                    break;
                case MifareProfile mifare:
                    for (int i = 0; i * MifareBlockSize < mifare.Data.Length; i++)
                    {
                        byte[] block = mifare.Data.Skip(i * MifareBlockSize).Concat(new byte[MifareBlockSize]).Take(MifareBlockSize).ToArray();
                        card.Blocks[mifare.StartingBlock + (uint)i] = Hex.Of(block);
                    }
                    break;
                case IclassProfile iclass:
                    card.Pages[iclass.BookNumber + "/" + iclass.PageOffset] = Hex.Of(iclass.Data);
                    break;
            }
            state.Save();
        }

        /// <summary>
        /// Reads what the set's profile that fits the card names; the profile returned holds the
        /// data read.
        /// </summary>
        public CardProfile ReadCard(CardProfileSet profile_set)
        {
            TerminalState state = m_terminal.ReadState();
            CardState card = CardOf(state);
            CardProfile profile = ProfileFor(profile_set, card);
            var data = new List<object>();
            CardProfile read = profile;
            switch (profile)
            {
                case DesfireProfile desfire:
                    var result = new DesfireProfile();
                    foreach (DesfireApplication app in desfire.Applications)
                    {
                        CardApplication onCard = card.Applications.Find(a => a.Id == app.ApplicationId)
                            ?? throw new EncoderException(string.Format("The application {0:X6} is not on the card", app.ApplicationId));
                        var readApp = new DesfireApplication { ApplicationId = app.ApplicationId };
                        foreach (DesfireFile file in app.Files)
                        {
                            if (!onCard.Files.TryGetValue(file.Identifier, out string hex))
                            {
                                throw new EncoderException(string.Format("The file {0} is not in the application {1:X6}", file.Identifier, app.ApplicationId));
                            }
                            Authenticate(state, app, onCard, file);
                            var readFile = new DesfireFile { Identifier = file.Identifier, Data = Hex.Bytes(hex) };
                            readApp.Files.Add(readFile);
                            data.Add(readFile.Data);
                        }
                        result.Applications.Add(readApp);
                    }
                    read = result;
                    break;
                case MifareProfile mifare:
                    var blocks = new List<byte>();
                    for (uint i = 0; i < mifare.NumberOfBlocks; i++)
                    {
                        blocks.AddRange(card.Blocks.TryGetValue(mifare.StartingBlock + i, out string hex) ? Hex.Bytes(hex) : new byte[MifareBlockSize]);
                    }
                    data.Add(blocks.ToArray());
                    break;
                case IclassProfile iclass:
                    data.Add(card.Pages.TryGetValue(iclass.BookNumber + "/" + iclass.PageOffset, out string page) ? Hex.Bytes(page) : new byte[0]);
                    break;
            }
            read.ReadData = data.ToArray();
            return read;
        }

        /// <summary>
        /// Removes what the set's profile that fits the card names; a DESFire profile without
        /// applications formats the card.
        /// </summary>
        public void EraseCard(CardProfileSet profile_set)
        {
            TerminalState state = m_terminal.ReadState();
            CardState card = CardOf(state);
            CardProfile profile = ProfileFor(profile_set, card);
            switch (profile)
            {
                case DesfireProfile desfire:
                    DesfireKey(state, desfire.CardMasterKeyId);
                    card.Applications.RemoveAll(a => desfire.Applications.Count == 0 || desfire.Applications.Any(p => p.ApplicationId == a.Id));
                    break;
                case MifareProfile mifare:
                    for (uint i = 0; i < mifare.NumberOfBlocks; i++)
                    {
                        card.Blocks.Remove(mifare.StartingBlock + i);
                    }
                    break;
                case IclassProfile iclass:
                    card.Pages.Remove(iclass.BookNumber + "/" + iclass.PageOffset);
                    break;
            }
            state.Save();
        }

        public CardInformation RetrieveCardInformation()
        {
            CardState card = CardOf(m_terminal.ReadState());
            switch (card.Type)
            {
                case CardType.CARD_TYPE_ISO14443:
                case CardType.CARD_TYPE_MIFARE_PLUS:
                case CardType.CARD_TYPE_MIFARE_DESFIRE:
                case CardType.CARD_TYPE_LEGIC_ADVANT:
                    return new Iso14443CardInformation(card);
                case CardType.CARD_TYPE_PROX:
                    return new ProxCardInformation(card);
                default:
                    return new CardInformation(card);
            }
        }

        /// <summary>
        /// A format card leaves the card on the reader empty.
        /// </summary>
        public void ProcessSpecialCard(SpecialCardType card_type)
        {
            if (card_type != SpecialCardType.SPECIAL_CARD_FORMAT)
            {
                throw new MaciArgumentException("Unsupported special card " + card_type);
            }
            TerminalState state = m_terminal.ReadState();
            CardState card = CardOf(state);
            card.Applications.Clear();
            card.Blocks.Clear();
            card.Pages.Clear();
            state.Save();
        }

        public void Dispose()
        {
        }

        private static CardState CardOf(TerminalState state)
        {
            return state.Card ?? throw new EncoderException("No card on the reader");
        }

        private static CardProfile ProfileFor(CardProfileSet profile_set, CardState card)
        {
            CardProfileType? type = card.Type == CardType.CARD_TYPE_MIFARE_DESFIRE ? CardProfileType.CARD_PROFILE_DESFIRE
                : card.Type == CardType.CARD_TYPE_MIFARE_CLASSIC || card.Type == CardType.CARD_TYPE_MIFARE_PLUS ? CardProfileType.CARD_PROFILE_MIFARE
                : card.Type == CardType.CARD_TYPE_HID_ICLASS ? CardProfileType.CARD_PROFILE_ICLASS
                : (CardProfileType?)null;
            return profile_set.Profiles.FirstOrDefault(p => p.GetProfileType() == type)
                ?? throw new EncoderException("No profile of the set fits the card of type " + card.Type);
        }

        /// <summary>
        /// The value (hex) of a DESFire key the terminal holds.
        /// </summary>
        private static string DesfireKey(TerminalState state, uint key_id)
        {
            StoredKey key = state.Keys.Find(k => k.Family == ContactlessKeysType.DESFIRE.ToString() && k.Id == key_id)
                ?? throw new EncoderException(string.Format("The DESFire key 0x{0:X} is not loaded", key_id));
            return key.Values[0];
        }

        /// <summary>
        /// A file read with a key needs the terminal's key of that number to be the one the
        /// application was written with.
        /// </summary>
        private static void Authenticate(TerminalState state, DesfireApplication app, CardApplication onCard, DesfireFile file)
        {
            if (!file.AccessRights.TryGetValue(ContactlessDesfireFileAccessRightType.Read, out ContactlessDesfireAppKeyNumber number)
                || number == ContactlessDesfireAppKeyNumber.ACCESS_RIGHT_FREE)
            {
                return;
            }
            if (!app.AccessKeys.TryGetValue(number, out uint keyId) || !onCard.Keys.TryGetValue(number, out string cardKey)
                || DesfireKey(state, keyId) != cardKey)
            {
                throw new EncoderException(string.Format("Authentication with the key {0} of the application {1:X6} failed", number, app.ApplicationId));
            }
        }
    }

    public class CardInformation : ICardInformation
    {
        internal readonly CardState Card;

        internal CardInformation(CardState card)
        {
            Card = card;
        }

        public CardType GetCardType() => Card.Type;

        public void Dispose()
        {
        }
    }

    public interface IIso14443CardInformation
    {
        string GetUserId();
        byte[] GetSerialNumber();
    }

    public class Iso14443CardInformation : CardInformation, IIso14443CardInformation
    {
        internal Iso14443CardInformation(CardState card) : base(card)
        {
        }

        public string GetUserId() => Card.UserId;

        public byte[] GetSerialNumber() => Hex.Bytes(Card.Serial);
    }

    public interface IProxCardInformation
    {
        uint GetPortId();
        string GetUserId();
        byte[] GetSerialNumber();
        string GetWiegandProtocolType();
        byte[] GetWiegandString();
    }

    public class ProxCardInformation : CardInformation, IProxCardInformation
    {
        internal ProxCardInformation(CardState card) : base(card)
        {
        }

        public uint GetPortId() => Card.PortId;

        public string GetUserId() => Card.UserId;

        public byte[] GetSerialNumber() => Hex.Bytes(Card.Serial);

        public string GetWiegandProtocolType() => Card.WiegandProtocol;

        public byte[] GetWiegandString() => Hex.Bytes(Card.Wiegand);
    }
}

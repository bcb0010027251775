// Stand-in for the terminal SDK's card profiles: what the encoder writes to, reads from or erases on a card.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Profiles are equal when they are of one kind and hold the same settings.
    /// </summary>
    public abstract class CardProfile : ICardProfile
    {
        internal object[] ReadData = new object[0];

        public abstract CardProfileType GetProfileType();

        public object[] GetReadData()
        {
            return ReadData;
        }

        public bool IsEqual(CardProfile card_profile)
        {
            return card_profile != null && card_profile.GetType() == GetType()
                && JsonConvert.SerializeObject(card_profile) == JsonConvert.SerializeObject(this);
        }

        public void Dispose()
        {
        }
    }

    public interface IDesfireProfile
    {
        void SetCardKeySettings(uint settings);
        void SetSpecialParameters(uint parameters);
        void SetCardMasterKeyId(uint key_id);
        void SetCipherAlgo(ContactlessCipherAlgo algo);
        void SetDiversifyAlgo(ContactlessDiversifyAlgo algo);
        void AddApplication(DesfireApplication application);
    }

    public class DesfireProfile : CardProfile, IDesfireProfile
    {
        /// <summary>
        /// Bit 0x1 of the special parameters keeps the card from being formatted before a write.
        /// </summary>
        internal const uint DoNotFormatOnWrite = 0x1;

        [JsonProperty] internal uint CardKeySettings;
        [JsonProperty] internal uint SpecialParameters;
        [JsonProperty] internal uint CardMasterKeyId;
        [JsonProperty] internal ContactlessCipherAlgo CipherAlgo;
        [JsonProperty] internal ContactlessDiversifyAlgo DiversifyAlgo;
        [JsonProperty] internal List<DesfireApplication> Applications = new List<DesfireApplication>();

        public override CardProfileType GetProfileType() => CardProfileType.CARD_PROFILE_DESFIRE;

        public void SetCardKeySettings(uint settings) => CardKeySettings = settings;

        public void SetSpecialParameters(uint parameters) => SpecialParameters = parameters;

        public void SetCardMasterKeyId(uint key_id) => CardMasterKeyId = key_id;

        public void SetCipherAlgo(ContactlessCipherAlgo algo) => CipherAlgo = algo;

        public void SetDiversifyAlgo(ContactlessDiversifyAlgo algo) => DiversifyAlgo = algo;

        public void AddApplication(DesfireApplication application) => Applications.Add(application);

        public DesfireApplication[] GetApplications() => Applications.ToArray();
    }

    public interface IDesfireApplication
    {
        void SetApplicationId(uint id);
        void SetApplicationKeySettings(uint settings);
        void SetCipherAlgo(ContactlessCipherAlgo algo);
        void SetDiversifyAlgo(ContactlessDiversifyAlgo algo);
        void AddAccessKey(ContactlessDesfireAppKeyNumber number, uint key_id);
        void AddFile(DesfireFile file);
    }

    public class DesfireApplication : IDesfireApplication
    {
        [JsonProperty] internal uint ApplicationId;
        [JsonProperty] internal uint KeySettings;
        [JsonProperty] internal ContactlessCipherAlgo CipherAlgo;
        [JsonProperty] internal ContactlessDiversifyAlgo DiversifyAlgo;
        [JsonProperty] internal Dictionary<ContactlessDesfireAppKeyNumber, uint> AccessKeys = new Dictionary<ContactlessDesfireAppKeyNumber, uint>();
        [JsonProperty] internal List<DesfireFile> Files = new List<DesfireFile>();

        /// <summary>
        /// DESFire application ids run from 0x000001 to 0xEFFFFF.
        /// </summary>
        public void SetApplicationId(uint id)
        {
            if (id < 0x000001 || id > 0xEFFFFF)
            {
                throw new MaciArgumentOutOfRangeException("Invalid application identifier " + id);
            }
            ApplicationId = id;
        }

        public uint GetApplicationId() => ApplicationId;

        public void SetApplicationKeySettings(uint settings) => KeySettings = settings;

        public void SetCipherAlgo(ContactlessCipherAlgo algo) => CipherAlgo = algo;

        public void SetDiversifyAlgo(ContactlessDiversifyAlgo algo) => DiversifyAlgo = algo;

        public void AddAccessKey(ContactlessDesfireAppKeyNumber number, uint key_id)
        {
            if (key_id == uint.MaxValue)
            {
                throw new MaciArgumentOutOfRangeException("Invalid key identifier");
            }
            AccessKeys[number] = key_id;
        }

        public void AddFile(DesfireFile file) => Files.Add(file);

        public DesfireFile[] GetFiles() => Files.ToArray();
    }

    public class DesfireFile
    {
        [JsonProperty] internal uint Identifier;
        [JsonProperty] internal ContactlessDesfireFileSecurity Security;
        [JsonProperty] internal Dictionary<ContactlessDesfireFileAccessRightType, ContactlessDesfireAppKeyNumber> AccessRights = new Dictionary<ContactlessDesfireFileAccessRightType, ContactlessDesfireAppKeyNumber>();
        [JsonProperty] internal byte[] Data = new byte[0];

        public DesfireFile()
        {
        }

        public DesfireFile(uint id, ContactlessDesfireFileSecurity security, ContactlessDesfireAppKeyNumber read, ContactlessDesfireAppKeyNumber write,
            ContactlessDesfireAppKeyNumber read_write, ContactlessDesfireAppKeyNumber change, ByteVector data)
        {
            SetIdentifier(id);
            SetCommunicationSettings(security);
            SetAccessRights(ContactlessDesfireFileAccessRightType.Read, read);
            SetAccessRights(ContactlessDesfireFileAccessRightType.Write, write);
            SetAccessRights(ContactlessDesfireFileAccessRightType.ReadWrite, read_write);
            SetAccessRights(ContactlessDesfireFileAccessRightType.Change, change);
            SetData(data);
        }

        /// <summary>
        /// A DESFire application holds the files 0 to 31.
        /// </summary>
        public void SetIdentifier(uint id)
        {
            if (id > 31)
            {
                throw new MaciArgumentOutOfRangeException("Invalid file identifier " + id);
            }
            Identifier = id;
        }

        public uint GetIdentifier() => Identifier;

        public void SetCommunicationSettings(ContactlessDesfireFileSecurity security) => Security = security;

        public void SetAccessRights(ContactlessDesfireFileAccessRightType type, ContactlessDesfireAppKeyNumber number) => AccessRights[type] = number;

        public void SetData(ByteVector data) => Data = data.Data;

        public byte[] GetData() => Data;
    }

    public interface IMifareProfile
    {
        void SetNumberOfBlocks(uint number_of_blocks);
        void SetStartingBlock(uint starting_block);
        void SetDiversifyAlgo(ContactlessDiversifyAlgo algo);
        void SetSecurityPolicy(SecurityPolicy policy);
        void SetCipherAlgo(ContactlessCipherAlgo algo);
        void SetData(byte[] data);
    }

    /// <summary>
    /// A MIFARE Classic or Plus profile: data written from the starting block on, 16 bytes a block.
    /// </summary>
    public class MifareProfile : CardProfile, IMifareProfile
    {
        [JsonProperty] internal uint NumberOfBlocks = 1;
        [JsonProperty] internal uint StartingBlock;
        [JsonProperty] internal ContactlessDiversifyAlgo DiversifyAlgo;
        [JsonProperty] internal SecurityPolicy Policy;
        [JsonProperty] internal ContactlessCipherAlgo CipherAlgo;
        [JsonProperty] internal byte[] Data = new byte[0];

        public override CardProfileType GetProfileType() => CardProfileType.CARD_PROFILE_MIFARE;

        public void SetNumberOfBlocks(uint number_of_blocks) => NumberOfBlocks = number_of_blocks;

        public void SetStartingBlock(uint starting_block) => StartingBlock = starting_block;

        public void SetDiversifyAlgo(ContactlessDiversifyAlgo algo) => DiversifyAlgo = algo;

        public void SetSecurityPolicy(SecurityPolicy policy) => Policy = policy;

        public void SetCipherAlgo(ContactlessCipherAlgo algo) => CipherAlgo = algo;

        public void SetData(byte[] data) => Data = data;
    }

    public interface IIclassProfile
    {
        void SetBookLayout(uint book_layout);
        void SetBookNumber(uint book_number);
        void SetPageOffset(uint page_offset);
        void SetData(byte[] data);
    }

    /// <summary>
    /// An HID iCLASS profile: data written at a page of a book.
    /// </summary>
    public class IclassProfile : CardProfile, IIclassProfile
    {
        [JsonProperty] internal uint BookLayout;
        [JsonProperty] internal uint BookNumber;
        [JsonProperty] internal uint PageOffset;
        [JsonProperty] internal byte[] Data = new byte[0];

        public override CardProfileType GetProfileType() => CardProfileType.CARD_PROFILE_ICLASS;

        public void SetBookLayout(uint book_layout) => BookLayout = book_layout;

        public void SetBookNumber(uint book_number) => BookNumber = book_number;

        public void SetPageOffset(uint page_offset) => PageOffset = page_offset;

        public void SetData(byte[] data) => Data = data;
    }

    public class CardProfileSet : ICardProfileSet
    {
        internal readonly List<CardProfile> Profiles = new List<CardProfile>();

        /// <summary>
        /// The set holds one DESFire profile: a new one replaces the one before.
        /// </summary>
        public void Add(CardProfile profile)
        {
            if (profile is DesfireProfile)
            {
                Profiles.RemoveAll(p => p is DesfireProfile);
            }
            Profiles.Add(profile);
        }

        public bool Remove(CardProfile profile)
        {
            int index = Profiles.FindIndex(p => p.IsEqual(profile));
            if (index < 0)
            {
                return false;
            }
            Profiles.RemoveAt(index);
            return true;
        }

        public void Clear() => Profiles.Clear();

        public uint Count() => throw new NotSupportedException();

        public bool Contains(CardProfile profile) => throw new NotSupportedException();

        public void Dispose()
        {
        }
    }
}

// Stand-in for the terminal SDK's key management system: it works on the terminal's keys, passphrases and passwords.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;

namespace Ralsalio.ValsaRen.Maci
{
    public interface IKeyManagementSystem : IDisposable
    {
        void LoadDesfireKeys(IEnumerable<ContactlessDesfireKey> keys);
        void LoadMifareKeys(IEnumerable<ContactlessMifareKey> keys);
        void LoadIclassKeys(IEnumerable<ContactlessIclassKey> keys);
        void LoadSeosKeys(IEnumerable<ContactlessSeosKey> keys);
        void LoadRsaKeys(IEnumerable<RsaKey> keys);
        void LoadAesKeys(IEnumerable<AesKey> keys);
        void ResetContactlessKeys(ContactlessKeysType[] types);
        void SetTerminalKey(byte[] key);
        void ChangePassphrase(PassphraseId passphrase_id, string passphrase);
        void ResetPassphrase(PassphraseId passphrase_id);
        void ChangePassword(uint id, string old_value, string new_value);
    }

    public partial interface ITerminal
    {
        KeyManagementSystem CreateKeyManagementSystem();
    }

    public partial class Terminal
    {
        public KeyManagementSystem CreateKeyManagementSystem()
        {
            ReadState();
            return new KeyManagementSystem(this);
        }
    }

    public partial class TerminalState
    {
        [JsonProperty]
        internal List<StoredKey> Keys { get; set; } = new List<StoredKey>();

        [JsonProperty]
        internal string TerminalKey { get; set; }

        [JsonProperty]
        internal Dictionary<string, string> Passphrases { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Passwords by id; an id never changed still has its factory password, the empty one.
        /// </summary>
        [JsonProperty]
        internal Dictionary<uint, string> Passwords { get; set; } = new Dictionary<uint, string>();
    }

    public class KeyManagementSystem : IKeyManagementSystem
    {
        private readonly Terminal m_terminal;

        internal KeyManagementSystem(Terminal terminal)
        {
            m_terminal = terminal;
        }

        /// <summary>
        /// A Thrift terminal keeps the DESFire keys loaded under the indexes 0, 1, 2 at its internal
        /// ids 2, 4, 6, which card profiles refer to; other ids are kept as given.
        /// </summary>
        public void LoadDesfireKeys(IEnumerable<ContactlessDesfireKey> keys) => Load(keys.Select(k => k.Stored).Select(k =>
        {
            if (m_terminal.Protocol == ApplicationProtocol.ThriftProtocol && k.Id <= 2)
            {
                k.Id = 2 * (k.Id + 1);
            }
            return k;
        }));

        public void LoadMifareKeys(IEnumerable<ContactlessMifareKey> keys) => Load(keys.Select(k => k.Stored));

        public void LoadIclassKeys(IEnumerable<ContactlessIclassKey> keys) => Load(keys.Select(k => k.Stored));

        public void LoadSeosKeys(IEnumerable<ContactlessSeosKey> keys) => Load(keys.Select(k => k.Stored));

        public void LoadRsaKeys(IEnumerable<RsaKey> keys) => Load(keys.Select(k => k.Stored));

        public void LoadAesKeys(IEnumerable<AesKey> keys) => Load(keys.Select(k => k.Stored));

        /// <summary>
        /// Checks every key first; a key replaces the one of its family and id.
        /// </summary>
        private void Load(IEnumerable<StoredKey> keys)
        {
            List<StoredKey> list = keys.ToList();
            foreach (StoredKey key in list)
            {
                if (key.Id == uint.MaxValue)
                {
                    throw new MaciArgumentOutOfRangeException("Invalid key identifier");
                }
                if (!ParseDate(key.ValidityStartDate, out DateTime start)
                    || (!string.IsNullOrEmpty(key.ValidityEndDate) && (!ParseDate(key.ValidityEndDate, out DateTime end) || end < start)))
                {
                    throw new InvalidEntryException(string.Format("Invalid validity dates {0} - {1}", key.ValidityStartDate, key.ValidityEndDate));
                }
            }
            TerminalState state = m_terminal.ReadState();
            foreach (StoredKey key in list)
            {
                state.Keys.RemoveAll(k => k.Family == key.Family && k.Id == key.Id);
                state.Keys.Add(key);
            }
            state.Save();
        }

        private static bool ParseDate(string text, out DateTime date)
        {
            return DateTime.TryParseExact(text, DateTimeSettings.FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        public void ResetContactlessKeys(ContactlessKeysType[] types)
        {
            TerminalState state = m_terminal.ReadState();
            state.Keys.RemoveAll(k => types.Any(t => t.ToString() == k.Family));
            state.Save();
        }

        public void SetTerminalKey(byte[] key)
        {
            TerminalState state = m_terminal.ReadState();
            state.TerminalKey = Hex.Of(key);
            state.Save();
        }

        public void ChangePassphrase(PassphraseId passphrase_id, string passphrase)
        {
            if (passphrase == null)
            {
                throw new ArgumentNullException("passphrase");
            }
            TerminalState state = m_terminal.ReadState();
            state.Passphrases[Name(passphrase_id)] = passphrase;
            state.Save();
        }

        public void ResetPassphrase(PassphraseId passphrase_id)
        {
            TerminalState state = m_terminal.ReadState();
            state.Passphrases.Remove(Name(passphrase_id));
            state.Save();
        }

        private static string Name(PassphraseId passphrase_id)
        {
            if (passphrase_id == PassphraseId.None || !Enum.IsDefined(typeof(PassphraseId), passphrase_id))
            {
                throw new ArgumentOutOfRangeException("passphrase_id");
            }
            return passphrase_id.ToString();
        }

        public void ChangePassword(uint id, string old_value, string new_value)
        {
            TerminalState state = m_terminal.ReadState();
            state.Passwords.TryGetValue(id, out string current);
            if ((current ?? "") != old_value)
            {
                throw new InvalidEntryException("Wrong password for id " + id);
            }
            state.Passwords[id] = new_value;
            state.Save();
        }

        public void Dispose()
        {
        }
    }
}

// Stand-in for the terminal SDK's key types: byte vectors, the keys a terminal holds, passphrase ids.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Ralsalio.ValsaRen.Maci
{
    public class ByteVector : IDisposable
    {
        internal readonly byte[] Data;

        public ByteVector() : this(new byte[0])
        {
        }

        public ByteVector(byte[] data)
        {
            Data = (byte[])data.Clone();
        }

        /// <summary>
        /// Holds the contents of the file.
        /// </summary>
        public ByteVector(string filename) : this(File.ReadAllBytes(filename))
        {
        }

        public void Dispose()
        {
        }
    }

    internal static class Hex
    {
        internal static string Of(byte[] data) => string.Concat(data.Select(b => b.ToString("X2")));

        internal static byte[] Bytes(string hex) =>
            Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
    }

    public enum ContactlessKeysType
    {
        DESFIRE,
        MIFARE,
        ICLASS,
        SEOS
    }

    public enum PassphraseId
    {
        None,
        PASSPHRASE_ID_PROFILE0,
        PASSPHRASE_ID_PROFILE1,
        PASSPHRASE_ID_CA
    }

    /// <summary>
    /// A key as the terminal keeps it; its family is a ContactlessKeysType name, RSA or AES.
    /// </summary>
    internal class StoredKey
    {
        public string Family { get; set; }
        public uint Id { get; set; }
        public string Cipher { get; set; }
        public List<string> Values { get; set; } = new List<string>();
        public string ValidityStartDate { get; set; }
        public string ValidityEndDate { get; set; }
        public uint Version { get; set; }

        internal static StoredKey Of(string family, uint id, ContactlessCipherAlgo? cipher, string start, string end, uint version, params ByteVector[] values)
        {
            return new StoredKey
            {
                Family = family, Id = id, Cipher = cipher?.ToString(), ValidityStartDate = start, ValidityEndDate = end,
                Version = version, Values = values.Select(v => Hex.Of(v.Data)).ToList()
            };
        }
    }

    public class ContactlessDesfireKey : IDisposable
    {
        private uint m_id;
        private ByteVector m_value;
        private ContactlessCipherAlgo m_cipher;
        private string m_start;
        private string m_end;
        private uint m_version;

        public ContactlessDesfireKey()
        {
        }

        public ContactlessDesfireKey(ContactlessCipherAlgo cipher, uint key_id, ByteVector key_value, string validity_start_date, string validity_end_date, uint version)
        {
            m_cipher = cipher;
            m_id = key_id;
            m_value = key_value;
            m_start = validity_start_date;
            m_end = validity_end_date;
            m_version = version;
        }

        public void SetKeyId(uint key_id) => m_id = key_id;

        public void SetKeyValue(ByteVector key_value) => m_value = key_value;

        public void SetCipherAlgo(ContactlessCipherAlgo cipher) => m_cipher = cipher;

        public void SetValidityStartDate(string validity_start_date) => m_start = validity_start_date;

        public void SetValidityEndDate(string validity_end_date) => m_end = validity_end_date;

        public void SetVersion(uint version) => m_version = version;

        internal StoredKey Stored => StoredKey.Of(ContactlessKeysType.DESFIRE.ToString(), m_id, m_cipher, m_start, m_end, m_version, m_value);

        public void Dispose()
        {
        }
    }

    public class ContactlessDesfireKeyVector : List<ContactlessDesfireKey>, IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class ContactlessMifareKey
    {
        internal readonly StoredKey Stored;

        public ContactlessMifareKey(uint sector_number, ContactlessCipherAlgo cipher, ByteVector key_a, ByteVector key_b, string validity_start_date, string validity_end_date, uint version)
        {
            Stored = StoredKey.Of(ContactlessKeysType.MIFARE.ToString(), sector_number, cipher, validity_start_date, validity_end_date, version, key_a, key_b);
        }
    }

    public class ContactlessIclassKey
    {
        internal readonly StoredKey Stored;

        public ContactlessIclassKey(uint page_index, ByteVector key1, ByteVector key2, string validity_start_date, string validity_end_date, uint version)
        {
            Stored = StoredKey.Of(ContactlessKeysType.ICLASS.ToString(), page_index, null, validity_start_date, validity_end_date, version, key1, key2);
        }
    }

    public class ContactlessSeosKey
    {
        internal readonly StoredKey Stored;

        public ContactlessSeosKey(ContactlessCipherAlgo cipher, uint key_id, ByteVector key, string validity_start_date, string validity_end_date)
        {
            Stored = StoredKey.Of(ContactlessKeysType.SEOS.ToString(), key_id, cipher, validity_start_date, validity_end_date, 0, key);
        }
    }

    public class RsaKey
    {
        internal readonly StoredKey Stored;

        public RsaKey(uint index, ByteVector private_exponent, ByteVector public_exponent, ByteVector modulo, string validity_start_date, string validity_end_date, uint version)
        {
            Stored = StoredKey.Of("RSA", index, null, validity_start_date, validity_end_date, version, private_exponent, public_exponent, modulo);
        }
    }

    public class AesKey : IAesKey
    {
        internal readonly StoredKey Stored;

        public AesKey(uint key_id, ByteVector key_value, string validity_start_date, string validity_end_date, uint version)
        {
            Stored = StoredKey.Of("AES", key_id, ContactlessCipherAlgo.AES, validity_start_date, validity_end_date, version, key_value);
        }

        public void SetKeyId(uint key_id) => throw new NotSupportedException();
        public uint GetKeyId() => throw new NotSupportedException();
        public void SetKeyValue(byte[] key_value) => throw new NotSupportedException();
        public byte[] GetKeyValue() => throw new NotSupportedException();
        public void SetValidityStartDate(string validity_start_date) => throw new NotSupportedException();
        public string GetValidityStartDate() => throw new NotSupportedException();
        public void SetValidityEndDate(string validity_end_date) => throw new NotSupportedException();
        public string GetValidityEndDate() => throw new NotSupportedException();
        public void SetVersion(uint version) => throw new NotSupportedException();
        public uint GetVersion() => throw new NotSupportedException();

        public void Dispose()
        {
        }
    }
}

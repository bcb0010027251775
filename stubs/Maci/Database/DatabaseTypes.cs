// Stand-in for the terminal SDK's database types: records, record sets, database formats and user statuses.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Ralsalio.ValsaRen.Maci
{
    public interface IRecord : IDisposable
    {
        string GetRecordId();
        void SetNoCheckOnTemplate(DuplicateTemplateDetection value);
        void SetUserDataField(string name, byte[] value);
        byte[] GetUserDataField(string name);
        string[] GetUserDataNamesList();
        void AddBioData(BioData bioData);
        uint GetBioDataListSize();
        BioData GetBioData(uint index);
    }

    /// <summary>
    /// A user: identifier, user data fields and biometric data; the terminal's database stores it as it is.
    /// </summary>
    public partial class Record : IRecord
    {
        [JsonProperty] private string m_id;
        [JsonProperty] private DuplicateTemplateDetection m_check;
        [JsonProperty] private Dictionary<string, byte[]> m_userData = new Dictionary<string, byte[]>();

        public Record() : this(string.Empty) { }

        public Record(string id)
        {
            m_id = id;
        }

        public string GetRecordId() { return m_id; }

        public void SetNoCheckOnTemplate(DuplicateTemplateDetection value) { m_check = value; }

        internal bool ChecksDuplicates => m_check == DuplicateTemplateDetection.CHECK_DUPLICATE_TEMPLATE;

        public void SetUserDataField(string name, byte[] value) { m_userData[name] = value; }

        public byte[] GetUserDataField(string name)
        {
            if (!m_userData.TryGetValue(name, out byte[] value))
            {
                throw new MaciArgumentException("No user data field " + name);
            }
            return value;
        }

        public string[] GetUserDataNamesList() { return m_userData.Keys.ToArray(); }

        internal bool HasFlag(string name)
        {
            return m_userData.TryGetValue(name, out byte[] value) && value.Length > 0 && value[0] != 0;
        }

        public void Dispose() { }

        internal string Content => JsonConvert.SerializeObject(this);

        internal Record Copy()
        {
            return JsonConvert.DeserializeObject<Record>(Content);
        }

        /// <summary>
        /// The identifier and the fields of the database that are public.
        /// </summary>
        internal Record PublicPart(DatabaseState database)
        {
            var record = new Record(m_id);
            foreach (var field in m_userData.Where(f => database.IsPublic(f.Key)))
            {
                record.m_userData[field.Key] = field.Value;
            }
            return record;
        }

        /// <summary>
        /// Takes over the content of another record for this identifier.
        /// </summary>
        internal void Fill(Record from)
        {
            m_check = from.m_check;
            m_userData = from.m_userData;
            m_bioData = from.m_bioData;
        }
    }

    public interface IRecordSetIterator
    {
        bool HasNext();
        Record Next();
    }

    public interface IRecordSet : IDisposable
    {
        void Add(Record record);
        Record GetRecord(string id);
        bool Remove(string id);
        bool Contains(string id);
        uint Count();
        IRecordSetIterator Iterator();
    }

    public class RecordSet : IRecordSet
    {
        private readonly List<Record> m_records = new List<Record>();

        internal IList<Record> Records => m_records;

        public void Add(Record record)
        {
            if (Contains(record.GetRecordId()))
            {
                throw new MaciArgumentException("A record with identifier " + record.GetRecordId() + " is already in the set");
            }
            m_records.Add(record);
        }

        public Record GetRecord(string id)
        {
            return m_records.Find(r => r.GetRecordId() == id) ?? throw new MaciArgumentException("No record with identifier " + id);
        }

        public bool Remove(string id)
        {
            return m_records.RemoveAll(r => r.GetRecordId() == id) > 0;
        }

        public bool Contains(string id)
        {
            return m_records.Exists(r => r.GetRecordId() == id);
        }

        public uint Count() { return (uint)m_records.Count; }

        public IRecordSetIterator Iterator() { return new Iter(m_records.ToList()); }

        public void Dispose() { }

        private class Iter : IRecordSetIterator
        {
            private readonly List<Record> m_list;
            private int m_next;

            public Iter(List<Record> list) { m_list = list; }

            public bool HasNext() { return m_next < m_list.Count; }

            public Record Next() { return m_list[m_next++]; }
        }
    }

    public class DatabaseField : IDisposable
    {
        private readonly string m_name;
        private readonly uint m_size;
        private readonly bool m_private;

        public DatabaseField(string name, uint size) : this(name, size, false) { }

        internal DatabaseField(string name, uint size, bool isPrivate)
        {
            m_name = name;
            m_size = size;
            m_private = isPrivate;
        }

        public string GetName() { return m_name; }

        public uint GetSize() { return m_size; }

        public bool IsPrivate() { return m_private; }

        public void Dispose() { }
    }

    public interface IDatabaseFormat : IDisposable
    {
        void SetBioDataMinCount(uint count);
        void SetBioDataMaxCount(uint count);
        void SetBioDataType(uint type);
        void SetRecordIdMaxSize(uint size);
        void AddField(DatabaseField field);
        uint GetFieldsCount();
        DatabaseField GetField(uint index);
    }

    public class DatabaseFormat : IDatabaseFormat
    {
        internal DatabaseState State { get; } = new DatabaseState();

        public DatabaseFormat() { }

        internal DatabaseFormat(DatabaseState database)
        {
            State.BioDataMinCount = database.BioDataMinCount;
            State.BioDataMaxCount = database.BioDataMaxCount;
            State.BioDataType = database.BioDataType;
            State.RecordIdMaxSize = database.RecordIdMaxSize;
            State.Fields.AddRange(database.Fields);
        }

        public void SetBioDataMinCount(uint count) { State.BioDataMinCount = count; }

        public void SetBioDataMaxCount(uint count) { State.BioDataMaxCount = count; }

        public void SetBioDataType(uint type) { State.BioDataType = type; }

        public void SetRecordIdMaxSize(uint size) { State.RecordIdMaxSize = size; }

        public void AddField(DatabaseField field)
        {
            State.Fields.Add(new FieldState { Name = field.GetName(), Size = field.GetSize(), Private = field.IsPrivate() });
        }

        public uint GetFieldsCount() { return (uint)State.Fields.Count; }

        public DatabaseField GetField(uint index)
        {
            if (index >= State.Fields.Count)
            {
                throw new MaciArgumentOutOfRangeException("No field at index " + index);
            }
            FieldState field = State.Fields[(int)index];
            return new DatabaseField(field.Name, field.Size, field.Private);
        }

        public void Dispose() { }
    }

    /// <summary>
    /// Counts of the user database: all users.
    /// </summary>
    public class UsersDetailedStatus
    {
        private protected readonly DatabaseState m_database;

        internal UsersDetailedStatus(DatabaseState database)
        {
            m_database = database;
        }

        public uint GetAllUsersDbSize() { return (uint)m_database.Records.Count; }

        public uint GetAllUsersDbCapacity() { return m_database.MaxUsers; }

        public uint GetAllUsersDbFree() { return GetAllUsersDbCapacity() - GetAllUsersDbSize(); }
    }

    /// <summary>
    /// Counts of a Sigma terminal's user database: enrolled (with biometrics), white list and VIP users.
    /// </summary>
    public class Ma5gUsersDetailedStatus : UsersDetailedStatus
    {
        internal Ma5gUsersDetailedStatus(DatabaseState database) : base(database) { }

        private uint CountWith(Func<Record, bool> which) { return (uint)m_database.Records.Count(which); }

        public uint GetEnrolledUsersDbSize() { return CountWith(r => r.GetBioDataListSize() > 0); }

        public uint GetEnrolledDbCapacity() { return m_database.MaxUsers; }

        public uint GetEnrolledUsersDbFree() { return GetEnrolledDbCapacity() - GetEnrolledUsersDbSize(); }

        public uint GetWhiteListUsersDbSize() { return CountWith(r => r.HasFlag("white_list_flag")); }

        public uint GetWhiteListUsersDbCapacity() { return m_database.MaxUsers; }

        public uint GetWhiteListUsersDbFree() { return GetWhiteListUsersDbCapacity() - GetWhiteListUsersDbSize(); }

        public uint GetVipUsersDbSize() { return CountWith(r => r.HasFlag("VIP_list_flag")); }

        public uint GetVipUsersDbCapacity() { return m_database.MaxUsers; }

        public uint GetVipUsersDbFree() { return GetVipUsersDbCapacity() - GetVipUsersDbSize(); }
    }
}

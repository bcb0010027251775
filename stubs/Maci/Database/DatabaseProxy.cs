// Stand-in for the terminal SDK's DatabaseProxy: works on a user database in the simulated terminal's state.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralsalio.ValsaRen.Maci
{
    public interface IDatabaseProxy : IDisposable
    {
        bool IsValid();
        DatabaseFormat GetFormat();
        UsersDetailedStatus GetUsersDetailedStatus();
        void CreateDatabase(DatabaseFormat format, uint maxUsers);
        void DestroyDatabase();
        void EraseDatabase();
        StatusSet AddUsers(RecordSet records);
        void RemoveUsers(string[] ids);
        StatusSet UpdateTerminal(RecordSet records);
        StatusSet UpdatePublicFields(RecordSet records);
        RecordSet RetrieveAllPublicFields(uint fieldIndex = 0);
        StatusSet RetrieveUsers(RecordSet records);
    }

    public partial interface ITerminal
    {
        DatabaseProxy CreateDatabaseProxy(uint databaseId);
    }

    public partial class Terminal
    {
        public DatabaseProxy CreateDatabaseProxy(uint databaseId)
        {
            ReadState();
            return new DatabaseProxy(this, databaseId);
        }
    }

    public class DatabaseProxy : IDatabaseProxy
    {
        private readonly Terminal m_terminal;
        private readonly uint m_id;

        internal DatabaseProxy(Terminal terminal, uint databaseId)
        {
            m_terminal = terminal;
            m_id = databaseId;
        }

        public bool IsValid()
        {
            return m_terminal.ReadState().Databases.ContainsKey(m_id);
        }

        public DatabaseFormat GetFormat()
        {
            return new DatabaseFormat(m_terminal.ReadState().Database(m_id));
        }

        public UsersDetailedStatus GetUsersDetailedStatus()
        {
            TerminalState state = m_terminal.ReadState();
            return state.TerminalClass == TerminalClass.MA_5G ? new Ma5gUsersDetailedStatus(state.Database(m_id)) : new UsersDetailedStatus(state.Database(m_id));
        }

        public void CreateDatabase(DatabaseFormat format, uint maxUsers)
        {
            TerminalState state = m_terminal.ReadState();
            if (state.Databases.ContainsKey(m_id))
            {
                throw new DatabaseException("Database " + m_id + " already exists");
            }
            DatabaseState database = new DatabaseFormat(format.State).State;
            database.MaxUsers = maxUsers;
            state.Databases[m_id] = database;
            state.Save();
        }

        public void DestroyDatabase()
        {
            TerminalState state = m_terminal.ReadState();
            RemoveAll(state, state.Database(m_id));
            state.Databases.Remove(m_id);
            state.Save();
        }

        public void EraseDatabase()
        {
            TerminalState state = m_terminal.ReadState();
            RemoveAll(state, state.Database(m_id));
            state.Save();
        }

        public StatusSet AddUsers(RecordSet records)
        {
            var status = new StatusSet();
            TerminalState state = m_terminal.ReadState();
            DatabaseState database = state.Database(m_id);
            foreach (Record record in records.Records)
            {
                Store(state, database, record, status);
            }
            state.Save();
            return status;
        }

        public void RemoveUsers(string[] ids)
        {
            TerminalState state = m_terminal.ReadState();
            DatabaseState database = state.Database(m_id);
            foreach (string id in ids)
            {
                if (database.Records.RemoveAll(r => r.GetRecordId() == id) > 0)
                {
                    state.AppendUserModification(id);
                }
            }
            state.Save();
        }

        /// <summary>
        /// The database ends up holding the set: users only in the database are removed, the others added or updated.
        /// </summary>
        public StatusSet UpdateTerminal(RecordSet records)
        {
            var status = new StatusSet();
            TerminalState state = m_terminal.ReadState();
            DatabaseState database = state.Database(m_id);
            foreach (Record gone in database.Records.Where(r => !records.Contains(r.GetRecordId())).ToList())
            {
                database.Records.Remove(gone);
                state.AppendUserModification(gone.GetRecordId());
            }
            foreach (Record record in records.Records)
            {
                Store(state, database, record, status);
            }
            state.Save();
            return status;
        }

        /// <summary>
        /// Sets the public user data fields the set's records carry on the users of the database; the rest stays.
        /// </summary>
        public StatusSet UpdatePublicFields(RecordSet records)
        {
            var status = new StatusSet();
            TerminalState state = m_terminal.ReadState();
            DatabaseState database = state.Database(m_id);
            foreach (Record record in records.Records)
            {
                Record stored = database.Records.Find(r => r.GetRecordId() == record.GetRecordId());
                if (stored == null)
                {
                    status.AddError(record.GetRecordId(), StatusValue.MAQ_IDENTIFIER_NOT_FOUND_ERROR);
                    continue;
                }
                Record changed = stored.Copy();
                foreach (string field in record.GetUserDataNamesList().Where(database.IsPublic))
                {
                    changed.SetUserDataField(field, record.GetUserDataField(field));
                }
                Store(state, database, changed, status);
            }
            state.Save();
            return status;
        }

        public RecordSet RetrieveAllPublicFields(uint fieldIndex = 0)
        {
            DatabaseState database = m_terminal.ReadState().Database(m_id);
            if (fieldIndex >= database.Fields.Count(f => !f.Private))
            {
                throw new MaciArgumentOutOfRangeException("No public field " + fieldIndex);
            }
            var records = new RecordSet();
            foreach (Record stored in database.Records)
            {
                records.Add(stored.PublicPart(database));
            }
            return records;
        }

        /// <summary>
        /// Fills each record of the set, known by its identifier only, with the user's content.
        /// </summary>
        public StatusSet RetrieveUsers(RecordSet records)
        {
            var status = new StatusSet();
            DatabaseState database = m_terminal.ReadState().Database(m_id);
            foreach (Record record in records.Records)
            {
                Record stored = database.Records.Find(r => r.GetRecordId() == record.GetRecordId());
                if (stored == null)
                {
                    status.AddWarning(record.GetRecordId(), StatusValue.MAQ_IDENTIFIER_NOT_FOUND_ERROR);
                    continue;
                }
                record.Fill(stored);
            }
            return status;
        }

        /// <summary>
        /// Adds or replaces one user as the terminal does: a full database or a template another user has
        /// (when the record asks for the check) is refused; a change is logged.
        /// </summary>
        private static void Store(TerminalState state, DatabaseState database, Record record, StatusSet status)
        {
            string id = record.GetRecordId();
            int index = database.Records.FindIndex(r => r.GetRecordId() == id);
            if (index < 0 && database.Records.Count >= database.MaxUsers)
            {
                status.AddError(id, StatusValue.STATUS_ERROR);
                return;
            }
            if (record.ChecksDuplicates && database.Records.Any(r => r.GetRecordId() != id && Templates(r).Intersect(Templates(record)).Any()))
            {
                status.AddError(id, StatusValue.STATUS_ERROR);
                return;
            }
            if (index < 0)
            {
                database.Records.Add(record);
            }
            else if (database.Records[index].Content != record.Content)
            {
                database.Records[index] = record;
            }
            else
            {
                return;
            }
            state.AppendUserModification(id);
        }

        private static void RemoveAll(TerminalState state, DatabaseState database)
        {
            foreach (Record gone in database.Records)
            {
                state.AppendUserModification(gone.GetRecordId());
            }
            database.Records.Clear();
        }

        private static IEnumerable<string> Templates(Record record)
        {
            for (uint i = 0; i < record.GetBioDataListSize(); i++)
            {
                yield return Convert.ToBase64String(record.GetBioData(i).GetData());
            }
        }

        public void Dispose() { }
    }
}

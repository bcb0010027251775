// Stand-in for the terminal's user databases: each database's format and records, kept in the terminal's state file.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Ralsalio.ValsaRen.Maci
{
    public partial class TerminalState
    {
        /// <summary>
        /// The user databases by their id; a new terminal has database 0 with the first and last name fields.
        /// </summary>
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        internal Dictionary<uint, DatabaseState> Databases = new Dictionary<uint, DatabaseState>
        {
            { 0, new DatabaseState { Fields = { new FieldState { Name = "first_name", Size = 15 }, new FieldState { Name = "name", Size = 15 } } } }
        };

        internal DatabaseState Database(uint id)
        {
            if (!Databases.TryGetValue(id, out DatabaseState database))
            {
                throw new DatabaseException("Database " + id + " has not been created");
            }
            return database;
        }
    }

    internal class DatabaseState
    {
        public uint BioDataMinCount;
        public uint BioDataMaxCount = 3;
        public uint BioDataType;
        public uint RecordIdMaxSize = 24;
        public uint MaxUsers = 1000;
        public List<FieldState> Fields = new List<FieldState>();
        public List<Record> Records = new List<Record>();

        public bool IsPublic(string field)
        {
            return !Fields.Any(f => f.Name == field && f.Private);
        }
    }

    internal class FieldState
    {
        public string Name;
        public uint Size;
        public bool Private;
    }
}

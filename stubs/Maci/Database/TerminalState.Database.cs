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
    }

    internal class DatabaseState
    {
        public uint BioDataMinCount;
        public uint BioDataMaxCount = 3;
        public uint BioDataType;
        public uint RecordIdMaxSize = 24;
        public uint MaxUsers = 3000;
        public List<FieldState> Fields = new List<FieldState>();
        public List<RecordState> Records = new List<RecordState>();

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

    internal class RecordState
    {
        public string Id;
        public bool CheckDuplicate;
        public Dictionary<string, byte[]> UserData = new Dictionary<string, byte[]>();
        public List<BioDataState> BioData = new List<BioDataState>();
    }

    internal class BioDataState
    {
        public byte[] Data;
        public BioDataType Type;
        public BioDataFormat Format;
        public BioDataIdentifier Identifier;
        public uint Quality;
        public BioDataDuress Duress;

        public static BioDataState Of(BioData bioData)
        {
            IBioData data = (IBioData)bioData;
            return new BioDataState
            {
                Data = data.GetData(),
                Type = data.GetBioDataType(),
                Format = data.GetFormat(),
                Identifier = data.GetIdentifier(),
                Quality = data.GetQuality(),
                Duress = data.GetDuress()
            };
        }

        public BioData ToBioData()
        {
            var bioData = new BioData();
            ((IBioData)bioData).SetBioData(Data, Type, Format, Identifier, Quality);
            ((IBioData)bioData).SetDuress(Duress);
            return bioData;
        }
    }
}

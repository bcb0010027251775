// Stand-in for the biometric part of the terminal SDK's Record: the record's list of BioData.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Ralsalio.ValsaRen.Maci
{
    public partial class Record
    {
        [JsonProperty] private List<BioData> m_bioData = new List<BioData>();

        public void AddBioData(BioData bioData)
        {
            m_bioData.Add(bioData);
        }

        public uint GetBioDataListSize()
        {
            return (uint)m_bioData.Count;
        }

        public BioData GetBioData(uint index)
        {
            if (index >= m_bioData.Count)
            {
                throw new MaciArgumentOutOfRangeException("No bio data at index " + index);
            }
            return m_bioData[(int)index];
        }
    }
}

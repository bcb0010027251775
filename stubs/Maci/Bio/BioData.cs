// Stand-in for the terminal SDK's BioData: one biometric item (template or image) of a record.
using System;
using Newtonsoft.Json;

namespace Ralsalio.ValsaRen.Maci
{
    public class BioData : IBioData
    {
        [JsonProperty] private byte[] m_data = new byte[0];
        [JsonProperty] private BioDataType m_type;
        [JsonProperty] private BioDataFormat m_format;
        [JsonProperty] private BioDataIdentifier m_identifier;
        [JsonProperty] private uint m_quality;
        [JsonProperty] private BioDataDuress m_duress;

        public BioData() { }

        public BioData(ByteVector data, BioDataType type, BioDataFormat format)
        {
            SetBioData(data.Data, type, format);
        }

        public BioData(ByteVector data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier)
        {
            SetBioData(data.Data, type, format, identifier);
        }

        public BioData(ByteVector data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint quality)
        {
            SetBioData(data.Data, type, format, identifier, quality);
        }

        public void SetBioData(byte[] data, BioDataType type, BioDataFormat format)
        {
            m_data = data ?? new byte[0];
            m_type = type;
            m_format = format;
        }

        public void SetBioData(byte[] data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier)
        {
            SetBioData(data, type, format);
            m_identifier = identifier;
        }

        public void SetBioData(byte[] data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint quality)
        {
            SetBioData(data, type, format, identifier);
            m_quality = quality;
        }

        public void SetBioData(byte[] data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint quality, AdvancedSecurityLevelsCompatibility securityLevelsCompatibility)
        {
            throw new NotSupportedException();
        }

        public byte[] GetData() { return m_data; }

        public BioDataType GetBioDataType() { return m_type; }

        public BioDataFormat GetFormat() { return m_format; }

        public BioDataIdentifier GetIdentifier() { return m_identifier; }

        public uint GetQuality() { return m_quality; }

        public AdvancedSecurityLevelsCompatibility GetSecurityLevelsCompatibility() { throw new NotSupportedException(); }

        public BioDataDuress GetDuress() { return m_duress; }

        public void SetDuress(BioDataDuress value) { m_duress = value; }

        public BioDataStatus GetStatus() { throw new NotSupportedException(); }

        public void SetStatus(BioDataStatus value) { throw new NotSupportedException(); }

        public void Dispose() { }
    }
}

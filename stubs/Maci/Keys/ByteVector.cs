// Stand-in for the terminal SDK's ByteVector: a byte buffer, filled from bytes or from a file.
using System;
using System.IO;

namespace Ralsalio.ValsaRen.Maci
{
    public class ByteVector : IDisposable
    {
        private readonly byte[] m_data;

        public ByteVector(byte[] data)
        {
            m_data = data;
        }

        public ByteVector(string filename)
        {
            m_data = File.ReadAllBytes(filename);
        }

        public byte[] GetData()
        {
            return m_data;
        }

        public void Dispose() { }
    }
}

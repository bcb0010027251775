using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// One buffer serves as input or output depending on the operation that uses it.
    /// </summary>
    [ComVisible(true), Guid("44d495ef-4fad-4b29-bb19-42354a932b47")]
    public interface IAuthenticityParameters : IDisposable
    {
        /// <summary>
        /// Gets an input or otuput data depending on the used function
        /// </summary>
        /// <returns>input or otuput buffer</returns>
        [DispId(1610743808)]
        byte[] GetData();
        /// <summary>
        /// Sets an input or otuput buffer depending on the used function
        /// </summary>
        /// <param name="data">input or otuput buffer to set</param>
        [DispId(1610743809)]
        void SetData(byte[] data);
    }
}

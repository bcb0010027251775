using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Holds an AES key with its id, version and validity window. Dates are plain strings, and no
    /// format is enforced here.
    /// </summary>
    [ComVisible(true), Guid("953318F7-463B-409E-8725-87ECB1EC16FE")]
    public interface IAesKey : IDisposable
    {
        /// <summary>
        /// Sets the key id
        /// </summary>
        /// <param name="key_id">The key id to set</param>
        [DispId(1610743808)]
        void SetKeyId(uint key_id);
        /// <summary>
        /// Gets the key id
        /// </summary>
        /// <returns>The key id</returns>
        [DispId(1610743809)]
        uint GetKeyId();
        /// <summary>
        /// Sets the key value
        /// </summary>
        /// <param name="key_value">The key value to be set</param>
        [DispId(1610743810)]
        void SetKeyValue(byte[] key_value);
        /// <summary>
        /// Gets the key value
        /// </summary>
        /// <returns>The actual key value</returns>
        [DispId(1610743811)]
        byte[] GetKeyValue();
        /// <summary>
        /// Sets the key validity start date
        /// </summary>
        /// <param name="validity_start_date">The key validity start date to be set</param>
        [DispId(1610743812)]
        void SetValidityStartDate(string validity_start_date);
        /// <summary>
        /// Gets the key validity start date
        /// </summary>
        /// <returns>The key validity start date</returns>
        [DispId(1610743813)]
        string GetValidityStartDate();
        /// <summary>
        /// Sets the key validity end date
        /// </summary>
        /// <param name="validity_end_date">The key validity end date to be set</param>
        [DispId(1610743814)]
        void SetValidityEndDate(string validity_end_date);
        /// <summary>
        /// Gets the key validity end date
        /// </summary>
        /// <returns>The key validity end date</returns>
        [DispId(1610743815)]
        string GetValidityEndDate();
        /// <summary>
        /// Sets the key version
        /// </summary>
        /// <param name="version">The key version to be set</param>
        [DispId(1610743816)]
        void SetVersion(uint version);
        /// <summary>
        /// Gets the key version
        /// </summary>
        /// <returns>The key version</returns>
        [DispId(1610743817)]
        uint GetVersion();
    }
}

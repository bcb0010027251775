using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Four SetBioData overloads each add one trailing field: identifier, then quality, then
    /// security level compatibility.
    /// </summary>
    [ComVisible(true), Guid("30A4FCE5-F55E-4B6E-9C06-A0536FEA51F6")]
    public interface IBioData : IDisposable
	{ 
/**
 * Sets the biometric data information.
 * @param data Container of the biometric raw data.
 * @param type Type of biometric provided in the data container.
 * @param format Format of the biometric data.
 */
		[DispId(1610743808)]
		void SetBioData(byte[] data, BioDataType type, BioDataFormat format);
/**
 * Sets the biometric data information.
 * @param data Container of the biometric raw data.
 * @param type Type of biometric provided in the data container.
 * @param format Format of the biometric data.
 * @param identifier Enrollment name.
 */
		[DispId(1610743809)]
		void SetBioData(byte[] data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier);
/**
 * Sets the biometric data information.
 * @param data Container of the biometric raw data.
 * @param type Type of biometric provided in the data container.
 * @param format Format of the biometric data.
 * @param identifier Enrollment name.
 * @param quality Biometric quality.
 */
		[DispId(1610743810)]
		void SetBioData(byte[] data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, UInt32 quality);
/**
 * Sets the biometric data information.
 * @param data Container of the biometric raw data.
 * @param type Type of biometric provided in the data container.
 * @param format Format of the biometric data.
 * @param identifier Enrollment name.
 * @param quality Biometric quality.
 * @param securityLevelsCompatibility Security levels compatibility.
 */
		[DispId(1610743811)]
		void SetBioData(byte[] data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, UInt32 quality, AdvancedSecurityLevelsCompatibility securityLevelsCompatibility);
		
/**
 * Gets biometric data.
 * @return Biometric data.
 */
		[DispId(1610743812)]
		byte[] GetData();       
/**
 * Gets biometric data type.
 * @return Biometric data type.
 */
		[DispId(1610743813)]
		BioDataType GetBioDataType();
/**
 * Gets biometric data format.
 * @return Biometric data format.
 */
		[DispId(1610743814)]
		BioDataFormat GetFormat();
/**
 * Gets biometric data identifier.
 * @return Biometric data identifier.
 */
		[DispId(1610743815)]
		BioDataIdentifier GetIdentifier();
/**
 * Gets biometric data quality.
 * @return Biometric data quality.
 */
		[DispId(1610743816)]
		UInt32 GetQuality();
/**
 * Gets biometric data security levels compatibility.
 * @return Biometric data security levels compatibility.
 */
		[DispId(1610743817)]
		AdvancedSecurityLevelsCompatibility GetSecurityLevelsCompatibility();  

/**
* Gets the duress flag.
* @return The duress flag value.
*/
        [DispId(1610743818)]
        BioDataDuress GetDuress();

/**
* Sets the duress flag.
* @param value The duress flag value. Default value is BioDataDuress.FALSE
*/
        [DispId(1610743819)]
        void SetDuress(BioDataDuress value);

/**
* Gets the biometric data status.
* @return The biometric data status.
*/
        [DispId(1610743820)]
        BioDataStatus GetStatus();

/**
* Sets the biometric data status
* @param value The biometric data status. Default value is BioDataStatus.OK
*/
        [DispId(1610743821)]
        void SetStatus(BioDataStatus value);

    }
}

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Setting categories affected by  an IConfigProxy::FactoryReset execution
    /// </summary>
    [ComVisible(true), Guid("DE77A8B2-4312-47E4-BF02-189A2E53085B")]
    public enum FactoryResetSettings
    {
        /// <summary>
        /// Bulk reset to factory default parameters.
        /// </summary>
        FACTORY_CONFIGURATION_PARAMETERS,
        /// <summary>
        /// Local time and time zone settings.
        /// </summary>
        FACTORY_DATE_TIME,
        /// <summary>
        /// Ethernet/IP parameters.
        /// </summary>
        FACTORY_ETHERNET,
        /// <summary>
        /// Serial parameters.
        /// </summary>
        FACTORY_SERIAL,
        /// <summary>
        /// Wi-Fi.
        /// </summary>
        FACTORY_WIFI,
        /// <summary>
        /// Video phone settings.
        /// </summary>
        FACTORY_VIDEO_PHONE,
        /// <summary>
        /// Authentication and encryption key settings.
        /// </summary>
        FACTORY_CRYPTO_KEYS,
        /// <summary>
        /// Authentication settings.
        /// </summary>
        FACTORY_PASSWORDS,
        /// <summary>
        /// SSL components settings.
        /// </summary>
        FACTORY_SSL_COMPONENTS,
        /// <summary>
        /// List of stolen cards.
        /// </summary>
        FACTORY_STOLEN_CARD_LIST,
        /// <summary>
        /// List of job codes.
        /// </summary>
        FACTORY_JOB_CODE_LISTS,
        /// <summary>
        /// Access schedules.
        /// </summary>
        FACTORY_ACCESS_SCHEDULES,
        /// <summary>
        /// Holiday schedules.
        /// </summary>
        FACTORY_HOLIDAY_SCHEDULES,
        /// <summary>
        /// Door schedules.
        /// </summary>
        FACTORY_DOOR_SCHEDULE,
        /// <summary>
        /// List of authorized IP addresses.
        /// </summary>
        FACTORY_AUTHORIZED_IP_LIST,
        /// <summary>
        /// Log files.
        /// </summary>
        FACTORY_LOGS,
        /// <summary>
        /// Access passphrases for authentication.
        /// </summary>
        FACTORY_PASSPHRASES,
        /// <summary>
        /// Languages settings.
        /// </summary>
        FACTORY_LANGUAGES,
        /// <summary>
        /// Multimedia files (PNG picture, WAV file) and dynamic messages.
        /// </summary>
        FACTORY_MULTIMEDIA_FILES,
        /// <summary>
        /// User enrollment database.
        /// </summary>
        FACTORY_USER_DB,
        /// <summary>
        /// White list of cards.
        /// </summary>
        FACTORY_WHITE_LIST,
        /// <summary>
        /// Dynamic messages.
        /// </summary>
        FACTORY_DYNAMIC_MSG,
        /// <summary>
        /// List of VIP cards.
        /// </summary>
        FACTORY_VIP_LIST,
        /// <summary>
        /// Events.
        /// </summary>
        FACTORY_EVENTS,
        /// <summary>
        /// MiFARE(R) secure messaging keys.
        /// </summary>
        FACTORY_MIFARE_KEYS,
        /// <summary>
        /// DESFire(R) secure messaging keys.
        /// </summary>
        FACTORY_DESFIRE_KEYS,
        /// <summary>
        /// Error log file.
        /// </summary>
        FACTORY_ERROR_LOG,
        /// <summary>
        /// Mobile network settings.
        /// </summary>
        FACTORY_MOBILE_NETWORK_SETTINGS,
    }
}

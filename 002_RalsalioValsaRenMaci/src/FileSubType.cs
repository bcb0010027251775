using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Each member's implicit value must equal the id in its summary, from 0 to 36. Inserting or
    /// reordering a member shifts every later id, so new sub types go at the end. SSL_PROFILE_2 and
    /// SSL_PROFILE_3 are ids 35 and 36, after the video entries, not next to SSL_PROFILE_0 and
    /// SSL_PROFILE_1 at 8 and 9. The name strings are spelled differently from member to member,
    /// some lower case and some upper case, and PICTURE_ACCESS_GRANTED, PICTURE_ACCESS_DENIED and
    /// the animation entries drop their PICTURE_ prefix in the name. Do not derive a name from the
    /// member name; copy the string exactly as written in the summary. Only VIDEO_IDLE_SCREEN and
    /// VIDEO_DYNAMIC_MESSAGE default to PLAY; every other sub type defaults to NOTHING. Some
    /// members have no text description, only an id, a name and a default action.
    /// </summary>
    [Guid("9D15B89D-EEC1-4CA7-A374-E372307B687A")]
    [ComVisible(true)]
    public enum FileSubType
    {
        /// <summary>
        /// Unknown sub type<br/>
        /// id = 0<br/>
        /// </summary>
        UNKNOWN_SUB_TYPE,
        /// <summary>
        /// sound played when verification failed<br/>
        /// id = 1<br/>
        /// name = "audio_verification_failed"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        AUDIO_VERIFICATION_FAILED,
        /// <summary>
        /// frequency alert when it detect a person for x by default id = 2,<br/>
        /// name = "audio_verification_succeeded"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        AUDIO_VERIFICATION_SUCCEEDED,
        /// <summary>
        /// sound played when we want to add attention sound<br/>
        /// id = 3<br/>
        /// name = "audio_message_attention"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        AUDIO_MESSAGE_ATTENTION,
        /// <summary>
        /// Tamper detection alert when the device detect that its box has been open<br/>
        /// id = 4<br/>
        /// name = "audio_tamper"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        AUDIO_TAMPER,
        /// <summary>
        /// end to end test
        /// id = 5<br/>
        /// name = "audio_test"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        AUDIO_TEST,
        /// <summary>
        /// digits for dynamic message
        /// id = 6<br/>
        /// name = "picture_dynamic_message"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        PICTURE_DYNAMIC_MESSAGE,
        /// <summary>
        /// name = "picture_wallpaper"<br/>
        /// id = 7<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        PICTURE_WALLPAPER,
        /// <summary>
        /// SslProfile0<br/>
        /// id = 8<br/>
        /// name = "ssl_profile_0"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        SSL_PROFILE_0,
        /// <summary>
        /// SslProfile1<br/>
        /// id = 9<br/>
        /// name = "ssl_profile_1"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        SSL_PROFILE_1,
        /// <summary>
        /// id = 10<br/>
        /// name = "CUSTOMER_APPLICATION"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        CUSTOMER_APPLICATION,
        /// <summary>
        /// id = 11<br/>
        /// name = "CUSTOMER_KEY"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        CUSTOMER_KEY,
        /// <summary>
        /// id = 12<br/>
        /// name = "SslWebserver"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        SSL_WEBSERVER,
        /// <summary>
        /// id = 13<br/>
        /// name = "FIRMWARE"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        FIRMWARE,
        /// <summary>
        /// id = 14<br/>
        /// name = "localization_gui"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        LOCALIZATION_GUI,
        /// <summary>
        /// id = 15<br/>
        /// name = "localization_webserver"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        LOCALIZATION_WEBSERVER,
        /// <summary>
        /// id = 16<br/>
        /// name = "ACCESS_GRANTED"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        PICTURE_ACCESS_GRANTED,
        /// <summary>
        /// id = 17<br/>
        /// name = "ACCESS_DENIED"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        PICTURE_ACCESS_DENIED,
        /// <summary>
        /// Animation when pressing a card<br/>
        /// id = 18<br/>
        /// name = "CARD_ANIMATION"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        PICTURE_CARD_ANIMATION,
        /// <summary>
        /// animation when pressing the finger<br/>
        /// id = 19<br/>
        /// name = "BIOMETRIC_ANIMATION"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        PICTURE_BIOMETRIC_ANIMATION,
        /// <summary>
        /// animation when presenting a qrcode<br/>
        /// id = 20<br/>
        /// name = "QR_CODE_ANIMATION"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        PICTURE_QR_CODE_ANIMATION,
        /// <summary>
        /// anmiation when pressing card bio simultaneously<br/>
        /// id = 21<br/>
        /// name = "CARD_BIO_ANIMATION"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        PICTURE_CARD_BIO_ANIMATION,
        /// <summary>
        /// animation when pressing bio+qrcode simultaneously<br/>
        /// id = 22<br/>
        /// name = "BIO_QR_ANIMATION"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        PICTURE_BIO_QR_ANIMATION,
        /// <summary>
        /// animation when pressing card+qrcode simultaneously<br/>
        /// id = 23<br/>
        /// name = "CARD_QR_ANIMATION"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        PICTURE_CARD_QR_ANIMATION,
        /// <summary>
        /// animation when pressing card+bio+qrcode simultaneously<br/>
        /// id = 24<br/>
        /// name = "CARD_BIO_QR_ANIMATION"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        PICTURE_CARD_BIO_QR_ANIMATION,
        /// <summary>
        /// Company logo<br/>
        /// id = 25<br/>
        /// name = "COMPANY_LOGO"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        PICTURE_COMPANY_LOGO,
        /// <summary>
        /// last seconds tor alert (2sec) indicating that 10 seconds left to reconnect<br/>
        /// id = 26<br/>
        /// name = "tor_last_seconds_alert"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        AUDIO_TOR_LAST_SECONDS_ALERT,
        /// <summary>
        /// id = 27<br/>
        /// name = "place_finger"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        PICTURE_PLACE_FINGER,
        /// <summary>
        /// id = 28<br/>
        /// name = "remove_finger"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        PICTURE_REMOVE_FINGER,
        /// <summary>
        /// id = 29<br/>
        /// name = "retry"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        PICTURE_RETRY,
        /// <summary>
        /// id = 30<br/>
        /// name = "place_card"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        PICTURE_PLACE_CARD,
        /// <summary>
        /// id = 31<br/>
        /// name = "remove_card"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        PICTURE_REMOVE_CARD,
        /// <summary>
        /// id = 32<br/>
        /// name = "CUSTOMER_SUB_TYPE"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        CUSTOMER_SUB_TYPE,
        /// <summary>
        /// id = 33<br/>
        /// name = "VIDEO_IDLE_SCREEN"<br/>
        /// default action = PLAY<br/>
        /// </summary>
        VIDEO_IDLE_SCREEN,
        /// <summary>
        /// id = 34<br/>
        /// name = "VIDEO_DYNAMIC_MESSAGE"<br/>
        /// default action = PLAY<br/>
        /// </summary>
        VIDEO_DYNAMIC_MESSAGE,
        /// <summary>
        /// id = 35<br/>
        /// name = "ssl_profile_2"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        SSL_PROFILE_2,
        /// <summary>
        /// id = 36<br/>
        /// name = "ssl_profile_3"<br/>
        /// default action = NOTHING<br/>
        /// </summary>
        SSL_PROFILE_3,
    }
}

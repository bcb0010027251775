// Stand-in for the terminal SDK's card types: card kinds, profile kinds and the contactless settings.
namespace Ralsalio.ValsaRen.Maci
{
    public enum CardType
    {
        CARD_TYPE_UNKNOWN,
        CARD_TYPE_ISO14443,
        CARD_TYPE_MIFARE_CLASSIC,
        CARD_TYPE_MIFARE_PLUS,
        CARD_TYPE_MIFARE_DESFIRE,
        CARD_TYPE_LEGIC_ADVANT,
        CARD_TYPE_HID_ICLASS,
        CARD_TYPE_PROX,
        MORPHOWAY
    }

    public enum CardProfileType
    {
        CARD_PROFILE_DESFIRE,
        CARD_PROFILE_MIFARE,
        CARD_PROFILE_ICLASS
    }

    public enum ContactlessCipherAlgo
    {
        AES,
        TRIPLE_DES,
        ALGO_CRYPTO1
    }

    public enum ContactlessDiversifyAlgo
    {
        CONTACTLESS_DIVERSIFY_ALGO_NONE,
        CONTACTLESS_DIVERSIFY_ALGO_NXP_MAC,
        Simple,
        DIVERSIFY_AES128
    }

    public enum ContactlessDesfireFileSecurity
    {
        CLEAR,
        MAC,
        ENCRYPTED
    }

    /// <summary>
    /// The application key a file right or an application key slot refers to.
    /// </summary>
    public enum ContactlessDesfireAppKeyNumber
    {
        CARD_MASTER,
        ACCESS_RIGHT_KEY0,
        ACCESS_RIGHT_KEY1,
        ACCESS_RIGHT_KEY2,
        ACCESS_RIGHT_KEY3,
        ACCESS_RIGHT_KEY4,
        ACCESS_RIGHT_KEY5,
        ACCESS_RIGHT_KEY6,
        ACCESS_RIGHT_KEY7,
        ACCESS_RIGHT_KEY8,
        ACCESS_RIGHT_KEY9,
        ACCESS_RIGHT_KEY10,
        ACCESS_RIGHT_KEY11,
        ACCESS_RIGHT_KEY12,
        ACCESS_RIGHT_KEY13,
        ACCESS_RIGHT_FREE,
        ACCESS_RIGHT_DENY
    }

    public enum ContactlessDesfireFileAccessRightType
    {
        Read,
        Write,
        ReadWrite,
        Change
    }

    public enum SecurityPolicy
    {
        PLAIN,
        MAC,
        ENCRYPTED
    }

    public enum SpecialCardType
    {
        NONE,
        SPECIAL_CARD_FORMAT
    }
}

using System.Configuration;

namespace DESFireEncoding.Properties
{
    /// <summary>
    /// The user's last reader, encoder and card entries.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance, so reads and writes from several threads are
        /// serialized.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// User-scoped values are kept per user and persist only once Save is called.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ReaderIsMA2G { get => (bool)this["ReaderIsMA2G"]; set => this["ReaderIsMA2G"] = value; }

        [UserScopedSetting, DefaultSettingValue("127.0.0.1")]
        public string ReaderAddress { get => (string)this["ReaderAddress"]; set => this["ReaderAddress"] = value; }

        /// <summary>
        /// The port is stored as an int; the default text "11010" is converted on first read.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("11010")]
        public int ReaderPort { get => (int)this["ReaderPort"]; set => this["ReaderPort"] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool EncoderIsMA2G { get => (bool)this["EncoderIsMA2G"]; set => this["EncoderIsMA2G"] = value; }

        [UserScopedSetting, DefaultSettingValue("127.0.0.1")]
        public string EncoderAddress { get => (string)this["EncoderAddress"]; set => this["EncoderAddress"] = value; }

        [UserScopedSetting, DefaultSettingValue("11010")]
        public int EncoderPort { get => (int)this["EncoderPort"]; set => this["EncoderPort"] = value; }

        /// <summary>
        /// The default is 32 hex digits, which HexToByteArray turns into 16 bytes; the same length
        /// holds for AppKey and ReadKey.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("00000000000000000000000000000000")]
        public string CardKey { get => (string)this["CardKey"]; set => this["CardKey"] = value; }

        [UserScopedSetting, DefaultSettingValue("00000000000000000000000000000000")]
        public string AppKey { get => (string)this["AppKey"]; set => this["AppKey"] = value; }

        [UserScopedSetting, DefaultSettingValue("00000000000000000000000000000000")]
        public string ReadKey { get => (string)this["ReadKey"]; set => this["ReadKey"] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string UserId { get => (string)this["UserId"]; set => this["UserId"] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string UserName { get => (string)this["UserName"]; set => this["UserName"] = value; }
    }
}

/*
 * Drives a networked card terminal to write, read and erase one fixed DESFire application and
 * file, and to load the AES keys the terminal uses for them. The constructor picks the protocol
 * and two sets of key ids by terminal type. SetKeys loads keys under the first set, while
 * BuildDesfireProfile describes the card layout using the second set. ReadCard, EncodeCard and
 * DeleteCard each build that profile, open a fresh TCP connection, set the timeouts, run one
 * encoder call and dispose everything. Results and messages leave the class only through the
 * OutputMessage handler, via Write and WriteLine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ralsalio.ValsaRen.Maci;

namespace DESFireEncoding
{
    /// <summary>
    /// Writes DESFire encoding configuration and data to a Ralsalio ValsaRen terminal.
    /// </summary>
    partial class MATerminal : ITerminalEncoder, ITerminalOutput
    {
        private readonly string Address;
        private readonly UInt16 Port;
        private readonly ApplicationProtocol Protocol;

        /// <summary>
        /// TerminalTimeout is passed in milliseconds (15000) and EncoderTimeout in whole seconds
        /// (30), so each call site keeps its own unit conversion.
        /// </summary>
        private readonly TimeSpan TerminalTimeout = TimeSpan.FromSeconds(15);
        private readonly TimeSpan EncoderTimeout = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Ids under which SetKeys loads the card, application and read keys into the terminal.
        /// </summary>
        private readonly UInt32 CardKeyId;
        private readonly UInt32 AppKeyId;
        private readonly UInt32 ReadKeyId;

        /// <summary>
        /// Ids that the card profile refers to. For MA2G they equal the load ids. For MA5G they are
        /// 2, 4 and 6, while the keys load under 0, 1 and 2.
        /// </summary>
        private readonly UInt32 InternalCardKeyId;
        private readonly UInt32 InternalAppKeyId;
        private readonly UInt32 InternalReadKeyId;

        private readonly UInt32 BioApplicationId = 0x42494F;
        private readonly UInt32 BioFileId = 0x0;

        /// <summary>
        /// Bit flags combined with OR into the profile's special parameters; together they give
        /// 0x13.
        /// </summary>
        private readonly UInt32 DoNotFormatOnWrite = 0x1;
        private readonly UInt32 DoNotRotateKeysOnRead = 0x2;
        private readonly UInt32 DoNotDiversifyMasterPICC = 0x10;

        public MATerminal(string address, UInt16 port, TerminalType type)
        {
            Address = address;
            Port = port;
            switch (type)
            {
                case TerminalType.MA2G:
                    Protocol = ApplicationProtocol.LegacyRalsalioProtocol;
                    CardKeyId = 0x20102;
                    AppKeyId = 0x20104;
                    ReadKeyId = 0x20106;
                    InternalCardKeyId = 0x20102;
                    InternalAppKeyId = 0x20104;
                    InternalReadKeyId = 0x20106;
                    break;

                case TerminalType.MA5G:
                    Protocol = ApplicationProtocol.ThriftProtocol;
                    CardKeyId = 0x0000;
                    AppKeyId = 0x0001;
                    ReadKeyId = 0x0002;
                    InternalCardKeyId = 0x0002;
                    InternalAppKeyId = 0x0004;
                    InternalReadKeyId = 0x0006;
                    break;

                default:
                    // Any other type stops construction here, so a created instance always has a
                    // protocol and all six key ids set.
                    throw new ArgumentException("The specified terminal type is unsupported.", "type");
            }
        }

        /// <summary>
        /// Sets the encoding terminal keys to use for authentication.
        /// </summary>
        public void SetKeys(string cardKeyHex, string appKeyHex, string readKeyHex)
        {
            // All three hex strings are parsed before the terminal is contacted.
            var cardKey = cardKeyHex.HexToByteArray();
            var appKey = appKeyHex.HexToByteArray();
            var readKey = readKeyHex.HexToByteArray();

            using (var terminal = new Terminal())
            using (var parameters = new TcpConnectionParameters(Address, Port))
            {
                terminal.Connect(parameters, Protocol);
                terminal.SetTimeoutInMs((UInt32)TerminalTimeout.TotalMilliseconds);

                // Temporarily backdate the terminal so that the keys pass validation
                var prevDate = DateTime.Today.AddDays(-1);
                // This runs before the try, so if it throws, the finally block that restores the
                // clock does not run.
                SetDateTime(terminal, prevDate);

                try
                {
                    using (var kms = terminal.CreateKeyManagementSystem())
                    {
                        // The keys are valid from midnight today for one calendar month.
                        var startDate = DateTime.Today;
                        var endDate = DateTime.Today.AddMonths(1);
                        // Each key goes to the terminal in its own load call, so if a later one
                        // fails, the earlier ones have already been sent.
                        SetDesfireKey(kms, CardKeyId, cardKey, startDate, endDate);
                        SetDesfireKey(kms, AppKeyId, appKey, startDate, endDate);
                        SetDesfireKey(kms, ReadKeyId, readKey, startDate, endDate);
                    }
                }
                finally
                {
                    // The clock is set back to the current local time once the keys are loaded or a load fails.
                    SetDateTime(terminal, DateTime.Now);
                }
            }
        }

        /// <summary>
        /// Reads the contents of the card.
        /// </summary>
        public void ReadCard()
        {
            // Filled inside the connection scope and printed only after the terminal and profile
            // set are disposed.
            byte[] data;
            // Passing null leaves the file without data, so the profile only gives the layout to
            // read.
            using (var profileSet = BuildDesfireProfile(null))
            using (var terminal = new Terminal())
            using (var parameters = new TcpConnectionParameters(Address, Port))
            {
                terminal.Connect(parameters, Protocol);
                terminal.SetTimeoutInMs((UInt32)TerminalTimeout.TotalMilliseconds);
                using (var encoder = terminal.CreateCardEncoder((UInt32)EncoderTimeout.TotalSeconds))
                using (var profile = encoder.ReadCard(profileSet))
                {
                    data = GetDataFromProfile(profile);
                }
            }

            foreach (var text in data.FormatBinaryLines(16))
            {
                WriteLine(text, OutputType.Data);
            }

            // Reports the byte count after the data lines.
            WriteLine(String.Format("Read {0} bytes.", data.Length));
        }

        /// <summary>
        /// Writes the specified user to the card.
        /// </summary>
        public void EncodeCard(string userId, string userName)
        {
            // User bytes are built before connecting, so an encoding error such as a null user id
            // surfaces before any terminal call.
            var userData = BuildUserData(userId, userName);

            using (var profileSet = BuildDesfireProfile(userData))
            using (var terminal = new Terminal())
            using (var parameters = new TcpConnectionParameters(Address, Port))
            {
                terminal.Connect(parameters, Protocol);
                terminal.SetTimeoutInMs((UInt32)TerminalTimeout.TotalMilliseconds);
                using (var encoder = terminal.CreateCardEncoder((UInt32)EncoderTimeout.TotalSeconds))
                {
                    encoder.WriteCard(profileSet);
                }
            }
        }

        /// <summary>
        /// Removes the contents of the card.
        /// </summary>
        public void DeleteCard()
        {
            using (var profileSet = BuildDesfireProfile(null))
            using (var terminal = new Terminal())
            using (var parameters = new TcpConnectionParameters(Address, Port))
            {
                terminal.Connect(parameters, Protocol);
                terminal.SetTimeoutInMs((UInt32)TerminalTimeout.TotalMilliseconds);
                using (var encoder = terminal.CreateCardEncoder((UInt32)EncoderTimeout.TotalSeconds))
                {
                    // Erasing uses the same profile without data as ReadCard.
                    encoder.EraseCard(profileSet);
                }
            }
        }

        /// <summary>
        /// Sends the given time to the terminal as yyyyMMdd, a literal T, then 24-hour HHmmss with
        /// no separators; for example, 14:05:09 ends in T140509. No time zone conversion is done.
        /// </summary>
        private void SetDateTime(Terminal terminal, DateTime date)
        {
            using (var configProxy = terminal.CreateConfigProxy())
            using (var settings = new DateTimeSettings())
            {
                settings.SetDateTime(String.Format("{0:yyyyMMddTHHmmss}", date));
                configProxy.UpdateLocalDateTimeSettings(settings);
            }
        }

        private void SetDesfireKey(
            KeyManagementSystem kms,
            UInt32 keyId,
            byte[] keyValue,
            DateTime startDate,
            DateTime endDate)
        {
            // Null key bytes are rejected before any native wrapper object is created.
            if (keyValue == null)
            {
                throw new ArgumentNullException("keyValue");
            }

            using (var keyVector = new ContactlessDesfireKeyVector())
            using (var desfireKey = new ContactlessDesfireKey())
            using (var byteVector = new ByteVector(keyValue))
            {
                desfireKey.SetKeyId(keyId);
                desfireKey.SetKeyValue(byteVector);
                // Every key is loaded as AES with version 0, whatever its byte length.
                desfireKey.SetCipherAlgo(ContactlessCipherAlgo.AES);
                desfireKey.SetValidityStartDate(String.Format("{0:yyyyMMddTHHmmss}", startDate));
                desfireKey.SetValidityEndDate(String.Format("{0:yyyyMMddTHHmmss}", endDate));
                desfireKey.SetVersion(0);
                keyVector.Add(desfireKey);
                kms.LoadDesfireKeys(keyVector);
            }
        }

        /// <summary>
        /// Builds a byte payload of three attribute sections. Each section is a tag byte, a length
        /// byte, a zero byte and then exactly that many value bytes.
        /// </summary>
        private byte[] BuildUserData(string userId, string userName)
        {
            var list = new List<byte>();

            // Attribute section: user ID
            var userIdBytes = ASCIIEncoding.ASCII.GetBytes(userId).Concat(Enumerable.Repeat((byte)0, 24)).Take(24);
            // The id is ASCII-encoded, so non-ASCII characters become '?'. It is then padded with
            // zeros and cut to 24 bytes; for example, "A12" gives 3 bytes followed by 21 zeros.
            list.Add(0x32);
            list.Add(24);
            list.Add(0x00);
            list.AddRange(userIdBytes);

            // Attribute section: user name
            var userNameBytes = UTF8Encoding.UTF8.GetBytes(userName).Concat(Enumerable.Repeat((byte)0, 24)).Take(20);
            // The name is UTF-8 encoded, padded with zeros and cut to 20 bytes, so a multi-byte
            // character at the boundary can be split.
            list.Add(0x20);
            list.Add(20);
            list.Add(0x00);
            list.AddRange(userNameBytes);

            // Attribute section: enrollment source
            list.Add(0x35);
            // One-byte value section holding 1.
            list.Add(1);
            list.Add(0x00);
            list.Add(1);

            // The result is always 54 bytes: 27 for the id section, 23 for the name section and 4
            // for the last section.
            return list.ToArray();
        }

        private CardProfileSet BuildDesfireProfile(byte[] userData)
        {
            CardProfileSet set = new CardProfileSet();

            // Settings for the Card PICC.
            DesfireProfile desfireProfile = new DesfireProfile();
            desfireProfile.SetCardKeySettings(0x0F);
            desfireProfile.SetSpecialParameters(DoNotFormatOnWrite | DoNotRotateKeysOnRead | DoNotDiversifyMasterPICC);
            // The profile references the internal ids, not the ids SetKeys loaded.
            desfireProfile.SetCardMasterKeyId(InternalCardKeyId);
            desfireProfile.SetCipherAlgo(ContactlessCipherAlgo.AES);
            desfireProfile.SetDiversifyAlgo(ContactlessDiversifyAlgo.CONTACTLESS_DIVERSIFY_ALGO_NXP_MAC);

            var app = new DesfireApplication();
            app.SetApplicationId(BioApplicationId);
            app.SetApplicationKeySettings(0x0B);
            app.SetDiversifyAlgo(ContactlessDiversifyAlgo.Simple);
            app.SetCipherAlgo(ContactlessCipherAlgo.AES);
            // Key slots 0 and 2 both map to the application key and slot 1 to the read key. The
            // file below grants Read to slot 1 and Write, ReadWrite and Change to slot 2.
            app.AddAccessKey(ContactlessDesfireAppKeyNumber.ACCESS_RIGHT_KEY0, InternalAppKeyId);
            app.AddAccessKey(ContactlessDesfireAppKeyNumber.ACCESS_RIGHT_KEY1, InternalReadKeyId);
            app.AddAccessKey(ContactlessDesfireAppKeyNumber.ACCESS_RIGHT_KEY2, InternalAppKeyId);

            var file = new DesfireFile();
            file.SetIdentifier(BioFileId);
            file.SetCommunicationSettings(ContactlessDesfireFileSecurity.MAC);
            file.SetAccessRights(ContactlessDesfireFileAccessRightType.Read, ContactlessDesfireAppKeyNumber.ACCESS_RIGHT_KEY1);
            file.SetAccessRights(ContactlessDesfireFileAccessRightType.Write, ContactlessDesfireAppKeyNumber.ACCESS_RIGHT_KEY2);
            file.SetAccessRights(ContactlessDesfireFileAccessRightType.ReadWrite, ContactlessDesfireAppKeyNumber.ACCESS_RIGHT_KEY2);
            file.SetAccessRights(ContactlessDesfireFileAccessRightType.Change, ContactlessDesfireAppKeyNumber.ACCESS_RIGHT_KEY2);

            // Only EncodeCard passes data; ReadCard and DeleteCard pass null, so no data is
            // attached.
            if (userData != null)
            {
                file.SetData(new ByteVector(userData));
            }

            app.AddFile(file);
            desfireProfile.AddApplication(app);

            // The set holds exactly one profile with one application containing one file.
            set.Add(desfireProfile);

            return set;
        }

        /// <summary>
        /// Occurs when a message is written.
        /// </summary>
        public EventHandler<OutputEventArgs> OutputMessage { get; set; }

        /// <summary>
        /// Null or empty text is dropped. Otherwise the handler, if one is set, receives the text
        /// with NewLine false.
        /// </summary>
        protected void Write(string text, OutputType type = OutputType.Default)
        {
            if (String.IsNullOrEmpty(text))
            {
                return;
            }

            var args = new OutputEventArgs()
            {
                Type = type,
                Text = text,
                NewLine = false
            };

            OutputMessage?.Invoke(this, args);
        }

        /// <summary>
        /// Same as Write except that NewLine is true, so the receiver ends the line.
        /// </summary>
        protected void WriteLine(string text, OutputType type = OutputType.Default)
        {
            if (String.IsNullOrEmpty(text))
            {
                return;
            }

            var args = new OutputEventArgs()
            {
                Type = type,
                Text = text,
                NewLine = true
            };

            OutputMessage?.Invoke(this, args);
        }

        /// <summary>
        /// Error output without a line break, carried by the same handler as normal output.
        /// </summary>
        protected void WriteError(string text)
        {
            Write(text, OutputType.Error);
        }

        protected void WriteErrorLine(string text)
        {
            WriteLine(text, OutputType.Error);
        }

        /// <summary>
        /// Matches an application by the fixed application id used in BuildDesfireProfile.
        /// </summary>
        private bool IsBioApplication(DesfireApplication app)
        {
            return app.GetApplicationId() == BioApplicationId;
        }

        /// <summary>
        /// Matches a file by the fixed file id used in BuildDesfireProfile.
        /// </summary>
        private bool IsBioFile(DesfireFile file)
        {
            return file.GetIdentifier() == BioFileId;
        }
    }
}

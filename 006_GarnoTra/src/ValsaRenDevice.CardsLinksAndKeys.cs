/*
 * Builds card profiles and key lists for a terminal device wrapper, then drives the MACI library's
 * encoder, access-control links and key store. The profile methods build or update a DESFire,
 * MIFARE Classic/Plus or iCLASS profile and add it to or remove it from the shared
 * m_encoderCardProfileSet, which EraseCard, WriteCard and ReadCard later hand to m_maciEncoder.
 * Access methods act on m_maciExternalLinks and key loads act on m_maciKeyManagementSystem, so
 * CreateExternalLinks or CreateKeyManagementSystem must have succeeded first. The Add methods
 * gather keys in a pending list per key kind, and the matching Load method pushes that list in one
 * batch and empties it whether or not the load worked. Many methods log failures and report them
 * through a bool, a null or an unknown-type result instead of throwing.
 */
namespace GarnoTra
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Ralsalio.ValsaRen.Maci;

    using static GarnoTra.Tools;

    internal partial class ValsaRenDevice : IDisposable
    {
        /// <summary>
        /// Updates the DESFire profile from the given settings through UpdateMifareDESFireProfile,
        /// then adds the object held in m_encoderDesfireProfile to the set used by later card
        /// operations. The as-cast gives null if that object is not a CardProfile. Any exception is
        /// logged and the method returns false.
        /// </summary>
        public bool AddMifareDESFireProfile(DesfireKeyId id, ContactlessCipherAlgo algo, bool diversify_master, bool diversify_app, bool format_on_write, bool rotate_on_read)
        {
            try
            {
                this.UpdateMifareDESFireProfile(id, algo, diversify_master, diversify_app, format_on_write, rotate_on_read);
                this.m_encoderCardProfileSet.Add(this.m_encoderDesfireProfile as CardProfile);
                return true;
            }
            catch (Exception ex)
            {
                this.WriteLog(ex, "An error occurred during card processing.");
            }
            return false;
        }

        /// <summary>
        /// Runs the same update as AddMifareDESFireProfile, then asks the set to remove
        /// m_encoderDesfireProfile. The result is the set's own Remove answer, and false also
        /// covers a logged exception.
        /// </summary>
        public bool RemoveMifareDESFireProfile(DesfireKeyId id, ContactlessCipherAlgo algo, bool diversify_master, bool diversify_app, bool format_on_write, bool rotate_on_read)
        {
            try
            {
                this.UpdateMifareDESFireProfile(id, algo, diversify_master, diversify_app, format_on_write, rotate_on_read);
                return this.m_encoderCardProfileSet.Remove(this.m_encoderDesfireProfile as CardProfile);
            }
            catch (Exception ex)
            {
                this.WriteLog(ex, "An error occurred during card processing.");
            }
            return false;
        }

        /// <summary>
        /// Builds a fresh MIFARE profile. A block count of zero leaves the profile's own default in
        /// place. The starting block and AES-128 diversification are always set. The cipher is AES
        /// when mifare_plus is true and CRYPTO1 otherwise. Data is optional: null, empty or
        /// whitespace-only text leaves the profile without data.
        /// </summary>
        private IMifareProfile GetMifareClassicPlusProfile(bool mifare_plus, uint number_of_blocks, uint starting_block, SecurityPolicy security_policy, string data)
        {
            IMifareProfile profile_cm = new MifareProfile();
            if (number_of_blocks > 0)
            {
                profile_cm.SetNumberOfBlocks(number_of_blocks);
            }
            profile_cm.SetStartingBlock(starting_block);
            profile_cm.SetDiversifyAlgo(ContactlessDiversifyAlgo.DIVERSIFY_AES128);
            profile_cm.SetSecurityPolicy(security_policy);
            if (mifare_plus)
            {
                profile_cm.SetCipherAlgo(ContactlessCipherAlgo.AES);
                WriteLog(LogLevel.VERBOSE, string.Format("Add Mifare Plus profile using {0} cipher algorithm.", nameof(ContactlessCipherAlgo.AES)));
            }
            else
            {
                profile_cm.SetCipherAlgo(ContactlessCipherAlgo.ALGO_CRYPTO1);
                WriteLog(LogLevel.VERBOSE, string.Format("Add Mifare Classic profile using {0} cipher algorithm.", nameof(ContactlessCipherAlgo.ALGO_CRYPTO1)));
            }
            if (!string.IsNullOrWhiteSpace(data))
            {
                // Only leading and trailing whitespace is removed, so spaces inside the string
                // reach the hex converter. Example: " A1B2C " becomes "A1B2C", whose length of 5
                // triggers the odd-length warning.
                data = data.Trim();
                if (data.Length % 2 != 0)
                {
                    // The warning is only logged, and conversion still goes ahead with the
                    // odd-length string.
                    WriteLog(LogLevel.WARNING, "Data string length is odd. Last hexadecimal character will be dropped.");
                }

                profile_cm.SetData(Tools.HexadecimalStringToByteArray(data));
            }
            return profile_cm;
        }

        /// <summary>
        /// Builds a new Classic or Plus profile from the arguments and adds it to the shared
        /// profile set. Any failure, including one in the hex conversion, is logged and returns
        /// false.
        /// </summary>
        public bool AddMifareClassicPlusProfile(bool mifare_plus, uint number_of_blocks, uint starting_block, SecurityPolicy security_policy, string data)
        {
            try
            {
                IMifareProfile profile_cm = this.GetMifareClassicPlusProfile(mifare_plus, number_of_blocks, starting_block, security_policy, data);
                this.m_encoderCardProfileSet.Add(profile_cm as CardProfile);
                return true;
            }
            catch (Exception ex)
            {
                this.WriteLog(ex, "An error occurred during card processing.");
            }
            return false;
        }

        /// <summary>
        /// Builds a new profile from the same arguments and passes it to Remove. This is a
        /// different object from the one added earlier, so whether it is found depends on how the
        /// set matches profiles. Exceptions are logged and give false.
        /// </summary>
        public bool RemoveMifareClassicPlusProfile(bool mifare_plus, uint number_of_blocks, uint starting_block, SecurityPolicy security_policy, string data)
        {
            try
            {
                IMifareProfile profile_cm = this.GetMifareClassicPlusProfile(mifare_plus, number_of_blocks, starting_block, security_policy, data);
                return this.m_encoderCardProfileSet.Remove(profile_cm as CardProfile);
            }
            catch (Exception ex)
            {
                this.WriteLog(ex, "An error occurred during card processing.");
            }
            return false;
        }

        /// <summary>
        /// Builds a fresh iCLASS profile; unlike the MIFARE builder, this one is public.
        /// book_layout is signed, so any negative value such as -1 leaves the layout unset, while
        /// zero or more is cast to uint and applied. Book number and page offset are always set.
        /// Data follows the same trim and odd-length rules as the MIFARE builder.
        /// </summary>
        public IIclassProfile GetIclassProfile(int book_layout, uint book_number, uint page_offset, string data)
        {
            IIclassProfile profile_ic = new IclassProfile();
            if (book_layout >= 0)
            {
                profile_ic.SetBookLayout((uint)book_layout);
            }
            profile_ic.SetBookNumber(book_number);
            profile_ic.SetPageOffset(page_offset);
            if (!string.IsNullOrWhiteSpace(data))
            {
                data = data.Trim();
                if (data.Length % 2 != 0)
                {
                    WriteLog(LogLevel.WARNING, "Data string length is odd. Last hexadecimal character will be dropped.");
                }

                profile_ic.SetData(Tools.HexadecimalStringToByteArray(data));
            }
            return profile_ic;
        }

        /// <summary>
        /// Adds a newly built iCLASS profile to the shared set. Exceptions are logged and give
        /// false.
        /// </summary>
        public bool AddIclassProfile(int book_layout, uint book_number, uint page_offset, string data)
        {
            try
            {
                IIclassProfile profile_ic = this.GetIclassProfile(book_layout, book_number, page_offset, data);
                this.m_encoderCardProfileSet.Add(profile_ic as CardProfile);
                return true;
            }
            catch (Exception ex)
            {
                this.WriteLog(ex, "An error occurred during card processing.");
            }
            return false;
        }

        /// <summary>
        /// Removal uses a freshly built profile, so success depends on how the set matches it
        /// against stored profiles. Exceptions give false.
        /// </summary>
        public bool RemoveIclassProfile(int book_layout, uint book_number, uint page_offset, string data)
        {
            try
            {
                IIclassProfile profile_ic = this.GetIclassProfile(book_layout, book_number, page_offset, data);
                return this.m_encoderCardProfileSet.Remove(profile_ic as CardProfile);
            }
            catch (Exception ex)
            {
                this.WriteLog(ex, "An error occurred during card processing.");
            }
            return false;
        }

        /// <summary>
        /// Asks the encoder for the card on the reader and copies its type, user id and serial into
        /// a LocalCardInformation. The result is never null. If no card information comes back, or
        /// an exception is caught, the caller gets the object as filled before that point, starting
        /// from CARD_TYPE_UNKNOWN.
        /// </summary>
        public LocalCardInformation RetrieveCardInformation()
        {
            CardType card_type = CardType.CARD_TYPE_UNKNOWN;
            LocalCardInformation card_info = new LocalCardInformation(card_type);

            try
            {
                // The encoder call is the only source of card data. A null reply is treated as no
                // card and leaves the type unknown.
                CardInformation card_info_retrieved = this.m_maciEncoder.RetrieveCardInformation();
                if (card_info_retrieved != null)
                {
                    card_type = card_info_retrieved.GetCardType();
                    // The type is stored before the switch. An unsupported type or a failed
                    // interface cast therefore still reports the detected type, just without a
                    // user id or serial.
                    card_info.CardType = card_type;
                    this.WriteLog(LogLevel.INFO, string.Format("Found a card of type {0}.", card_type));
                    switch (card_type)
                    {
                        // Types not listed below keep their detected type but get no user id or
                        // serial.
                        default:
                            this.WriteLog(LogLevel.WARNING, "Unknown card type.");
                            break;

                        // These four types all expose their data through IIso14443CardInformation.
                        // The as-cast gives null if the returned object does not implement it,
                        // which leads to the error branch.
                        case CardType.CARD_TYPE_ISO14443:
                        case CardType.CARD_TYPE_MIFARE_PLUS:
                        case CardType.CARD_TYPE_MIFARE_DESFIRE:
                        case CardType.CARD_TYPE_LEGIC_ADVANT:
                            IIso14443CardInformation desfireCardInfo = card_info_retrieved as IIso14443CardInformation;
                            if (desfireCardInfo != null)
                            {
                                card_info.UserId = desfireCardInfo.GetUserId();
                                // The raw serial goes through Tools.WorkaroundBitByBitSerial
                                // before it is stored. The hex logged two lines below is that
                                // processed value, not the raw one.
                                card_info.SerialNumberBytes = Tools.WorkaroundBitByBitSerial(desfireCardInfo.GetSerialNumber());
                                WriteLog(LogLevel.VERBOSE, string.Format("    {0} = {1}", "UserId", desfireCardInfo.GetUserId()));
                                WriteLog(LogLevel.VERBOSE, string.Format("    {0} = {1}", "Serial", Tools.ToHexadecimalString(card_info.SerialNumberBytes)));
                            }
                            else
                            {
                                this.WriteLog(LogLevel.ERROR, "Failed to interprete ISO 14443 card information.");
                            }
                            break;

                        // Prox cards are read through IProxCardInformation. The port id and
                        // Wiegand details are only logged, not stored in the result.
                        case CardType.CARD_TYPE_PROX:
                            IProxCardInformation proxCardInfo = card_info_retrieved as IProxCardInformation;
                            if (proxCardInfo != null)
                            {
                                card_info.UserId = proxCardInfo.GetUserId();
                                card_info.SerialNumberBytes = Tools.WorkaroundBitByBitSerial(proxCardInfo.GetSerialNumber());
                                WriteLog(LogLevel.VERBOSE, string.Format("    {0} = {1}", "PortId", proxCardInfo.GetPortId()));
                                WriteLog(LogLevel.VERBOSE, string.Format("    {0} = {1}", "UserId", proxCardInfo.GetUserId()));
                                WriteLog(LogLevel.VERBOSE, string.Format("    {0} = {1}", "Serial", Tools.ToHexadecimalString(card_info.SerialNumberBytes)));
                                WriteLog(LogLevel.VERBOSE, string.Format("    {0} = {1}", "Wiegan", proxCardInfo.GetWiegandProtocolType()));
                                WriteLog(LogLevel.VERBOSE, string.Format("    {0} = {1}", "String", Tools.ToHexadecimalString(proxCardInfo.GetWiegandString())));
                            }
                            else
                            {
                                this.WriteLog(LogLevel.ERROR, "Failed to interprete HID Prox card information.");
                            }
                            break;
                    }
                }
                else
                {
                    this.WriteLog(LogLevel.INFO, "No card information retrieved.");
                }
            }
            catch (EncoderException ex)
            {
                this.WriteLog(ex, "The terminal returned an encoder error while reading the card information.");
            }
            catch (OperationTimeoutException ex)
            {
                this.WriteLog(ex, "The terminal could not read the card information within the allotted time.");
            }
            catch (TerminalException ex)
            {
                this.WriteLog(ex, "The terminal returned an error while reading the card information.");
            }
            catch (CommunicationTimeoutException ex)
            {
                this.WriteLog(ex, "Communication with the terminal timed out while reading the card information.");
            }
            catch (MaciException ex)
            {
                this.WriteLog(ex, "A MACI error occurred while reading the card information.");
            }
            catch (Exception ex)
            {
                this.WriteLog(ex, "An error occurred while reading the card information.");
            }

            // Reached after success and after every handled exception. A failed read and an
            // unrecognised card therefore both come back with whatever fields were set, and only
            // the log tells them apart.
            return card_info;
        }

        /// <summary>
        /// Erases the card using the shared profile set, then reads the card again and returns its
        /// new state. If the set is not a CardProfileSet, nothing is erased, but the card is still
        /// read and returned. A fresh unknown-type result comes back only when the erase itself
        /// throws, because RetrieveCardInformation catches its own exceptions.
        /// </summary>
        public LocalCardInformation EraseCard()
        {
            try
            {
                // The is-check guards the as-cast on the next line, so the encoder is not handed a
                // null from that cast.
                if (this.m_encoderCardProfileSet is CardProfileSet)
                {
                    this.m_maciEncoder.EraseCard(this.m_encoderCardProfileSet as CardProfileSet);
                    this.WriteLog(LogLevel.INFO, "Card erased successfully.");
                }
                else
                {
                    this.WriteLog(LogLevel.ERROR, "Failed to use provided CardProfileSet");
                }
                // The read runs whether or not the erase ran, so a returned card type does not
                // show that erasing took place.
                return this.RetrieveCardInformation();
            }
            catch (EncoderException ex)
            {
                this.WriteLog(ex, "The terminal returned an encoder error while erasing the card.");
            }
            catch (OperationTimeoutException ex)
            {
                this.WriteLog(ex, "The terminal could not erase the card within the allotted time.");
            }
            catch (TerminalException ex)
            {
                this.WriteLog(ex, "The terminal returned an error while erasing the card.");
            }
            catch (CommunicationTimeoutException ex)
            {
                this.WriteLog(ex, "Communication with the terminal timed out while erasing the card.");
            }
            catch (MaciException ex)
            {
                this.WriteLog(ex, "A MACI error occurred while erasing the card.");
            }
            catch (Exception ex)
            {
                this.WriteLog(ex, "An error occurred while erasing the card.");
            }
            return new LocalCardInformation(CardType.CARD_TYPE_UNKNOWN);
        }

        /// <summary>
        /// Writes the shared profile set to the card through the encoder. Whether the write worked,
        /// was skipped or threw, the result is the unknown-type object built at the start, not data
        /// read back from the card. The outcome is visible only in the log.
        /// </summary>
        public LocalCardInformation WriteCard()
        {
            LocalCardInformation card_info = new LocalCardInformation(CardType.CARD_TYPE_UNKNOWN);
            try
            {
                if (this.m_encoderCardProfileSet is CardProfileSet)
                {
                    this.m_maciEncoder.WriteCard(this.m_encoderCardProfileSet as CardProfileSet);
                    this.WriteLog(LogLevel.INFO, "Card written successfully.");
                }
                else
                {
                    this.WriteLog(LogLevel.ERROR, "Failed to use provided CardProfileSet");
                }
            }
            catch (EncoderException ex)
            {
                this.WriteLog(ex, "The terminal returned an encoder error while writing to the card.");
            }
            catch (OperationTimeoutException ex)
            {
                this.WriteLog(ex, "The terminal could not write the card within the allotted time.");
            }
            catch (TerminalException ex)
            {
                this.WriteLog(ex, "The terminal returned an error while writing to the card.");
            }
            catch (CommunicationTimeoutException ex)
            {
                this.WriteLog(ex, "Communication with the terminal timed out while writing to the card.");
            }
            catch (MaciException ex)
            {
                this.WriteLog(ex, "A MACI error occurred while writing to the card.");
            }
            catch (Exception ex)
            {
                this.WriteLog(ex, "An error occurred while writing to the card.");
            }
            return card_info;
        }

        /// <summary>
        /// Reads the card using the shared profile set and returns the profile the encoder
        /// produced. Null is returned when the set is not a CardProfileSet or when any exception is
        /// caught, so callers must check for null. Unlike the other card methods, it logs
        /// InvalidEntryException with its own message.
        /// </summary>
        public ICardProfile ReadCard()
        {
            try
            {
                if (this.m_encoderCardProfileSet is CardProfileSet)
                {
                    return this.m_maciEncoder.ReadCard(this.m_encoderCardProfileSet as CardProfileSet);
                }
                else
                {
                    this.WriteLog(LogLevel.ERROR, "Failed to use provided CardProfileSet");
                }
            }
            catch (EncoderException ex)
            {
                this.WriteLog(ex, "The terminal returned an encoder error while reading the card.");
            }
            catch (OperationTimeoutException ex)
            {
                this.WriteLog(ex, "The terminal could not read the card within the allotted time.");
            }
            catch (InvalidEntryException ex)
            {
                this.WriteLog(ex, "The terminal rejected some parameter.");
            }
            catch (TerminalException ex)
            {
                this.WriteLog(ex, "The terminal returned an error while reading the card.");
            }
            catch (CommunicationTimeoutException ex)
            {
                this.WriteLog(ex, "Communication with the terminal timed out while reading the card.");
            }
            catch (MaciException ex)
            {
                this.WriteLog(ex, "A MACI error occurred while reading the card.");
            }
            catch (Exception ex)
            {
                this.WriteLog(ex, "An error occurred while reading the card.");
            }
            return null;
        }

        /// <summary>
        /// Passes a special-card type straight to the encoder. Every exception is logged.
        /// </summary>
        public bool ProcessSpecialCard(SpecialCardType card_type)
        {
            bool ret = false;
            try
            {
                this.m_maciEncoder.ProcessSpecialCard(card_type);
                this.WriteLog(LogLevel.INFO, string.Format("Special Card {0} proccessed successfully.", card_type));
                // ret is set only after the encoder call and the success log, so an exception in
                // either leaves it false.
                ret = true;
            }
            catch (EncoderException ex)
            {
                this.WriteLog(ex, "The terminal returned an encoder error while processing the card.");
            }
            catch (OperationTimeoutException ex)
            {
                this.WriteLog(ex, "The terminal could not processing the card within the allotted time.");
            }
            catch (TerminalException ex)
            {
                this.WriteLog(ex, "The terminal returned an error while processing the card.");
            }
            catch (CommunicationTimeoutException ex)
            {
                this.WriteLog(ex, "Communication with the terminal timed out while processing the card.");
            }
            catch (MaciException ex)
            {
                this.WriteLog(ex, "A MACI error occurred while processing the card.");
            }
            catch (Exception ex)
            {
                this.WriteLog(ex, "An error occurred while processing the card.");
            }
            return ret;
        }

        /// <summary>
        /// Creates the external-links object from the terminal only once. Later calls see a
        /// non-null field and return true without creating another. Exceptions are logged with
        /// their message only and give false, and the field stays null.
        /// </summary>
        public bool CreateExternalLinks()
        {
            try
            {
                if (this.m_maciExternalLinks == null)
                {
                    this.m_maciExternalLinks = this.m_maciTerminal.CreateExternalLinks();
                    this.WriteLog(LogLevel.VERBOSE, "ExternalLinks created.");
                }
                return true;
            }
            catch (MaciException ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message));
            }
            catch (Exception ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Does nothing when no links exist. The field is passed by reference so
        /// Tools.DisposeAndReset acts on the field itself rather than on a local copy of the
        /// reference.
        /// </summary>
        public void DeleteExternalLinks()
        {
            if (this.m_maciExternalLinks != null)
            {
                Tools.DisposeAndReset(ref this.m_maciExternalLinks);
                this.WriteLog(LogLevel.VERBOSE, "ExternalLinks deleted.");
            }
        }

        /// <summary>
        /// Grants access for ms_duration through the external links. A prior successful
        /// CreateExternalLinks is required: with a null field, the NullReferenceException is not a
        /// MaciException and leaves this method uncaught, as do any other non-MACI exceptions.
        /// </summary>
        public void GrantAccess(uint ms_duration)
        {
            try
            {
                this.m_maciExternalLinks.GrantAccess(AccessAuthorization.AUTHORIZED, ms_duration);
                this.WriteLog(LogLevel.INFO, string.Format("Access Granted for {0} milliseconds.", ms_duration));
            }
            catch (MaciException ex)
            {
                this.WriteLog(ex, "Failed to grant access for {0} milliseconds.", ms_duration);
            }
        }

        public void RefuseAccess()
        {
            try
            {
                // The refusal is sent with a duration of 1000 when the terminal uses the Wiegand
                // application protocol, and 0 for any other protocol.
                this.m_maciExternalLinks.GrantAccess(AccessAuthorization.REFUSED, this.m_terminalAppProtocol == ApplicationProtocol.APP_PROTOCOL_WIEGAND ? (uint)1000 : 0);
                this.WriteLog(LogLevel.INFO, "Access Refused.");
            }
            catch (MaciException ex)
            {
                this.WriteLog(ex, "Failed to refuse access.");
            }
        }

        /// <summary>
        /// Sends the EMERGENCY authorization with the caller's duration, and the log lines point to
        /// RefuseAccess to end that state. It has the same precondition and exception handling as
        /// GrantAccess.
        /// </summary>
        public void EmergencyAccess(uint ms_duration)
        {
            try
            {
                this.m_maciExternalLinks.GrantAccess(AccessAuthorization.EMERGENCY, ms_duration);
                this.WriteLog(LogLevel.WARNING, "Emergency State activated access granted permanently.");
                this.WriteLog(LogLevel.WARNING, "Call Refuse Access to reset.");
            }
            catch (MaciException ex)
            {
                this.WriteLog(ex, "Failed to set Emergency State.");
            }
        }

        /// <summary>
        /// Sends raw bytes over the external links and logs them as hex, both on success and on a
        /// MACI failure. It has the same precondition as GrantAccess: exceptions other than
        /// MaciException, including one caused by a null link field, propagate.
        /// </summary>
        public void SendData(Byte[] data)
        {
            try
            {
                m_maciExternalLinks.SendData(data);
                WriteLog(LogLevel.INFO, string.Format("hex:{0} sent to the terminal.", Tools.ToHexadecimalString(data)));
            }
            catch (MaciException ex)
            {
                WriteLog(ex, "Failed to send hex:{0} to the terminal.", Tools.ToHexadecimalString(data));
            }
        }

        /// <summary>
        /// Creates the key-management object from the terminal once and reuses it afterwards.
        /// Returns true when it already exists or was just created, and false after a logged
        /// exception. Every Load method below depends on it.
        /// </summary>
        public bool CreateKeyManagementSystem()
        {
            try
            {
                if (this.m_maciKeyManagementSystem == null)
                {
                    this.m_maciKeyManagementSystem = this.m_maciTerminal.CreateKeyManagementSystem();
                    this.WriteLog(LogLevel.VERBOSE, "KeyManagementSystem created.");
                }
                return true;
            }
            catch (MaciException ex)
            {
                this.WriteLog(ex, "A MACI error occurred while creating the KeyManagementSystem.");
            }
            catch (Exception ex)
            {
                this.WriteLog(ex, "An error occurred while creating the KeyManagementSystem.");
            }
            return false;
        }

        /// <summary>
        /// Disposes and resets the key-management object if one exists. The pending key lists are
        /// left as they are, so queued keys survive and can be loaded into a newly created object.
        /// </summary>
        public void DeleteKeyManagementSystem()
        {
            if (this.m_maciKeyManagementSystem != null)
            {
                Tools.DisposeAndReset(ref this.m_maciKeyManagementSystem);
                this.WriteLog(LogLevel.VERBOSE, "KeyManagementSystem deleted.");
            }
        }

        /// <summary>
        /// Queues one DESFire key, creating the pending list on first use, and returns the number
        /// of keys now queued. Example: after two successful calls the result is 2; if building a
        /// third key throws, the error is logged, nothing is added and 2 is returned again. Nothing
        /// reaches the terminal until LoadDesfireKeys.
        /// </summary>
        public int AddDesfireKey(ContactlessCipherAlgo algo, DesfireKeyId id, byte[] key, string start_date, string end_date, uint version)
        {
            try
            {
                if (this.m_kmsDesfireKeys == null)
                {
                    this.m_kmsDesfireKeys = new List<ContactlessDesfireKey>();
                }
                // The key id comes from the GetKeyId overload that takes the DESFire id and
                // cipher, and the key bytes are wrapped in a ByteVector.
                this.m_kmsDesfireKeys.Add(new ContactlessDesfireKey(algo, GetKeyId(id, algo), new ByteVector(key), start_date, end_date, version));
            }
            catch (MaciException ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message));
            }
            catch (Exception ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message));
            }
            return this.m_kmsDesfireKeys.Count;
        }

        /// <summary>
        /// Maps each SEOS key role to its numeric key id: SEOS_ENC to 0x11, SEOS_MAC to 0x12 and
        /// SEOS_AUTH to 0x13. Any other value maps to 0xFFFFFFFF, which AddSEOSKey passes on
        /// instead of rejecting.
        /// </summary>
        private UInt32 GetKeyId(SeosKeyId id)
        {
            switch (id)
            {
                case SeosKeyId.SEOS_ENC:
                    return 0x11;

                case SeosKeyId.SEOS_MAC:
                    return 0x12;

                case SeosKeyId.SEOS_AUTH:
                    return 0x13;

                default:
                    return 0xFFFFFFFF;
            }
        }


        /// <summary>
        /// Sends all queued DESFire keys to the key store in one call and returns true on success.
        /// The pending list is emptied in every case: after a successful load, after finding it
        /// empty, and after any failure. Keys from a failed load must therefore be added again
        /// before retrying.
        /// </summary>
        public bool LoadDesfireKeys()
        {
            try
            {
                if (this.m_kmsDesfireKeys?.Count > 0)
                {
                    // If CreateKeyManagementSystem has not succeeded, this field is null. The
                    // resulting exception is caught by the general handler and logged, and the
                    // method returns false.
                    this.m_maciKeyManagementSystem.LoadDesfireKeys(this.m_kmsDesfireKeys.ToArray());
                    this.WriteLog(LogLevel.INFO, "DESFire key(s) loaded.");
                    this.m_kmsDesfireKeys.Clear();
                    return true;
                }
                else
                {
                    this.WriteLog(LogLevel.WARNING, "No DESFire key to be loaded.");
                }
            }
            catch (MaciException ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message));
            }
            catch (Exception ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message));
            }
            // Clears the queue after a failed or empty load. The null-conditional covers the case
            // where no key was ever added.
            this.m_kmsDesfireKeys?.Clear();
            return false;
        }

        /// <summary>
        /// Queues a MIFARE key pair for one sector, creating the list on first use, and returns how
        /// many MIFARE keys are queued. A failure while building the key is logged and leaves the
        /// count unchanged.
        /// </summary>
        public int AddMifareKey(uint sector_number, ContactlessCipherAlgo algo, byte[] key_a, byte[] key_b, string start_date, string end_date, uint version)
        {
            try
            {
                if (this.m_kmsMifareKeys == null)
                {
                    this.m_kmsMifareKeys = new List<ContactlessMifareKey>();
                }
                this.m_kmsMifareKeys.Add(new ContactlessMifareKey(sector_number, algo, new ByteVector(key_a), new ByteVector(key_b), start_date, end_date, version));
            }
            catch (MaciException ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message));
            }
            catch (Exception ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message));
            }
            return this.m_kmsMifareKeys.Count;
        }

        /// <summary>
        /// Loads all queued MIFARE keys in one batch. The queue is cleared inside the try on
        /// success and again at the end on every other path, so nothing survives a failed or empty
        /// load.
        /// </summary>
        public bool LoadMifareKeys()
        {
            try
            {
                if (this.m_kmsMifareKeys?.Count > 0)
                {
                    this.m_maciKeyManagementSystem.LoadMifareKeys(this.m_kmsMifareKeys.ToArray());
                    this.WriteLog(LogLevel.INFO, "MIFARE key(s) loaded.");
                    this.m_kmsMifareKeys.Clear();
                    return true;
                }
                else
                {
                    this.WriteLog(LogLevel.WARNING, "No MIFARE key to be loaded.");
                }
            }
            catch (MaciException ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message));
            }
            catch (Exception ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message));
            }
            this.m_kmsMifareKeys?.Clear();
            return false;
        }

        /// <summary>
        /// Queues an iCLASS key pair for one page index and returns the queued count. The list is
        /// created on first use, and a failed build is logged without adding anything.
        /// </summary>
        public int AddIclassKey(uint page_index, byte[] key1, byte[] key2, string start_date, string end_date, uint version)
        {
            try
            {
                if (this.m_kmsIclassKeys == null)
                {
                    this.m_kmsIclassKeys = new List<ContactlessIclassKey>();
                }
                this.m_kmsIclassKeys.Add(new ContactlessIclassKey(page_index, new ByteVector(key1), new ByteVector(key2), start_date, end_date, version));
            }
            catch (MaciException ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message));
            }
            catch (Exception ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message));
            }
            return this.m_kmsIclassKeys.Count;
        }

        /// <summary>
        /// Follows the same batch-and-clear pattern as LoadMifareKeys, for iCLASS keys. Returns
        /// true only when a non-empty queue was accepted, and the queue is empty afterwards in all
        /// cases.
        /// </summary>
        public bool LoadIclassKeys()
        {
            try
            {
                if (this.m_kmsIclassKeys?.Count > 0)
                {
                    this.m_maciKeyManagementSystem.LoadIclassKeys(this.m_kmsIclassKeys.ToArray());
                    this.WriteLog(LogLevel.INFO, "HID iCLASS key(s) loaded.");
                    this.m_kmsIclassKeys.Clear();
                    return true;
                }
                else
                {
                    this.WriteLog(LogLevel.WARNING, "No HID iCLASS key to be loaded.");
                }
            }
            catch (MaciException ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message));
            }
            catch (Exception ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message));
            }
            this.m_kmsIclassKeys?.Clear();
            return false;
        }

        /// <summary>
        /// Queues an RSA key made of a private exponent, public exponent and modulus, each wrapped
        /// in a ByteVector, and returns the queued count. Nothing reaches the terminal until
        /// LoadRsaKeys.
        /// </summary>
        public int AddRsaKey(uint index, byte[] private_exponent, byte[] public_exponent, byte[] modulo, string start_date, string end_date, uint version)
        {
            try
            {
                if (this.m_kmsRsaKeys == null)
                {
                    this.m_kmsRsaKeys = new List<RsaKey>();
                }
                this.m_kmsRsaKeys.Add(new RsaKey(index, new ByteVector(private_exponent), new ByteVector(public_exponent), new ByteVector(modulo), start_date, end_date, version));
            }
            catch (MaciException ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message));
            }
            catch (Exception ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message));
            }
            return this.m_kmsRsaKeys.Count;
        }

        /// <summary>
        /// Pushes the queued RSA keys in one call. The queue is cleared whether the load succeeds,
        /// finds nothing, or throws.
        /// </summary>
        public bool LoadRsaKeys()
        {
            try
            {
                if (this.m_kmsRsaKeys?.Count > 0)
                {
                    this.m_maciKeyManagementSystem.LoadRsaKeys(this.m_kmsRsaKeys.ToArray());
                    this.WriteLog(LogLevel.INFO, "RSA key(s) loaded.");
                    this.m_kmsRsaKeys.Clear();
                    return true;
                }
                else
                {
                    this.WriteLog(LogLevel.WARNING, "No RSA key to be loaded.");
                }
            }
            catch (MaciException ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message));
            }
            catch (Exception ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message));
            }
            this.m_kmsRsaKeys?.Clear();
            return false;
        }

        /// <summary>
        /// Queues an AES key under the caller's numeric id, with no mapping step, and returns the
        /// queued count.
        /// </summary>
        public int AddAesKey(uint id, byte[] key, string start_date, string end_date, uint version)
        {
            try
            {
                if (this.m_kmsAesKeys == null)
                {
                    this.m_kmsAesKeys = new List<AesKey>();
                }
                this.m_kmsAesKeys.Add(new AesKey(id, new ByteVector(key), start_date, end_date, version));
            }
            catch (MaciException ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message));
            }
            catch (Exception ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message));
            }
            return this.m_kmsAesKeys.Count;
        }

        /// <summary>
        /// Batch-loads the queued AES keys under the same rules as the other Load methods. Returns
        /// true only when a non-empty batch was accepted, and the queue is emptied afterwards in
        /// every case.
        /// </summary>
        public bool LoadAesKeys()
        {
            try
            {
                if (this.m_kmsAesKeys?.Count > 0)
                {
                    this.m_maciKeyManagementSystem.LoadAesKeys(this.m_kmsAesKeys.ToArray());
                    this.WriteLog(LogLevel.INFO, "AES key(s) loaded.");
                    this.m_kmsAesKeys.Clear();
                    return true;
                }
                else
                {
                    this.WriteLog(LogLevel.WARNING, "No AES key to be loaded.");
                }
            }
            catch (MaciException ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message));
            }
            catch (Exception ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message));
            }
            this.m_kmsAesKeys?.Clear();
            return false;
        }

        /// <summary>
        /// Queues a SEOS key whose id comes from GetKeyId(SeosKeyId). Unlike the other key kinds,
        /// it takes no version. Returns the queued count.
        /// </summary>
        public int AddSEOSKey(ContactlessCipherAlgo algo, SeosKeyId id, byte[] key, string start_date, string end_date)
        {
            try
            {
                if (this.m_kmsSeosKeys == null)
                {
                    this.m_kmsSeosKeys = new List<ContactlessSeosKey>();
                }
                this.m_kmsSeosKeys.Add(new ContactlessSeosKey(algo, GetKeyId(id), new ByteVector(key), start_date, end_date));
            }
            catch (MaciException ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message));
            }
            catch (Exception ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message));
            }
            return this.m_kmsSeosKeys.Count;
        }

        /// <summary>
        /// Loads the queued SEOS keys in one batch. Instead of clearing inside the try, it keeps
        /// the result in ret and clears the queue once at the end. The outcome is the same: the
        /// queue is empty after every call.
        /// </summary>
        public bool LoadSEOSKeys()
        {
            bool ret = false;
            try
            {
                if (this.m_kmsSeosKeys?.Count > 0)
                {
                    this.m_maciKeyManagementSystem.LoadSeosKeys(this.m_kmsSeosKeys.ToArray());
                    this.WriteLog(LogLevel.INFO, "SEOS key(s) loaded.");
                    // ret becomes true only after both the load and its log line complete, so an
                    // exception from either leaves it false.
                    ret = true;
                }
                else
                {
                    this.WriteLog(LogLevel.WARNING, "No SEOS key to be loaded.");
                }
            }
            catch (MaciException ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Exception in MACI process : {0}", ex.Message));
            }
            catch (Exception ex)
            {
                this.WriteLog(LogLevel.ERROR, string.Format("Generic Exception in process : {0}", ex.Message));
            }
            this.m_kmsSeosKeys?.Clear();
            return ret;
        }
    }

}

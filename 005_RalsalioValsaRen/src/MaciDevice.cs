/*
 * Adapts a networked fingerprint terminal, reached through the Maci library, to the
 * RalsalioAcquisition enrollment-device interfaces. SetActiveDevice must first turn a connection
 * string into transport, host, port and application, and the Set methods store further settings in
 * fields. Each Enroll, CaptureVerify or cancel opens its own terminal connection, and captures
 * push the stored settings into a fresh bio manager just before running. Terminal callbacks are
 * filtered or clamped and raised again as this object's events, and Maci exceptions are rethrown
 * as RalsalioAcquisition exceptions.
 */
namespace Ralsalio.ValsaRen
{
    using System;
    using System.Collections.Generic;
    using RalsalioAcquisition;

    /// <summary>
    /// No connection is kept between calls, only settings, so a changed setting takes effect at the
    /// next operation, not one already running.
    /// </summary>
    public class MaciDevice : IEnrollmentDevice4, IEnrollmentDevice3, IEnrollmentDevice2, IEnrollmentDevice
    {
        /// <summary>
        /// Set only by SetActiveDevice; the constructor leaves it at the enum's default, and
        /// CreateConnection refuses anything but TCPIP.
        /// </summary>
        private Maci.TransportProtocol m_transport;

        private Maci.ApplicationProtocol m_application;

        /// <summary>
        /// Empty until SetActiveDevice succeeds, and CreateConnection refuses to connect while it
        /// is empty.
        /// </summary>
        private string m_host;

        private ushort m_port;

        private CoderAlgorithm m_coderAlgorithm;

        private bool m_consolidation;

        /// <summary>
        /// Backs all three security-level setters, so whichever ran last wins; the plain and
        /// enrollment getters convert from it, and both the FFD and FVP levels are derived from it.
        /// </summary>
        private ExtendedSecurityLevel m_securityLevel;

        private bool m_juvenileMode;

        /// <summary>
        /// Kept within 0..100 by SetLiveQualityThreshold, starting at 60, and handed to the bio
        /// manager as the acquisition quality threshold.
        /// </summary>
        private uint m_qualityTreshold;

        /// <summary>
        /// Used both ways: it picks the format asked of Acquire and labels the reference template
        /// given to CaptureVerify.
        /// </summary>
        private TemplateFormat m_templateFormat;

        private ushort m_timeout;

        private int m_advanced_security_level_compatibility;

        private TemplateFormat m_matchingTemplateFormat;

        // Constants
        private const uint MATCHING_TRESHOLD = 5;
        private const uint MINUTIAE_SIZE_TO_EXPORT = 1;
        /// <summary>
        /// One finger per enrollment, which is why OnEnrollEventHandler can drop the finger index.
        /// </summary>
        private const uint FINGERS_TO_ENROLL = 1;
        private const uint QUALITY_TRESHOLD = 60;
        private const ushort TIMEOUT_IN_SECONDS = 60;

        private const int GRAYSCALE_DEPTH_IN_BITS_PER_PIXEL = 8;

        public event FingerEventHandler FingerEvent;

        public event EnrollmentEventHandler EnrollmentEvent;

        public event QualityEventHandler QualityEvent;

        public event ImageEventHandler ImageEvent;

        /// <summary>
        /// Opens a separate, fast connection to send the cancel instead of reusing the one a
        /// running Enroll or CaptureVerify holds.
        /// </summary>
        public void CancelAcquisition()
        {
            this.CancelOperation();
        }

        public VerifyResult CaptureVerify(byte[] i_x_ReferenceTemplate)
        {
            // Checked before the try block, so these inputs surface as NULLParameterException
            // unwrapped.
            if (i_x_ReferenceTemplate == null || 0 == i_x_ReferenceTemplate.Length)
            {
                throw new RalsalioAcquisition.NULLParameterException("Invalid template");
            }

            // Anything thrown inside, including CreateConnection's InvalidParameterException for
            // an unset host or its NotImplementedException for another transport, is caught below
            // and rethrown as a new exception carrying only the message; a non-Maci exception
            // becomes UnknownException.
            try
            {
                VerifyResult result = new VerifyResult();
                Maci.IBioManager bioManager = CreateBioManager();

                Maci.Record recordVerif = new Maci.Record();
                Maci.BioData bioDataVerif = new Maci.BioData();
                // Type and format come from m_templateFormat, not from the bytes, so the
                // configured format must match how the reference template was produced.
                bioDataVerif.SetBioData(i_x_ReferenceTemplate, Converter.ToBioDataType(this.m_templateFormat), Converter.ToBioDataFormat(this.m_templateFormat));
                recordVerif.AddBioData(bioDataVerif);

                // Set before Verify so image, finger, quality and capture progress during the
                // capture reach this object's events.
                bioManager.SetImageCallback(this.OnImageEventHandler);
                bioManager.SetFingerCallback(this.OnFingerEventHandler);
                bioManager.SetQualityCallback(this.OnQualityEventHandler);
                bioManager.SetEnrollmentCallback(this.OnEnrollEventHandler);

                // The match threshold is fixed at MATCHING_TRESHOLD, and the score is requested so
                // it can be returned.
                Maci.VerificationResult verif = bioManager.Verify(recordVerif, MATCHING_TRESHOLD, Maci.ReturnMatchingScore.WithMatchingScore, this.m_timeout);

                result.Status = Converter.ToErrorCodes(verif.GetStatus());
                result.MatchingScore = (int)verif.GetMatchingScore();
                // No separate authentication score is obtained, so it repeats the matching score.
                result.AuthenticationScore = result.MatchingScore;

                return result;
            }
            catch (Maci.CommunicationException ex)
            {
                throw new RalsalioAcquisition.CommunicationException(ex.Message);
            }
            catch (Maci.LicenceException ex)
            {
                throw new RalsalioAcquisition.LicenseException(ex.Message);
            }
            catch (Maci.OperationTimeoutException ex)
            {
                throw new RalsalioAcquisition.TimeoutException(ex.Message);
            }
            catch (Maci.MaciArgumentException ex)
            {
                throw new RalsalioAcquisition.InvalidParameterException(ex.Message);
            }
            catch (Maci.MaciException ex)
            {
                // Other Maci failures count as VerificationException here, whereas Enroll and
                // CancelOperation report them as EnrollmentException.
                throw new RalsalioAcquisition.VerificationException(ex.Message);
            }
            catch (Exception ex)
            {
                throw new RalsalioAcquisition.UnknownException(ex.Message);
            }
        }

        public EnrollmentResult Enroll()
        {
            try
            {
                EnrollmentResult enrollmentResult = new EnrollmentResult();
                Maci.IBioManager bioManager = this.CreateBioManager();

                bioManager.SetImageCallback(this.OnImageEventHandler);
                bioManager.SetFingerCallback(this.OnFingerEventHandler);
                bioManager.SetQualityCallback(this.OnQualityEventHandler);
                bioManager.SetEnrollmentCallback(this.OnEnrollEventHandler);

                // Requests one finger in the configured format with the stored timeout;
                // consolidation chooses the enrollment type.
                Maci.IAcquisitionResult result = bioManager.Acquire(Converter.ToBioDataFormat(this.m_templateFormat), FINGERS_TO_ENROLL, MINUTIAE_SIZE_TO_EXPORT, Converter.ToEnrollmentType(this.m_consolidation), this.m_timeout);

                enrollmentResult.Status = Converter.ToErrorCodes(result.GetStatus());
                // Template fields are filled only for a successful status with at least one bio
                // data; otherwise the result carries just the status and the rest keep their
                // initial values.
                if (ErrorCodes.CBMENROLL_OK == enrollmentResult.Status)
                {
                    Maci.Record record = result.GetRecord();
                    if (0 != record.GetBioDataListSize())
                    {
                        // Only the first bio data is read, matching the single finger requested.
                        Maci.BioData bioData = record.GetBioData(0);

                        // Get template
                        enrollmentResult.TemplateFormat = Converter.ToTemplateFormat(bioData.GetFormat());
                        // Convert.ToByte throws OverflowException when the quality doesn't fit
                        // 0..255, which the last catch rethrows as UnknownException.
                        enrollmentResult.TemplateQuality = System.Convert.ToByte(bioData.GetQuality());

                        // The result gets its own array, sized from and then filled from GetData.
                        enrollmentResult.Template = new byte[bioData.GetData().Length];
                        bioData.GetData().CopyTo(enrollmentResult.Template, 0);
                    }
                }

                return enrollmentResult;
            }
            catch (Maci.CommunicationException ex)
            {
                throw new RalsalioAcquisition.CommunicationException(ex.Message);
            }
            catch (Maci.LicenceException ex)
            {
                throw new RalsalioAcquisition.LicenseException(ex.Message);
            }
            catch (Maci.OperationTimeoutException ex)
            {
                throw new RalsalioAcquisition.TimeoutException(ex.Message);
            }
            catch (Maci.MaciArgumentException ex)
            {
                throw new RalsalioAcquisition.InvalidParameterException(ex.Message);
            }
            catch (Maci.MaciException ex)
            {
                throw new RalsalioAcquisition.EnrollmentException(ex.Message);
            }
            catch (Exception ex)
            {
                throw new RalsalioAcquisition.UnknownException(ex.Message);
            }
        }

        /// <summary>
        /// Returns the same key/value form that SetActiveDevice parses. The transport is written as
        /// the fixed text "TCPIP".
        /// </summary>
        public string GetActiveDevice()
        {
            return string.Format("TCPIP;IP_Address={0};Port={1};Application={2}", this.m_host, this.m_port, this.m_application);
        }


        public CoderAlgorithm GetCoderAlgorithm()
        {
            return this.m_coderAlgorithm;
        }

        public string[] GetConnectedDevices()
        {
            return new string[0];
        }

        public bool GetConsolidation()
        {
            return this.m_consolidation;
        }

        public IntPtr GetDisplayHandle()
        {
            return IntPtr.Zero;
        }

        /// <summary>
        /// Converted from the shared security-level field, so it reflects whichever security setter
        /// ran last.
        /// </summary>
        public EnrollmentSecurityLevel GetEnrollmentSecurityLevel()
        {
            return Converter.ToEnrollmentSecurityLevel(this.m_securityLevel);
        }

        public SecurityLevel GetSecurityLevel()
        {
            return Converter.ToSecurityLevel(this.m_securityLevel);
        }

        public ExtendedSecurityLevel GetExtendedSecurityLevel()
        {
            return this.m_securityLevel;
        }

        public bool GetJuvenileMode()
        {
            return this.m_juvenileMode;
        }

        public int GetQualityThreshold()
        {
            return this.GetLiveQualityThreshold();
        }

        public int GetLiveQualityThreshold()
        {
            return (int)this.m_qualityTreshold;
        }

        public int GetSecurityLevelCompatibility()
        {
            return this.m_advanced_security_level_compatibility;
        }

        public TemplateFormat GetTemplateFormat()
        {
            return this.m_templateFormat;
        }

        public ushort GetTimeout()
        {
            return this.m_timeout;
        }

        /// <summary>
        /// Handlers combine: registering one twice makes it run twice per event, and each
        /// Unregister call removes one registration.
        /// </summary>
        public void RegisterEnrollmentEvent(EnrollmentEventHandler EnrollmentEvent)
        {
            this.EnrollmentEvent += EnrollmentEvent;
        }

        public void RegisterFingerEvent(FingerEventHandler FingerEvent)
        {
            this.FingerEvent += FingerEvent;
        }

        public void RegisterImageEvent(ImageEventHandler ImageEvent)
        {
            this.ImageEvent += ImageEvent;
        }

        public void RegisterQualityEvent(QualityEventHandler QualityEvent)
        {
            this.QualityEvent += QualityEvent;
        }

        public void SetActiveDevice(string i_ActiveDeviceIdentifier)
        {
            // Semicolons at both ends put every key=value part, first and last included, between
            // two semicolons as the patterns below expect; a null identifier formats to ";;" and
            // is rejected next.
            String active_device_args = string.Format(";{0};", i_ActiveDeviceIdentifier);

            if (string.IsNullOrEmpty(i_ActiveDeviceIdentifier))
            {
                throw new RalsalioAcquisition.NULLParameterException();
            }

            // Parse terminal string
            System.Text.RegularExpressions.Match transport = (new System.Text.RegularExpressions.Regex(";([A-Z_]*);")).Match(active_device_args);
            // The greedy leading .* makes the last occurrence win if a key repeats; each value
            // runs to the next semicolon.
            System.Text.RegularExpressions.Match host = (new System.Text.RegularExpressions.Regex(".*;IP_Address=([^;]*);")).Match(active_device_args);
            System.Text.RegularExpressions.Match port = (new System.Text.RegularExpressions.Regex(".*;Port=([^;]*);")).Match(active_device_args);
            System.Text.RegularExpressions.Match application = (new System.Text.RegularExpressions.Regex(".*;Application=([^;]*);")).Match(active_device_args);

            if (!transport.Success
                || !host.Success
                || !port.Success)
            {
                // application argument is optional
                throw new RalsalioAcquisition.InvalidParameterException();
            }

            string s_transport = transport.Groups[1].Value;
            string s_host = host.Groups[1].Value;
            string s_port = port.Groups[1].Value;

            // Transport protocol
            if (!System.Enum.IsDefined(typeof(Maci.TransportProtocol), s_transport))
            {
                throw new RalsalioAcquisition.InvalidParameterException("Invalid transport protocol");
            }

            // Fields are assigned as each check passes, so an exception for the application, host
            // or port leaves earlier fields changed, and a failed port parse leaves m_port at 0
            // because TryParse writes its out argument even on failure.
            this.m_transport = (Maci.TransportProtocol)System.Enum.Parse(typeof(Maci.TransportProtocol), s_transport, true);

            // Application protocol (optional)
            if (true == application.Success)
            {
                string s_application = application.Groups[1].Value;
                if (!System.Enum.IsDefined(typeof(Maci.ApplicationProtocol), s_application))
                {
                    throw new RalsalioAcquisition.InvalidParameterException("Invalid transport protocol");
                }

                this.m_application = (Maci.ApplicationProtocol)System.Enum.Parse(typeof(Maci.ApplicationProtocol), s_application, true);
            }

            // Terminal IP address
            if (false == System.Net.IPAddress.TryParse(s_host, out System.Net.IPAddress ip))
            {
                throw new RalsalioAcquisition.InvalidParameterException("Invalid terminal IP address");
            }

            this.m_host = s_host;

            // Terminal port
            if (false == ushort.TryParse(s_port, out this.m_port))
            {
                throw new RalsalioAcquisition.InvalidParameterException("Invalid terminal TCP port");
            }
        }

        public void SetCoderAlgorithm(CoderAlgorithm i_CoderAlgorithm)
        {
            // Any other algorithm throws and leaves the stored one unchanged.
            if (CoderAlgorithm.Ralsalio8Coder != i_CoderAlgorithm)
            {
                throw new RalsalioAcquisition.InvalidParameterException();
            }

            this.m_coderAlgorithm = i_CoderAlgorithm;
        }

        public void SetConsolidation(bool i_Consolidation)
        {
            this.m_consolidation = i_Consolidation;
        }

        public void SetDisplayHandle(IntPtr i_Handle)
        {
            // Not handled
        }

        /// <summary>
        /// SetSecurityLevel and this setter convert into the extended scale held by the one shared
        /// field, so a later call of any security setter replaces the earlier value.
        /// </summary>
        public void SetEnrollmentSecurityLevel(EnrollmentSecurityLevel i_EnrollmentSecurityLevel)
        {
            this.m_securityLevel = Converter.ToExtendedSecurityLevel(i_EnrollmentSecurityLevel);
        }

        public void SetSecurityLevel(SecurityLevel i_SecurityLevel)
        {
            this.m_securityLevel = Converter.ToExtendedSecurityLevel(i_SecurityLevel);
        }

        public void SetExtendedSecurityLevel(ExtendedSecurityLevel i_SecurityLevel)
        {
            this.m_securityLevel = i_SecurityLevel;
        }

        public void SetJuvenileMode(bool i_JuvenileMode)
        {
            this.m_juvenileMode = i_JuvenileMode;
        }

        public void SetLiveQualityThreshold(int i_LiveQualityThreshold)
        {
            // Accepts 0..100, e.g. 60 is stored as 60; above 100 throws with the field untouched,
            // and a negative value fails the unsigned parse of its text ("-5") and throws after
            // TryParse has set the field to 0.
            if (100 < i_LiveQualityThreshold || !uint.TryParse(i_LiveQualityThreshold.ToString(), out this.m_qualityTreshold))
            {
                throw new RalsalioAcquisition.InvalidParameterException();
            }
        }

        public void SetSecurityLevelCompatibility(int i_SecurityLevelCompatibility)
        {
            this.m_advanced_security_level_compatibility = i_SecurityLevelCompatibility;
        }

        public void SetTemplateFormat(TemplateFormat i_TemplateFormat)
        {
            // FORMAT_NONE throws; any other value is stored and later converted for Acquire and
            // for the verify record.
            if (TemplateFormat.FORMAT_NONE == i_TemplateFormat)
            {
                throw new RalsalioAcquisition.InvalidParameterException();
            }

            this.m_templateFormat = i_TemplateFormat;
        }

        public void SetTimeout(ushort i_Timeout)
        {
            this.m_timeout = i_Timeout;
        }

        public void UnregisterEnrollmentEvent(EnrollmentEventHandler EnrollmentEvent)
        {
            this.EnrollmentEvent -= EnrollmentEvent;
        }

        public void UnregisterFingerEvent(FingerEventHandler FingerEvent)
        {
            this.FingerEvent -= FingerEvent;
        }

        public void UnregisterImageEvent(ImageEventHandler ImageEvent)
        {
            this.ImageEvent -= ImageEvent;
        }

        public void UnregisterQualityEvent(QualityEventHandler QualityEvent)
        {
            this.QualityEvent -= QualityEvent;
        }

        public void SetMatchingTemplateListFormat(TemplateFormat i_TemplateFormat)
        {
            this.m_matchingTemplateFormat = i_TemplateFormat;
        }

        public TemplateFormat GetMatchingTemplateListFormat()
        {
            return this.m_matchingTemplateFormat;
        }

        public VerifyResult VerifyMatch(byte[] i_x_ReferenceTemplate, IList<byte[]> i_x_MatchingTemplates)
        {
            throw new RalsalioAcquisition.MethodNotImplementedException();
        }

        /// <summary>
        /// Passes on only images with equal horizontal and vertical resolution, no compression and
        /// 8 bits per pixel, sending a single resolution and reordering to width, height,
        /// resolution; other images are dropped without notice.
        /// </summary>
        public void OnImageEventHandler(byte[] vecbuffer, int width, int horizontal_resolution, int height, int vertical_resolution, Maci.ImageCompressionAlgorithm compression_algorithm, int bits_per_pixel)
        {
            //  Only new ImageEvent is supported
            if ((horizontal_resolution == vertical_resolution) && (Maci.ImageCompressionAlgorithm.UNCOMPRESSED == compression_algorithm) && (GRAYSCALE_DEPTH_IN_BITS_PER_PIXEL == bits_per_pixel))
            {
                this.ImageEvent?.Invoke(vecbuffer, width, height, horizontal_resolution);
            }
        }

        public void OnFingerEventHandler(Maci.FingerEventStatus FingerPosition)
        {
            this.FingerEvent?.Invoke(System.Convert.ToInt16(Converter.ToRalsalioAcquisitionFingerEventStatus(FingerPosition)));
        }

        /// <summary>
        /// Clamps to the byte range: 300 is reported as 255, 80 as 80, and a negative value raises
        /// no event.
        /// </summary>
        public void OnQualityEventHandler(int value)
        {
            if (byte.MaxValue < value)
            {
                this.QualityEvent?.Invoke(byte.MaxValue);
            }
            else if (0 <= value)
            {
                this.QualityEvent?.Invoke((byte)value);
            }
        }

        /// <summary>
        /// Drops finger_index, since Enroll captures a single finger; subscribers see only the
        /// capture index.
        /// </summary>
        public void OnEnrollEventHandler(int finger_index, int capture_index)
        {
            this.EnrollmentEvent?.Invoke(capture_index);
        }

        /// <summary>
        /// Same mapping as OnFingerEventHandler but invoked without a null check, so a handler must
        /// be registered or a NullReferenceException is thrown.
        /// </summary>
        public void FireFingerEvent(Maci.FingerEventStatus status)
        {
            FingerEvent.Invoke(System.Convert.ToInt16(Converter.ToRalsalioAcquisitionFingerEventStatus(status)));
        }

        /// <summary>
        /// The first argument is ignored; like the other Fire methods it needs a registered
        /// handler.
        /// </summary>
        public void FireEnrollmentEvent(int a, int capture_index)
        {
            EnrollmentEvent.Invoke(capture_index);
        }

        /// <summary>
        /// Same clamping as OnQualityEventHandler, e.g. -1 raises nothing; needs a registered
        /// handler whenever the value is not negative.
        /// </summary>
        public void FireQualityEvent(int quality)
        {
            // Quality must be between 0 and 255
            if (byte.MaxValue < quality)
            {
                QualityEvent.Invoke(byte.MaxValue);
            }
            else if (0 <= quality)
            {
                QualityEvent.Invoke((byte)quality);
            }
        }

        /// <summary>
        /// Same filter as OnImageEventHandler; a handler must be registered whenever an image
        /// passes it.
        /// </summary>
        public void FireImageEvent(byte[] buffer, int width, int horizontal_resolution, int height, int vertical_resolution, Maci.ImageCompressionAlgorithm compression_algorithm, int bits_per_pixel)
        {
            //  Only new ImageEvent is supported
            if ((horizontal_resolution == vertical_resolution) && (Maci.ImageCompressionAlgorithm.UNCOMPRESSED == compression_algorithm) && (GRAYSCALE_DEPTH_IN_BITS_PER_PIXEL == bits_per_pixel))
            {
                ImageEvent.Invoke(buffer, width, height, horizontal_resolution);
            }
        }

        /// <summary>
        /// Each call opens a new terminal connection, which goes only to the caller and is not
        /// stored.
        /// </summary>
        private Maci.ITerminal CreateConnection(bool fast = false)
        {
            Maci.ITerminal terminal;
            Maci.ConnectionParameters connection_parameters;

            // Checked before the transport, so an unconfigured device fails with this message
            // rather than on the transport.
            if (string.IsNullOrEmpty(m_host))
            {
                throw new RalsalioAcquisition.InvalidParameterException("Invalid terminal connection string");
            }

            terminal = new Maci.Terminal();

            if (Maci.TransportProtocol.TCPIP != m_transport)
            {
                throw new NotImplementedException("Only TCP transport is implemented at the moment, please contact your sales representative if you need TLS or USB implementation.");
            }

            connection_parameters = new Maci.TcpConnectionParameters(m_host, m_port);

            // Only CancelOperation asks for the fast path; captures use the normal Connect.
            if (fast)
            {
                terminal.FastConnect(connection_parameters, m_application);
            }
            else
            {
                terminal.Connect(connection_parameters, m_application);
            }

            return terminal;
        }

        private void CancelOperation()
        {
            try
            {
                Maci.ITerminal terminal = CreateConnection(true);
                terminal.CancelOperation();
            }
            catch (Maci.CommunicationException ex)
            {
                throw new RalsalioAcquisition.CommunicationException(ex.Message);
            }
            catch (Maci.LicenceException ex)
            {
                throw new RalsalioAcquisition.LicenseException(ex.Message);
            }
            catch (Maci.OperationTimeoutException ex)
            {
                throw new RalsalioAcquisition.TimeoutException(ex.Message);
            }
            catch (Maci.MaciArgumentException ex)
            {
                throw new RalsalioAcquisition.InvalidParameterException(ex.Message);
            }
            catch (Maci.MaciException ex)
            {
                // A Maci failure during cancel is reported as EnrollmentException, even while a
                // verification is being cancelled.
                throw new RalsalioAcquisition.EnrollmentException(ex.Message);
            }
            catch (Exception ex)
            {
                throw new RalsalioAcquisition.UnknownException(ex.Message);
            }
        }

        /// <summary>
        /// Connects, creates a bio manager on that terminal and applies the current settings, so
        /// later setting changes don't reach the manager returned here.
        /// </summary>
        private Maci.IBioManager CreateBioManager()
        {
            Maci.ITerminal terminal = CreateConnection();
            Maci.IBioManager bioManager = terminal.CreateBioManager();

            InitializeBioManager(ref bioManager);

            return bioManager;
        }

        /// <summary>
        /// Presence detection is always set to 0 and latent detection disabled; FFD and FVP levels
        /// both come from the single security-level field.
        /// </summary>
        private void InitializeBioManager(ref Maci.IBioManager bio_manager)
        {
            bio_manager.SetAcquisitionQualityThreshold(m_qualityTreshold);
            bio_manager.SetBiometricCoder(Converter.ToBiometricCoder(this.m_juvenileMode));
            bio_manager.SetBioPresenceDetectionMode(0);
            bio_manager.SetExportFingerprintQuality(Maci.ExportFingerprintQuality.EXPORT_QUALITY);
            bio_manager.SetFingerprintLatentDetection(Maci.FingerprintLatentDetection.LATENT_DETECTION_DISABLED);
            bio_manager.SetFFDSecurityLevel(Converter.ToFFDSecurityLevel(this.m_securityLevel));
            bio_manager.SetFVPSecurityLevel(Converter.ToFVPSecurityLevel(this.m_securityLevel));
            bio_manager.SetSecurityLevelCompatibility(Converter.ToSecurityLevelCompatibility(this.m_advanced_security_level_compatibility));
        }

        /// <summary>
        /// Host starts empty, so SetActiveDevice must succeed before any capture; port 11010, the
        /// application and the remaining settings start at fixed defaults.
        /// </summary>
        public MaciDevice()
        {
            this.m_application = Maci.ApplicationProtocol.RalsalioTabletWeb;
            this.m_host = string.Empty;
            this.m_port = 11010;

            this.m_coderAlgorithm = CoderAlgorithm.Ralsalio8Coder;
            this.m_consolidation = true;
            this.m_securityLevel = ExtendedSecurityLevel.LOW_FAR;
            this.m_juvenileMode = false;
            this.m_qualityTreshold = QUALITY_TRESHOLD;
            this.m_templateFormat = TemplateFormat.ISO_19794_2_2005;
            this.m_timeout = TIMEOUT_IN_SECONDS;
            this.m_advanced_security_level_compatibility = 0;
        }
    }
}

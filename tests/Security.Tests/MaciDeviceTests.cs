using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ralsalio.RalsalioAcquisition;
using Ralsalio.ValsaRen;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The enrolment plug-in as a host drives it, against a stand-in terminal per test (ports 211xx).
    /// </summary>
    public class MaciDeviceTests
    {
        /// <summary>
        /// Builds a plug-in as a host would, pointed at the simulated terminal on port. fingers is
        /// a comma-separated list with one entry used per Enroll or CaptureVerify call. An empty
        /// list means no finger is ever presented.
        /// </summary>
        private static IEnrollmentDevice4 Device(int port, string fingers)
        {
            // The terminal's state is written before the plug-in connects, so the first capture
            // already sees this finger list.
            TerminalFile.Edit("127.0.0.1", port, state => state["Finger"] = fingers);
            IEnrollmentDevice4 device = new MaciDevice();
            device.SetActiveDevice("TCPIP;IP_Address=127.0.0.1;Port=" + port);
            device.SetTemplateFormat(TemplateFormat.TYPE_PK_COMP_V2);
            // A short timeout keeps a test whose finger list runs out from hanging.
            device.SetTimeout(2);
            // Every event gets a handler here, so a test that observes none still has one
            // registered.
            device.RegisterFingerEvent(status => { });
            device.RegisterQualityEvent(quality => { });
            device.RegisterImageEvent((image, width, height, resolution) => { });
            device.RegisterEnrollmentEvent(capture => { });
            return device;
        }

        [Fact]
        public void Enroll_ReturnsTheTemplateOfTheFingerAndRaisesTheSensorEvents()
        {
            IEnrollmentDevice4 device = Device(21101, "alice-thumb");
            List<string> events = new List<string>();
            device.RegisterFingerEvent(status => events.Add(((FingerEventStatus)status).ToString()));
            device.RegisterQualityEvent(quality => events.Add("quality"));
            device.RegisterImageEvent((image, width, height, resolution) => events.Add("image"));
            device.RegisterEnrollmentEvent(capture => events.Add("capture " + capture));

            EnrollmentResult result = device.Enroll();

            Assert.Equal(ErrorCodes.CBMENROLL_OK, result.Status);
            Assert.Equal(TemplateFormat.TYPE_PK_COMP_V2, result.TemplateFormat);
            Assert.NotEmpty(result.Template);
            Assert.InRange(result.TemplateQuality, 1, 100);
            // One entry yields all three consolidation captures, numbered from 1.
            // FEL_FINGERPRINT_CAPTURED comes only after the last of them.
            Assert.Equal(new[] { "FEL_INIT", "FEL_FINGER_DETECTED", "quality", "image", "capture 1", "capture 2", "capture 3", "FEL_FINGERPRINT_CAPTURED" }, events);
        }

        [Fact]
        public void CaptureVerify_ScoresHighForTheEnrolledFingerAndLowForAnother()
        {
            IEnrollmentDevice4 device = Device(21102, "alice-thumb,alice-thumb,bob-index");
            byte[] template = device.Enroll().Template;

            // Both calls verify against the same template. Only the finger differs: the second
            // call takes the next entry, bob-index.
            VerifyResult same = device.CaptureVerify(template);
            VerifyResult other = device.CaptureVerify(template);

            Assert.Equal(ErrorCodes.CBMENROLL_OK, same.Status);
            // The bounds leave a wide gap, so the exact scores are free to vary.
            Assert.True(same.MatchingScore > 5000, "score " + same.MatchingScore);
            Assert.True(other.MatchingScore < 1000, "score " + other.MatchingScore);
            // An empty template is refused like null, with NULLParameterException.
            Assert.Throws<NULLParameterException>(() => device.CaptureVerify(new byte[0]));
            Assert.Throws<NULLParameterException>(() => device.CaptureVerify(null));
        }

        [Fact]
        public void CancelAcquisition_EndsTheRunningCaptureWithoutATemplate()
        {
            IEnrollmentDevice4 device = Device(21103, "");
            // The 30 s timeout outlasts the 10 s waits, so within the test only the cancel can end
            // the capture.
            device.SetTimeout(30);
            ManualResetEventSlim started = new ManualResetEventSlim();
            // FEL_INIT is raised when the capture starts. Cancelling before that would race the
            // start of the acquisition.
            device.RegisterFingerEvent(status => started.Set());
            Task<EnrollmentResult> enroll = Task.Run(() => device.Enroll());
            Assert.True(started.Wait(TimeSpan.FromSeconds(10)));

            device.CancelAcquisition();

            Assert.True(enroll.Wait(TimeSpan.FromSeconds(10)));
            // A cancelled capture is reported as CBMENROLL_OK with a null template, not as an
            // exception.
            Assert.Equal(ErrorCodes.CBMENROLL_OK, enroll.Result.Status);
            Assert.Null(enroll.Result.Template);
        }

        [Fact]
        public void Settings_ArePushedToTheTerminalOnTheNextCapture()
        {
            IEnrollmentDevice4 device = Device(21104, "bob-index,bob-index");
            List<int> captures = new List<int>();
            device.RegisterEnrollmentEvent(captures.Add);
            // With consolidation off, each Enroll makes a single capture.
            device.SetConsolidation(false);
            byte quality = device.Enroll().TemplateQuality;

            // The threshold is set one above the quality just reached, so the next capture cannot
            // meet it.
            device.SetLiveQualityThreshold(quality + 1);

            Assert.Equal(ErrorCodes.EINTERNALERROR, device.Enroll().Status);
            // The failing Enroll still made its capture, so the threshold is checked after
            // capturing.
            Assert.Equal(new[] { 1, 1 }, captures);
        }

        [Fact]
        public void SetActiveDevice_RejectsAMalformedTerminalString()
        {
            MaciDevice device = new MaciDevice();

            // An empty string is a null parameter. A string without TCPIP first, with a host name,
            // with a port above 65535 or with an extra key is invalid.
            Assert.Throws<NULLParameterException>(() => device.SetActiveDevice(""));
            Assert.Throws<InvalidParameterException>(() => device.SetActiveDevice("IP_Address=127.0.0.1;Port=11010"));
            Assert.Throws<InvalidParameterException>(() => device.SetActiveDevice("TCP;IP_Address=127.0.0.1;Port=11010"));
            Assert.Throws<InvalidParameterException>(() => device.SetActiveDevice("TCPIP;IP_Address=terminal;Port=11010"));
            Assert.Throws<InvalidParameterException>(() => device.SetActiveDevice("TCPIP;IP_Address=127.0.0.1;Port=70000"));
            Assert.Throws<InvalidParameterException>(() => device.SetActiveDevice("TCPIP;IP_Address=127.0.0.1;Port=11010;Application=Web"));
            device.SetActiveDevice("TCPIP;IP_Address=127.0.0.2;Port=11012");
            string active = device.GetActiveDevice();
            // GetActiveDevice must give back a string SetActiveDevice accepts unchanged. It may
            // hold more than was set, hence only Contains.
            device.SetActiveDevice(active);
            Assert.Equal(active, device.GetActiveDevice());
            Assert.Contains("IP_Address=127.0.0.2;Port=11012", active);
        }

        [Fact]
        public void SecurityLevels_ShareOneSettingThroughTheConverterTables()
        {
            MaciDevice device = new MaciDevice();

            // The three security levels share one setting, and each getter converts it through a
            // table. DEFAULT_ENROLLMENT reads back as LOW, LOW_FAR as VERYLOW and NO_THRESHOLD.
            device.SetEnrollmentSecurityLevel(EnrollmentSecurityLevel.DEFAULT_ENROLLMENT);
            Assert.Equal(ExtendedSecurityLevel.LOW, device.GetExtendedSecurityLevel());
            Assert.Equal(SecurityLevel.LOW, device.GetSecurityLevel());

            device.SetExtendedSecurityLevel(ExtendedSecurityLevel.LOW_FAR);
            Assert.Equal(SecurityLevel.VERYLOW, device.GetSecurityLevel());
            Assert.Equal(EnrollmentSecurityLevel.NO_THRESHOLD, device.GetEnrollmentSecurityLevel());

            device.SetSecurityLevel(SecurityLevel.HIGH);
            Assert.Equal(EnrollmentSecurityLevel.HIGH, device.GetEnrollmentSecurityLevel());
        }

        [Fact]
        public void Enroll_KeepsTheTemplateFormatThroughTheConverterTable()
        {
            IEnrollmentDevice4 device = Device(21105, "alice-thumb,alice-thumb");

            // Each format goes through the converter table and comes back as set. FORMAT_NONE has
            // no entry and is refused.
            device.SetTemplateFormat(TemplateFormat.TYPE_PKL);
            Assert.Equal(TemplateFormat.TYPE_PKL, device.Enroll().TemplateFormat);
            device.SetTemplateFormat(TemplateFormat.ISO_19794_2_2005);
            Assert.Equal(TemplateFormat.ISO_19794_2_2005, device.Enroll().TemplateFormat);
            Assert.Throws<InvalidParameterException>(() => device.SetTemplateFormat(TemplateFormat.FORMAT_NONE));
        }

        [Fact]
        public void Errors_OfTheTerminalAreMappedToTheHostExceptions()
        {
            IEnrollmentDevice4 device = Device(21106, "");
            device.SetTimeout(1);
            // Written in full because System.TimeoutException is also in scope.
            Assert.Throws<Ralsalio.RalsalioAcquisition.TimeoutException>(() => device.Enroll());

            device.SetActiveDevice("TCPIP;IP_Address=10.1.2.3;Port=21106");
            Assert.Throws<EnrollmentException>(() => device.Enroll());
            Assert.Throws<VerificationException>(() => device.CaptureVerify(new byte[] { 1 }));
        }
    }
}

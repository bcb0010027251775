// The host's part for the enrolment plug-in: loads MaciDevice through the acquisition interfaces,
// enrols the finger on the terminal's sensor and verifies the next finger against the template.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Ralsalio.RalsalioAcquisition;

// The first argument overrides this connection string for a local terminal.
string device = args.Length > 0 ? args[0] : "TCPIP;IP_Address=127.0.0.1;Port=11010";
// Enum.Parse matches the name case-sensitively and throws ArgumentException on an unknown name.
TemplateFormat format = args.Length > 1 ? Enum.Parse<TemplateFormat>(args[1]) : TemplateFormat.TYPE_PK_COMP_V2;

Assembly plugin = Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, "Ralsalio.ValsaRen.dll"));
// Takes the first exported type that implements the interface; First throws if there is none.
Type deviceType = plugin.GetExportedTypes().First(t => typeof(IEnrollmentDevice4).IsAssignableFrom(t));
IEnrollmentDevice4 enrollmentDevice = (IEnrollmentDevice4)Activator.CreateInstance(deviceType);

// Handlers are registered before enrolment starts, so none of its events are missed.
enrollmentDevice.RegisterFingerEvent(status => Console.WriteLine("finger event: " + (FingerEventStatus)status));
enrollmentDevice.RegisterQualityEvent(quality => Console.WriteLine("quality: " + quality));
enrollmentDevice.RegisterImageEvent((image, width, height, resolution) => Console.WriteLine($"image: {width}x{height} px, {resolution} dpi, {image.Length} bytes"));
enrollmentDevice.RegisterEnrollmentEvent(capture => Console.WriteLine("capture: " + capture));

enrollmentDevice.SetActiveDevice(device);
enrollmentDevice.SetTemplateFormat(format);
enrollmentDevice.SetTimeout(10);
Console.WriteLine("device: " + enrollmentDevice.GetActiveDevice());

EnrollmentResult enrollment = enrollmentDevice.Enroll();
Console.WriteLine($"enrol: {enrollment.Status}, template {enrollment.TemplateFormat}, {enrollment.Template?.Length ?? 0} bytes, quality {enrollment.TemplateQuality}");
// Without a template there is nothing to verify against, so the exit code is 1.
if (enrollment.Template == null)
{
    return 1;
}

// A fresh capture is matched against the template just enrolled.
VerifyResult verification = enrollmentDevice.CaptureVerify(enrollment.Template);
Console.WriteLine($"verify: {verification.Status}, matching score {verification.MatchingScore}");
// With top-level statements, this return value becomes the process exit code.
return 0;

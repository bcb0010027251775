using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarnoTra;
using Ralsalio.ValsaRen.Maci;
using Security.Tests;
using Xunit;

/// <summary>
/// GarnoTra's BioManager tab against simulated terminals at 127.0.0.1:212xx; the fingers given are
/// presented to the sensor one capture after another.
/// </summary>
public class GarnoTraBioManagerTabTests
{
    private static FormMathDriver Window(int port, string fingers)
    {
        // The fingers are presented one capture after another, one entry per operation.
        var window = new FormMathDriver("127.0.0.1", port, "SIGMA", state => state["Finger"] = fingers);
        window.Click("btnBioMgr_Click");
        window.Get<NumericUpDown>("numTimeout").Value = 2;
        window.Get<CheckBox>("checkBoxDuress").Checked = false;
        return window;
    }

    /// <summary>
    /// Invokes a private instance method without arguments by exact name. A renamed method makes
    /// GetMethod return null and the call throw.
    /// </summary>
    private static T Call<T>(FormMathDriver window, string method) =>
        (T)typeof(FormMath).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window.Form, null);

    /// <summary>
    /// Blocks until the acquisition's task ends; a failed acquisition gives null.
    /// </summary>
    private static LocalRecord Acquire(FormMathDriver window) => Call<Task<LocalRecord>>(window, "DoAcquire").Result;

    private static bool? Identify(FormMathDriver window) => window.Device.Identify(0, 2, Call<BioParameters>(window, "GetBioParameters"));

    private static LocalRecord Enroll(FormMathDriver window, string id, bool checkDuplicates = false)
    {
        window.Get<TextBox>("txtRecordId").Text = id;
        LocalRecord record = Call<LocalRecord>(window, "GetBioManagerRecord");
        record.DuplicateDetectionEnabled = checkDuplicates;
        // Returns null when the terminal refuses the enrolment.
        return window.Device.Enroll(record, BioDataFormat.RALSALIO_BIO_DATA_FORMAT_MO, 1, 1, 2, Call<BioParameters>(window, "GetBioParameters"));
    }

    /// <summary>
    /// Clicks as a user does and lets the window handle its messages until the job's result shows.
    /// </summary>
    private static void ClickAndWait(FormMathDriver window, string handler, Func<bool> shown)
    {
        // Reading Handle creates the window handle, which Invoke and BeginInvoke onto the form
        // need.
        IntPtr handle = window.Form.Handle;
        window.Click(handler);
        window.WaitUntil(shown);
    }

    private static bool ControlLogged(FormMathDriver window, string userId) =>
        window.State["Logs"].Any(log => (string)log["Action"] == "LOG_ACTION_USER_CONTROL_SUCCESSFUL" && (string)log["Status"] == "ACTION_PASS" && (string)log["UserId"] == userId);

    [Fact]
    public void AcquireExportsTheFingersTemplateInTheChosenAndAdditionalFormats()
    {
        var window = Window(21201, "alice-thumb");
        // Requests one format besides the default, so the record carries two templates, each 64
        // bytes.
        window.Get<ListBox>("listTemplateFormat").SelectedItems.Add("RALSALIO_BIO_DATA_FORMAT_ISO_19794_2_2011");

        TextBox template = window.Get<TextBox>("txtRecFinger1Path");
        ClickAndWait(window, "btnAcquire_Click", () => template.Text.Length > 0);

        Assert.StartsWith("data:base64,", template.Text);
        Assert.Contains("Record contains 2 biometries:", window.Log);
        Assert.Contains("found with a RALSALIO_BIO_DATA_FORMAT_MO template of size 64", window.Log);
        Assert.Contains("found with a RALSALIO_BIO_DATA_FORMAT_ISO_19794_2_2011 template of size 64", window.Log);
    }

    [Fact]
    public void ACaptureShowsItsStatusProgressAndQualityInTheTab()
    {
        var window = Window(21202, "alice-thumb,bob-index");
        window.Get<ComboBox>("comboNumFingers").SelectedItem = "2";
        window.Get<CheckBox>("checkBoxConsolidation").Checked = true;

        TextBox second = window.Get<TextBox>("txtRecFinger2Path");
        // The second finger's field fills last, so it marks the end of the whole acquisition.
        ClickAndWait(window, "btnAcquire_Click", () => second.Text.Length > 0);

        Assert.StartsWith("data:base64,", second.Text);
        Assert.Equal("BIO_OK", window.Get<TextBox>("textBioPositionMessage").Text);
        // The finger index counts from 0. With consolidation each finger takes three captures.
        Assert.Equal("1", window.Get<TextBox>("txtBioFingerIndex").Text);
        Assert.Equal("3", window.Get<TextBox>("txtBioCaptureIndex").Text);
        Assert.InRange(window.Get<ProgressBar>("progressBarQuality").Value, 70, 100);
        Assert.Contains("Received UNCOMPRESSED image 32x32px, 500x500dpi, 8bits/px", window.Log);
    }

    [Fact]
    public void EnrollStoresTheUserWithTheFingerOnTheTerminal()
    {
        var window = Window(21203, "alice-thumb");
        window.Get<TextBox>("txtRecordId").Text = "1";
        TextBox template = window.Get<TextBox>("txtRecFinger1Path");

        ClickAndWait(window, "btnEnroll_Click", () => template.Text.Length > 0);

        Assert.StartsWith("data:base64,", template.Text);
        Assert.Contains("User 1 successfully enrolled in database with index 0.", window.Log);
        Assert.Equal("1", (string)window.State["Databases"]["0"]["Records"][0]["m_id"]);
    }

    [Fact]
    public void VerifyMatchesThePanelsTemplateWithTheSameFingerOnly()
    {
        var window = Window(21204, "alice-thumb,alice-thumb,bob-index");
        TextBox reference = window.Get<TextBox>("txtRecFinger1Path");
        // The first entry becomes the reference.
        ClickAndWait(window, "btnAcquire_Click", () => reference.Text.Length > 0);
        string template = System.IO.Path.Combine(TerminalFile.Folder, "alice-21204.iso-fmr");
        // The reference is written to a file and its path put in the field, so Verify loads it
        // from disk.
        System.IO.File.WriteAllBytes(template, Tools.ReadBinaryFile(reference.Text));
        reference.Text = template;
        window.Get<TextBox>("txtRecordId").Text = "5";

        ClickAndWait(window, "btnVerify_Click", () => window.Log.Contains("User biometry matched the provided reference record"));
        // The two verifies take the second and third entries, the same finger and then another
        // one.
        ClickAndWait(window, "btnVerify_Click", () => window.Log.Contains("User biometry did not match the provided reference record."));

        Assert.Contains("User biometry matched the provided reference record with a matching score of 10000.", window.Log);
        Assert.Contains("User biometry did not match the provided reference record.", window.Log);
        // A successful control is logged under the record id typed in, 5.
        Assert.True(ControlLogged(window, "5"));
    }

    [Fact]
    public void IdentifyNamesTheEnrolledUserOfTheFinger()
    {
        var window = Window(21205, "alice-thumb,bob-index,bob-index,carol-ring");
        Enroll(window, "1");
        Enroll(window, "2");

        // The third entry, bob-index, matches user 2. The fourth matches nobody.
        ClickAndWait(window, "btnIdentify_Click", () => window.Log.Contains("User 2 matched with a matching score of 10000."));
        ClickAndWait(window, "btnIdentify_Click", () => window.Log.Contains("User not found in database."));
        // Once the list is exhausted, no finger is presented and the capture times out.
        ClickAndWait(window, "btnIdentify_Click", () => window.Log.Contains("The terminal did not capture any biometry within the allotted time."));

        Assert.Contains("User 2 matched with a matching score of 10000.", window.Log);
        Assert.Contains("User not found in database.", window.Log);
        Assert.Contains("The terminal did not capture any biometry within the allotted time.", window.Log);
        Assert.True(ControlLogged(window, "2"));
        Assert.False(ControlLogged(window, "1"));
    }

    [Fact]
    public void CancelEndsTheRunningCapture()
    {
        // No finger ever arrives, so only the cancel ends the acquisition.
        var window = Window(21206, "");
        window.Get<NumericUpDown>("numTimeout").Value = 30;
        var started = new ManualResetEventSlim();
        // The first status event shows the capture is running before the cancel is clicked.
        window.Device.CaptureStatusEvent += (sender, e) => started.Set();
        Task<LocalRecord> acquire = Task.Run(() => Acquire(window));
        Assert.True(started.Wait(TimeSpan.FromSeconds(10)));

        window.ClickOn(window.Get<Button>("btnBioCancel"));

        Assert.True(acquire.Wait(TimeSpan.FromSeconds(10)));
        Assert.Null(acquire.Result);
        Assert.Contains("Acquisition failed with status = OPERATION_CANCELED", window.Log);
    }

    [Fact]
    public void TheStatusOfAnOperationIsLoggedAsItsMessage()
    {
        var window = Window(21207, "alice-thumb,alice-thumb,bob-index");
        // The empty database is reported before any capture, so no finger entry is used up.
        Assert.False(Identify(window));
        Enroll(window, "1");
        // The second alice-thumb duplicates user 1's finger and is refused.
        Assert.Null(Enroll(window, "2", checkDuplicates: true));
        // A threshold of 100 is above what the capture reaches, so bob-index is refused.
        window.Get<NumericUpDown>("numQuality").Value = 100;
        Assert.Null(Enroll(window, "3"));

        Assert.Contains("Database is empty, user cannot be searched for.", window.Log);
        Assert.Contains("User 2 already enrolled or tried to use the same finger twice.", window.Log);
        Assert.Contains("Biometry quality is too low to be acquired.", window.Log);
    }

    [Fact]
    public void TheTemplateFormatsOfferedAreThoseTheTerminalCaptures()
    {
        var window = Window(21208, "");
        var acquired = window.Get<ComboBox>("comboBioTemplateFormat").Items.Cast<string>().ToList();

        Assert.Equal("RALSALIO_BIO_DATA_FORMAT_MO", window.Get<ComboBox>("comboBioTemplateFormat").Text);
        Assert.Equal(acquired, window.Get<ListBox>("listTemplateFormat").Items.Cast<string>());
        Assert.Contains("RALSALIO_BIO_DATA_FORMAT_ISO_FMR", acquired);
        Assert.DoesNotContain("RALSALIO_BIO_DATA_FORMAT_ISO_PK_COMP", acquired);
        // The record tab still offers ISO_PK_COMP, though the terminal does not capture it.
        Assert.Contains("RALSALIO_BIO_DATA_FORMAT_ISO_PK_COMP", window.Get<ComboBox>("comboDbTemplateFormat1").Items.Cast<string>());
    }
}

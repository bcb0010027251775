using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarnoTra;
using Newtonsoft.Json.Linq;
using Security.Tests;
using Xunit;

/// <summary>
/// GarnoTra's LogProxy tab, driven as a user drives the window, against simulated terminals at
/// 127.0.0.1:221xx holding seeded logs.
/// </summary>
public class LogProxyTabTests : IDisposable
{
    private readonly FormMath m_form = new FormMath();

    public void Dispose() => m_form.Dispose();

    private T Get<T>(string field) =>
        (T)typeof(FormMath).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_form);

    private void Click(string handler) =>
        typeof(FormMath).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_form, new object[] { null, EventArgs.Empty });

    private string Log => Get<RichTextBox>("richLogger").Text;

    private static JObject Entry(int id, string date, string action, string status, string user, bool read = false, string type = "MA5G_ENTRY") =>
        new JObject { ["Id"] = id, ["Date"] = date, ["Type"] = type, ["Action"] = action, ["Status"] = status, ["UserId"] = user, ["Read"] = read };

    /// <summary>
    /// Seeds a Sigma terminal's log: controls and user modifications of users 7 and 8 over three days.
    /// </summary>
    private static void SeedSigma(int port)
    {
        TerminalFile.Edit("127.0.0.1", port, state => state["Logs"] = new JArray(
            Entry(1, "20240101T080000", "LOG_ACTION_USER_MODIFICATION_COMPLETED", "ACTION_PASS", "7", true),
            Entry(2, "20240102T081500", "LOG_ACTION_USER_CONTROL_SUCCESSFUL", "ACTION_PASS", "7"),
            Entry(3, "20240102T090000", "LOG_ACTION_USER_CONTROL_SUCCESSFUL", "ACTION_FAIL", "8"),
            Entry(4, "20240103T170000", "LOG_ACTION_USER_CONTROL_SUCCESSFUL", "ACTION_PASS", "8")));
    }

    private void Open(int port, string protocol = "SIGMA")
    {
        Get<ComboBox>("comboAppProtocol").SelectedItem = protocol;
        Get<ComboBox>("comboHost").Text = "127.0.0.1";
        Get<NumericUpDown>("numPort").Value = port;
        Click("btnConnect_Click");
        Click("btnLogProxy_Click");
    }

    private void Filter(string type, Action set = null)
    {
        Get<ComboBox>("comboLogType").SelectedItem = type;
        set?.Invoke();
    }

    private IList<LocalLogEntry> Retrieve()
    {
        Click("btnLogsRetrieve_Click");
        return (IList<LocalLogEntry>)Get<DataGridView>("dataGridViewLogs").DataSource;
    }

    private string[] Ids() => Retrieve().Select(e => e.Id).ToArray();

    private static JArray Logs(int port) => (JArray)TerminalFile.Read("127.0.0.1", port)["Logs"];

    [Fact]
    public void RetrieveShowsTheLogsEachFilterMatches()
    {
        SeedSigma(22101);
        Open(22101);

        Filter("ALL");
        var all = Retrieve();
        Assert.Equal(new[] { "1", "2", "3", "4" }, all.Select(e => e.Id));
        Assert.Equal("20240102T081500", all[1].Date);
        Assert.Equal("LOG_ACTION_USER_CONTROL_SUCCESSFUL", all[1].Action);
        Assert.Equal("ACTION_PASS", all[1].Status);
        Assert.Equal("7", all[1].UserId);

        Filter("USER", () => Get<TextBox>("txtLogUserId").Text = "8");
        Assert.Equal(new[] { "3", "4" }, Ids());
        Filter("ACTION", () => Get<ComboBox>("comboLogActionType").SelectedItem = "USER_MODIFICATION_COMPLETED");
        Assert.Equal(new[] { "1" }, Ids());
        Filter("STATUS", () => Get<ComboBox>("comboLogActionStatus").SelectedItem = "ACTION_FAIL");
        Assert.Equal(new[] { "3" }, Ids());
        Filter("DATE", () => { Get<TextBox>("txtLogStartDate").Text = "20240102"; Get<TextBox>("txtLogEndDate").Text = "2024-01-02 23:59:59"; });
        Assert.Equal(new[] { "2", "3" }, Ids());
        Filter("ID", () => { Get<NumericUpDown>("numLogIdMax").Value = 3; Get<NumericUpDown>("numLogIdMin").Value = 2; });
        Assert.Equal(new[] { "2", "3" }, Ids());
        Filter("USER", () => Get<TextBox>("txtLogUserId").Text = "9");
        Assert.Empty(Ids());

        Filter("ALL");
        Get<CheckBox>("checkLogRead").CheckState = CheckState.Unchecked;
        Assert.Equal(new[] { "2", "3", "4" }, Ids());
        Get<CheckBox>("checkLogRead").CheckState = CheckState.Indeterminate;
        Get<NumericUpDown>("numLineOffset").Value = 1;
        Get<NumericUpDown>("numLinesOfLog").Value = 2;
        Assert.Equal(new[] { "2", "3" }, Ids());
    }

    [Fact]
    public void ALegacyTerminalPagesThroughItsLogWhateverTheFilter()
    {
        new Ralsalio.ValsaRen.Maci.Terminal().Connect(new Ralsalio.ValsaRen.Maci.TcpConnectionParameters("127.0.0.1", 22102), default);
        TerminalFile.Edit("127.0.0.1", 22102, state =>
        {
            state["TerminalType"] = "MA500";
            state["Descriptors"]["TX_PN"] = "ValsaRen_500";
            state["Logs"] = new JArray(
                Entry(1, "20240101T080000", "LOG_ACTION_NONE", "ACTION_PASS", "7", type: "MA2G_AUTHENTIFY_ENTRY"),
                Entry(2, "20240101T090000", "LOG_ACTION_NONE", "ACTION_FAIL", "8", type: "MA2G_IDENTIFY_ENTRY"),
                Entry(3, "20240101T100000", "LOG_ACTION_NONE", "ACTION_PASS", "9", type: "MA2G_BIO_EVENTS_ENTRY"));
        });
        Open(22102, "MA2G");

        Filter("USER", () => Get<TextBox>("txtLogUserId").Text = "7");
        Get<NumericUpDown>("numLineOffset").Value = 1;
        var entries = Retrieve();
        Assert.Equal(new[] { "IDENTIFICATION", "BIO_EVENT" }, entries.Select(e => e.Action));
        Assert.Equal(new[] { "ACTION_FAIL", "ACTION_PASS" }, entries.Select(e => e.Status));
        Assert.Equal(new[] { "8", "9" }, entries.Select(e => e.UserId));
        Assert.All(entries, e => Assert.Empty(e.Id));

        Get<NumericUpDown>("numLineOffset").Value = 0;
        Assert.Equal("AUTHENTICATION", Retrieve()[0].Action);

        Click("btnLogGetInfo_Click");
        Assert.Contains("There are 1 lines of Bio Events available. Current line index is 3.", Log);
    }

    [Fact]
    public void LogInformationShowsTheSigmaLogsSizeAndCapacity()
    {
        SeedSigma(22103);
        Open(22103);
        Filter("ALL");
        Click("btnLogGetInfo_Click");
        Assert.Contains("There are 4 stored log entries out of 100000.", Log);
    }

    [Fact]
    public void MarkReadMarksTheFilteredLogs()
    {
        SeedSigma(22104);
        Open(22104);
        Filter("USER", () => Get<TextBox>("txtLogUserId").Text = "8");
        Click("btnLogMarkRead_Click");
        Assert.Equal(new[] { true, false, true, true }, Logs(22104).Select(l => (bool)l["Read"]));
    }

    [Fact]
    public void DeleteErasesTheFilteredLogsThenAll()
    {
        SeedSigma(22105);
        Open(22105);
        Filter("USER", () => Get<TextBox>("txtLogUserId").Text = "7");
        Get<NumericUpDown>("numLinesOfLog").Value = 1;
        Click("btnLogDeleteFiltered_Click");
        Assert.Equal(new[] { 3, 4 }, Logs(22105).Select(l => (int)l["Id"]));
        Assert.Contains("terminals do not take into account the number of lines and offset", Log);

        Click("btnLogsDeleteAll_Click");
        Assert.Empty(Logs(22105));
    }
}

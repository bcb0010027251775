using System;
using System.Collections.Generic;
using System.Linq;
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
    /// <summary>
    /// Every test opens its own window, which Dispose closes.
    /// </summary>
    private FormMathDriver m_ui;

    public void Dispose() => m_ui.Form.Dispose();

    /// <summary>
    /// Entries default to unread and to the MA5G entry type.
    /// </summary>
    private static JObject Entry(int id, string date, string action, string status, string user, bool read = false, string type = "MA5G_ENTRY") =>
        new JObject { ["Id"] = id, ["Date"] = date, ["Type"] = type, ["Action"] = action, ["Status"] = status, ["UserId"] = user, ["Read"] = read };

    /// <summary>
    /// Opens the tab on a Sigma terminal whose log holds controls and user modifications of users 7
    /// and 8 over three days.
    /// </summary>
    private void OpenSigma(int port)
    {
        // Entry 1 alone is already read. User 7 owns entries 1 and 2, user 8 owns 3 and 4.
        Open(port, "SIGMA", state => state["Logs"] = new JArray(
            Entry(1, "20240101T080000", "LOG_ACTION_USER_MODIFICATION_COMPLETED", "ACTION_PASS", "7", true),
            Entry(2, "20240102T081500", "LOG_ACTION_USER_CONTROL_SUCCESSFUL", "ACTION_PASS", "7"),
            Entry(3, "20240102T090000", "LOG_ACTION_USER_CONTROL_SUCCESSFUL", "ACTION_FAIL", "8"),
            Entry(4, "20240103T170000", "LOG_ACTION_USER_CONTROL_SUCCESSFUL", "ACTION_PASS", "8")));
    }

    private void Open(int port, string protocol = "SIGMA", Action<JObject> terminal = null)
    {
        m_ui = new FormMathDriver("127.0.0.1", port, protocol, terminal);
        m_ui.Click("btnLogProxy_Click");
    }

    /// <summary>
    /// The filter type is chosen first, then the fields it uses are set.
    /// </summary>
    private void Filter(string type, Action set = null)
    {
        m_ui.Get<ComboBox>("comboLogType").SelectedItem = type;
        set?.Invoke();
    }

    private IList<LocalLogEntry> Retrieve()
    {
        m_ui.Click("btnLogsRetrieve_Click");
        return (IList<LocalLogEntry>)m_ui.Get<DataGridView>("dataGridViewLogs").DataSource;
    }

    private string[] Ids() => Retrieve().Select(e => e.Id).ToArray();

    private JArray Logs => (JArray)m_ui.State["Logs"];

    [Fact]
    public void RetrieveShowsTheLogsEachFilterMatches()
    {
        OpenSigma(22101);

        Filter("ALL");
        var all = Retrieve();
        Assert.Equal(new[] { "1", "2", "3", "4" }, all.Select(e => e.Id));
        Assert.Equal("20240102T081500", all[1].Date);
        Assert.Equal("LOG_ACTION_USER_CONTROL_SUCCESSFUL", all[1].Action);
        Assert.Equal("ACTION_PASS", all[1].Status);
        Assert.Equal("7", all[1].UserId);

        Filter("USER", () => m_ui.Get<TextBox>("txtLogUserId").Text = "8");
        Assert.Equal(new[] { "3", "4" }, Ids());
        Filter("ACTION", () => m_ui.Get<ComboBox>("comboLogActionType").SelectedItem = "USER_MODIFICATION_COMPLETED");
        Assert.Equal(new[] { "1" }, Ids());
        Filter("STATUS", () => m_ui.Get<ComboBox>("comboLogActionStatus").SelectedItem = "ACTION_FAIL");
        Assert.Equal(new[] { "3" }, Ids());
        // The date bounds accept both compact and dashed forms and are inclusive, so the whole of
        // 2 January gives entries 2 and 3.
        Filter("DATE", () => { m_ui.Get<TextBox>("txtLogStartDate").Text = "20240102"; m_ui.Get<TextBox>("txtLogEndDate").Text = "2024-01-02 23:59:59"; });
        Assert.Equal(new[] { "2", "3" }, Ids());
        // The identifier bounds are inclusive: 2 to 3 gives both.
        Filter("ID", () => { m_ui.Get<NumericUpDown>("numLogIdMax").Value = 3; m_ui.Get<NumericUpDown>("numLogIdMin").Value = 2; });
        Assert.Equal(new[] { "2", "3" }, Ids());
        Filter("USER", () => m_ui.Get<TextBox>("txtLogUserId").Text = "9");
        // A user with no entries yields an empty list, not null.
        Assert.Empty(Ids());

        Filter("ALL");
        // Unchecked keeps only unread entries, which drops entry 1.
        m_ui.Get<CheckBox>("checkLogRead").CheckState = CheckState.Unchecked;
        Assert.Equal(new[] { "2", "3", "4" }, Ids());
        // Indeterminate ignores the read flag. Offset 1 with 2 lines skips entry 1 and returns 2
        // and 3.
        m_ui.Get<CheckBox>("checkLogRead").CheckState = CheckState.Indeterminate;
        m_ui.Get<NumericUpDown>("numLineOffset").Value = 1;
        m_ui.Get<NumericUpDown>("numLinesOfLog").Value = 2;
        Assert.Equal(new[] { "2", "3" }, Ids());
    }

    [Fact]
    public void ALegacyTerminalPagesThroughItsLogWhateverTheFilter()
    {
        new Ralsalio.ValsaRen.Maci.Terminal().Connect(new Ralsalio.ValsaRen.Maci.TcpConnectionParameters("127.0.0.1", 22102), default);
        Open(22102, "MA2G", state =>
        {
            state["TerminalType"] = "MA500";
            state["Descriptors"]["TX_PN"] = "ValsaRen_500";
            state["Logs"] = new JArray(
                Entry(1, "20240101T080000", "LOG_ACTION_NONE", "ACTION_PASS", "7", type: "MA2G_AUTHENTIFY_ENTRY"),
                Entry(2, "20240101T090000", "LOG_ACTION_NONE", "ACTION_FAIL", "8", type: "MA2G_IDENTIFY_ENTRY"),
                Entry(3, "20240101T100000", "LOG_ACTION_NONE", "ACTION_PASS", "9", type: "MA2G_BIO_EVENTS_ENTRY"));
        });

        // The legacy terminal ignores the user filter and applies only the offset, so users 8 and
        // 9 come back.
        Filter("USER", () => m_ui.Get<TextBox>("txtLogUserId").Text = "7");
        m_ui.Get<NumericUpDown>("numLineOffset").Value = 1;
        var entries = Retrieve();
        // The action shown comes from the entry type, and legacy entries carry no identifier.
        Assert.Equal(new[] { "IDENTIFICATION", "BIO_EVENT" }, entries.Select(e => e.Action));
        Assert.Equal(new[] { "ACTION_FAIL", "ACTION_PASS" }, entries.Select(e => e.Status));
        Assert.Equal(new[] { "8", "9" }, entries.Select(e => e.UserId));
        Assert.All(entries, e => Assert.Empty(e.Id));

        m_ui.Get<NumericUpDown>("numLineOffset").Value = 0;
        Assert.Equal("AUTHENTICATION", Retrieve()[0].Action);

        m_ui.Click("btnLogGetInfo_Click");
        // Only the bio-event entries are counted: one of the three.
        Assert.Contains("There are 1 lines of Bio Events available. Current line index is 3.", m_ui.Log);
    }

    [Fact]
    public void LogInformationShowsTheSigmaLogsSizeAndCapacity()
    {
        OpenSigma(22103);
        Filter("ALL");
        m_ui.Click("btnLogGetInfo_Click");
        // The Sigma log reports its stored count against a capacity of 100000.
        Assert.Contains("There are 4 stored log entries out of 100000.", m_ui.Log);
    }

    [Fact]
    public void MarkReadMarksTheFilteredLogs()
    {
        OpenSigma(22104);
        Filter("USER", () => m_ui.Get<TextBox>("txtLogUserId").Text = "8");
        m_ui.Click("btnLogMarkRead_Click");
        // Marking read touches only user 8's entries 3 and 4. Entry 1 was already read and entry 2
        // stays unread.
        Assert.Equal(new[] { true, false, true, true }, Logs.Select(l => (bool)l["Read"]));
    }

    [Fact]
    public void DeleteErasesTheFilteredLogsThenAll()
    {
        OpenSigma(22105);
        Filter("USER", () => m_ui.Get<TextBox>("txtLogUserId").Text = "7");
        // Deleting ignores the line count: both of user 7's entries go despite the limit of 1, and
        // a warning is logged.
        m_ui.Get<NumericUpDown>("numLinesOfLog").Value = 1;
        m_ui.Click("btnLogDeleteFiltered_Click");
        Assert.Equal(new[] { 3, 4 }, Logs.Select(l => (int)l["Id"]));
        Assert.Contains("terminals do not take into account the number of lines and offset", m_ui.Log);

        m_ui.Click("btnLogsDeleteAll_Click");
        Assert.Empty(Logs);
    }
}

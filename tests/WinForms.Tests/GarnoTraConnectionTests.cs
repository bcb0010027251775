using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarnoTra;
using Security.Tests;
using Xunit;

/// <summary>
/// GarnoTra's Connection tab and log pane, driven as a user drives the window, against simulated
/// terminals at 127.0.0.1:260xx.
/// </summary>
public class GarnoTraConnectionTests
{
    /// <summary>
    /// A bare form is driven without a driver. Controls and handlers are reached by their field and
    /// method names, so renaming either fails only at run time.
    /// </summary>
    private readonly FormMath m_form = new FormMath();

    private T Get<T>(string field) =>
        (T)typeof(FormMath).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_form);

    private void Click(string handler) =>
        typeof(FormMath).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_form, new object[] { null, EventArgs.Empty });

    private string Log => Get<RichTextBox>("richLogger").Text;

    private TabControl Tabs => Get<TabControl>("tabController");

    private void Connect(string host, int port)
    {
        Get<ComboBox>("comboHost").Text = host;
        Get<NumericUpDown>("numPort").Value = port;
        Click("btnConnect_Click");
    }

    [Fact]
    public void ConnectShowsTheTerminalInformationAndTemplateFormats()
    {
        TerminalFile.Read("127.0.0.1", 26001);
        Connect("127.0.0.1", 26001);

        var info = (List<TerminalInfo>)Get<DataGridView>("dataGridViewTermInfo").DataSource;
        Assert.Contains(info, i => i.Descriptor == "Serial Number" && !string.IsNullOrEmpty(i.Content));
        Assert.NotEmpty(Get<ListBox>("listTemplateFormat").Items);
        Assert.True(Get<Button>("btnConfigProxy").Enabled);
        Assert.Contains("Successfully connected.", Log);
        Assert.NotEmpty(TerminalFile.Read("127.0.0.1", 26001));
    }

    [Fact]
    public void TheConnectionTypeSetsPortCertificatesAndHosts()
    {
        var type = Get<ComboBox>("comboCxType");
        type.SelectedItem = "TLS";
        // The TLS type presets port 11011 and enables the client certificate box. TCP restores
        // 11010 and disables it.
        Assert.Equal(11011, Get<NumericUpDown>("numPort").Value);
        Assert.True(Get<TextBox>("txtClientCert").Enabled);

        type.SelectedItem = "USB";
        Assert.False(Get<NumericUpDown>("numPort").Enabled);
        // Under USB the port is unused, and the host list becomes the enumerated USB devices.
        Assert.Equal(new ValsaRenDevice().EnumerateUsbDevice(), Get<ComboBox>("comboHost").Items.Cast<string>());

        type.SelectedItem = "TCP";
        Assert.Equal(11010, Get<NumericUpDown>("numPort").Value);
        Assert.False(Get<TextBox>("txtClientCert").Enabled);
    }

    [Fact]
    public void ResetDisconnects()
    {
        TerminalFile.Read("127.0.0.1", 26003);
        Connect("127.0.0.1", 26003);
        // The LogProxy tab is opened first so the reset can be seen to remove it and disable its
        // button.
        Click("btnLogProxy_Click");
        Click("btnReset_Click");

        Assert.False(Get<ValsaRenDevice>("m_maDevice").IsConnected);
        Assert.Null(Get<DataGridView>("dataGridViewTermInfo").DataSource);
        Assert.False(Get<Button>("btnLogProxy").Enabled);
        Assert.DoesNotContain(Get<TabPage>("pageLogProxy"), Tabs.TabPages.Cast<TabPage>());
    }

    [Fact]
    public void EachProxyButtonShowsAndHidesItsTab()
    {
        TerminalFile.Read("127.0.0.1", 26004);
        Connect("127.0.0.1", 26004);
        var page = Get<TabPage>("pageLogProxy");
        Assert.DoesNotContain(page, Tabs.TabPages.Cast<TabPage>());

        Click("btnLogProxy_Click");
        Assert.Contains(page, Tabs.TabPages.Cast<TabPage>());
        Assert.Equal("Delete LogProxy", Get<Button>("btnLogProxy").Text);

        Click("btnLogProxy_Click");
        Assert.DoesNotContain(page, Tabs.TabPages.Cast<TabPage>());
        Assert.Equal("Create LogProxy", Get<Button>("btnLogProxy").Text);
    }

    [Fact]
    public void TheTlsKeyLogOptionWritesTheSessionKeysToSslKeyLogFile()
    {
        string keylog = Path.Combine(TerminalFile.Folder, "keylog-26005.txt");
        // The variable is process-wide. The finally block clears it so later tests do not write
        // key logs.
        Environment.SetEnvironmentVariable("SSLKEYLOGFILE", keylog);
        try
        {
            var option = Get<CheckBox>("checkBoxTlsKeylog");
            Get<ComboBox>("comboCxType").SelectedItem = "TCP";
            // The key-log option is enabled only for a TLS connection type, here FactoryTls.
            Assert.False(option.Enabled);

            Get<ComboBox>("comboCxType").SelectedItem = "FactoryTls";
            Assert.True(option.Enabled);
            option.Checked = true;
            Connect("127.0.0.1", 26005);
            // The key log is read only after the reset has closed the session.
            Click("btnReset_Click");

            Assert.Contains("CLIENT_RANDOM", File.ReadAllText(keylog));
        }
        finally
        {
            Environment.SetEnvironmentVariable("SSLKEYLOGFILE", null);
        }
    }

    [Fact]
    public void AHostThatIsNotThereLogsTheFailure()
    {
        TerminalFile.Read("127.0.0.1", 26006);
        Connect("terminal.invalid", 26006);

        Assert.Contains("Failed to connect to the terminal.", Log);
        Assert.Null(Get<DataGridView>("dataGridViewTermInfo").DataSource);
        Assert.False(Get<Button>("btnLogProxy").Enabled);
    }

    [Fact]
    public void TheLogPaneFiltersByLevelAndClears()
    {
        TerminalFile.Read("127.0.0.1", 26007);
        // At ERROR level the successful connection's info line is filtered out, but the failure
        // still shows.
        Get<ComboBox>("comboBoxLogLevel").SelectedItem = "ERROR";
        Connect("127.0.0.1", 26007);
        Connect("terminal.invalid", 26007);

        Assert.DoesNotContain("Successfully connected.", Log);
        Assert.Contains("Failed to connect to the terminal.", Log);

        Click("btnClearLog_Click");
        Assert.Equal(string.Empty, Log);
    }

    [Fact]
    public void ConnectedHostsComeFirstInTheHostList()
    {
        TerminalFile.Read("127.0.0.1", 26008);
        Connect("127.0.0.1", 26008);
        Connect("localhost", 26008);
        Connect("127.0.0.1", 26008);
        // A host is added only after a successful connection. Reconnecting does not duplicate it,
        // and a failing host is never listed.
        Connect("terminal.invalid", 26008);

        // Switching the type back to TLS shows that the host list survives a change of connection
        // type.
        Get<ComboBox>("comboCxType").SelectedItem = "TLS";
        var hosts = Get<ComboBox>("comboHost").Items.Cast<string>().ToList();
        Assert.Equal(new[] { "127.0.0.1", "localhost" }, hosts.Take(2));
        Assert.DoesNotContain("terminal.invalid", hosts);
    }
}

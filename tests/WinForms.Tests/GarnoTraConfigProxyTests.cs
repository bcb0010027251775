using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ralsalio.ValsaRen.Maci;
using Security.Tests;
using Xunit;

/// <summary>
/// GarnoTra's ConfigProxy tab and the TLS securisation steps against simulated terminals at
/// 127.0.0.1:231xx (TLS: 127.0.0.23:11010, as the reconnection swaps 11010 and 11011).
/// </summary>
public class GarnoTraConfigProxyTests
{
    /// <summary>
    /// Each test uses its own port, so no test sees terminal state written by another. The click
    /// opens the ConfigProxy tab, which also fills its fields from the terminal.
    /// </summary>
    private static FormMathDriver WithConfigProxy(int port)
    {
        var window = new FormMathDriver("127.0.0.1", port);
        window.Click("btnConfigProxy_Click");
        return window;
    }

    private static void AddKey(FormMathDriver window, string key, string value)
    {
        window.Get<TextBox>("txtRegKeyName").Text = key;
        window.Get<TextBox>("txtRegKeyValue").Text = value;
        window.Click("btnCfgAddKey_Click");
    }

    /// <summary>
    /// The cast assumes the grid is bound to a list of name/value pairs. Binding it to any other
    /// type makes every grid assertion throw.
    /// </summary>
    private static List<KeyValuePair<string, string>> Grid(FormMathDriver window) =>
        (List<KeyValuePair<string, string>>)window.Get<DataGridView>("dataGridViewRegKeys").DataSource;

    [Fact]
    public void AllRegistryKeysAreReadIntoTheGrid()
    {
        var window = WithConfigProxy(23101);
        window.Click("btnCfgGetAllKeys_Click");

        Assert.Contains(new KeyValuePair<string, string>("in_channel.primary_port", "11010"), Grid(window));
        Assert.Contains(new KeyValuePair<string, string>("/adm/remote management TCP/enabled", "1"), Grid(window));
    }

    [Fact]
    public void TheListedKeysAreWrittenAndReadBackAndAnUnknownKeyReportsItsError()
    {
        var window = WithConfigProxy(23102);
        AddKey(window, "in_channel.profile_id", "1");
        AddKey(window, "/sslprofile/profile0/name", "SSL_SRV");
        window.Click("btnCfgSetKeys_Click");
        Assert.Equal("1", (string)window.State["RegistryKeys"]["in_channel.profile_id"]);
        Assert.Equal("SSL_SRV", (string)window.State["RegistryKeys"]["/sslprofile/profile0/name"]);

        // The terminal's state is changed behind the window, so seeing "0" in the grid proves that
        // Get reads from the terminal and not from the local table.
        TerminalFile.Edit("127.0.0.1", 23102, state => state["RegistryKeys"]["in_channel.profile_id"] = "0");
        window.Click("btnCfgGetKeys_Click");
        Assert.Contains(new KeyValuePair<string, string>("in_channel.profile_id", "0"), Grid(window));

        // The unknown key stays in the table with the valid ones. Reading reports it per key,
        // while setting fails the whole call and stores nothing.
        AddKey(window, "no.such.key", "x");
        window.Click("btnCfgGetKeys_Click");
        Assert.Contains("occurred with key no.such.key", window.Log);
        window.Click("btnCfgSetKeys_Click");
        Assert.Contains("Error STATUS_ERROR during parameters setting.", window.Log);
        Assert.Null(window.State["RegistryKeys"]["no.such.key"]);
    }

    [Fact]
    public void RowsOfTheLocalKeyTableAreEditedDeletedAndCleared()
    {
        var window = WithConfigProxy(23103);
        AddKey(window, "a", "1");
        AddKey(window, "b", "2");
        // Adding a name that is already listed replaces its value instead of adding a row.
        AddKey(window, "a", "3");
        // The rows are sorted before comparing because the test does not fix the grid's row order.
        Assert.Equal(new[] { "a=3", "b=2" }, Grid(window).Select(row => row.Key + "=" + row.Value).OrderBy(row => row));

        window.Get<TextBox>("txtRegKeyName").Text = "b";
        // Only the name box is filled, because deletion matches on the key name.
        window.Click("btnCfgDelKey_Click");
        Assert.Single(Grid(window));
        window.Click("btnClearParamList_Click");
        Assert.Empty(Grid(window));
    }

    [Fact]
    public void TheDateTimeAndTimeZoneAreSetFromTheTerminalsZoneList()
    {
        var window = WithConfigProxy(23104);
        var zones = window.Get<ComboBox>("comboPredefinedTZ");
        Assert.Contains("Europe/Paris", zones.Items.Cast<string>());
        zones.SelectedItem = "Europe/Paris";
        window.Click("btnDateTime_Click");

        var settings = window.State["DateTimeSettings"];
        Assert.Equal("Europe/Paris", (string)settings["TimeZone"]["PredefinedTimeZone"]);
        // Only the date part is compared, since the time moves on between the click and the check.
        Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd"), (string)settings["DateTime"]);
    }

    [Fact]
    public void IpSettingsOfAChannelAreSetAndReadBackAndABadAddressIsRefused()
    {
        var window = WithConfigProxy(23105);
        window.Get<TextBox>("txtIPHost").Text = "192.168.1.20/24";
        window.Get<TextBox>("txtIPGateway").Text = "192.168.1.1";
        window.Get<TextBox>("txtIPDNS").Text = "192.168.1.2,192.168.1.3";
        window.Click("btnSetIPSettings_Click");

        IIpSettings settings = window.Device.RetrieveIpSettings().Single(s => s.GetIpVersion() == IpVersion.IPv4);
        Assert.Equal(IpChannel.Ethernet, settings.GetIpChannel());
        // The prefix length is stored as a dotted mask: /24 becomes 255.255.255.0. The two DNS
        // servers are split on the comma.
        Assert.Equal(new[] { "192.168.1.20", "255.255.255.0", "192.168.1.1", "192.168.1.2", "192.168.1.3" },
            new[] { settings.GetIpAddress(), settings.GetNetMaskOrPrefixLength(), settings.GetGatewayAddress(), settings.GetPreferredDnsAddress(), settings.GetAlternateDnsAddress() });
        Assert.False(settings.GetIsDhcpMode());
        // Closing and reopening the tab reloads the fields from the terminal. The mask is shown
        // again as the "/24" prefix.
        window.Click("btnConfigProxy_Click");
        window.Click("btnConfigProxy_Click");
        Assert.Equal("192.168.1.20/24", window.Get<TextBox>("txtIPHost").Text);
        Assert.Equal("192.168.1.2,192.168.1.3", window.Get<TextBox>("txtIPDNS").Text);

        // A gateway of the other IP version does not match the host, so the form refuses it. The
        // field turns red and the terminal keeps the earlier gateway.
        window.Get<TextBox>("txtIPGateway").Text = "fe80::1";
        window.Click("btnSetIPSettings_Click");
        Assert.Contains("There are invalid or inconsistent parameters", window.Log);
        Assert.Equal(Color(window), System.Drawing.Color.Red);
        Assert.Contains("192.168.1.1", window.State["IpSettings"].ToString());
    }

    private static System.Drawing.Color Color(FormMathDriver window) => window.Get<TextBox>("txtIPGateway").ForeColor;

    [Fact]
    public void MobileNetworkSettingsAreSetAndReadBack()
    {
        // The state is seeded before connecting. The extra peripheral and the stored access point
        // name are what the mobile network fields are filled from.
        var window = new FormMathDriver("127.0.0.1", 23106, "SIGMA", state =>
        {
            state["Peripherals"] = new Newtonsoft.Json.Linq.JArray("Ethernet", "GprsClient");
            state["MobileNetworkSettings"] = new Newtonsoft.Json.Linq.JObject { ["AccessPointName"] = "apn.old" };
        });
        window.Click("btnConfigProxy_Click");
        Assert.Equal("apn.old", window.Get<TextBox>("txtAccessPointName").Text);
        window.Get<TextBox>("txtAccessPointName").Text = "internet.example";
        window.Get<TextBox>("txtUsername").Text = "user";
        window.Click("btnSetMobileNetwork_Click");

        IMobileNetworkSettings settings = window.Device.RetrieveMobileNetworkSettings();
        Assert.Equal("internet.example", settings.GetAccessPointName());
        Assert.Equal("user", (string)window.State["MobileNetworkSettings"]["Username"]);
    }

    [Theory]
    [InlineData("MA2G")]
    [InlineData("SIGMA")]
    public void TheConnectionIsSecuredStepByStepThenPlainTcpIsRefused(string protocol)
    {
        // Each protocol gets its own host, so securing the terminal in one case never affects the
        // other case.
        string host = protocol == "MA2G" ? "127.0.0.23" : "127.0.0.24";
        string certificate = Path.Combine(TerminalFile.Folder, "terminal-" + protocol + ".p12");
        // One file serves as terminal certificate, client CA and client certificate.
        File.WriteAllText(certificate, "certificate");
        // The test starts on plain TCP at 11010. The load-certificate button stays off until the
        // preparation step.
        var window = new FormMathDriver(host, 11010, protocol);
        Assert.False(window.Get<Button>("btnSecLoadCert").Enabled);

        // Preparation enables loading the certificate. Reconnecting stays off until a certificate
        // is loaded.
        window.Click("btnSecPreparation_Click");
        Assert.True(window.Get<Button>("btnSecLoadCert").Enabled);
        Assert.False(window.Get<Button>("btnSecReconnect").Enabled);
        window.Get<TextBox>("txtTerminalCert").Text = certificate;
        window.Get<TextBox>("txtClientCA").Text = certificate;
        window.Get<TextBox>("txtTerminalCertPass").Text = "passphrase";
        window.Click("btnSecLoadCert_Click");
        Assert.Contains("Secured connection enabled.", window.Log);
        Assert.True(window.Get<Button>("btnSecReconnect").Enabled);

        window.Get<TextBox>("txtClientCert").Text = certificate;
        window.Click("btnSecReconnect_Click");
        Assert.Contains("Reconnection secured successfully.", window.Log);
        // The secured reconnection moves the window to port 11011.
        Assert.Equal(11011, window.Get<NumericUpDown>("numPort").Value);

        // Preparing again, now over TLS, is what enables disabling plain TCP.
        window.Click("btnSecPreparation_Click");
        Assert.True(window.Get<Button>("btnSecDisableTCP").Enabled);
        window.Click("btnSecDisableTCP_Click");
        Assert.Contains("Unsecure connection disabled.", window.Log);

        // A fresh window is used so the failure comes from the terminal refusing plain TCP, not
        // from the existing session.
        var plain = new FormMathDriver(host, 11010, protocol);
        Assert.Contains("Failed to connect to the terminal.", plain.Log);
    }
}

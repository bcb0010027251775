using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Ralsalio.ValsaRen.Maci;
using Security.Tests;
using Xunit;

/// <summary>
/// GarnoTra's Terminal tab against simulated terminals at 127.0.0.1:230xx.
/// </summary>
public class GarnoTraTerminalTabTests
{
    /// <summary>
    /// Names carry the test's port so files written into the shared terminal folder do not collide.
    /// </summary>
    private static string TempFile(string name, byte[] contents)
    {
        string path = Path.Combine(TerminalFile.Folder, name);
        File.WriteAllBytes(path, contents);
        return path;
    }

    [Fact]
    public void PingRebootAndCancelReachTheTerminal()
    {
        var window = new FormMathDriver("127.0.0.1", 23001);
        window.Click("btnPing_Click");
        window.Click("btnReboot_Click");
        window.Click("btnCancelOperation_Click");

        Assert.Contains("Ping successful.", window.Log);
        Assert.Contains("Operation canceled.", window.Log);
        Assert.Equal(1, (int)window.State["RebootCount"]);
        Assert.True((bool)window.State["BioCancelRequested"]);
    }

    [Fact]
    public void TheFirmwareIsLoadedWithItsProgressAndAFileOfTheOtherGenerationIsRefused()
    {
        // These descriptor and peripheral values are what enable the software update button
        // checked below.
        var window = new FormMathDriver("127.0.0.1", 23002, "SIGMA", state =>
        {
            state["Descriptors"] = new Newtonsoft.Json.Linq.JObject { ["TX_PN"] = "293638843" };
            state["Peripherals"] = new Newtonsoft.Json.Linq.JArray("Ethernet", "CAP_MULTIFINGER");
        });
        Assert.True(window.Get<Button>("btnUpdateSoft").Enabled);
        // 10000 bytes cycling through 0–255, large enough to report progress before completion.
        byte[] firmware = Enumerable.Range(0, 10000).Select(i => (byte)i).ToArray();
        string file = TempFile("firmware-23002.bin", firmware);

        Assert.True(window.Device.UpdateSoftware(file, FirmwareFileFormat.MA5G_FIRMWARE_FILE_FORMAT, false));
        // Progress is logged with one decimal, both at an intermediate step and at the end.
        Assert.Contains("Upload progress: 41.0%", window.Log);
        Assert.Contains("Upload progress: 100.0%", window.Log);
        // The terminal records the SHA-256 of what it received as uppercase hex, so this proves
        // the whole file arrived intact.
        Assert.Equal(BitConverter.ToString(SHA256.Create().ComputeHash(firmware)).Replace("-", ""), (string)window.State["FirmwareHash"]);

        // An MA2G-format file is refused by this Sigma terminal: the call returns false and logs
        // the failure.
        Assert.False(window.Device.UpdateSoftware(file, FirmwareFileFormat.MA2G_FIRMWARE_FILE_FORMAT, false));
        Assert.Contains("UpdateSoftware failed", window.Log);
    }

    [Fact]
    public void AFactoryResetPutsBackTheChosenSettingsOnly()
    {
        var window = new FormMathDriver("127.0.0.1", 23003, "SIGMA", state =>
        {
            // Only CONFIGURATION_PARAMETERS is reset, so the custom registry key goes while the
            // licence stays.
            state["RegistryKeys"] = new Newtonsoft.Json.Linq.JObject { ["comm_channels_state.TCP"] = "1", ["custom"] = "x" };
            state["Licenses"] = new Newtonsoft.Json.Linq.JArray("FACE");
        });
        var list = window.Get<ListBox>("listFactorySettings");
        // SSL_COMPONENTS is offered only on the MA2G protocol, as the next test shows.
        Assert.DoesNotContain("SSL_COMPONENTS", list.Items.Cast<string>());
        list.SelectedItems.Add("CONFIGURATION_PARAMETERS");
        window.Click("btnFactoryReset_Click");

        Assert.Contains("Settings reset to factory defaults.", window.Log);
        Assert.False(window.State["RegistryKeys"].ToObject<System.Collections.Generic.Dictionary<string, string>>().ContainsKey("custom"));
        Assert.Equal("FACE", (string)window.State["Licenses"][0]);
    }

    [Fact]
    public void TheFactoryResetChoicesDependOnTheProtocol()
    {
        var legacy = new FormMathDriver("127.0.0.1", 23004, "MA2G");
        Assert.Equal(new[] { "CONFIGURATION_PARAMETERS", "USER_DB", "CRYPTO_KEYS", "SSL_COMPONENTS" },
            legacy.Get<ListBox>("listFactorySettings").Items.Cast<string>());
    }

    [Fact]
    public void AHardResetKeepsTheNetworkSettingsUnlessEthernetIsChosen()
    {
        // A hard reset wipes licences but keeps the Ethernet settings and TX_PN unless ETHERNET is
        // selected.
        var window = new FormMathDriver("127.0.0.1", 23005, "SIGMA", state =>
        {
            state["Licenses"] = new Newtonsoft.Json.Linq.JArray("FACE");
            state["IpSettings"] = Newtonsoft.Json.Linq.JArray.Parse("[{ 'Channel': 'Ethernet', 'Version': 'IPv4', 'IpAddress': '10.0.0.9' }]");
            state["Descriptors"] = new Newtonsoft.Json.Linq.JObject { ["TX_PN"] = "293719304" };
        });
        Assert.True(window.Get<Button>("btnHardReset").Enabled);
        window.Click("btnHardReset_Click");
        Assert.Empty(window.State["Licenses"]);
        Assert.Equal("10.0.0.9", (string)window.State["IpSettings"][0]["IpAddress"]);
        Assert.Equal("293719304", (string)window.State["Descriptors"]["TX_PN"]);

        // With ETHERNET selected, the second hard reset clears the IP settings too.
        window.Get<ListBox>("listFactorySettings").SelectedItems.Add("ETHERNET");
        window.Click("btnHardReset_Click");
        Assert.Contains("Terminal fully hard reset", window.Log);
        Assert.DoesNotContain("10.0.0.9", window.State["IpSettings"].ToString());
    }

    [Fact]
    public void LicenceFilesAreAddedAndListed()
    {
        var window = new FormMathDriver("127.0.0.1", 23006);
        // Licences are one per line; the trailing newline adds no empty entry, so two are listed.
        window.Device.AddLicenses(TempFile("licences-23006.txt", System.Text.Encoding.UTF8.GetBytes("FACE\nMULTI_FINGER\n")));
        window.Click("btnGetLicense_Click");

        Assert.Equal(new[] { "FACE", "MULTI_FINGER" }, window.Get<ListBox>("listLicense").Items.Cast<string>());
        Assert.Equal(2, window.State["Licenses"].Count());
    }

    [Fact]
    public void TheTerminalAnswersAnAuthenticationChallengeWithItsKey()
    {
        var window = new FormMathDriver("127.0.0.1", 23007, "SIGMA", state => state["Descriptors"] = new Newtonsoft.Json.Linq.JObject { ["TX_PN"] = "293777398" });
        Assert.True(window.Get<GroupBox>("groupBoxAuthenticity").Enabled);
        Assert.True(window.Get<Button>("btnUpdateSoft").Enabled);
        window.Get<TextBox>("txtAuthChallenge").Text = "0A0B0C";
        window.Click("btnAuthenticateTerminal_Click");
        string reply = window.Get<TextBox>("txtAuthResponse").Text;

        // The key is changed in the stored terminal state while the window stays open. A different
        // reply to the same challenge shows the response depends on the key.
        TerminalFile.Edit("127.0.0.1", 23007, state => state["AuthenticationKey"] = "another key");
        window.Click("btnAuthenticateTerminal_Click");

        Assert.Equal(64, reply.Length);
        Assert.NotEqual(reply, window.Get<TextBox>("txtAuthResponse").Text);
    }

    [Fact]
    public void TheSecurityStateCheckBoxSetsConfidentialThenStandard()
    {
        var window = new FormMathDriver("127.0.0.1", 23008);
        var box = window.Get<CheckBox>("checkBoxSecurityState");
        Assert.Equal(CheckState.Unchecked, box.CheckState);

        // Each click flips the terminal's state. The box ends unchecked and enabled after the
        // second click.
        window.ClickOn(box);
        Assert.Equal("CONFIDENTIAL", (string)window.State["SecurityState"]);

        window.ClickOn(box);
        Assert.Equal("STANDARD", (string)window.State["SecurityState"]);
        Assert.Equal(CheckState.Unchecked, box.CheckState);
        Assert.True(box.Enabled);
    }
}

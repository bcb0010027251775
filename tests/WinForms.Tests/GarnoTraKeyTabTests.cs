using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Security.Tests;
using Xunit;

/// <summary>
/// GarnoTra's KeyManagement tab, driven as a user drives the window, against simulated terminals
/// at 127.0.0.1:241xx.
/// </summary>
public class GarnoTraKeyTabTests : IDisposable
{
    private const string Host = "127.0.0.1";
    /// <summary>
    /// A fixed start makes the stored validity dates exact strings to compare.
    /// </summary>
    private static readonly DateTime Start = new DateTime(2026, 1, 1, 8, 0, 0);

    private FormMathDriver m_window;

    public void Dispose() => m_window?.Form.Dispose();

    private T Get<T>(string field) => m_window.Get<T>(field);

    private void Click(string handler) => m_window.Click(handler);

    private string Log => m_window.Log;

    /// <summary>
    /// Connects to the terminal, opens the KeyManagement tab and sets the validity dates.
    /// </summary>
    private void Open(int port, bool endDate = true)
    {
        m_window = new FormMathDriver(Host, port);
        Click("btnKeyMgt_Click");
        Get<DateTimePicker>("dateKeyValidityStart").Value = Start;
        // The end date is set even when the box is off. The box alone decides whether an end date
        // is sent.
        Get<CheckBox>("checkKeyEndDate").Checked = endDate;
        Get<DateTimePicker>("dateKeyValidityEnd").Value = Start.AddYears(1);
    }

    private static JToken[] Keys(int port, string family) =>
        (TerminalFile.Read(Host, port)["Keys"] ?? new JArray()).Where(k => (string)k["Family"] == family).ToArray();

    private void AddDesfire(string id, bool aes)
    {
        Get<ComboBox>("comboKeyDesfireId").SelectedItem = id;
        Get<RadioButton>("radioKeyDesfireAES").Checked = aes;
        // Both radios are set, so the chosen cipher never depends on the previous state.
        Get<RadioButton>("radioKeyDesfire3DES").Checked = !aes;
        Get<TextBox>("txtKeyDesfireKey").Text = "00112233445566778899AABBCCDDEEFF";
        Click("btnKeyAddDesfire_Click");
    }

    [Fact]
    public void DesfireKeysAreStagedThenLoadedUnderTheIdsOfTheirCipher()
    {
        Open(24101);
        AddDesfire("MASTER_PICC", true);
        AddDesfire("FILE_READ", false);
        Assert.Equal("2", Get<Label>("lblKeyNbDesfire").Text);

        Click("btnKeyLoadDesfire_Click");

        // Loading empties the staged list.
        Assert.Equal("0", Get<Label>("lblKeyNbDesfire").Text);
        Assert.Contains("DESFire key(s) loaded.", Log);
        JToken[] keys = Keys(24101, "DESFIRE");
        // The stored id depends on both the key role and its cipher.
        Assert.Equal(new[] { 262402u, 131334u }, keys.Select(k => (uint)k["Id"]));
        Assert.Equal(new[] { "AES", "TRIPLE_DES" }, keys.Select(k => (string)k["Cipher"]));
        Assert.Equal("20260101T080000", (string)keys[0]["ValidityStartDate"]);
        Assert.Equal("20270101T080000", (string)keys[0]["ValidityEndDate"]);
    }

    [Fact]
    public void AKeyOfTheWrongLengthIsRefusedByTheForm()
    {
        Open(24102);
        Get<ComboBox>("comboKeyDesfireId").SelectedItem = "MASTER_APP";
        // 30 hex digits make 15 bytes, one short of a 16-byte key. The key is marked red and not
        // staged, so the load finds nothing.
        Get<TextBox>("txtKeyDesfireKey").Text = "00112233445566778899AABBCCDDEE";
        Click("btnKeyAddDesfire_Click");
        Click("btnKeyLoadDesfire_Click");

        Assert.Equal(System.Drawing.Color.Red, Get<TextBox>("txtKeyDesfireKey").ForeColor);
        Assert.Contains("Invalid DesFire key entered.", Log);
        Assert.Contains("No DESFire key to be loaded.", Log);
        Assert.Empty(Keys(24102, "DESFIRE"));
    }

    [Fact]
    public void MifareKeysLoadBothKeysOfEachSector()
    {
        Open(24103);
        foreach (int sector in new[] { 1, 2 })
        {
            Get<NumericUpDown>("numKeyMifareSector").Value = sector;
            // The sector number ends each key, keeping every sector's 6-byte keys distinct.
            Get<TextBox>("txtKeyMifareA").Text = "A0A1A2A3A4A" + sector;
            Get<TextBox>("txtKeyMifareB").Text = "B0B1B2B3B4B" + sector;
            Click("btnKeyAddMifare_Click");
        }
        Click("btnKeyLoadMifare_Click");

        JToken[] keys = Keys(24103, "MIFARE");
        Assert.Equal(new[] { 1u, 2u }, keys.Select(k => (uint)k["Id"]));
        // The second sector holds its A key, then its B key.
        Assert.Equal(new[] { "A0A1A2A3A4A2", "B0B1B2B3B4B2" }, keys[1]["Values"].Select(v => (string)v));
        Assert.Equal("ALGO_CRYPTO1", (string)keys[1]["Cipher"]);
    }

    [Fact]
    public void IclassKeysLoadByPage()
    {
        Open(24104);
        foreach (int page in new[] { 3, 4 })
        {
            Get<NumericUpDown>("numKeyIclassPage").Value = page;
            Get<TextBox>("txtKeyIclass1").Text = "000102030405060" + page;
            Get<TextBox>("txtKeyIclass2").Text = "101112131415161" + page;
            Click("btnKeyAddIclass_Click");
        }
        Click("btnKeyLoadIclass_Click");

        Assert.Equal(new[] { 3u, 4u }, Keys(24104, "ICLASS").Select(k => (uint)k["Id"]));
    }

    [Fact]
    public void RsaKeysLoadByIndex()
    {
        Open(24105);
        foreach (int index in new[] { 0, 1 })
        {
            Get<NumericUpDown>("numKeyRSAIndex").Value = index;
            // 128 hex digits give a 64-byte private exponent and 256 give a 128-byte modulus. The
            // public exponent is stored as Values[1].
            Get<TextBox>("txtKeyRSAPrivate").Text = new string('7', 128);
            Get<TextBox>("txtKeyRSAPublic").Text = "010001";
            Get<TextBox>("txtKeyRSAModulo").Text = new string('C', 256);
            Click("btnKeyAddRSA_Click");
        }
        Click("btnKeyLoadRSA_Click");

        JToken[] keys = Keys(24105, "RSA");
        Assert.Equal(new[] { 0u, 1u }, keys.Select(k => (uint)k["Id"]));
        Assert.Equal("010001", (string)keys[0]["Values"][1]);
    }

    [Fact]
    public void AesKeysLoadInTheirSlot()
    {
        Open(24106);
        Get<ComboBox>("comboKeyAesId").SelectedItem = "AES";
        // Both values are staged under the same id. Only one key is stored, holding the last
        // value.
        foreach (string value in new[] { "000102030405060708090A0B0C0D0E0F", "F0F1F2F3F4F5F6F7F8F9FAFBFCFDFEFF" })
        {
            Get<TextBox>("txtAesValue").Text = value;
            Click("btnKeyAddAES_Click");
        }
        Click("btnKeyLoadAES_Click");

        JToken key = Keys(24106, "AES").Single();
        Assert.Equal(20u, (uint)key["Id"]);
        Assert.Equal("F0F1F2F3F4F5F6F7F8F9FAFBFCFDFEFF", (string)key["Values"][0]);
    }

    [Fact]
    public void SeosKeysLoadUnderTheirTerminalIdsAndWithoutAnEndDate()
    {
        // With no end date the terminal stores an empty end date.
        Open(24107, endDate: false);
        foreach (string id in new[] { "SEOS_ENC", "SEOS_AUTH" })
        {
            Get<ComboBox>("comboKeySEOSId").SelectedItem = id;
            Get<TextBox>("txtKeySEOSKey").Text = "00112233445566778899AABBCCDDEEFF";
            Click("btnKeyAddSEOS_Click");
        }
        Click("btnKeyLoadSEOS_Click");

        JToken[] keys = Keys(24107, "SEOS");
        Assert.Equal(new[] { 0x11u, 0x13u }, keys.Select(k => (uint)k["Id"]));
        Assert.Equal("", (string)keys[0]["ValidityEndDate"]);
    }

    [Fact]
    public void AnEndDateBeforeTheStartIsRefusedByTheTerminalAndTheStagedKeysAreDropped()
    {
        Open(24108);
        // The end date is a day before the start. The terminal refuses it and echoes both dates in
        // its message.
        Get<DateTimePicker>("dateKeyValidityEnd").Value = Start.AddDays(-1);
        AddDesfire("MASTER_APP", true);
        Click("btnKeyLoadDesfire_Click");

        Assert.Contains("Exception in MACI process : Invalid validity dates 20260101T080000 - 20251231T080000", Log);
        Assert.Empty(Keys(24108, "DESFIRE"));
        // Staged keys are dropped even when loading fails, so a second load finds nothing.
        Click("btnKeyLoadDesfire_Click");
        Assert.Contains("No DESFire key to be loaded.", Log);
    }

    [Fact]
    public void ResetRemovesTheChosenContactlessKeysOnly()
    {
        Open(24109);
        AddDesfire("MASTER_APP", true);
        Click("btnKeyLoadDesfire_Click");
        Get<TextBox>("txtKeyMifareA").Text = "A0A1A2A3A4A5";
        Get<TextBox>("txtKeyMifareB").Text = "B0B1B2B3B4B5";
        Click("btnKeyAddMifare_Click");
        Click("btnKeyLoadMifare_Click");

        // Only the DESFire family is chosen, so the MIFARE key must survive the reset.
        Get<ListBox>("listKeyResetKeys").SelectedItem = "DESFIRE";
        Click("btnKeyResetContactless_Click");

        Assert.Contains("Contactless keys reset to default values.", Log);
        Assert.Empty(Keys(24109, "DESFIRE"));
        Assert.Single(Keys(24109, "MIFARE"));
    }

    [Fact]
    public void APassphraseIsChangedThenReset()
    {
        Open(24110);
        Get<ComboBox>("comboPassphraseId").SelectedItem = "PROFILE1";
        Get<TextBox>("txtPassphraseValue").Text = "s3cret";

        Click("btnPassphraseChange_Click");
        Assert.Equal("s3cret", (string)TerminalFile.Read(Host, 24110)["Passphrases"]["PASSPHRASE_ID_PROFILE1"]);

        Click("btnPassphraseReset_Click");
        // Resetting removes the passphrase entry rather than storing an empty value.
        Assert.Null(TerminalFile.Read(Host, 24110)["Passphrases"]["PASSPHRASE_ID_PROFILE1"]);
    }
}

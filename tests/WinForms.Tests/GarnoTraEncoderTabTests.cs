/*
 * Tests the card encoder tab the way a user works the window: fields are set and click handlers
 * are called by name. Each test runs against a simulated terminal whose JSON state holds the card
 * on the reader and the loaded DESFire keys. Open builds the window, seeds that state and opens
 * the encoder tab; profiles are then assembled with the helpers and written or read, and the Card
 * state and the window's log show the result. Every test uses its own port so terminal state never
 * crosses tests, and Dispose closes the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

/// <summary>
/// GarnoTra's Card Encoder tab, driven as a user drives the window, against simulated terminals at
/// 127.0.0.1:242xx with a card on their reader.
/// </summary>
public class GarnoTraEncoderTabTests : IDisposable
{
    private const string Host = "127.0.0.1";

    /// <summary>
    /// Created by Open, so each test must call Open before using Get, Click or Card.
    /// </summary>
    private FormMathDriver m_window;

    public void Dispose() => m_window?.Form.Dispose();

    private T Get<T>(string field) => m_window.Get<T>(field);

    private void Click(string handler) => m_window.Click(handler);

    /// <summary>
    /// The Card node of the terminal state, read again on each access so it reflects the latest
    /// write or erase.
    /// </summary>
    private JToken Card => m_window.State["Card"];

    /// <summary>
    /// A card of the type on the reader and the DESFire keys of the given ids loaded; the window
    /// connected with the protocol and its encoder created.
    /// </summary>
    private void Open(int port, string cardType, string protocol = "SIGMA", params int[] desfireKeys)
    {
        m_window = new FormMathDriver(Host, port, protocol, state =>
        {
            // A null card type leaves the reader empty; otherwise the card has a fixed serial and
            // user id 1001, which the info test checks.
            state["Card"] = cardType == null ? null : new JObject { ["Type"] = cardType, ["Serial"] = "04A1B2C3D4E5F6", ["UserId"] = "1001" };
            // Every loaded key has the same single value; only the ids differ between tests.
            state["Keys"] = new JArray(desfireKeys.Select(id => new JObject { ["Family"] = "DESFIRE", ["Id"] = id, ["Values"] = new JArray("00112233445566778899AABBCCDDEEFF") }));
        });
        Click("btnCardEncoder_Click");
    }

    /// <summary>
    /// DESFire tests under SIGMA load keys 262402, 262404 and 262406; the legacy test loads 0, 1
    /// and 2.
    /// </summary>
    private void OpenDesfire(int port) => Open(port, "CARD_TYPE_MIFARE_DESFIRE", "SIGMA", 262402, 262404, 262406);

    private void AddFile(int id, string data)
    {
        Get<NumericUpDown>("numDesfireFileId").Value = id;
        Get<ComboBox>("comboDesfireFileReadKey").SelectedItem = "KEY1";
        Get<TextBox>("txtCardData").Text = data;
        // The file is only added if the data passes the hex check; otherwise the file list stays
        // empty.
        Click("btnDesfireAddFile_Click");
    }

    private void AddAccessKey(string number, string id)
    {
        Get<ComboBox>("comboDesfireAppKey").SelectedItem = number;
        Get<ComboBox>("comboDesfireAppKeyId").SelectedItem = id;
        Click("btnDesfireAddAccessKey_Click");
    }

    /// <summary>
    /// The BIO application with two files read with the application's key 1, the file read key.
    /// </summary>
    private void AddDesfireProfile()
    {
        // Two files with data 0102 and A0A1A2 are added before any access key, and the application
        // is built from both plus the keys.
        AddFile(0, "0102");
        AddFile(1, "A0A1A2");
        AddAccessKey("KEY1", "FILE_READ");
        AddAccessKey("KEY2", "MASTER_APP");
        Click("btnDesfireAddApplication_Click");
        Click("btnAddDesfireProfile_Click");
    }

    private void AddMifareProfile(string data)
    {
        Get<RadioButton>("radioClassic").Checked = true;
        Get<NumericUpDown>("numStartBlock").Value = 4;
        // Two blocks starting at block 4 hold 32 bytes (64 hex digits); shorter data is padded
        // with zeros.
        Get<NumericUpDown>("numNbBlocks").Value = 2;
        Get<TextBox>("txtCardData").Text = data;
        Click("btnAddMifareProfile_Click");
    }

    [Fact]
    public void ADesfireProfileWithTwoFilesIsWrittenAndReadBack()
    {
        OpenDesfire(24201);
        AddDesfireProfile();
        Assert.Equal("1", Get<Label>("lblNbDESFireProfiles").Text);
        // One application listed with both of its files.
        Assert.Equal("42494f (2 files)", Get<ListBox>("listDesfireApplication").Items[0]);

        Click("btnWriteCard_Click");
        Assert.Contains("Card written successfully.", m_window.Log);
        // On the card each file id maps to the exact data written.
        Assert.Equal(new JObject { ["0"] = "0102", ["1"] = "A0A1A2" }, Card["Applications"].Single()["Files"]);

        Click("btnReadCard_Click");
        Assert.Contains("A total of 2 data elements have been read.", m_window.Log);
        Assert.Contains("Read data: A0A1A2", m_window.Log);
    }

    [Fact]
    public void EraseRemovesTheProfilesApplicationAndShowsTheCard()
    {
        OpenDesfire(24202);
        AddDesfireProfile();
        Click("btnWriteCard_Click");

        Click("btnEraseCard_Click");

        Assert.Empty(Card["Applications"]);
        Assert.Equal("CARD_TYPE_MIFARE_DESFIRE", Get<Label>("lblCardType").Text);
        Assert.Equal("04A1B2C3D4E5F6", Get<TextBox>("txtSerialNb").Text);
    }

    [Fact]
    public void TheDesfireProfileIsRemovedAndItsObjectsReset()
    {
        OpenDesfire(24203);
        AddDesfireProfile();

        Click("btnRemoveDesfireProfile_Click");
        Click("btnDesfireResetPAF_Click");

        Assert.Equal("0", Get<Label>("lblNbDESFireProfiles").Text);
        Assert.Empty(Get<ListBox>("listDesfireApplication").Items);
        Assert.False(Get<Button>("btnWriteCard").Enabled);
    }

    [Fact]
    public void AMifareProfileWritesItsBlocksAndReadsThemBack()
    {
        Open(24204, "CARD_TYPE_MIFARE_CLASSIC");
        AddMifareProfile("000102030405060708090A0B0C0D0E0F1011");
        Assert.Equal("1", Get<Label>("lblNbMifareProfiles").Text);

        Click("btnWriteCard_Click");
        Click("btnReadCard_Click");

        // The 18 bytes are split over blocks 4 and 5: block 4 takes the first 16, block 5 starts
        // with 1011 and is padded with zeros, so its first 30 digits are 1011 and 26 zeros.
        Assert.Equal("101100000000000000000000000000", ((string)Card["Blocks"]["5"]).Substring(0, 30));
        // The read-back covers both blocks: 36 hex digits of data plus 28 zeros, 64 digits in all.
        Assert.Contains("Read data: 000102030405060708090A0B0C0D0E0F1011" + new string('0', 28), m_window.Log);
        Click("btnRemoveMifareProfile_Click");
        Assert.Equal("0", Get<Label>("lblNbMifareProfiles").Text);
    }

    [Fact]
    public void AnIclassProfileWritesItsPage()
    {
        Open(24205, "CARD_TYPE_HID_ICLASS");
        Get<RadioButton>("radioBook0").Checked = true;
        Get<NumericUpDown>("numPageOffset").Value = 20;
        Get<TextBox>("txtCardData").Text = "CAFE";
        Click("btnAddIClassProfile_Click");

        Click("btnWriteCard_Click");

        // Pages are keyed "book/offset", so book 0 at offset 20 is "0/20".
        Assert.Equal("CAFE", (string)Card["Pages"]["0/20"]);
        Click("btnRemoveIClassProfile_Click");
        Assert.Equal("0", Get<Label>("lblNbIclassProfiles").Text);
    }

    [Fact]
    public void ClearingTheProfilesLeavesNothingToWrite()
    {
        OpenDesfire(24206);
        AddDesfireProfile();
        AddMifareProfile("00");

        Click("btnClearProfiles_Click");
        Click("btnWriteCard_Click");

        Assert.Equal("0", Get<Label>("lblNbDESFireProfiles").Text);
        Assert.Equal("0", Get<Label>("lblNbMifareProfiles").Text);
        // With no profiles left, writing finds nothing that fits the DESFire card and reports it.
        Assert.Contains("No profile of the set fits the card of type CARD_TYPE_MIFARE_DESFIRE", m_window.Log);
    }

    [Fact]
    public void TheCardInformationShowsTypeUserAndSerial()
    {
        OpenDesfire(24207);

        Click("btnRetrieveCardInfo_Click");

        Assert.Equal("CARD_TYPE_MIFARE_DESFIRE", Get<Label>("lblCardType").Text);
        Assert.Equal("1001", Get<TextBox>("txtUserId").Text);
        Assert.Equal("04A1B2C3D4E5F6", Get<TextBox>("txtSerialNb").Text);
        // The decimal serial number is the serial's bytes read in reverse order: 04 A1 … F6 gives
        // 0xF6E5D4C3B2A104.
        Assert.Equal(0xF6E5D4C3B2A104UL.ToString(), Get<TextBox>("txtDecimalSN").Text);
    }

    [Fact]
    public void WithoutACardTheEncoderReportsIt()
    {
        Open(24208, null);
        AddMifareProfile("00");

        Click("btnWriteCard_Click");
        Click("btnRetrieveCardInfo_Click");

        Assert.Contains("The terminal returned an encoder error while writing to the card.", m_window.Log);
        Assert.Contains("No card on the reader", m_window.Log);
        // Without a card, both writing and reading info report an error, and the card type shows
        // unknown.
        Assert.Equal("CARD_TYPE_UNKNOWN", Get<Label>("lblCardType").Text);
    }

    [Fact]
    public void AFormatCardEmptiesTheCard()
    {
        OpenDesfire(24209);
        AddDesfireProfile();
        Click("btnWriteCard_Click");

        Get<ComboBox>("comboSpecialCard").SelectedItem = "FORMAT";
        // Choosing a special card type enables the process button.
        Assert.True(Get<Button>("btnProcessSpecialCard").Enabled);
        Click("btnProcessSpecialCard_Click");

        Assert.Contains("Special Card SPECIAL_CARD_FORMAT proccessed successfully.", m_window.Log);
        Assert.Empty(Card["Applications"]);
    }

    [Fact]
    public void UnderTheLegacyProtocolTheKeysAreTheTerminalsFirstThree()
    {
        // Under MA2G the same profile is written with keys 0, 1 and 2 instead of the SIGMA ids.
        Open(24210, "CARD_TYPE_MIFARE_DESFIRE", "MA2G", 0, 1, 2);
        AddDesfireProfile();

        Click("btnWriteCard_Click");

        Assert.Contains("Card written successfully.", m_window.Log);
    }

    [Fact]
    public void CardDataThatIsNotHexIsRefusedWhenAddingAFile()
    {
        OpenDesfire(24212);
        // The G makes the data invalid, so no file is added.
        AddFile(0, "01G2");

        Assert.Contains("Only hexadecimal characters are allowed : 0123456789abcdef.", m_window.Log);
        Assert.Empty(Get<ListBox>("listDesfireFile").Items);
    }

    [Fact]
    public void OddCardDataLosesItsLastDigitWithAWarning()
    {
        Open(24211, "CARD_TYPE_MIFARE_CLASSIC");
        AddMifareProfile("A0A1A");

        Click("btnWriteCard_Click");

        Assert.Contains("Data string length is odd. Last hexadecimal character will be dropped.", m_window.Log);
        // A0A1A loses its last digit, leaving the 2 bytes A0A1, and block 4 is padded with 28
        // zeros to 16 bytes.
        Assert.Equal("A0A1" + new string('0', 28), (string)Card["Blocks"]["4"]);
    }
}

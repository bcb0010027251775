using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DESFireEncoding;
using Newtonsoft.Json.Linq;
using Ralsalio.ValsaRen.Maci;
using Security.Tests;
using Xunit;
using TerminalType = DESFireEncoding.TerminalType;

public class DESFireEncodingTests
{
    private const string Host = "127.0.0.1";
    /// <summary>
    /// All three keys are 16 bytes written as 32 hex digits.
    /// </summary>
    private const string Key = "000102030405060708090A0B0C0D0E0F";
    private const string AppKey = "10848E964C4ACEC7E8816698A5A5ACAD";
    private const string ReadKey = "202122232425262728292A2B2C2D2E2F";
    /// <summary>
    /// Each reader terminal sits at the encoder's port + 900, e.g. 24001 reads at 24901, away from
    /// the 240xx encoder ports.
    /// </summary>
    private const int ReaderOffset = 900;

    private static void PutCard(int port)
    {
        TerminalFile.Edit(Host, port, s => s["Card"] = new JObject { ["Type"] = "CARD_TYPE_MIFARE_DESFIRE", ["Serial"] = "04A1B2C3D4E5F6" });
    }

    /// <summary>
    /// A DESFire card on the terminal's reader and the keys loaded, as MainForm does before each job.
    /// </summary>
    private static MATerminal WithCard(int port, List<string> output, TerminalType type = TerminalType.MA2G)
    {
        PutCard(port);
        var terminal = new MATerminal(Host, (ushort)port, type);
        terminal.OutputMessage += (sender, e) => output.Add(e.Text);
        // The same key is loaded as card, application and read key.
        terminal.SetKeys(Key, Key, Key);
        return terminal;
    }

    /// <summary>
    /// MainForm with its encoder at the terminal of port, a DESFire card on it, its reader at the
    /// terminal of port + ReaderOffset, the keys and the user typed in.
    /// </summary>
    private static FormDriver<MainForm> Window(int port)
    {
        PutCard(port);
        var window = new FormDriver<MainForm>();
        // Reading Handle creates the window handle. Without one, Invoke and BeginInvoke onto the
        // form throw.
        IntPtr handle = window.Form.Handle;
        window.Get<TextBox>("EncoderAddress").Text = Host;
        window.Get<TextBox>("ReaderAddress").Text = Host;
        window.Get<NumericUpDown>("EncoderPort").Value = port;
        window.Get<NumericUpDown>("ReaderPort").Value = port + ReaderOffset;
        window.Get<RadioButton>("EncoderIsMA2G").Checked = true;
        window.Get<RadioButton>("ReaderIsMA2G").Checked = true;
        window.Get<TextBox>("CardKey").Text = Key;
        window.Get<TextBox>("AppKey").Text = AppKey;
        window.Get<TextBox>("ReadKey").Text = ReadKey;
        window.Get<TextBox>("UserId").Text = "1001";
        window.Get<TextBox>("UserName").Text = "Ann";
        return window;
    }

    /// <summary>
    /// A person takes the card from the encoder to the reader.
    /// </summary>
    private static void MoveCard(int port)
    {
        JToken card = TerminalFile.Read(Host, port)["Card"];
        TerminalFile.Edit(Host, port, s => s["Card"] = null);
        TerminalFile.Edit(Host, port + ReaderOffset, s => s["Card"] = card);
    }

    /// <summary>
    /// Clicks the button and waits for the job to end; returns what the output box shows.
    /// </summary>
    private static string Click(FormDriver<MainForm> window, string button)
    {
        window.ClickOn(window.Get<Button>(button));
        // The button is disabled while its job runs, so its coming back enabled marks the end of
        // the job.
        window.WaitUntil(() => window.Get<Button>(button).Enabled);
        return window.Get<RichTextBox>("OutputBox").Text;
    }

    private static JToken BioApplication(int port)
    {
        // SingleOrDefault gives null once the application has been deleted.
        return TerminalFile.Read(Host, port)["Card"]["Applications"].SingleOrDefault(a => (uint)a["Id"] == 0x42494F);
    }

    /// <summary>
    /// Expected file content, 54 bytes: three header bytes and the id zero-padded to 24, three
    /// header bytes and the name zero-padded to 20, then four fixed bytes (3+24+3+20+4). Callers
    /// must cut id and name to 24 and 20 bytes first, or the padding length goes negative.
    /// </summary>
    private static string Layout(byte[] id, byte[] name)
    {
        var bytes = new byte[] { 0x32, 24, 0 }.Concat(id).Concat(new byte[24 - id.Length])
            .Concat(new byte[] { 0x20, 20, 0 }).Concat(name).Concat(new byte[20 - name.Length])
            .Concat(new byte[] { 0x35, 1, 0, 1 });
        // Uppercase hex with no separators, as the terminal's state stores file content.
        return string.Concat(bytes.Select(b => b.ToString("X2")));
    }

    [Fact]
    public void EncodeCardLoadsTheKeysAndWritesTheUserIntoTheBioFile()
    {
        var window = Window(24001);

        Assert.Contains("The card has been successfully encoded.", Click(window, "EncodeCardButton"));
        // Sorted by id so that the order in which keys were loaded does not matter.
        JToken[] keys = TerminalFile.Read(Host, 24001)["Keys"].OrderBy(k => (uint)k["Id"]).ToArray();
        Assert.Equal(new uint[] { 0x20102, 0x20104, 0x20106 }, keys.Select(k => (uint)k["Id"]));
        Assert.Equal(new[] { Key, AppKey, ReadKey }, keys.Select(k => (string)k["Values"][0]));
        Assert.Equal(Layout(Encoding.ASCII.GetBytes("1001"), Encoding.ASCII.GetBytes("Ann")), (string)BioApplication(24001)["Files"]["0"]);
    }

    [Fact]
    public void AnMA5GTerminalKeepsTheLoadedKeysUnderTheIdsTheProfileNames()
    {
        var output = new List<string>();
        var terminal = WithCard(24007, output, TerminalType.MA5G);

        terminal.EncodeCard("1001", "Ann");
        terminal.ReadCard();

        // An MA5G terminal stores the same keys under 2, 4 and 6 instead of 0x20102, 0x20104 and
        // 0x20106.
        Assert.Equal(new uint[] { 2, 4, 6 }, TerminalFile.Read(Host, 24007)["Keys"].Select(k => (uint)k["Id"]).OrderBy(i => i));
        Assert.Contains("Read 54 bytes.", output);
    }

    [Fact]
    public void ReadCardPrintsTheBytesWritten()
    {
        var window = Window(24002);
        Click(window, "EncodeCardButton");
        // Cleared so that the read's output starts at the beginning of the box.
        window.ClickOn(window.Get<Button>("ClearOutputButton"));
        // Reading goes through the reader terminal, which holds no card until it is moved there.
        MoveCard(24002);

        string output = Click(window, "ReadCardButton");

        // Lines end in \n. The dump starts with 18, i.e. 24, the id field's length, then "1001" as
        // 31 30 30 31.
        Assert.StartsWith("Updating terminal keys.\nReading card.\n32 18 00 31 30 30 31 00 00 00 00 00 00 00 00 00\n", output);
        Assert.EndsWith("Read 54 bytes.\nThe card has been successfully read.\n", output);
    }

    [Fact]
    public void DeleteCardErasesTheBioApplicationSoReadingFails()
    {
        var window = Window(24003);
        Click(window, "EncodeCardButton");

        Assert.Contains("The card has been successfully deleted.", Click(window, "DeleteCardButton"));
        Assert.Null(BioApplication(24003));
        MoveCard(24003);
        Assert.EndsWith("The card has not been read.\n", Click(window, "ReadCardButton"));
    }

    [Fact]
    public void UserDataCutsTheIdAt24AndTheUtf8NameAt20Bytes()
    {
        var terminal = WithCard(24004, new List<string>());
        string id = new string('7', 30);
        // The cut counts UTF-8 bytes, not characters: Å takes two bytes.
        string name = "Åsa Lindqvist-Bergström";

        terminal.EncodeCard(id, name);

        Assert.Equal(Layout(Encoding.ASCII.GetBytes(id).Take(24).ToArray(), Encoding.UTF8.GetBytes(name).Take(20).ToArray()),
            (string)BioApplication(24004)["Files"]["0"]);
    }

    [Fact]
    public void KeysThatAreNotHexAreRefusedBeforeAnyKeyIsLoaded()
    {
        // An empty edit creates a state without a Keys entry, so the final assertion shows that no
        // key was loaded.
        TerminalFile.Edit(Host, 24005, s => { });
        var terminal = new MATerminal(Host, 24005, TerminalType.MA2G);

        // A non-hex digit or an odd digit count is refused even though the first key is valid. No
        // key is loaded before all three are checked.
        Assert.Throws<FormatException>(() => terminal.SetKeys(Key, "00G1", Key));
        Assert.Throws<FormatException>(() => terminal.SetKeys(Key, Key, "ABC"));
        Assert.Throws<ArgumentNullException>(() => terminal.SetKeys(null, Key, Key));
        Assert.Null(TerminalFile.Read(Host, 24005)["Keys"]);
    }

    [Fact]
    public void EncodingWithoutACardOnTheReaderFails()
    {
        var terminal = WithCard(24006, new List<string>());
        // The card is removed after WithCard placed it.
        TerminalFile.Edit(Host, 24006, s => s["Card"] = null);

        Assert.Throws<EncoderException>(() => terminal.EncodeCard("1001", "Ann"));
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DESFireEncoding;
using Newtonsoft.Json.Linq;
using Ralsalio.ValsaRen.Maci;
using Security.Tests;
using Xunit;
using TerminalType = DESFireEncoding.TerminalType;

public class DESFireEncodingTests
{
    private const string Host = "127.0.0.1";
    private const string Key = "000102030405060708090A0B0C0D0E0F";

    /// <summary>
    /// A DESFire card on the terminal's reader and the keys loaded, as MainForm does before each job.
    /// </summary>
    private static MATerminal WithCard(int port, List<string> output, TerminalType type = TerminalType.MA2G)
    {
        TerminalFile.Edit(Host, port, s => s["Card"] = new JObject { ["Type"] = "CARD_TYPE_MIFARE_DESFIRE", ["Serial"] = "04A1B2C3D4E5F6" });
        var terminal = new MATerminal(Host, (ushort)port, type);
        terminal.OutputMessage += (sender, e) => output.Add(e.Text);
        terminal.SetKeys(Key, Key, Key);
        return terminal;
    }

    private static JToken BioApplication(int port)
    {
        return TerminalFile.Read(Host, port)["Card"]["Applications"].SingleOrDefault(a => (uint)a["Id"] == 0x42494F);
    }

    private static string Layout(byte[] id, byte[] name)
    {
        var bytes = new byte[] { 0x32, 24, 0 }.Concat(id).Concat(new byte[24 - id.Length])
            .Concat(new byte[] { 0x20, 20, 0 }).Concat(name).Concat(new byte[20 - name.Length])
            .Concat(new byte[] { 0x35, 1, 0, 1 });
        return string.Concat(bytes.Select(b => b.ToString("X2")));
    }

    [Fact]
    public void EncodeCardLoadsTheKeysAndWritesTheUserIntoTheBioFile()
    {
        var terminal = WithCard(24001, new List<string>());

        terminal.EncodeCard("1001", "Ann");

        Assert.Equal(new uint[] { 0x20102, 0x20104, 0x20106 }, TerminalFile.Read(Host, 24001)["Keys"].Select(k => (uint)k["Id"]).OrderBy(i => i));
        Assert.Equal(Layout(Encoding.ASCII.GetBytes("1001"), Encoding.ASCII.GetBytes("Ann")), (string)BioApplication(24001)["Files"]["0"]);
    }

    [Fact]
    public void AnMA5GTerminalKeepsTheLoadedKeysUnderTheIdsTheProfileNames()
    {
        var output = new List<string>();
        var terminal = WithCard(24007, output, TerminalType.MA5G);

        terminal.EncodeCard("1001", "Ann");
        terminal.ReadCard();

        Assert.Equal(new uint[] { 2, 4, 6 }, TerminalFile.Read(Host, 24007)["Keys"].Select(k => (uint)k["Id"]).OrderBy(i => i));
        Assert.Contains("Read 54 bytes.", output);
    }

    [Fact]
    public void ReadCardPrintsTheBytesWritten()
    {
        var output = new List<string>();
        var terminal = WithCard(24002, output);
        terminal.EncodeCard("1001", "Ann");

        terminal.ReadCard();

        Assert.Equal("32 18 00 31 30 30 31 00 00 00 00 00 00 00 00 00", output[0]);
        Assert.Equal(5, output.Count);
        Assert.Equal("Read 54 bytes.", output.Last());
    }

    [Fact]
    public void DeleteCardErasesTheBioApplicationSoReadingFails()
    {
        var terminal = WithCard(24003, new List<string>());
        terminal.EncodeCard("1001", "Ann");

        terminal.DeleteCard();

        Assert.Null(BioApplication(24003));
        Assert.Throws<EncoderException>(() => terminal.ReadCard());
    }

    [Fact]
    public void UserDataCutsTheIdAt24AndTheUtf8NameAt20Bytes()
    {
        var terminal = WithCard(24004, new List<string>());
        string id = new string('7', 30);
        string name = "Åsa Lindqvist-Bergström";

        terminal.EncodeCard(id, name);

        Assert.Equal(Layout(Encoding.ASCII.GetBytes(id).Take(24).ToArray(), Encoding.UTF8.GetBytes(name).Take(20).ToArray()),
            (string)BioApplication(24004)["Files"]["0"]);
    }

    [Fact]
    public void KeysThatAreNotHexAreRefusedBeforeAnyKeyIsLoaded()
    {
        TerminalFile.Edit(Host, 24005, s => { });
        var terminal = new MATerminal(Host, 24005, TerminalType.MA2G);

        Assert.Throws<FormatException>(() => terminal.SetKeys(Key, "00G1", Key));
        Assert.Throws<FormatException>(() => terminal.SetKeys(Key, Key, "ABC"));
        Assert.Throws<ArgumentNullException>(() => terminal.SetKeys(null, Key, Key));
        Assert.Null(TerminalFile.Read(Host, 24005)["Keys"]);
    }

    [Fact]
    public void EncodingWithoutACardOnTheReaderFails()
    {
        var terminal = WithCard(24006, new List<string>());
        TerminalFile.Edit(Host, 24006, s => s["Card"] = null);

        Assert.Throws<EncoderException>(() => terminal.EncodeCard("1001", "Ann"));
    }
}

using System;
using System.Linq;
using System.Windows.Forms;
using GarnoTra;
using Xunit;

/// <summary>
/// GarnoTra's ExternalLinks, ScheduleManager and UserInterface tabs against simulated terminals at
/// 127.0.0.1:232xx.
/// </summary>
public class GarnoTraLinksScheduleUiTests
{
    /// <summary>
    /// Each test talks to its own port, so the simulated terminals' stored state never leaks
    /// between tests.
    /// </summary>
    [Fact]
    public void AccessIsGrantedRefusedOrSetToEmergencyForItsDuration()
    {
        var window = new FormMathDriver("127.0.0.1", 23201);
        window.Click("btnExtLinks_Click");
        // The duration is set once. Emergency access reports the same 3000 ms as grant, while
        // refusal always reports 0.
        window.Get<NumericUpDown>("numGrantAccessTime").Value = 3000;

        window.Click("btnGrantAccess_Click");
        Assert.Equal("AUTHORIZED 3000", Access(window));
        window.Click("btnEmergencyAccess_Click");
        Assert.Equal("EMERGENCY 3000", Access(window));
        window.Click("btnRefuseAccess_Click");
        Assert.Equal("REFUSED 0", Access(window));
        Assert.Contains("Access Refused.", window.Log);
    }

    private static string Access(FormMathDriver window) =>
        window.State["LastAccess"]["Authorization"] + " " + window.State["LastAccess"]["DurationInMs"];

    /// <summary>
    /// Hex input is read case-insensitively. "é" is one byte in ISO-8859-1 (E9) but two in UTF-8
    /// (C3 A9).
    /// </summary>
    [Theory]
    [InlineData("radioDataHex", "0a0B", "0A0B")]
    [InlineData("radioDataISO", "é", "E9")]
    [InlineData("radioDataUTF", "é", "C3A9")]
    public void DataIsSentInTheChosenEncoding(string encoding, string text, string bytes)
    {
        var window = new FormMathDriver("127.0.0.1", 23202);
        window.Click("btnExtLinks_Click");
        window.Get<RadioButton>(encoding).Checked = true;
        window.Get<TextBox>("txtExtLinkData").Text = text;
        window.Click("btnSendData_Click");

        // DataSent keeps every send, so the last one is checked. BitConverter.ToString writes
        // "0A-0B", so the dashes are dropped.
        Assert.Equal(bytes, BitConverter.ToString((byte[])window.State["DataSent"].Last()).Replace("-", ""));
    }

    [Fact]
    public void ABadHexStringIsRefused()
    {
        var window = new FormMathDriver("127.0.0.1", 23203);
        window.Click("btnExtLinks_Click");
        window.Get<RadioButton>("radioDataHex").Checked = true;
        window.Get<TextBox>("txtExtLinkData").Text = "0G";
        window.Click("btnSendData_Click");

        Assert.Contains("Only hexadecimal characters are allowed", window.Log);
        // DataSent is absent until something is sent, so a missing entry counts as empty.
        Assert.Empty(window.State["DataSent"] ?? new Newtonsoft.Json.Linq.JArray());
    }

    /// <summary>
    /// A day is 96 slots of 15 minutes, so slot 32 starts at 32 × 15 = 480 min, which is 08:00.
    /// Sunday is always left empty.
    /// </summary>
    private static void Schedule(FormMathDriver window, uint index, string name, int[] weekdays, int[] saturday)
    {
        window.Get<NumericUpDown>("numAccessId").Value = index;
        window.Get<TextBox>("txtAccessName").Text = name;
        foreach (var (list, slots) in new[] { ("listAccessWeekDays", weekdays), ("listAccessSaturday", saturday), ("listAccessSunday", new int[0]) })
        {
            var box = window.Get<ListBox>(list);
            // Selections from an earlier call are cleared first; otherwise they would be stored as
            // well.
            box.SelectedIndices.Clear();
            foreach (int slot in slots)
            {
                box.SelectedIndices.Add(slot);
            }
        }
    }

    [Fact]
    public void SchedulesAreStoredRetrievedByIndexAndDeleted()
    {
        var window = new FormMathDriver("127.0.0.1", 23204);
        window.Click("btnScheduleMgr_Click");
        Schedule(window, 1, "office", new[] { 32, 33, 34, 35 }, new[] { 40 });
        window.Click("btnAccessSchedStore_Click");
        Schedule(window, 2, "night", new[] { 0, 95 }, new int[0]);
        window.Click("btnAccessSchedStore_Click");
        Assert.Equal("night", (string)window.State["AccessSchedules"]["2"]["Name"]);

        // The name and slots are blanked before retrieving, so the checks below can only pass on
        // data read back from the terminal.
        Schedule(window, 1, "", new int[0], new int[0]);
        window.Click("btnAccessSchedRetrieve_Click");
        Assert.Equal("office", window.Get<TextBox>("txtAccessName").Text);
        Assert.Equal(new[] { 32, 33, 34, 35 }, window.Get<ListBox>("listAccessWeekDays").SelectedIndices.Cast<int>());
        Assert.Equal(new[] { 40 }, window.Get<ListBox>("listAccessSaturday").SelectedIndices.Cast<int>());

        window.Click("btnAccessSchedDelete_Click");
        Assert.Null(window.State["AccessSchedules"]["1"]);
        window.Click("btnAccessSchedRetrieve_Click");
        Assert.Contains("No AccessSchedule were retrieved.", window.Log);
        // A second delete of the same index returns false rather than throwing.
        Assert.False(window.Device.DeleteAccessSchedule(1));
    }

    [Fact]
    public void DaySlotsAndTimeRangesConvertBothWays()
    {
        // Adjacent slots 32–35 merge into one range, 08:00–09:00. Slot 95 ends at 240000, the end
        // of the day.
        var slots = new DaySlots(new[] { 0, 32, 33, 34, 35, 40, 95 });
        var ranges = slots.TimeRanges;
        Assert.Equal(new[] { "000000-001500", "080000-090000", "100000-101500", "234500-240000" },
            ranges.Select(r => r.GetStartTime() + "-" + r.GetEndTime()));

        var back = new DaySlots { TimeRanges = ranges };
        Assert.Equal(slots.AuthorizedCollection, back.AuthorizedCollection);
        // Slot indices run from 0 to 95; 96 is out of range.
        Assert.Throws<ArgumentOutOfRangeException>(() => new LocalAccessSchedule("x", new[] { 96 }, new int[0], new int[0]));
    }

    [Fact]
    public void AMessageIsDisplayedWithItsColoursAndFontSize()
    {
        var window = new FormMathDriver("127.0.0.1", 23205);
        window.Click("btnUserIface_Click");
        window.Get<TextBox>("txtDisplayMessage").Text = "Welcome";
        window.Get<NumericUpDown>("numBgColor").Value = 0xFF0000;
        window.Get<NumericUpDown>("numTextColor").Value = 0x00FF00;
        window.Get<NumericUpDown>("numFontSize").Value = 24;
        window.Click("btnDisplayMessage_click");

        var display = window.State["Display"];
        Assert.Equal("Welcome", (string)display["Message"]);
        Assert.Equal(new[] { 0xFF0000, 0x00FF00, 24 },
            new[] { (int)display["Options"]["BackgroundColor"], (int)display["Options"]["TextColor"], (int)display["Options"]["FontSize"] });
    }

    [Fact]
    public void TheKeypadReturnsTheKeysTypedOrTimesOut()
    {
        // The seeded keys satisfy only the first read. The second read finds none and times out.
        var window = new FormMathDriver("127.0.0.1", 23206, "SIGMA", state => state["KeysTyped"] = "1234");
        window.Click("btnUserIface_Click");
        window.Get<ComboBox>("comboKeyboard").SelectedIndex = 0;
        window.Click("btnReadKeypad_Click");
        Assert.Equal("1234", window.Get<Label>("lblUserInput").Text);

        window.Click("btnReadKeypad_Click");
        Assert.Equal(string.Empty, window.Get<Label>("lblUserInput").Text);
        Assert.Contains("timed out during reading user input", window.Log);
    }

    [Fact]
    public void DisplayAndKeypadNeedATerminalWithAScreen()
    {
        // With Ethernet as the only peripheral the terminal has no screen, so both groups are
        // disabled on load.
        var window = new FormMathDriver("127.0.0.1", 23207, "SIGMA", state => state["Peripherals"] = new Newtonsoft.Json.Linq.JArray("Ethernet"));
        window.Click("btnUserIface_Click");

        Assert.False(window.Get<GroupBox>("groupBoxDisplayScreen").Enabled);
        Assert.False(window.Get<GroupBox>("groupBoxUserInput").Enabled);
    }
}

using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarnoTra;
using Newtonsoft.Json.Linq;
using Security.Tests;
using Xunit;

/// <summary>
/// GarnoTra's Record and DatabaseProxy tabs and mass load/save, driven as a user drives the window,
/// against simulated terminals at 127.0.0.1:220xx.
/// </summary>
public class DatabaseProxyTabTests : IDisposable
{
    private FormMathDriver m_ui;

    /// <summary>
    /// xUnit makes a new instance for each test and disposes it afterwards, so each test's form is
    /// closed. Every test calls Open first, so m_ui is set by the time Dispose runs.
    /// </summary>
    public void Dispose() => m_ui.Form.Dispose();

    private ListBox Local => m_ui.Get<ListBox>("listLocal");

    private ListBox OnTerminal => m_ui.Get<ListBox>("listTerminal");

    private static string Template(string name)
    {
        string path = Path.Combine(TerminalFile.Folder, name + ".pkc");
        File.WriteAllText(path, "template of " + name);
        return path;
    }

    /// <summary>
    /// Passes the optional terminal action on to the driver together with host, port and protocol.
    /// It then clicks the DatabaseProxy button so the tab's controls are ready.
    /// </summary>
    private void Open(int port, string protocol = "SIGMA", Action<JObject> terminal = null)
    {
        m_ui = new FormMathDriver("127.0.0.1", port, protocol, terminal);
        m_ui.Click("btnDbProxy_Click");
    }

    /// <summary>
    /// Fills the Record tab (id, names, a template file, user data) and adds it to the local set.
    /// </summary>
    private void Build(string id, string template, bool checkDuplicate = false, params string[] userData)
    {
        m_ui.Get<TextBox>("txtDbRecId").Text = id;
        m_ui.Get<TextBox>("txtDbFirstName").Text = "First" + id;
        m_ui.Get<TextBox>("txtDbLastName").Text = "Last" + id;
        m_ui.Get<TextBox>("txtDbFinger1Path").Text = template;
        m_ui.Get<ComboBox>("comboDbTemplateFormat1").SelectedItem = "PK_COMP_V2";
        m_ui.Get<CheckBox>("checkBoxDuplicate").Checked = checkDuplicate;
        // userData holds name/value pairs, for example "PIN_code", "1234". An odd count makes
        // userData[i + 1] throw IndexOutOfRangeException at the last name.
        for (int i = 0; i < userData.Length; i += 2)
        {
            m_ui.Get<TextBox>("txtUserDataName").Text = userData[i];
            m_ui.Get<TextBox>("txtUserDataValue").Text = userData[i + 1];
            m_ui.Click("btnUserDataAdd_Click");
        }
        m_ui.Click("btnAddRecord_Click");
    }

    private void Select(ListBox list, params string[] ids)
    {
        // Clears the earlier selection first, so only the ids given here are selected.
        list.ClearSelected();
        foreach (string id in ids)
        {
            list.SelectedItems.Add(id);
        }
    }

    /// <summary>
    /// Reads the ids of the records in database "0" from the terminal's state file, not from the
    /// window.
    /// </summary>
    private string[] Users => m_ui.State["Databases"]["0"]["Records"].Select(r => (string)r["m_id"]).ToArray();

    /// <summary>
    /// Lists one user id for each LOG_ACTION_USER_MODIFICATION_COMPLETED entry, in log order.
    /// TerminalState.AppendUserModification writes these entries, so a user changed twice appears
    /// twice.
    /// </summary>
    private string[] Modified =>
        m_ui.State["Logs"].Where(l => (string)l["Action"] == "LOG_ACTION_USER_MODIFICATION_COMPLETED").Select(l => (string)l["UserId"]).ToArray();

    [Fact]
    public void RecordTabAddsGetsAndRemovesLocalRecords()
    {
        Open(22001);
        Build("1", Template("r1"), false, "PIN_code", "1234");
        Assert.Equal(new[] { "1" }, Local.Items.Cast<string>());
        // A successful add clears the Record tab.
        Assert.Empty(m_ui.Get<TextBox>("txtDbRecId").Text);

        // A second record with id 1 is refused. The error appears in the log and, unlike a
        // success, the id stays in its text box.
        Build("1", Template("r1"));
        Assert.Contains("A MACI error occurred while adding a record to the record set.", m_ui.Log);
        Assert.Equal("1", m_ui.Get<TextBox>("txtDbRecId").Text);

        Select(Local, "1");
        m_ui.Click("btnGetRecord_Click");
        Assert.Equal("First1", m_ui.Get<TextBox>("txtDbFirstName").Text);
        // A record read back gives its template as a data URI, not as the file path it was built
        // from.
        Assert.StartsWith("data:", m_ui.Get<TextBox>("txtDbFinger1Path").Text);
        Assert.Equal("1234", m_ui.Get<System.Collections.Generic.IDictionary<string, string>>("m_recordUserDataTable")["PIN_code"]);

        m_ui.Click("btnRemoveRecord_Click");
        Assert.Empty(Local.Items);
        Assert.Empty(m_ui.Device.GetRecordIdList());
    }

    [Fact]
    public void AddUsersStoresTheLocalSetOnTheTerminalAndRefusesADuplicateTemplate()
    {
        Open(22002);
        string template = Template("a2");
        Build("1", template);
        Build("2", Template("b2"));
        m_ui.Click("btnAddUsers_Click");
        Assert.Equal(new[] { "1", "2" }, Users);
        // Adding users 1 and 2 writes one modification entry for each of them.
        Assert.Equal(new[] { "1", "2" }, Modified);
        Assert.Equal(new[] { "1", "2" }, OnTerminal.Items.Cast<string>());

        // This record reuses record 1's template with the duplicate check on. The terminal keeps
        // users 1 and 2 and reports user 3 as STATUS_ERROR.
        Build("3", template, true);
        m_ui.Click("btnAddUsers_Click");
        Assert.Equal(new[] { "1", "2" }, Users);
        Assert.Contains("3 = STATUS_ERROR", m_ui.Log);
    }

    [Fact]
    public void RetrievedUsersComeBackWithTheirUserDataAndTemplates()
    {
        Open(22003);
        Build("1", Template("a3"), false, "PIN_code", "1234", "user_role", "2", "trigger_check.keyboard", "True", "door", "x");
        Build("2", Template("b3"));
        m_ui.Click("btnAddUsers_Click");
        Select(Local, "1", "2");
        m_ui.Click("btnRemoveRecord_Click");

        m_ui.Click("btnRetrieveAllUserIDs_Click");
        Assert.Equal(new[] { "1", "2" }, OnTerminal.Items.Cast<string>());
        Assert.True(m_ui.Get<Button>("btnRetrieveUsers").Enabled);
        // With nothing selected on the terminal list, Retrieve Users still brings both users back
        // into the local set.
        OnTerminal.ClearSelected();
        m_ui.Click("btnRetrieveUsers_Click");
        Assert.Equal(new[] { "1", "2" }, Local.Items.Cast<string>());

        LocalRecord user = m_ui.Device.GetRecord("1");
        Assert.Equal("First1", user.FirstName);
        Assert.Equal("Last1", user.LastName);
        Assert.Equal("1234", user.UserData["PIN_code"]);
        Assert.Equal("2", user.UserData["user_role"]);
        Assert.Equal("True", user.UserData["trigger_check.keyboard"]);
        Assert.False(user.UserData.ContainsKey("trigger_check.contactless"));
        Assert.Equal("x", Encoding.UTF8.GetString(Convert.FromBase64String(user.UserData["door"].Split(',')[1])));
        Assert.Equal("template of a3", Encoding.ASCII.GetString(Convert.FromBase64String(user.FirstFingerURI.Split(',')[1])));
        Assert.Equal(BioDataFormatName("PK_COMP_V2"), user.FirstFinger.Format);
    }

    [Fact]
    public void AFaceIsStoredOnAVisionPassTerminalWithItsIdentifier()
    {
        // Peripherals uses ObjectCreationHandling.Replace, so this list replaces the factory
        // peripherals instead of adding to them.
        Open(22007, "SIGMA", state => state["Peripherals"] = new JArray("Ethernet", "CAP_MORPHOSMART_CAMERA"));
        m_ui.Get<ComboBox>("comboDbFinger1Id").SelectedItem = "BIOITEM_TYPE_FACE";
        Build("1", Template("f7"));
        m_ui.Click("btnAddUsers_Click");
        var face = m_ui.State["Databases"]["0"]["Records"].Single()["m_bioData"].Single();
        Assert.Equal((int)Ralsalio.ValsaRen.Maci.BioDataIdentifier.BIOITEM_TYPE_FACE, (int)face["m_identifier"]);
    }

    private static Ralsalio.ValsaRen.Maci.BioDataFormat BioDataFormatName(string name) =>
        (Ralsalio.ValsaRen.Maci.BioDataFormat)Enum.Parse(typeof(Ralsalio.ValsaRen.Maci.BioDataFormat), name);

    [Fact]
    public void UpdateTerminalRemoveUsersAndUpdatePublicFieldsChangeTheTerminalsDatabase()
    {
        Open(22004);
        Build("1", Template("a4"));
        Build("2", Template("b4"));
        m_ui.Click("btnAddUsers_Click");

        Select(Local, "2");
        m_ui.Click("btnRemoveRecord_Click");
        Build("3", Template("c4"));
        m_ui.Click("btnUpdateTerminal_Click");
        Assert.Equal(new[] { "1", "3" }, Users);
        // The trace runs 1, 2 from the first add, then 2 for the removal and 3 for the new record
        // during Update Terminal.
        Assert.Equal(new[] { "1", "2", "2", "3" }, Modified);
        Assert.Equal(new[] { "1", "3" }, OnTerminal.Items.Cast<string>());

        Select(OnTerminal, "1");
        m_ui.Click("btnRemoveUsers_Click");
        Assert.Equal(new[] { "3" }, Users);
        Assert.Equal(new[] { "3" }, OnTerminal.Items.Cast<string>());

        Select(Local, "3");
        m_ui.Click("btnRemoveRecord_Click");
        // Record 3 is rebuilt with only a new first name. The terminal's record keeps the template
        // it already had (c4), as the last assertion checks.
        m_ui.Get<TextBox>("txtDbRecId").Text = "3";
        m_ui.Get<TextBox>("txtDbFirstName").Text = "Renamed";
        m_ui.Click("btnAddRecord_Click");
        m_ui.Click("btnUpdatePublic_Click");
        var user = m_ui.State["Databases"]["0"]["Records"].Single();
        Assert.Equal("Renamed", Encoding.UTF8.GetString((byte[])user["m_userData"]["first_name"]));
        Assert.Equal("template of c4", Encoding.ASCII.GetString((byte[])user["m_bioData"][0]["m_data"]));
    }

    [Fact]
    public void UnderTheLegacyProtocolTheDatabaseIsCreatedErasedAndDestroyed()
    {
        // Starting from an empty Databases object leaves the terminal with no database. Add Users
        // and Destroy stay disabled until Create enables them.
        Open(22005, "MA2G", state => state["Databases"] = new JObject());
        Assert.False(m_ui.Get<Button>("btnAddUsers").Enabled);
        Assert.False(m_ui.Get<Button>("btnDestroyDb").Enabled);

        m_ui.Click("btnCreateDb_Click");
        var database = m_ui.State["Databases"]["0"];
        Assert.Equal(new[] { "NAME", "FNAME" }, database["Fields"].Select(f => (string)f["Name"]));
        // MaxUsers must equal the "Number of users per base" that the driver's device reports
        // among its terminal info.
        Assert.Equal(m_ui.Device.GetTerminalInfo().Single(i => i.Descriptor == "Number of users per base").Content, (string)database["MaxUsers"]);
        Assert.True(m_ui.Get<Button>("btnAddUsers").Enabled);
        Assert.False(m_ui.Get<Button>("btnCreateDb").Enabled);

        Build("1", Template("a5"));
        m_ui.Click("btnAddUsers_Click");
        m_ui.Click("btnEraseDb_Click");
        Assert.Empty(m_ui.State["Databases"]["0"]["Records"]);
        // One entry comes from adding user 1 and one from erasing the database.
        Assert.Equal(new[] { "1", "1" }, Modified);
        Assert.Empty(OnTerminal.Items);

        m_ui.Click("btnDestroyDb_Click");
        Assert.Empty(m_ui.State["Databases"]);
        Assert.True(m_ui.Get<Button>("btnCreateDb").Enabled);
    }

    [Fact]
    public void MassSaveWritesAFileMassLoadReadsBack()
    {
        Open(22006);
        Build("1", Template("a6"), false, "PIN_code", "1234");
        Build("2", Template("b6"));
        string file = Path.Combine(TerminalFile.Folder, "users-22006.config");
        // Mass save and mass load act on the local record set through the driver's device, not
        // through window buttons.
        Assert.True(m_ui.Device.MassSave(file));

        Select(Local, "1", "2");
        m_ui.Click("btnRemoveRecord_Click");
        m_ui.Device.MassLoad(file);
        Assert.Equal(new[] { "1", "2" }, m_ui.Device.GetRecordIdList());
        LocalRecord user = m_ui.Device.GetRecord("1");
        Assert.Equal("Last1", user.LastName);
        Assert.Equal("1234", user.UserData["PIN_code"]);
        Assert.Equal("template of a6", Encoding.ASCII.GetString(Convert.FromBase64String(user.FirstFingerURI.Split(',')[1])));

        // Overwrites the saved file with XML that is cut short, so the next load fails and logs
        // its error.
        File.WriteAllText(file, "<configuration><MassLoad>");
        m_ui.Device.MassLoad(file);
        Assert.Contains("Failed to open XML configuration file.", m_ui.Log);
    }
}

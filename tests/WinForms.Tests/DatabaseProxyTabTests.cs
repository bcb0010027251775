using System;
using System.IO;
using System.Linq;
using System.Reflection;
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
    private readonly FormMath m_form = new FormMath();

    public void Dispose() => m_form.Dispose();

    private T Get<T>(string field) =>
        (T)typeof(FormMath).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_form);

    private void Click(string handler) =>
        typeof(FormMath).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_form, new object[] { null, EventArgs.Empty });

    private string Log => Get<RichTextBox>("richLogger").Text;

    private ValsaRenDevice Device => Get<ValsaRenDevice>("m_maDevice");

    private ListBox Local => Get<ListBox>("listLocal");

    private ListBox OnTerminal => Get<ListBox>("listTerminal");

    private static string Template(string name)
    {
        string path = Path.Combine(TerminalFile.Folder, name + ".pkc");
        File.WriteAllText(path, "template of " + name);
        return path;
    }

    private void Open(int port, string protocol = "SIGMA")
    {
        TerminalFile.Read("127.0.0.1", port);
        Get<ComboBox>("comboAppProtocol").SelectedItem = protocol;
        Get<ComboBox>("comboHost").Text = "127.0.0.1";
        Get<NumericUpDown>("numPort").Value = port;
        Click("btnConnect_Click");
        Click("btnDbProxy_Click");
    }

    /// <summary>
    /// Fills the Record tab (id, names, a template file, user data) and adds it to the local set.
    /// </summary>
    private void Build(string id, string template, bool checkDuplicate = false, params string[] userData)
    {
        Get<TextBox>("txtDbRecId").Text = id;
        Get<TextBox>("txtDbFirstName").Text = "First" + id;
        Get<TextBox>("txtDbLastName").Text = "Last" + id;
        Get<TextBox>("txtDbFinger1Path").Text = template;
        Get<ComboBox>("comboDbTemplateFormat1").SelectedItem = "PK_COMP_V2";
        Get<CheckBox>("checkBoxDuplicate").Checked = checkDuplicate;
        for (int i = 0; i < userData.Length; i += 2)
        {
            Get<TextBox>("txtUserDataName").Text = userData[i];
            Get<TextBox>("txtUserDataValue").Text = userData[i + 1];
            Click("btnUserDataAdd_Click");
        }
        Click("btnAddRecord_Click");
    }

    private void Select(ListBox list, params string[] ids)
    {
        list.ClearSelected();
        foreach (string id in ids)
        {
            list.SelectedItems.Add(id);
        }
    }

    private static JToken State(int port) => TerminalFile.Read("127.0.0.1", port);

    private static string[] Users(int port) => State(port)["Databases"]["0"]["Records"].Select(r => (string)r["m_id"]).ToArray();

    private static string[] Modified(int port) =>
        State(port)["Logs"].Where(l => (string)l["Action"] == "LOG_ACTION_USER_MODIFICATION_COMPLETED").Select(l => (string)l["UserId"]).ToArray();

    [Fact]
    public void RecordTabAddsGetsAndRemovesLocalRecords()
    {
        Open(22001);
        Build("1", Template("r1"), false, "PIN_code", "1234");
        Assert.Equal(new[] { "1" }, Local.Items.Cast<string>());
        Assert.Empty(Get<TextBox>("txtDbRecId").Text);

        Build("1", Template("r1"));
        Assert.Contains("A MACI error occurred while adding a record to the record set.", Log);
        Assert.Equal("1", Get<TextBox>("txtDbRecId").Text);

        Select(Local, "1");
        Click("btnGetRecord_Click");
        Assert.Equal("First1", Get<TextBox>("txtDbFirstName").Text);
        Assert.StartsWith("data:", Get<TextBox>("txtDbFinger1Path").Text);
        Assert.Equal("1234", Get<System.Collections.Generic.IDictionary<string, string>>("m_recordUserDataTable")["PIN_code"]);

        Click("btnRemoveRecord_Click");
        Assert.Empty(Local.Items);
        Assert.Empty(Device.GetRecordIdList());
    }

    [Fact]
    public void AddUsersStoresTheLocalSetOnTheTerminalAndRefusesADuplicateTemplate()
    {
        Open(22002);
        string template = Template("a2");
        Build("1", template);
        Build("2", Template("b2"));
        Click("btnAddUsers_Click");
        Assert.Equal(new[] { "1", "2" }, Users(22002));
        Assert.Equal(new[] { "1", "2" }, Modified(22002));
        Assert.Equal(new[] { "1", "2" }, OnTerminal.Items.Cast<string>());

        Build("3", template, true);
        Click("btnAddUsers_Click");
        Assert.Equal(new[] { "1", "2" }, Users(22002));
        Assert.Contains("3 = STATUS_ERROR", Log);
    }

    [Fact]
    public void RetrievedUsersComeBackWithTheirUserDataAndTemplates()
    {
        Open(22003);
        Build("1", Template("a3"), false, "PIN_code", "1234", "user_role", "2", "trigger_check.keyboard", "True", "door", "x");
        Build("2", Template("b3"));
        Click("btnAddUsers_Click");
        Select(Local, "1", "2");
        Click("btnRemoveRecord_Click");

        Click("btnRetrieveAllUserIDs_Click");
        Assert.Equal(new[] { "1", "2" }, OnTerminal.Items.Cast<string>());
        Assert.True(Get<Button>("btnRetrieveUsers").Enabled);
        OnTerminal.ClearSelected();
        Click("btnRetrieveUsers_Click");
        Assert.Equal(new[] { "1", "2" }, Local.Items.Cast<string>());

        LocalRecord user = Device.GetRecord("1");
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

    private static Ralsalio.ValsaRen.Maci.BioDataFormat BioDataFormatName(string name) =>
        (Ralsalio.ValsaRen.Maci.BioDataFormat)Enum.Parse(typeof(Ralsalio.ValsaRen.Maci.BioDataFormat), name);

    [Fact]
    public void UpdateTerminalRemoveUsersAndUpdatePublicFieldsChangeTheTerminalsDatabase()
    {
        Open(22004);
        Build("1", Template("a4"));
        Build("2", Template("b4"));
        Click("btnAddUsers_Click");

        Select(Local, "2");
        Click("btnRemoveRecord_Click");
        Build("3", Template("c4"));
        Click("btnUpdateTerminal_Click");
        Assert.Equal(new[] { "1", "3" }, Users(22004));
        Assert.Equal(new[] { "1", "2", "2", "3" }, Modified(22004));
        Assert.Equal(new[] { "1", "3" }, OnTerminal.Items.Cast<string>());

        Select(OnTerminal, "1");
        Click("btnRemoveUsers_Click");
        Assert.Equal(new[] { "3" }, Users(22004));
        Assert.Equal(new[] { "3" }, OnTerminal.Items.Cast<string>());

        Select(Local, "3");
        Click("btnRemoveRecord_Click");
        Get<TextBox>("txtDbRecId").Text = "3";
        Get<TextBox>("txtDbFirstName").Text = "Renamed";
        Click("btnAddRecord_Click");
        Click("btnUpdatePublic_Click");
        var user = State(22004)["Databases"]["0"]["Records"].Single();
        Assert.Equal("Renamed", Encoding.UTF8.GetString((byte[])user["m_userData"]["first_name"]));
        Assert.Equal("template of c4", Encoding.ASCII.GetString((byte[])user["m_bioData"][0]["m_data"]));
    }

    [Fact]
    public void UnderTheLegacyProtocolTheDatabaseIsCreatedErasedAndDestroyed()
    {
        TerminalFile.Edit("127.0.0.1", 22005, state => state["Databases"] = new JObject());
        Open(22005, "MA2G");
        Assert.False(Get<Button>("btnAddUsers").Enabled);
        Assert.False(Get<Button>("btnDestroyDb").Enabled);

        Click("btnCreateDb_Click");
        var database = State(22005)["Databases"]["0"];
        Assert.Equal(new[] { "NAME", "FNAME" }, database["Fields"].Select(f => (string)f["Name"]));
        Assert.Equal(Device.GetTerminalInfo().Single(i => i.Descriptor == "Number of users per base").Content, (string)database["MaxUsers"]);
        Assert.True(Get<Button>("btnAddUsers").Enabled);
        Assert.False(Get<Button>("btnCreateDb").Enabled);

        Build("1", Template("a5"));
        Click("btnAddUsers_Click");
        Click("btnEraseDb_Click");
        Assert.Empty(State(22005)["Databases"]["0"]["Records"]);
        Assert.Empty(OnTerminal.Items);

        Click("btnDestroyDb_Click");
        Assert.Empty(State(22005)["Databases"]);
        Assert.True(Get<Button>("btnCreateDb").Enabled);
    }

    [Fact]
    public void MassSaveWritesAFileMassLoadReadsBack()
    {
        Open(22006);
        Build("1", Template("a6"), false, "PIN_code", "1234");
        Build("2", Template("b6"));
        string file = Path.Combine(TerminalFile.Folder, "users-22006.config");
        Assert.True(Device.MassSave(file));

        Select(Local, "1", "2");
        Click("btnRemoveRecord_Click");
        Device.MassLoad(file);
        Assert.Equal(new[] { "1", "2" }, Device.GetRecordIdList());
        LocalRecord user = Device.GetRecord("1");
        Assert.Equal("Last1", user.LastName);
        Assert.Equal("1234", user.UserData["PIN_code"]);
        Assert.Equal("template of a6", Encoding.ASCII.GetString(Convert.FromBase64String(user.FirstFingerURI.Split(',')[1])));

        File.WriteAllText(file, "<configuration><MassLoad>");
        Device.MassLoad(file);
        Assert.Contains("Failed to open XML configuration file.", Log);
    }
}

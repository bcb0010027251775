using System;
using System.Reflection;
using System.Windows.Forms;
using GarnoTra;
using Newtonsoft.Json.Linq;
using Security.Tests;
using Xunit;

// Windows Forms on Mono is not safe with windows built on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives GarnoTra's window as a user does, connected to the simulated terminal host:port.
/// </summary>
internal class FormMathDriver : FormDriver<FormMath>
{
    public readonly string Host;
    public readonly int Port;

    public FormMathDriver(string host, int port, string protocol = "SIGMA", Action<JObject> terminal = null)
    {
        Host = host;
        Port = port;
        TerminalFile.Edit(host, port, terminal ?? (state => { }));
        Get<ComboBox>("comboAppProtocol").SelectedItem = protocol;
        Get<ComboBox>("comboHost").Text = host;
        Get<NumericUpDown>("numPort").Value = port;
        Click("btnConnect_Click");
    }

    public ValsaRenDevice Device => Get<ValsaRenDevice>("m_maDevice");

    public string Log => Get<RichTextBox>("richLogger").Text;

    public JObject State => TerminalFile.Read(Host, Port);

    public void Click(string handler) =>
        typeof(FormMath).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { null, EventArgs.Empty });
}

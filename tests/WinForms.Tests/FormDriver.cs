using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Drives a window as a user does: reads its controls by field name and clicks them.
/// </summary>
internal class FormDriver<TForm> where TForm : Form, new()
{
    public readonly TForm Form = new TForm();

    public T Get<T>(string field) =>
        (T)typeof(TForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

    /// <summary>
    /// A click on a control, with what the control does itself (a check box changes its state).
    /// </summary>
    public void ClickOn(Control control) =>
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });

    /// <summary>
    /// Lets the window handle its messages until the job's result shows (ten seconds at most).
    /// </summary>
    public void WaitUntil(Func<bool> shown)
    {
        for (int i = 0; i < 200 && !shown(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(50);
        }
    }
}

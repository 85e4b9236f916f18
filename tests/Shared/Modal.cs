using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

// Shared by the test projects that link it (<Compile Include="../Shared/Modal.cs" />).
// Acts inside the modal dialogs a handler opens: a window timer runs each step in turn (the
// timer ticks in the dialog's own message loop); a step is done when it returns true. After
// 30 s every open modal dialog is cancelled, so a dialog that never closes fails the test.
static class Modal
{
    public static void Steps(params Func<bool>[] steps)
    {
        int next = 0;
        Stopwatch watch = Stopwatch.StartNew();
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            if (next < steps.Length && steps[next]()) next++;
            if (next == steps.Length) timer.Stop();
            else if (watch.ElapsedMilliseconds > 30000) { timer.Stop(); foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) f.DialogResult = DialogResult.Cancel; }
        };
        timer.Start();
    }

    // The visible window of type T (by name for the framework's own message box), or null.
    public static T Shown<T>(string typeName = null) where T : Form
    {
        return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (typeName == null || f.GetType().Name == typeName));
    }

    // Accepts the shown dialog of that type name: a file dialog by its Open or Save button.
    public static bool Accept(string type)
    {
        Form dialog = Shown<Form>(type);
        if (dialog == null) return false;
        Button button = Descendants(dialog).OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save");
        if (button != null) button.PerformClick(); else dialog.DialogResult = DialogResult.OK;
        return true;
    }

    // Every control inside parent, at any depth.
    public static IEnumerable<Control> Descendants(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
    }

    // A new file name for a file dialog, in a temp folder of its own that stays for the dialogs
    // that remember it: Mono's file dialog can stall on a folder that holds images.
    public static string NewFile(string extension)
    {
        return Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ControlsTests")).FullName, Guid.NewGuid() + extension);
    }
}

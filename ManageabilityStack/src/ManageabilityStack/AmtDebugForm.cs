using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Windows.Forms;

namespace ManageabilityStack
{
    /// <summary>
    /// The stack's debug log. Every part logs through the static methods; the last entries are
    /// kept in memory and shown by ShowForm, and StartDebugLog copies every entry to a file.
    /// </summary>
    public class AmtDebugForm : Form
    {
        public enum EventType
        {
            Normal,
            ACCESS,
            Information,
            Warning,
            Error,
            Event,
            CallWarning,
            CallFailed
        }

        private class LogEntry
        {
            public DateTime Time;
            public EventType Type;
            public string Source;
            public string Title;
            public string Detail;
        }

        private const int MaxEntries = 2000;
        private static Queue entries = new Queue();
        private static StreamWriter logFile = null;
        private static AmtDebugForm form = null;

        private ListView logListView;
        private TextBox detailTextBox;

        public AmtDebugForm()
        {
            Text = "Debug Log";
            Width = 800;
            Height = 500;
            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            logListView = new ListView();
            logListView.Dock = DockStyle.Fill;
            logListView.View = View.Details;
            logListView.FullRowSelect = true;
            logListView.Columns.Add("Time", 140);
            logListView.Columns.Add("Type", 90);
            logListView.Columns.Add("Source", 150);
            logListView.Columns.Add("Event", 400);
            logListView.SelectedIndexChanged += new EventHandler(logListView_SelectedIndexChanged);
            detailTextBox = new TextBox();
            detailTextBox.Dock = DockStyle.Fill;
            detailTextBox.Multiline = true;
            detailTextBox.ReadOnly = true;
            detailTextBox.ScrollBars = ScrollBars.Both;
            split.Panel1.Controls.Add(logListView);
            split.Panel2.Controls.Add(detailTextBox);
            Controls.Add(split);
            lock (entries) { foreach (LogEntry e in entries) AddItem(e); }
        }

        private void AddItem(LogEntry e)
        {
            ListViewItem item = new ListViewItem(new string[] { e.Time.ToString("yyyy-MM-dd HH:mm:ss.fff"), e.Type.ToString(), e.Source, e.Title });
            item.Tag = e;
            logListView.Items.Add(item);
            if (logListView.Items.Count > MaxEntries) logListView.Items.RemoveAt(0);
        }

        private void logListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (logListView.SelectedItems.Count == 0) { detailTextBox.Text = ""; return; }
            LogEntry entry = (LogEntry)logListView.SelectedItems[0].Tag;
            detailTextBox.Text = entry.Title + (entry.Detail != null ? "\r\n\r\n" + entry.Detail : "");
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            lock (entries) { form = null; }
            base.OnFormClosed(e);
        }

        public static void ShowForm()
        {
            lock (entries) { if (form == null) form = new AmtDebugForm(); }
            form.Show();
            form.Activate();
        }

        /// <summary>
        /// From now on every entry is also appended to this file.
        /// </summary>
        public static void StartDebugLog(string file)
        {
            lock (entries)
            {
                if (logFile != null) logFile.Close();
                logFile = new StreamWriter(file, true, Encoding.UTF8);
                logFile.AutoFlush = true;
            }
        }

        /// <summary>
        /// Appends a crash report (time, program version, exception text) to the file.
        /// </summary>
        public static void GenerateExceptionFile(string file, string text, string version)
        {
            try
            {
                File.AppendAllText(file, "---- " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ", version " + version + "\r\n" + text + "\r\n\r\n");
            }
            catch (Exception) { }
            LogEvent(null, EventType.Error, "Exception", text);
        }

        public static void LogEvent(object sender, EventType type, string msg)
        {
            LogEvent(sender, type, msg, null);
        }

        public static void LogEvent(object sender, EventType type, string title, string detail)
        {
            LogEntry e = new LogEntry();
            e.Time = DateTime.Now;
            e.Type = type;
            e.Source = (sender == null) ? "" : sender.GetType().Name;
            e.Title = title;
            e.Detail = detail;
            AmtDebugForm f;
            lock (entries)
            {
                entries.Enqueue(e);
                if (entries.Count > MaxEntries) entries.Dequeue();
                if (logFile != null)
                {
                    try { logFile.WriteLine("{0} {1} {2}: {3}{4}", e.Time.ToString("yyyy-MM-dd HH:mm:ss.fff"), e.Type, e.Source, e.Title, (detail != null ? "\r\n" + detail : "")); }
                    catch (Exception) { }
                }
                f = form;
            }
            if (f != null && f.IsHandleCreated)
            {
                try { f.BeginInvoke(new MethodInvoker(delegate { f.AddItem(e); })); }
                catch (Exception) { }
            }
        }

        public static void LogException(object sender, Exception ex)
        {
            LogEvent(sender, EventType.Error, ex.GetType().Name + ": " + ex.Message, ex.ToString());
        }

        /// <summary>
        /// A web call is logged twice: with result null before it is sent, and with the returned
        /// values once it has answered.
        /// </summary>
        public static void LogWebCall(string url, string method, object[] args, object[] result)
        {
            StringBuilder sb = new StringBuilder(url);
            object[] values = (result == null) ? args : result;
            if (values != null) foreach (object o in values) sb.Append("\r\n  ").Append(ValueToString(o));
            LogEvent(null, EventType.ACCESS, (result == null ? "Call " : "Return ") + method, sb.ToString());
        }

        private static string ValueToString(object o)
        {
            if (o == null) return "null";
            if (o is byte[]) return Utils.BytesToHex((byte[])o);
            if (o is Array)
            {
                StringBuilder sb = new StringBuilder("{");
                foreach (object i in (Array)o) sb.Append(ValueToString(i)).Append(' ');
                return sb.Append('}').ToString();
            }
            return o.ToString();
        }
    }
}

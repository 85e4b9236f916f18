/*
 * Tracks the automation status of one computer's list view row. Each state message is moved onto
 * the form's thread, stamped with the time, added to a running log and shown in the row's second
 * column, and the shared text box shows that log when the row is selected. The static form, list
 * view and text box are shared by every instance and must be set before logging.
 * OperationCompleted updates the form's counters, then starts the next job or, when stopping,
 * clears the automation flag.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using ManageabilityStack;
using System.Windows.Forms;

namespace ManageabilityAutomationTool
{
    public class ComputerState
    {
        public static MainForm mainform = null;
        public static ListView listview = null;
        public static TextBox textbox = null;

        public string laststate;
        public StringBuilder statelog = new StringBuilder();
        public ListViewItem item = null;
        public ArrayList operations = new ArrayList();
        public static FileInfo logfile = null;
        public bool processing = false;
        public bool operationcompleted = false;

        public ComputerState(ListViewItem item)
        {
            this.item = item;
        }

        //
        // Log the state of the computer
        //
        public void LogEvent(string state)
        {
            // Invoke waits until LogEventEx has run on the UI thread. It is skipped once the form
            // is disposing.
            if (!mainform.disposing) mainform.Invoke(new LogEventHandler(LogEventEx), state);
        }

        private delegate void LogEventHandler(string state);

        public void LogEventEx(string state)
        {
            laststate = state;
            statelog.Append(DateTime.Now.ToString()).Append(" - ").AppendLine(state);
            // SubItems[1] is the state column, so the row needs at least two subitems.
            if (item != null) item.SubItems[1].Text = state;
            if ((listview.SelectedItems.Count > 0) && (listview.SelectedItems[0] == this.item))
            {
                textbox.Text = statelog.ToString();
            }
        }

        // Clear the state of the computer
        public void ClearState()
        {
            laststate = "";
            statelog = new StringBuilder();
            if (item != null) item.SubItems[1].Text = "";
            if ((listview.SelectedItems.Count > 0) && (listview.SelectedItems[0] == this.item)) 
            {
                textbox.Text = "";
            }
        }

        public void OperationCompleted()
        {
            processing = false;
            // The count goes down before the zero check below, so the last computer to finish
            // during a stop clears the flag.
            mainform.AutomationInProcess--;
            mainform.AutomationCount++;
            if (mainform.AutomationStop == false)
            {
                mainform.Invoke(new MainForm.StartNextHandler(mainform.StartNextEx));
            }
            else
            {
                // Operation completed and automation is stopping.
                if (mainform.AutomationInProcess == 0) mainform.SetAutomationFlagCT(false);
            }
        }

        public bool GetHalt()
        {
            return mainform.AutomationStop;
        }

        //
        // Logging
        //
        public static void LogFile(AmtSystem computer, string msg)
        {
            // Any failure to write is swallowed, so logging never throws to the caller.
            try
            {
                if (ComputerState.logfile != null)
                {
                    byte[] data = Encoding.UTF8.GetBytes(msg);
                    // Locking the shared FileInfo keeps appends from different threads apart.
                    lock (ComputerState.logfile)
                    {
                        FileStream f = new FileStream(ComputerState.logfile.FullName, FileMode.Append);
                        f.Write(data, 0, data.Length);
                        f.Close();
                    }
                }
            }
            catch (Exception) { }
        }
    }
}

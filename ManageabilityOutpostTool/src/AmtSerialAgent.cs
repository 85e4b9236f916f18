using System;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using ManageabilityStack;
using ManageabilityOutpostTool.Properties;
using Permissions = ManageabilityOutpostTool.SerialAgentPermissionCtl.Permissions;

namespace ManageabilityOutpostTool
{
    /// <summary>
    /// The agent a remote console talks to over this computer's serial-over-LAN port. On the
    /// terminal it shows a menu (process monitor, chat, shutdown actions); in packet mode it
    /// answers the console's data blocks: the device list and device control (DEVC, HWRS, ENAB,
    /// DSAB, RMVD, then UPDT) and the local watchdogs (WGRQ, WGAD, WGRM, answered by WGRS), each
    /// only when its permission allows, else DENY. Pings are answered by the driver.
    /// </summary>
    public class AmtSerialAgent
    {
        // Terminal escape codes and colors
        private const byte EscStyle = 109;
        private const byte EscEraseEol = 75;
        private const int ColorReset = 0;
        private const int ColorWhite = 37;
        private const int ColorBlueBackground = 44;
        private const int ListSize = 256;

        public delegate void LogHandler(string text);
        public event LogHandler OnLog;

        public TextTopClass processMonitor = null;
        public TextChatClass chatTextApplication = null;
        public Form chatForm;
        public AmtWatchdogLocal watchdogs = null;     // the running local watchdogs, null when not connected

        private SerialHighDriver serial;
        private ArrayList chatLines = new ArrayList();
        private bool remoteTyping = false;
        private TextBox chatTextBox;
        private TextBox chatInputBox;

        public AmtSerialAgent(SerialHighDriver serial)
        {
            this.serial = serial;

            // The local side of the chat, shown and hidden by the remote user with ^B
            chatForm = new Form();
            chatForm.Text = Resources.SerialAgentTitle;
            chatForm.ClientSize = new Size(420, 300);
            chatTextBox = new TextBox();
            chatTextBox.Multiline = true;
            chatTextBox.ReadOnly = true;
            chatTextBox.ScrollBars = ScrollBars.Vertical;
            chatTextBox.Dock = DockStyle.Fill;
            chatInputBox = new TextBox();
            chatInputBox.Dock = DockStyle.Bottom;
            chatInputBox.KeyDown += new KeyEventHandler(chatInputBox_KeyDown);
            chatInputBox.TextChanged += new EventHandler(chatInputBox_TextChanged);
            chatForm.Controls.Add(chatTextBox);
            chatForm.Controls.Add(chatInputBox);
            chatForm.FormClosing += new FormClosingEventHandler(chatForm_FormClosing);
            IntPtr handle = chatForm.Handle;    // the window belongs to the thread creating the agent, where ^B shows and hides it

            serial.ProcessCharEvent += new SerialHighDriver.ProcessCharHandler(ProcessCharHandler);
            serial.ProcessEscapeEvent += new SerialHighDriver.ProcessEscapeHandler(ProcessEscapeHandler);
            serial.ProcessDataBlockEvent += new SerialHighDriver.ProcessDataBlockHandler(ProcessDataBlockHandler);
            SendIntro();
        }

        public void Dispose()
        {
            serial.Dispose();
            chatForm.Dispose();
        }

        /// <summary>
        /// The serial-over-LAN port: found by its device name through setupapi on Windows; where
        /// there is none, the port named by the registry value "SolPort" (e.g. /dev/ttyS0).
        /// </summary>
        public static string GetSOLPortName()
        {
            try { return DevDriCtlClass.GetSOLPortName(); }
            catch (TypeLoadException) { return (string)RegistryCtlClass.OutpostDataRegistry.GetValue("SolPort", null); }
        }

        /// <summary>
        /// Clears the terminal, shows the menu and pings, so a console that speaks packets
        /// switches to packet mode.
        /// </summary>
        public void SendIntro()
        {
            serial.WriteClearScreen();
            serial.WriteCursorMove(1, 1);
            serial.WriteEsc(EscStyle, ColorWhite, ColorBlueBackground);
            serial.WriteEsc(EscEraseEol);
            serial.Write(" " + Resources.ProductName + " - " + Environment.MachineName + "\r\n");
            serial.WriteEsc(EscStyle, ColorReset);
            serial.Write("\r\n [P] Process monitor\r\n [C] Chat\r\n [S] Shut down   [R] Restart   [L] Log off   [Z] Sleep\r\n");
            serial.Ping();
        }

        private void ProcessCharHandler(SerialHighDriver sender, byte c)
        {
            if (processMonitor != null) { processMonitor.ProcessCharHandler(c); return; }
            if (chatTextApplication != null) { chatTextApplication.ProcessCharHandler(c); return; }
            switch (char.ToLower((char)c))
            {
                case 'p': serial.WriteClearScreen(); processMonitor = new TextTopClass(this, serial); break;
                case 'c': serial.WriteClearScreen(); chatTextApplication = new TextChatClass(this, serial); break;
                case 's': Shutdown(ShutdownClass.EWX_SHUTDOWN, Resources.ActionShutdown, Resources.LogIssuingShutdownCommand); break;
                case 'r': Shutdown(ShutdownClass.EWX_REBOOT, Resources.ActionRestarting, Resources.LogIssuingRebootCommand); break;
                case 'l': Shutdown(ShutdownClass.EWX_LOGOFF, Resources.ActionLoggingOff, Resources.LogIssuingLogoffCommand); break;
                case 'z': Shutdown(ShutdownClass.SLEEP, Resources.ActionGoingToSleep, Resources.LogIssuingSleepCommand); break;
            }
        }

        private void ProcessEscapeHandler(SerialHighDriver sender, SerialHighDriver.EscCode code, int[] args)
        {
            if (processMonitor != null) processMonitor.ProcessEscapeHandler(code, args);
            else if (chatTextApplication != null) chatTextApplication.ProcessEscapeHandler(code, args);
        }

        private void Shutdown(int flag, string action, string log)
        {
            if (SerialAgentPermissionCtl.GetPermission(Permissions.ShutdownComputerCommands) == 0) { serial.Write("\r\n " + Resources.Deny + "\r\n"); return; }
            Log(log);
            serial.Write("\r\n " + action + "\r\n");
            string errmsg = null;
            try { ShutdownClass.DoExitWin(flag, false, ref errmsg); }
            catch (TypeLoadException) { serial.Write(" " + Resources.NotSupported + "\r\n"); }    // no Windows shutdown calls on this host
        }

        private void Log(string text)
        {
            if (OnLog != null) OnLog(text);
        }

        private void ProcessDataBlockHandler(SerialHighDriver sender, string name, byte[] data)
        {
            switch (name)
            {
                case "DEVC": case "HWRS": case "ENAB": case "DSAB": case "RMVD":
                    if (SerialAgentPermissionCtl.GetPermission(Permissions.RemoteDeviceDriverManagement) == 0) { serial.WriteDataBlock("DENY", null); return; }
                    try
                    {
                        if (name == "DEVC") { serial.WriteDataBlock("DEVC", Encoding.UTF8.GetBytes(GetDeviceList())); return; }
                        string[] tags = (data == null) ? null : Encoding.UTF8.GetString(data).Split('|');    // class GUID|device index
                        if (name == "HWRS") DevDriCtlClass.cmdHWRescan();
                        if (name == "ENAB") DevDriCtlClass.DeviceControl(new Guid(tags[0]), int.Parse(tags[1]), DevDriCtlClass.DICS_ENABLE);
                        if (name == "DSAB") DevDriCtlClass.DeviceControl(new Guid(tags[0]), int.Parse(tags[1]), DevDriCtlClass.DICS_DISABLE);
                        if (name == "RMVD") DevDriCtlClass.DeviceRemove(new Guid(tags[0]), int.Parse(tags[1]));
                        serial.WriteDataBlock("UPDT", null);
                    }
                    catch (TypeLoadException) { serial.WriteDataBlock("DENY", null); }    // no Windows device setup calls on this host
                    break;
                case "PROC": case "KILL":
                    // The console's process monitor window: the list as lines "id|threads|memory KB|name"
                    if (name == "KILL")
                    {
                        if (SerialAgentPermissionCtl.GetPermission(Permissions.StopApplications) == 0) { serial.WriteDataBlock("DENY", null); return; }
                        try { System.Diagnostics.Process.GetProcessById(int.Parse(Encoding.UTF8.GetString(data))).Kill(); } catch (Exception) { }
                    }
                    StringBuilder procs = new StringBuilder();
                    foreach (System.Diagnostics.Process proc in System.Diagnostics.Process.GetProcesses())
                    {
                        try { procs.Append(proc.Id + "|" + proc.Threads.Count + "|" + (proc.WorkingSet64 / 1024) + "|" + proc.ProcessName + "\r"); } catch (Exception) { }
                    }
                    serial.WriteDataBlock("PROC", Encoding.UTF8.GetBytes(procs.ToString()));
                    break;
                case "WGRQ": case "WGAD": case "WGRM":
                    if (SerialAgentPermissionCtl.GetPermission(Permissions.ConsoleManagementCommands) == 0) { serial.WriteDataBlock("DENY", null); return; }
                    if (name != "WGRQ")
                    {
                        // WGAD carries one record, added or replacing the watchdog of its ID; WGRM the ID
                        Guid id = (name == "WGAD") ? Guid.Empty : new Guid(data);
                        AmtWatchdogLocal.AmtWatchdog[] added = (name == "WGAD") ? RegistryCtlClass.ParseWatchdogs(Encoding.UTF8.GetString(data)) : new AmtWatchdogLocal.AmtWatchdog[0];
                        if (added.Length > 0) id = added[0].agentID;
                        ArrayList list = new ArrayList();
                        foreach (AmtWatchdogLocal.AmtWatchdog wd in RegistryCtlClass.GetWatchdogs()) if (wd.agentID != id) list.Add(wd);
                        list.AddRange(added);
                        RegistryCtlClass.SetWatchdogs(list);
                        if (watchdogs != null) RegistryCtlClass.SyncWatchdogs(watchdogs);
                    }
                    string str = "";
                    foreach (AmtWatchdogLocal.AmtWatchdog wd in RegistryCtlClass.GetWatchdogs()) str += wd.agentID + "~" + wd.name + "~" + wd.processCondition + "~" + (wd.beat ? "1" : "0") + "~" + GetWatchdogStatus(watchdogs, wd.agentID) + "~";
                    serial.WriteDataBlock("WGRS", Encoding.UTF8.GetBytes(str));
                    break;
            }
        }

        /// <summary>
        /// The device tree: the computer's name, then per class "count|description|class GUID|class
        /// name" and per device "index|status|problem code|name", lines ending with '\r'.
        /// </summary>
        private static string GetDeviceList()
        {
            Guid[] guids = new Guid[ListSize];
            string[] names = new string[ListSize];
            int count = 0;
            DevDriCtlClass.EnumerateClasses(null, 0, ref guids, ref names, ListSize, ref count);
            StringBuilder str = new StringBuilder(Environment.MachineName + "\r");
            for (int i = 0; i < count; i++)
            {
                DevDriCtlClass.SP_DEVINFOSTATUS_DATA[] devices = new DevDriCtlClass.SP_DEVINFOSTATUS_DATA[ListSize];
                int n = 0;
                if (!DevDriCtlClass.EnumerateDevices(null, names[i], DevDriCtlClass.DIGCF_PRESENT, ref devices, ListSize, ref n) || n == 0) continue;
                string description = names[i];
                DevDriCtlClass.GetClassDescriptionEx(ref guids[i], ref description, null);
                str.Append(n + "|" + description + "|" + guids[i] + "|" + names[i]);
                for (int j = 0; j < n; j++) str.Append("|" + j + "|" + devices[j].pulStatus + "|" + devices[j].pulProblemNumber + "|" + devices[j].DeviceName);
                str.Append("\r");
            }
            return str.ToString();
        }

        /// <summary>
        /// The last heartbeat result of a running watchdog, as shown to the user.
        /// </summary>
        public static string GetWatchdogStatus(AmtWatchdogLocal local, Guid id)
        {
            AmtWatchdogLocal.AmtWatchdog wd = (local == null) ? null : local.GetWatchdog(id);
            if (wd == null) return Resources.NotConnected;
            if (wd.lastState == AmtCallStatus.SUCCESS) return Resources.MainForm_CallStatus_OK;
            if (wd.lastState == AmtCallStatus.CALL_SKIPPED) return Resources.MainForm_CallStatus_Skipped;
            if (wd.lastState == AmtCallStatus.NO_PROCESS) return Resources.MainForm_CallStatus_NoExist;
            return String.Format(Resources.MainForm_CallStatus_Code, (uint)wd.lastState);
        }

        #region Chat

        public void SetRemoteTyping(bool typing)
        {
            remoteTyping = typing;
            UpdateChatForm();
        }

        public void AddChatString(string line)
        {
            lock (chatLines) { chatLines.Add(line); }
            UpdateChatForm();
        }

        public void ClearChatStrings()
        {
            lock (chatLines) { chatLines.Clear(); }
            UpdateChatForm();
        }

        /// <summary>
        /// The last lines of the chat, joined by CR LF.
        /// </summary>
        public string GetChatText(int lines)
        {
            lock (chatLines)
            {
                int first = Math.Max(0, chatLines.Count - lines);
                return String.Join("\r\n", (string[])chatLines.GetRange(first, chatLines.Count - first).ToArray(typeof(string)));
            }
        }

        // Called from the serial thread: the window is updated on its own thread once it has one
        private void UpdateChatForm()
        {
            if (chatForm.IsHandleCreated) { chatForm.BeginInvoke(new MethodInvoker(UpdateChatFormEx)); } else { UpdateChatFormEx(); }
        }

        private void UpdateChatFormEx()
        {
            chatForm.Text = Resources.SerialAgentTitle + (remoteTyping ? " ..." : "");
            chatTextBox.Text = GetChatText(chatLines.Count);
            chatTextBox.SelectionStart = chatTextBox.Text.Length;
            chatTextBox.ScrollToCaret();
        }

        private void chatInputBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || chatInputBox.Text.Length == 0) return;
            AddChatString("L> " + chatInputBox.Text);
            chatInputBox.Text = "";
            e.SuppressKeyPress = true;
            if (chatTextApplication != null) chatTextApplication.Invalidate();
        }

        private void chatInputBox_TextChanged(object sender, EventArgs e)
        {
            if (chatTextApplication != null) chatTextApplication.UserTyping(chatInputBox.Text.Length > 0);
        }

        private void chatForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the chat, the remote user can show it again
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            chatForm.Hide();
        }

        #endregion
    }
}

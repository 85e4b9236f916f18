using System;
using System.Windows.Forms;
using ManageabilityStack;

namespace ManageabilityCommanderTool
{
    /// <summary>
    /// The event filters of a computer. The stack's event manager service reads and clears the
    /// event log only; it has no call for the filters, so the dialog tells so.
    /// </summary>
    public class EventFilterForm : Form
    {
        public EventFilterForm(AmtSystem computer)
        {
            AlertSubscriptionForm.InitializeNotice(this, "Event Filters", computer.NetworkName + ": the event filters of this computer cannot be read or set, the management stack has no call for them.");
        }
    }

    /// <summary>
    /// The alert subscriptions of a computer: as for the event filters, the stack has no call for
    /// them, so the dialog tells so.
    /// </summary>
    public class AlertSubscriptionForm : Form
    {
        public AlertSubscriptionForm(AmtSystem computer)
        {
            InitializeNotice(this, "Alert Subscriptions", computer.NetworkName + ": the alert subscriptions of this computer cannot be read or set, the management stack has no call for them.");
        }

        internal static void InitializeNotice(Form form, string title, string text)
        {
            Label label = new Label();
            Button closeButton = new Button();
            label.Location = new System.Drawing.Point(12, 12);
            label.Size = new System.Drawing.Size(360, 48);
            label.Text = text;
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.Location = new System.Drawing.Point(297, 68);
            closeButton.Size = new System.Drawing.Size(75, 23);
            closeButton.Text = "Close";
            form.CancelButton = closeButton;
            form.ClientSize = new System.Drawing.Size(384, 103);
            form.Controls.AddRange(new Control[] { label, closeButton });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.Text = title;
            form.Load += delegate { if (form.Owner != null) form.Icon = form.Owner.Icon; };
        }
    }
}

// Stand-in for the broker client library (not the real library): the plain sign-in, connection,
// division and about dialogs, written from this program's callers only. A sign-in stand-in with
// no real security: the codes are only compared with the server stand-in's user list.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GalvoZa.BMXNet.WinForm.Configuration;
using ServerStandIn;

namespace GalvoZa.BMXNet.WinForm
{
    /// <summary>What the stand-in's dialogs share: the fixed frame, a label, OK and Cancel.</summary>
    internal static class DialogParts
    {
        internal static void Frame(Form form, string text, FormStartPosition start, int width, int height)
        {
            form.Text = text;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = start;
            form.ClientSize = new Size(width, height);
        }

        /// <summary>Adds a label at the left (at y) and the control beside it.</summary>
        internal static void AddField(Form form, string text, int y, Control control, int width, int height)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(12, y, 95, 20);
            form.Controls.Add(label);
            control.SetBounds(110, y - 3, width, height);
            form.Controls.Add(control);
        }

        /// <summary>Adds OK (at x, y) and Cancel to its right as the accept and cancel buttons; returns OK.</summary>
        internal static Button AddOkCancel(Form form, int x, int y)
        {
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(x, y, 75, 25);
            form.Controls.Add(ok);

            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(x + 81, y, 75, 25);
            form.Controls.Add(cancel);

            form.AcceptButton = ok;
            form.CancelButton = cancel;
            return ok;
        }
    }

    /// <summary>A plain about box of the broker stand-in.</summary>
    public class AboutDialog : Form
    {
        public AboutDialog()
        {
            DialogParts.Frame(this, "About", FormStartPosition.CenterParent, 360, 110);

            Label text = new Label();
            text.Text = "Broker client stand-in: commands go to the server stand-in inside this program. "
                + "Sign-in is a stand-in with no real security.";
            text.SetBounds(12, 12, 336, 48);

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(273, 72, 75, 25);

            Controls.Add(text);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = ok;
        }
    }

    /// <summary>
    /// The sign-in dialog: connection, access code, verify code. OK asks the login process for
    /// one attempt and stays open on a refusal until the attempts are used up (then Abort).
    /// </summary>
    internal class LoginDialog : Form
    {
        private readonly ConnectionSettings settings;
        private readonly int maxAttempts;
        private readonly Func<RpmsConnectionSpec, string, string, string> attempt;
        private readonly ComboBox connection = new ComboBox();
        private readonly Button add = new Button();
        private readonly TextBox accessCode = new TextBox();
        private readonly TextBox verifyCode = new TextBox();
        private readonly Label message = new Label();
        private int attempts;

        /// <summary>attempt returns null when signed in, else the reason of the refusal.</summary>
        internal LoginDialog(string title, ConnectionSettings settings, bool allowConnectionEdit, int maxAttempts,
            Func<RpmsConnectionSpec, string, string, string> attempt)
        {
            this.settings = settings;
            this.maxAttempts = maxAttempts;
            this.attempt = attempt;

            DialogParts.Frame(this, string.IsNullOrEmpty(title) ? "Sign in" : title, FormStartPosition.CenterScreen, 400, 206);

            connection.DropDownStyle = ComboBoxStyle.DropDownList;
            DialogParts.AddField(this, "Connection:", 15, connection, 200, 21);

            add.Text = "Add...";
            add.SetBounds(316, 11, 72, 23);
            add.Click += AddClick;
            // A connection can always be added when there is none.
            add.Visible = allowConnectionEdit || settings.ConnectionSpecs.Count == 0;
            Controls.Add(add);

            accessCode.PasswordChar = '*';
            DialogParts.AddField(this, "Access code:", 50, accessCode, 200, 20);

            verifyCode.PasswordChar = '*';
            DialogParts.AddField(this, "Verify code:", 82, verifyCode, 200, 20);

            message.ForeColor = Color.DarkRed;
            message.SetBounds(12, 110, 376, 50);
            Controls.Add(message);

            Button ok = DialogParts.AddOkCancel(this, 232, 170);
            ok.DialogResult = DialogResult.None;
            ok.Click += OkClick;
            FillConnections(settings.DefaultConnectionSpec);
            if (settings.ConnectionSpecs.Count == 0)
            {
                message.Text = "There is no connection yet: add one.";
            }
        }

        /// <summary>The owner to show a dialog over, or null when it cannot own one.</summary>
        internal static IWin32Window UsableOwner(IWin32Window owner)
        {
            Control control = owner as Control;
            if (control != null && (control.IsDisposed || !control.IsHandleCreated || !control.Visible))
            {
                return null;
            }
            return owner;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            accessCode.Focus();
        }

        private void FillConnections(RpmsConnectionSpec selected)
        {
            connection.Items.Clear();
            foreach (RpmsConnectionSpec spec in settings.ConnectionSpecs)
            {
                connection.Items.Add(spec);
            }
            if (selected != null && connection.Items.Contains(selected))
            {
                connection.SelectedItem = selected;
            }
            else if (connection.Items.Count > 0)
            {
                connection.SelectedIndex = 0;
            }
        }

        private void AddClick(object sender, EventArgs e)
        {
            using (ConnectionDialog dialog = new ConnectionDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                settings.AddConnectionSpec(dialog.Spec);
                try
                {
                    settings.Save();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Connection specs not saved: " + ex.Message);
                }
                FillConnections(dialog.Spec);
                message.Text = "";
            }
        }

        private void OkClick(object sender, EventArgs e)
        {
            RpmsConnectionSpec spec = connection.SelectedItem as RpmsConnectionSpec;
            if (spec == null)
            {
                message.Text = "Choose a connection (Add... makes one).";
                return;
            }
            if (accessCode.Text.Length == 0 || verifyCode.Text.Length == 0)
            {
                message.Text = "Enter the access code and the verify code.";
                return;
            }
            attempts++;
            Cursor = Cursors.WaitCursor;
            string refusal;
            try
            {
                refusal = attempt(spec, accessCode.Text, verifyCode.Text);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (refusal == null)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            if (attempts >= maxAttempts)
            {
                DialogResult = DialogResult.Abort;
                return;
            }
            message.Text = refusal + Environment.NewLine + "Attempt " + attempts + " of " + maxAttempts + ".";
            verifyCode.Text = "";
            verifyCode.Focus();
        }
    }

    /// <summary>A new connection spec (the server and port are labels only).</summary>
    internal class ConnectionDialog : Form
    {
        private readonly TextBox server = new TextBox();
        private readonly NumericUpDown port = new NumericUpDown();
        private readonly TextBox nameSpace = new TextBox();

        internal ConnectionDialog()
        {
            DialogParts.Frame(this, "Add connection", FormStartPosition.CenterParent, 330, 172);

            Label note = new Label();
            note.Text = "The server stand-in runs inside this program: server and port are only labels.";
            note.SetBounds(12, 9, 306, 32);
            Controls.Add(note);

            server.Text = "in-process";
            DialogParts.AddField(this, "Server:", 50, server, 208, 20);

            port.Minimum = 0;
            port.Maximum = 65535;
            DialogParts.AddField(this, "Port:", 80, port, 80, 20);

            nameSpace.Text = "LOCAL";
            DialogParts.AddField(this, "Namespace:", 110, nameSpace, 208, 20);

            DialogParts.AddOkCancel(this, 162, 138);
        }

        internal RpmsConnectionSpec Spec
        {
            get
            {
                RpmsConnectionSpec spec = new RpmsConnectionSpec();
                spec.Server = server.Text.Trim().Length > 0 ? server.Text.Trim() : "in-process";
                spec.Port = (int)port.Value;
                spec.NameSpace = nameSpace.Text.Trim();
                return spec;
            }
        }
    }

    /// <summary>A list of the user's divisions to choose one from.</summary>
    internal class DivisionDialog : Form
    {
        private readonly ListBox list = new ListBox();
        private readonly IList<ServerDivision> divisions;

        internal DivisionDialog(string title, IList<ServerDivision> divisions, ServerDivision current)
        {
            this.divisions = divisions;
            DialogParts.Frame(this, string.IsNullOrEmpty(title) ? "Division" : title, FormStartPosition.CenterScreen, 320, 250);

            Label label = new Label();
            label.Text = "Choose the division to work in:";
            label.SetBounds(12, 9, 296, 20);
            Controls.Add(label);

            list.SetBounds(12, 32, 296, 170);
            list.IntegralHeight = false;
            foreach (ServerDivision division in divisions)
            {
                list.Items.Add(division.Name ?? division.Ien);
            }
            int index = current == null ? -1 : IndexOf(current);
            list.SelectedIndex = index >= 0 ? index : 0;
            list.DoubleClick += delegate
            {
                if (list.SelectedIndex >= 0)
                {
                    DialogResult = DialogResult.OK;
                }
            };
            Controls.Add(list);

            DialogParts.AddOkCancel(this, 152, 214);
        }

        /// <summary>The chosen division (null when none is selected).</summary>
        internal ServerDivision Choice
        {
            get { return list.SelectedIndex >= 0 ? divisions[list.SelectedIndex] : null; }
        }

        private int IndexOf(ServerDivision division)
        {
            for (int i = 0; i < divisions.Count; i++)
            {
                if (ReferenceEquals(divisions[i], division) || divisions[i].Ien == division.Ien)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}

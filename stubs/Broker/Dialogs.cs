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
    /// <summary>A plain about box of the broker stand-in.</summary>
    public class AboutDialog : Form
    {
        public AboutDialog()
        {
            Text = "About";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 110);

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

            Text = string.IsNullOrEmpty(title) ? "Sign in" : title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 206);

            AddLabel("Connection:", 12, 15);
            connection.DropDownStyle = ComboBoxStyle.DropDownList;
            connection.SetBounds(110, 12, 200, 21);
            Controls.Add(connection);

            add.Text = "Add...";
            add.SetBounds(316, 11, 72, 23);
            add.Click += AddClick;
            // A connection can always be added when there is none.
            add.Visible = allowConnectionEdit || settings.ConnectionSpecs.Count == 0;
            Controls.Add(add);

            AddLabel("Access code:", 12, 50);
            accessCode.PasswordChar = '*';
            accessCode.SetBounds(110, 47, 200, 20);
            Controls.Add(accessCode);

            AddLabel("Verify code:", 12, 82);
            verifyCode.PasswordChar = '*';
            verifyCode.SetBounds(110, 79, 200, 20);
            Controls.Add(verifyCode);

            message.ForeColor = Color.DarkRed;
            message.SetBounds(12, 110, 376, 50);
            Controls.Add(message);

            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(232, 170, 75, 25);
            ok.Click += OkClick;
            Controls.Add(ok);

            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(313, 170, 75, 25);
            Controls.Add(cancel);

            AcceptButton = ok;
            CancelButton = cancel;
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

        private void AddLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(x, y, 95, 20);
            Controls.Add(label);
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
            Text = "Add connection";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(330, 172);

            Label note = new Label();
            note.Text = "The server stand-in runs inside this program: server and port are only labels.";
            note.SetBounds(12, 9, 306, 32);
            Controls.Add(note);

            AddLabel("Server:", 12, 50);
            server.Text = "in-process";
            server.SetBounds(110, 47, 208, 20);
            Controls.Add(server);

            AddLabel("Port:", 12, 80);
            port.Minimum = 0;
            port.Maximum = 65535;
            port.SetBounds(110, 77, 80, 20);
            Controls.Add(port);

            AddLabel("Namespace:", 12, 110);
            nameSpace.Text = "LOCAL";
            nameSpace.SetBounds(110, 107, 208, 20);
            Controls.Add(nameSpace);

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(162, 138, 75, 25);
            Controls.Add(ok);

            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(243, 138, 75, 25);
            Controls.Add(cancel);

            AcceptButton = ok;
            CancelButton = cancel;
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

        private void AddLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(x, y, 95, 20);
            Controls.Add(label);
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
            Text = string.IsNullOrEmpty(title) ? "Division" : title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 250);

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

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(152, 214, 75, 25);
            Controls.Add(ok);

            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(233, 214, 75, 25);
            Controls.Add(cancel);

            AcceptButton = ok;
            CancelButton = cancel;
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

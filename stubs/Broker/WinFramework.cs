// Stand-in for the broker client library (not the real library): the WinForms framework that
// signs in, chooses the division and hands out sessions, written from this program's callers
// only. A sign-in stand-in with no real security: the server stand-in (ServerStandIn.MServer)
// checks the codes against its user list in this same process; no socket is ever opened.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using GalvoZa.BMXNet.WinForm.Configuration;
using ServerStandIn;

namespace GalvoZa.BMXNet.WinForm
{
    /// <summary>
    /// One sign-in: its connection specs, the login that succeeded, the user and division, the
    /// primary session and the pool of further sessions.
    /// </summary>
    public class WinFramework
    {
        private readonly object sync = new object();
        private readonly List<RemoteSession> openSessions = new List<RemoteSession>();
        private readonly ConnectionSettings connectionSettings = new ConnectionSettings();
        private ServerUser serverUser;
        private ServerDivision serverDivision;
        private User user;
        private RpmsConnectionSpec spec;
        private bool closed;

        private WinFramework()
        {
            RemoteSessionPool = new RemoteSessionPool(IsSignedIn, OpenPooledSession);
        }

        public static WinFramework CreateWithNetworkBroker()
        {
            return new WinFramework();
        }

        /// <summary>The flag's meaning is not known from the callers (always true); ignored.</summary>
        public static WinFramework CreateWithNetworkBroker(bool option)
        {
            return new WinFramework();
        }

        public ConnectionSettings ConnectionSettings
        {
            get { return connectionSettings; }
        }

        /// <summary>The login that succeeded (null before).</summary>
        public LoginProcess Login { get; private set; }

        /// <summary>Null before sign-in; stays set after Close.</summary>
        public LocalSession LocalSession { get; private set; }

        /// <summary>Null before sign-in.</summary>
        public RemoteSession PrimaryRemoteSession { get; private set; }

        public RemoteSessionPool RemoteSessionPool { get; private set; }

        public void LoadConnectionSpecs(LocalPersistentStore store)
        {
            LoadConnectionSpecs(store, "");
        }

        public void LoadConnectionSpecs(LocalPersistentStore store, string scope)
        {
            if (store == null)
            {
                throw new ArgumentNullException("store");
            }
            connectionSettings.Load(store, scope);
        }

        public LoginProcess CreateLoginProcess()
        {
            return new LoginProcess(this);
        }

        /// <summary>
        /// Lets the user choose among the divisions the server lists for them (one division is
        /// taken without asking) and sets it on every open session. False when cancelled, not
        /// signed in or the user has no division.
        /// </summary>
        public bool AttemptUserInputSetDivision(string title, IWin32Window owner)
        {
            if (!IsSignedIn())
            {
                return false;
            }
            IList<ServerDivision> divisions;
            try
            {
                divisions = MServer.Instance.DivisionsOf(serverUser);
            }
            catch (Exception ex)
            {
                MessageBox.Show(LoginDialog.UsableOwner(owner), "The divisions could not be read: " + ex.Message, title);
                return false;
            }
            if (divisions == null || divisions.Count == 0)
            {
                MessageBox.Show(LoginDialog.UsableOwner(owner), "No division is set up for " + user.Name + ".", title);
                return false;
            }
            if (divisions.Count == 1)
            {
                SetDivision(divisions[0]);
                return true;
            }
            using (DivisionDialog dialog = new DivisionDialog(title, divisions, serverDivision))
            {
                if (dialog.ShowDialog(LoginDialog.UsableOwner(owner)) != DialogResult.OK || dialog.Choice == null)
                {
                    return false;
                }
                SetDivision(dialog.Choice);
                return true;
            }
        }

        /// <summary>Ends every open session on the server.</summary>
        public void Close()
        {
            List<RemoteSession> sessions;
            lock (sync)
            {
                closed = true;
                sessions = new List<RemoteSession>(openSessions);
            }
            foreach (RemoteSession session in sessions)
            {
                session.Close();
            }
        }

        /// <summary>Called by a LoginProcess whose codes the server accepted.</summary>
        internal void SignedIn(LoginProcess login, ServerUser signedInUser, RpmsConnectionSpec connectionSpec)
        {
            Close();
            IList<ServerDivision> divisions = MServer.Instance.DivisionsOf(signedInUser);
            lock (sync)
            {
                closed = false;
                serverUser = signedInUser;
                spec = connectionSpec;
                user = new User(signedInUser.Duz, signedInUser.Name);
                serverDivision = null;
                // The first division is the user's until one is chosen.
                if (divisions != null && divisions.Count > 0)
                {
                    serverDivision = divisions[0];
                    user.Division = new Division(serverDivision.Ien, serverDivision.Name);
                }
                LocalSession = new LocalSession(user);
                Login = login;
            }
            PrimaryRemoteSession = NewSession();
            connectionSettings.MakeDefault(connectionSpec);
            try
            {
                connectionSettings.Save();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Connection specs not saved: " + ex.Message);
            }
        }

        private bool IsSignedIn()
        {
            lock (sync)
            {
                return serverUser != null && !closed;
            }
        }

        private RemoteSession OpenPooledSession()
        {
            if (!IsSignedIn())
            {
                throw new Exception(RemoteSession.NotConnectedMessage, new Exception(RemoteSession.NotConnectedMessage));
            }
            return NewSession();
        }

        private RemoteSession NewSession()
        {
            lock (sync)
            {
                ServerContext context = new ServerContext(serverUser);
                context.Division = serverDivision;
                RemoteSession session = new RemoteSession(context, user, spec.ReceiveTimeout, spec.SendTimeout, SessionClosed);
                openSessions.Add(session);
                return session;
            }
        }

        private void SessionClosed(RemoteSession session)
        {
            lock (sync)
            {
                openSessions.Remove(session);
            }
        }

        private void SetDivision(ServerDivision division)
        {
            lock (sync)
            {
                serverDivision = division;
                user.Division = new Division(division.Ien, division.Name);
                foreach (RemoteSession session in openSessions)
                {
                    session.Context.Division = division;
                }
            }
        }
    }

    /// <summary>Data of the LoginAttempted event.</summary>
    public class LoginAttemptedEventArgs : EventArgs
    {
        internal LoginAttemptedEventArgs(bool wasSuccessful, string refusalMessage)
        {
            WasSuccessful = wasSuccessful;
            RefusalMessage = refusalMessage;
        }

        public bool WasSuccessful { get; private set; }

        /// <summary>Why the attempt was refused (null when it succeeded).</summary>
        public string RefusalMessage { get; private set; }
    }

    /// <summary>
    /// One sign-in attempt sequence. The codes are checked by the server stand-in's user list:
    /// a stand-in with no real security. Windows sign-in is not offered.
    /// </summary>
    public class LoginProcess
    {
        private readonly WinFramework framework;
        private string refusal;

        internal LoginProcess(WinFramework framework)
        {
            this.framework = framework;
            FailureMessage = "The maximum number of sign-in attempts was reached.";
        }

        public event EventHandler<LoginAttemptedEventArgs> LoginAttempted;

        public bool WasLoginAttempted { get; private set; }

        public bool WasSuccessful { get; private set; }

        /// <summary>True when the user cancelled the sign-in dialog.</summary>
        public bool Cancel { get; private set; }

        /// <summary>The connection of the last attempt (null before).</summary>
        public RpmsConnectionSpec ConnectionSpec { get; private set; }

        /// <summary>Shown when the attempts allowed by AttemptUserInputLogin are used up.</summary>
        public string FailureMessage { get; set; }

        public bool IsSwitchServerModeEnabled { get; set; }

        /// <summary>Always false: there is no Windows sign-in here.</summary>
        public bool HasDefaultConnectionWithUseWindowsAuth
        {
            get { return false; }
        }

        public void AttemptWindowsAuthLogin()
        {
            AttemptWindowsAuthLogin(framework.ConnectionSettings.DefaultConnectionSpec);
        }

        /// <summary>Refused: counts as an attempt that did not succeed.</summary>
        public void AttemptWindowsAuthLogin(RpmsConnectionSpec spec)
        {
            Refuse(spec, "Windows sign-in is not available; use the access and verify codes.");
        }

        /// <summary>
        /// Shows the sign-in dialog until the codes are accepted, the user cancels or maxAttempts
        /// attempts were refused. True when signed in.
        /// </summary>
        public bool AttemptUserInputLogin(string title, int maxAttempts, bool allowConnectionEdit, IWin32Window owner)
        {
            Cancel = false;
            DialogResult result;
            using (LoginDialog dialog = new LoginDialog(title, framework.ConnectionSettings, allowConnectionEdit, Math.Max(1, maxAttempts), TryOnce))
            {
                result = dialog.ShowDialog(LoginDialog.UsableOwner(owner));
            }
            if (result == DialogResult.OK && WasSuccessful)
            {
                return true;
            }
            if (result == DialogResult.Abort)
            {
                MessageBox.Show(LoginDialog.UsableOwner(owner), FailureMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                Cancel = true;
            }
            return false;
        }

        /// <summary>
        /// One sign-in attempt without a dialog (the dialog uses it for each attempt; tests use it
        /// directly). True when the server accepted the codes; the framework is then signed in.
        /// </summary>
        public bool AttemptLogin(RpmsConnectionSpec spec, string accessCode, string verifyCode)
        {
            if (spec == null)
            {
                return Refuse(null, "Choose a connection.");
            }
            if (string.IsNullOrEmpty(accessCode) || string.IsNullOrEmpty(verifyCode))
            {
                return Refuse(spec, "Enter the access code and the verify code.");
            }
            string message = null;
            try
            {
                ServerUser signedIn = MServer.Instance.SignIn(accessCode, verifyCode);
                if (signedIn == null)
                {
                    message = "Not a valid ACCESS CODE/VERIFY CODE pair.";
                }
                else
                {
                    framework.SignedIn(this, signedIn, spec);
                }
            }
            catch (Exception ex)
            {
                message = "Sign-in failed: " + ex.Message;
            }
            if (message != null)
            {
                return Refuse(spec, message);
            }
            WasLoginAttempted = true;
            WasSuccessful = true;
            ConnectionSpec = spec;
            refusal = null;
            OnLoginAttempted(new LoginAttemptedEventArgs(true, null));
            return true;
        }

        /// <summary>Null when signed in, else why not.</summary>
        private string TryOnce(RpmsConnectionSpec spec, string accessCode, string verifyCode)
        {
            return AttemptLogin(spec, accessCode, verifyCode) ? null : refusal;
        }

        private bool Refuse(RpmsConnectionSpec spec, string message)
        {
            WasLoginAttempted = true;
            WasSuccessful = false;
            ConnectionSpec = spec;
            refusal = message;
            OnLoginAttempted(new LoginAttemptedEventArgs(false, message));
            return false;
        }

        private void OnLoginAttempted(LoginAttemptedEventArgs e)
        {
            EventHandler<LoginAttemptedEventArgs> handler = LoginAttempted;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}

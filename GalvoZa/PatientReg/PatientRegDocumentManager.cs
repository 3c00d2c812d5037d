/*
 * Starts the Patient Registration program and keeps its process-wide state. Main calls
 * ThreadStartHandler, which takes a single-instance mutex and hooks the global exception handlers.
 * It then logs in to an RPMS server through a BMXNet framework, checks the client version against
 * the server, and runs the main form. One static instance, reached through Current, holds the
 * framework, remote session, DataSet cache and open-view tables that the forms call back into.
 * Those calls fetch RPC tables, lock patients, keep the open-window lists up to date and switch
 * server or division. InitializeApp must finish before RPMSDataTable is used, because it sets
 * RemoteSession and m_dsGlobal.
 */
using System;
using System.Collections;
using System.Threading;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using GalvoZa.BMXNet;
using GalvoZa.BMXNet.WinForm;
using GalvoZa.BMXNet.WinForm.Configuration;
using GalvoZa.PatientReg;
using GalvoZa.PatientReg.Properties;
using System.Configuration;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// One instance is created by ThreadStartHandler and published through the static Current
    /// property. The static main form and the instance state it points at are therefore reached the
    /// same way from static entry points, event handlers and forms.
    /// </summary>
    public class PatientRegDocumentManager
    {
        /// <summary>
        /// ThreadStartHandler assigns this before it calls InitializeApp. InitializeApp and
        /// mnuRPMSServer_Click write m_dsGlobal through _current, so an unset value would throw
        /// NullReferenceException there.
        /// </summary>
        private static PatientRegDocumentManager _current;
        private int m_intMaxConnections;
        private int m_intOpenConnections;
        /// <summary>
        /// A new splash is created at the start of each InitializeApp attempt and disposed in that
        /// attempt's finally block. It also serves as the owner of the login and division dialogs
        /// during startup.
        /// </summary>
        private DSplash m_ds;
        /// <summary>
        /// Created by a static field initializer, so a single main form instance is shared by every
        /// caller for the life of the process. It is initialized and shown only after InitializeApp
        /// returns.
        /// </summary>
        private static DPatientRegMain m_DPatRegMain = new DPatientRegMain();
        private Hashtable m_DPanelView_views = new Hashtable();
        /// <summary>
        /// Keys are PtDocument objects and values are DPatientViewControl instances.
        /// RegisterDPatientView caps the count at 10, and DPatientViewClosed removes entries using
        /// the same PtDocument key.
        /// </summary>
        private Hashtable m_DPatientView_views = new Hashtable();
        private Hashtable m_DPatientRecords_records = new Hashtable();
        private string m_sWindowText = "RPMS Patient Registration";

        private string m_FirstPanel = "";

        /// <summary>
        /// Cache of tables keyed by table name, filled by RPMSDataTable when bCacheOK is true. Each
        /// successful login replaces it with an empty DataSet, so switching server drops every
        /// cached table.
        /// </summary>
        private DataSet m_dsGlobal = null;
        private string m_strDebugLog = String.Empty;
        /// <summary>
        /// The primary remote session of Framework. RPMSDataTable sends every command through it,
        /// and a server switch replaces it together with Framework.
        /// </summary>
        private RemoteSession _remoteSession = null;
        private WinFramework _framework = null;
        /// <summary>
        /// Matches the signature of CloseAll(string sMsg).
        /// </summary>
        private delegate void CloseAllDelegate(string sMsg);

        public PatientRegDocumentManager()
        {
        }

        public int MaxConcurrentConnections
        {
            get { return m_intMaxConnections; }
            set { m_intMaxConnections = value;}
        }

        public int CurrentConnectionCount
        {
            get { return m_intOpenConnections; }
            set { m_intOpenConnections = value;}
        }

        public override string ToString()
        {
            return "Patient Registration: PatientRegDocumentManager";
        }

        public string WindowText
        {
            get { return m_sWindowText; }
        }

        public DataSet GlobalDataSet
        {
            get { return m_dsGlobal; }
            set { m_dsGlobal = value; }
        }
        
        public static PatientRegDocumentManager Current
        {
            get { return _current;}
        }

        public static DPatientRegMain DPatRegMain
        {
            get { return m_DPatRegMain; }
        }

        public Hashtable Panel_views
        {
            get { return m_DPanelView_views; }
        }

        public Hashtable Patient_views
        {
            get { return m_DPatientView_views; }
        }

        public Hashtable Patient_records
        {
            get { return m_DPatientRecords_records; }
        }

        public RemoteSession RemoteSession
        {
            get { return _remoteSession; }
            set { _remoteSession = value; }
        }

        public WinFramework Framework
        {
            get { return _framework; }
            set { _framework = value; }
        }

        public string FirstPanel
        {
            get { return m_FirstPanel; }
            set { m_FirstPanel = value; }
        }

        public string DebugLogText
        {
            get { return m_strDebugLog; }
            set { m_strDebugLog = value; }
        }

        /// <summary>
        /// Startup form of the login: not a re-login, so the splash is shown and Windows
        /// authentication may be tried.
        /// </summary>
        private void InitializeApp()
        {
            InitializeApp(false, true);
        }

        /// <summary>
        /// Forwards with bCreateNewConnection set to true.
        /// </summary>
        private void InitializeApp(bool bReLogin, bool bIsFirstAttempt)
        {
            InitializeApp(bReLogin, bIsFirstAttempt, true);
        }

        /// <summary>
        /// bReLogin is true only on the retry after an exception. In that case the splash is
        /// hidden and Windows-auth login is skipped. A cancelled or failed login exits in either
        /// case. bCreateNewConnection is not read.
        /// </summary>
        private void InitializeApp(bool bReLogin, bool bIsFirstAttempt, bool bCreateNewConnection)
        {
            // Any exception raised while loading settings, logging in or querying the version
            // lands in the catch below, which offers a retry.
            try
            {
            // Each attempt creates its own splash, including the retry started from the catch
            // block.
            m_ds = new DSplash();
            m_ds.Update();
            m_ds.SetStatus("Loading Configuration Settings...");
            m_ds.Update();
            // On a retry the splash is still created, because later status updates and the login
            // and division dialogs use it, but it stays hidden.
            if (!bReLogin)
            {
                m_ds.Show();
                m_ds.Activate();
                m_ds.Update();
            }
            else
            {
                m_ds.Visible = false;
            }
            m_ds.Update();

            System.Configuration.ConfigurationManager.GetSection("PatientReg.exe.config");
            m_ds.SetStatus("Connecting to RPMS Server...");
            m_ds.Update();

            // The new framework receives its connection specs just below, before a login process
            // is created from it.
            Framework = WinFramework.CreateWithNetworkBroker(true);

            string strConfigPath = "";
            bool blnVerifyCmdParams = true;
            // Scans every argument for /configpath:<dir>. Quotes are stripped before the prefix
            // test, so an argument quoted as a whole still matches.
            string[] args = Environment.GetCommandLineArgs();
            foreach (string arg in args)
            {
                string[] strsplt;

                if (arg.Replace("\"", "").StartsWith("/configpath:"))
                {
                    // Splitting with a count of 2 keeps any later colon in the path. For example,
                    // /configpath:C:\PatReg yields the pieces /configpath and C:\PatReg.
                    strsplt = arg.Split(new char[] { ':' }, 2);
                    strConfigPath = strsplt[1];

                    // An empty value such as /configpath: leaves strConfigPath empty, so the
                    // default store is used below and no message is shown.
                    if (strConfigPath.Length > 0)
                    {
                        strConfigPath = strConfigPath.Replace("\"", "");
                        if (Directory.Exists(strConfigPath))
                        {
                            try
                            {
                                // The check passes if reading the directory's access rules
                                // succeeds. Any exception shows the message and turns the
                                // parameter off.
                                AuthorizationRuleCollection rules = Directory.GetAccessControl(strConfigPath).GetAccessRules(true, true, typeof(NTAccount));

                            }
                            catch (Exception ex)
                            {

                                MessageBox.Show("The specified command line parameter for the configpath does not seem have write permissions enabled for this user.  Parameter is being ignored.");
                                blnVerifyCmdParams = false;
                            }
                        }
                        else
                        {
                            MessageBox.Show("The specified command line parameter for the configpath does not seem to exist.  Parameter is being ignored.");
                            blnVerifyCmdParams = false;
                        }
                    }
                }
            }

            // A custom store is used only when a path was given and no /configpath check failed.
            // With two /configpath arguments the later path is kept, but a failure on either one
            // disables both.
            if ((strConfigPath.Length > 0) && (blnVerifyCmdParams))
                Framework.LoadConnectionSpecs(LocalPersistentStore.CreateIn(strConfigPath, false));
            else
            {
                //current user directory override for vista and win7 limitations
                Framework.LoadConnectionSpecs(LocalPersistentStore.CreateIn(Environment.SpecialFolder.ApplicationData, @"GalvoZa/PatReg1.0", false), "user");

                // When the ApplicationData store holds no specs, the specs in the
                // LocalApplicationData store under the same subfolder are copied in. Save runs
                // after each added spec, so later starts find them in ApplicationData.
                if (Framework.ConnectionSettings.ConnectionSpecs.Count < 1)
                {
                    WinFramework oldFramework = WinFramework.CreateWithNetworkBroker();
                    oldFramework.LoadConnectionSpecs(LocalPersistentStore.CreateIn(Environment.SpecialFolder.LocalApplicationData, @"GalvoZa/PatReg1.0", false), "user");

                    foreach (RpmsConnectionSpec spec in oldFramework.ConnectionSettings.ConnectionSpecs)
                    {
                        // Null entries from the old store are skipped and never added or saved.
                        if (spec != null)
                        {
                            Framework.ConnectionSettings.AddConnectionSpec(spec);
                            Framework.ConnectionSettings.Save();
                        }
                    }
                }

            }
            LoginProcess login = Framework.CreateLoginProcess();
            if (Framework.ConnectionSettings != null)
            {
                // Every loaded spec gets a 60,000 ms receive timeout (1000 × 60) and a 40,000 ms
                // send timeout (1000 × 40). The same pair is set again on the default spec, on the
                // spec chosen at login and on the remote session.
                foreach(RpmsConnectionSpec c in Framework.ConnectionSettings.ConnectionSpecs)
                    {
                    c.ReceiveTimeout = 1000 * 60 * 1;//1000 =1 sec, 1000 *60 * 1(1 for sec, min, hour)=1min
                    c.SendTimeout = 1000 * 40 * 1;

                }


            }

            bool lockEdit = false;

            string[] strCommandLineArgs = Environment.GetCommandLineArgs() ;

            // A /lockedit argument anywhere on the command line sets lockEdit, with quotes
            // ignored. The value is passed inverted as the third argument of
            // AttemptUserInputLogin.
            foreach (string arg in strCommandLineArgs )
            {
                switch (arg.Replace("\"",""))
                {
                    case "/lockedit":
                        lockEdit = true;
                        break;
                    default:
                        break;
                }
            }

            //try to login using windows authentication and lockdown if not pressing shift and a specified connection exists
            if (login.HasDefaultConnectionWithUseWindowsAuth && Control.ModifierKeys != Keys.Shift && !bReLogin)
            {
                // Holding Shift is tested against all modifier keys together, so holding Shift
                // with Ctrl does not skip Windows authentication. A retry with bReLogin set always
                // skips it.
                if (Framework.ConnectionSettings.DefaultConnectionSpec != null)
                {
                    Framework.ConnectionSettings.DefaultConnectionSpec.ReceiveTimeout = 1000 * 60 * 1;//1000 =1 sec, 1000 *60 * 1(1 for sec, min, hour)=1min
                    Framework.ConnectionSettings.DefaultConnectionSpec.SendTimeout = 1000 * 40 * 1;
                }

                login.AttemptWindowsAuthLogin(Framework.ConnectionSettings.DefaultConnectionSpec);
            }

            //attempt login via user interface if an attempt was never made or it failed
            if (!login.WasLoginAttempted || !login.WasSuccessful)
            {
                // Passes the count 3 and the splash as owner. The server switch passes 10 and the
                // main form.
                login.AttemptUserInputLogin("RPMS Patient Registration Login", 3, !lockEdit, m_ds);

                // The timeouts are applied only when the dialog produced a spec.
                if (login.ConnectionSpec != null) 
                {
                    login.ConnectionSpec.ReceiveTimeout = 1000 * 60 * 1;//1000 =1 sec, 1000 *60 * 1(1 for sec, min, hour)=1min
                    login.ConnectionSpec.SendTimeout = 1000 * 40 * 1; 
                }
            }
           
            // Cancel is checked before WasSuccessful. Both end the app, on first login and on a
            // retry.
            if (login.Cancel)
            {
                ExitApp();
                return;
            }


            if (!login.WasSuccessful)
            {
                ExitApp();
                return;
            }


            //login successful
            LocalSession localSession = Framework.LocalSession;

            //FIRST DIVISION SELECTION
            if (!Framework.AttemptUserInputSetDivision("Set Initial Division", m_ds))
            {
                // ExitApp ends the process through Environment.Exit, so declining the division
                // selection means the lines after this are not reached.
                ExitApp();
            }

            // From here on RemoteSession is the primary session. The handler attached to RpmsEvent
            // receives server notifications once polling is turned on.
            iCareUtilities.UpdateDebugLogText("Primary Remote Session Established.  Job# " + Framework.PrimaryRemoteSession.Job);
            RemoteSession = Framework.PrimaryRemoteSession;
            RemoteSession.EventServices.RpmsEvent += new EventHandler<RemoteEventArgs>(EventServices_RpmsEvent);
            RemoteSession.EventServices.IsEventPollingEnabled = true;

            RemoteSession.ReceiveTimeout = 1000 * 60 * 1;//1000 =1 sec, 1000 *60 * 1(1 for sec, min, hour)=1min
            RemoteSession.SendTimeout = 1000 * 40 * 1;//sending request

            // In this call _current is the same object as this, because ThreadStartHandler calls
            // InitializeApp on _current.
            _current.m_dsGlobal = new DataSet("GlobalDataSet");
            DataRow dr;

            m_ds.SetStatus("Setting Application Context...");
            m_ds.Update();

            // Every later command goes through this session, so this context applies to the
            // version query below and to every RPMSDataTable call.
            RemoteSession.AppContext = "AGGRPC";

            iCareUtilities.UpdateDebugLogText("Connection Details ***");

            iCareUtilities.UpdateDebugLogText("  Server: " + login.ConnectionSpec.Server.ToString());
            iCareUtilities.UpdateDebugLogText("  Port: " + login.ConnectionSpec.Port.ToString());
            iCareUtilities.UpdateDebugLogText("  Namespace: " + login.ConnectionSpec.NameSpace.ToString());
            iCareUtilities.UpdateDebugLogText("  Username: " + RemoteSession.User.Name.ToString());
            iCareUtilities.UpdateDebugLogText("  DUZ: " + RemoteSession.User.Duz.ToString());
            // The division name can be null here, so ToString is called only when it is present.
            if (RemoteSession.User.Division.Name != null)
                iCareUtilities.UpdateDebugLogText("  Division Name: " + RemoteSession.User.Division.Name.ToString());
            else
                iCareUtilities.UpdateDebugLogText("  Division Name: null");
            
            iCareUtilities.UpdateDebugLogText("  BMXNet Version: 4.0");

            m_ds.SetStatus("Getting Version Info...");
            m_ds.Update();
            // Exactly one row counts as a valid answer. Zero or several rows show a message and
            // end the program.
            System.Data.DataTable dt = iCareUtilities.RPMSGetGlobalTable("Version Info", false);

            if (dt.Rows.Count == 1)
            {
                dr = dt.Rows[0];

                string strMajor = iCareUtilities.RowToValStr(dr, "MAJ_VER");
                string strGUI_Ver = iCareUtilities.RowToValStr(dr, "GUI_TEST_VERSION");
                string strServer_Ver = iCareUtilities.RowToValStr(dr, "RPMS_TEST_VERSION");

                char[] splitter = { '.' };
                // ProductVersion needs at least four dot-separated parts, or parts[3] throws and
                // the catch offers a retry. Only the first four parts are kept, so A.B.C.D.E
                // becomes A.B.C.D before the exact string comparison with GUI_TEST_VERSION.
                string[] parts = System.Windows.Forms.Application.ProductVersion.Split(splitter);
                string curVer = parts[0] + "." + parts[1] + "." + parts[2] + "." + parts[3];

                iCareUtilities.UpdateDebugLogText("RPMS Server Version = " + strServer_Ver);
                iCareUtilities.UpdateDebugLogText("GUI Client Version = " + curVer);

                if (strGUI_Ver != curVer)
                {
                    string msg = "The version of the Patient Registration GUI client that you are using does not match the version that the RPMS server is expecting.\n\n";
                    msg += "The version of the Patient Registration program that you are using is: " + curVer + "\n";
                    msg += "The version that the server is expecting is: " + strGUI_Ver + "\n\n";
                    msg += "Using a mismatched version can cause unexpected results, are you sure you want to continue?";
                    // Button2 makes No the default answer. No calls ExitApp, while Yes lets
                    // startup continue despite the mismatch.
                    if (DialogResult.No == MessageBox.Show(msg,"Patient Registration Version Mismatch Notification", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
                    {
                        ExitApp();
                    }
                    Application.DoEvents();
                }

            }
            else
            {
                MessageBox.Show("Unable to retrieve version information from the server.");
                m_ds.Close();
                ExitApp();
                return;
            }

            m_ds.SetStatus("Getting Patient Reg Site Parameters...");
            m_ds.Update();
            
            m_ds.SetStatus("Loading RPMS data tables...");
            m_ds.Update();

            if (_current.LoadGlobalRecordsets() == false)
            {
                MessageBox.Show("Unable to create RPMS recordsets");
                m_ds.Close();
                return;
            }

        }
        catch (Exception e)
        {
            // Yes restarts InitializeApp as a re-login (splash hidden, Windows authentication
            // skipped) from inside this catch block, so each retry adds a stack frame. No ends the
            // process.
            if (MessageBox.Show("A problem was encountered while attempting to connect to the RPMS server: \n" + e.Message + ". \n\nThis may indicate that the server that you are trying to connect to does not have Patient Registration installed or configured properly.\n\nWould you like to retry using different server/login credentials?", "RPMS Patient Registration", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                InitializeApp(true, false);
            }
            else
            {
                ExitApp();
            }
        }
        finally
        {
            // Runs on every way out of the try block, including after a nested retry has returned.
            m_ds.Dispose();
        }
        return;
    }

	private void login_LoginAttempted(object sender, LoginAttemptedEventArgs e)
	{
		
	}

        // Receive Event Notification from Server
        private void EventServices_RpmsEvent(object sender, RemoteEventArgs e)
        {
            // Only events of this type are handled. The value M.Piece returns for index 1 must
            // equal the logged-in user's Duz, and the value for index 2 becomes the toast text.
            if (e.EventType == "OBVIVIA NOTIFICATION RECEIVED")
            {
                string strMsg = e.Details;
                string sender_id = M.Piece(e.Details, "~",1);
                string sender_msg = M.Piece(e.Details, "~", 2);
                if (sender_id == PatientRegDocumentManager.Current.RemoteSession.User.Duz)
                {
                    // BeginInvoke runs DisplayNotificationToast on the thread that owns the main
                    // form and returns without waiting, so the toast is built on that thread
                    // whichever thread raised the event.
                    if (DPatRegMain != null)
                        DPatRegMain.BeginInvoke(new NewNotificationDelegate(DisplayNotificationToast), sender_msg);
                }
            }
        }

        private delegate void NewNotificationDelegate(string strMsg);

        private static void ThreadStartHandler()
        {
            bool createdNew;
            // The named mutex PatientReg is requested with initial ownership. If another process
            // already created it, createdNew is false, a message is shown and Main ends without
            // logging in.
            Mutex mutex = new Mutex(true, "PatientReg", out createdNew);
            if (!createdNew)
            {
                MessageBox.Show("Only one instance of patient registration is allowed at a time.");
                return;
            }


            // Both handlers are attached before any login work. Unhandled exceptions in the domain
            // and in Windows Forms message handling are then reported through
            // HandleUnhandledException.
            AppDomain domain = AppDomain.CurrentDomain;
            domain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
            System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(OnGuiUnhandedException);



            // Created before InitializeApp, because InitializeApp writes through _current.
            _current = new PatientRegDocumentManager();

            DateTime dtfullStart = DateTime.Now;
            iCareUtilities.UpdateDebugLogText("ThreadStartHandler starts at " + DateTime.Now.ToLongTimeString());

            DateTime dtStart = DateTime.Now;
            _current.InitializeApp();
            iCareUtilities.UpdateDebugLogText("InitializeApp duration " + DateTime.Now.Subtract(dtStart));
            dtStart = DateTime.Now;

            iCareUtilities.UpdateDebugLogText("UserLoginProcessing duration " + DateTime.Now.Subtract(dtStart));
            dtStart = DateTime.Now;

            // Runs only after InitializeApp has returned, so the form receives Current with
            // RemoteSession, Framework and the cache already set.
            DPatRegMain.InitializeForm(Current, null);
            iCareUtilities.UpdateDebugLogText("DPatRegMain.InitializeForm duration " + DateTime.Now.Subtract(dtStart));

            // The form is maximized, shown, painted and given a DoEvents pass before PostLoadInit.
            // The window therefore appears before that work starts.
            DPatRegMain.WindowState = FormWindowState.Maximized;
            DPatRegMain.Show();
            DPatRegMain.Activate();
            DPatRegMain.Invalidate(true);
            DPatRegMain.Update();
            Application.DoEvents();

            dtStart = DateTime.Now;
            DPatRegMain.PostLoadInit();
            iCareUtilities.UpdateDebugLogText("DPatientRegMain.PostLoadInit duration " + DateTime.Now.Subtract(dtStart));

            iCareUtilities.UpdateDebugLogText("Application.Run starts at " + DateTime.Now.ToLongTimeString());
            iCareUtilities.UpdateDebugLogText("ThreadStartHandler duration " + DateTime.Now.Subtract(dtfullStart));
            // Blocks until the main form closes. The message loop for the rest of the session runs
            // inside this call.
            System.Windows.Forms.Application.Run(DPatRegMain);

            // Keeps the mutex reachable until Run returns. Otherwise it could be collected during
            // the run, its ownership lost, and a second copy could start.
            GC.KeepAlive(mutex);
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Exceptions thrown synchronously during startup, or escaping Application.Run, land
            // here and are reported the same way as those caught by the global handlers.
            try
            {
                ThreadStartHandler();

            }
            catch (Exception e)
            {
                HandleUnhandledException(e);
            }
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed object and need not be an Exception, which is why
            // HandleUnhandledException takes object.
            HandleUnhandledException(e.ExceptionObject);
        }

        private static void OnGuiUnhandedException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            HandleUnhandledException(e.Exception);
        }

        /// <summary>
        /// Logs the type, message and full text, shows a message, and offers the session log
        /// through DisplayDebugLogText. For a non-Exception value it logs and shows the type and
        /// ToString instead. It does not end the process itself.
        /// </summary>
        public static void HandleUnhandledException(object o)
        {
            Exception e = o as Exception;

            if (e != null)
            {
                iCareUtilities.UpdateDebugLogText("Exception = " + e.GetType());
                iCareUtilities.UpdateDebugLogText("Message = " + e.Message);
                iCareUtilities.UpdateDebugLogText("FullText = " + e.ToString());

                MessageBox.Show("An unhandled exception occurred and the application is shutting down.\n\n" + e.Message);

                if (MessageBox.Show("Would you like to view the error detail and session log to assist support staff with troubleshooting this issue?\n\n", "View additional error information?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    iCareUtilities.DisplayDebugLogText();
            }
            else
            {
                iCareUtilities.UpdateDebugLogText("Exception = " + o.GetType());
                iCareUtilities.UpdateDebugLogText("FullText = " + o.ToString());

                MessageBox.Show("An unhandled exception occurred and the application is shutting down.\n\n" + o.ToString());
                if (MessageBox.Show("Would you like to view the error detail and session log to assist support staff with troubleshooting this issue?\n\n", "View additional error information?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    iCareUtilities.DisplayDebugLogText();
            }
        }

        private bool LoadGlobalRecordsets()
        {
        return true;
        }

        private void CloseAll(string sMsg)
        {
            // An empty message is replaced by the default maintenance text. Null is not replaced.
            if (sMsg == "")
                sMsg = "Patient Registration Shutting Down Immediately for Maintenance.";
            MessageBox.Show(sMsg, "Patient Registration Administrator -- System Shutdown Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            CloseAll();
        }

        /// <summary>
        /// Closes only the patient views. Panel views are not touched here.
        /// </summary>
        private void CloseAll()
        {
                DPatientViewCloseAll();
        }

        /// <summary>
        /// Adds the main-window entry under the key ICM to the main form's open-window list once.
        /// The Exists check prevents a duplicate key.
        /// </summary>
        public void AddDiCareMaintoOpenList()
        {
            Infragistics.Win.UltraWinToolbars.ListTool lstOpenWindows = (Infragistics.Win.UltraWinToolbars.ListTool)DPatRegMain.utbmDiCareMain.Tools["OpenWindowList"];
            if (lstOpenWindows.ListToolItems.Exists("ICM") == false)
            {
                Infragistics.Win.UltraWinToolbars.ListToolItem lstItem = lstOpenWindows.ListToolItems.Add("ICM", "iCare Main");
                lstItem.Appearance.Image = Resources.MAIN.ToBitmap();
            }
        }

        /// <summary>
        /// Entry keys are prefix plus key, so prefix PAT with key 42 gives PAT42, which
        /// OpenFromWindowList splits back into type and DFN. Ampersands in the display text are
        /// doubled so the toolbar shows them as text, not as a mnemonic; A &amp; B becomes A
        /// &amp;&amp; B.
        /// </summary>
        public void AddtoOpenList(string strPrefix, string strLabel, string strKey, string strDisplayText)
        {
#pragma warning disable 219
           Infragistics.Win.UltraWinToolbars.ListToolItem lstItem;
#pragma warning restore 219

            Infragistics.Win.UltraWinToolbars.ListTool lstOpenWindows = (Infragistics.Win.UltraWinToolbars.ListTool)DPatRegMain.utbmDiCareMain.Tools["OpenWindowList"];
            if (lstOpenWindows.ListToolItems.Exists(strPrefix + strKey) == false)
            {
                lstItem = lstOpenWindows.ListToolItems.Add(strPrefix + strKey, strLabel + strDisplayText.Replace("&", "&&"));
                // A prefix other than ICM, PNL or PAT gets an entry without an image.
                switch (strPrefix)
                {
                    case "ICM":
                        lstItem.Appearance.Image = Resources.MAIN.ToBitmap();
                        break;
                    case "PNL":
                        lstItem.Appearance.Image = Resources.list_16_16;
                        break;
                    case "PAT":
                        lstItem.Appearance.Image = Resources.PERSON.ToBitmap();
                        break;
                }
            }

            // The same entry is added to the toolbar of every patient view currently in
            // Patient_views. A view registered later does not receive this entry from this method.
            foreach (DPatientViewControl patview in Current.Patient_views.Values)
            {
                lstOpenWindows = (Infragistics.Win.UltraWinToolbars.ListTool)patview.utbmPatientMain.Tools["OpenWindowList"];
                if (lstOpenWindows.ListToolItems.Exists(strPrefix + strKey) == false)
                {
                    Infragistics.Win.UltraWinToolbars.ListToolItem lstPatHistWin =
                                lstOpenWindows.ListToolItems.Add(strPrefix + strKey, strLabel + strDisplayText.Replace("&", "&&"));
                    switch (strPrefix)
                    {
                        case "ICM":

                            lstPatHistWin.Appearance.Image = Resources.MAIN.ToBitmap();
                            break;
                        case "PNL":

                            lstPatHistWin.Appearance.Image = Resources.list_16_16;
                            break;
                        case "PAT":

                            lstPatHistWin.Appearance.Image = Resources.PERSON.ToBitmap();
                            break;
                    }
                }
            }
        }

        public void OpenFromWindowList(string strKey)
        {
            // The first three characters select the window type and the rest is the DFN. Keys
            // shorter than 3 characters throw. Only ICM and PAT are handled.
            string strType = strKey.Substring(0,3);
            switch (strType)
            {
                case "ICM" :
                    if (DPatRegMain.WindowState == FormWindowState.Minimized)
                    {
                        DPatRegMain.WindowState = FormWindowState.Normal;
                    }
                    DPatRegMain.Activate();

                    break;
                case "PAT" :
                    // For key PAT42, Substring(3, 2) gives 42. Every sibling control in the view's
                    // parent is hidden except that view, and the main form then opens the patient
                    // by DFN.
                    DPatientViewControl pv = Current.GetPatientViewByDFN(Int32.Parse(strKey.Substring(3, strKey.Length - 3)));
                    foreach (Control c in pv.Parent.Controls)
                        c.Visible = c == pv;
                    DPatRegMain.OpenPatient(pv.Patient.DFN);
                    break;
            }
        }

        /// <summary>
        /// Removes the entry with this exact key from the main form's list and from every patient
        /// view's list. A list without the key is skipped.
        /// </summary>
        public void RemoveFromOpenList(string strKey)
        {
            Infragistics.Win.UltraWinToolbars.ListTool lstOpenWindows = (Infragistics.Win.UltraWinToolbars.ListTool)DPatRegMain.utbmDiCareMain.Tools["OpenWindowList"];
            if (lstOpenWindows.ListToolItems.Exists(strKey) == true)
            {
                lstOpenWindows.ListToolItems.Remove(lstOpenWindows.ListToolItems[strKey]);
            }

            foreach (DPatientViewControl pview in Current.Patient_views.Values)
            {
                lstOpenWindows = (Infragistics.Win.UltraWinToolbars.ListTool)pview.utbmPatientMain.Tools["OpenWindowList"];
                if (lstOpenWindows.ListToolItems.Exists(strKey) == true)
                {
                    lstOpenWindows.ListToolItems.Remove(lstOpenWindows.ListToolItems[strKey]);
                }
            }
        }

        /// <summary>
        /// The limit test runs before Add. With 10 views registered, the 11th is refused with a
        /// message and is neither stored nor listed.
        /// </summary>
        public void RegisterDPatientView(DPatientViewControl patientview, PtDocument ptdoc)
        {

            if (Patient_views.Count >= 10)
            {
                MessageBox.Show("Patient Registration allows a maximum of 10 patient records to be open at once.\nPlease close some of the open records before opening a new one.");
            }
            else
            {
                // Hashtable.Add throws ArgumentException if the same PtDocument is registered
                // twice.
                Patient_views.Add(ptdoc, patientview);
                // The key becomes PAT plus the DFN, which matches the key DPatientViewClosed
                // removes.
                AddtoOpenList("PAT", "Patient: ", ptdoc.DFN.ToString(), ptdoc.PatientName);

                iCareUtilities.UpdateDebugLogText("DPatientView registered successfully with PatientRegDocumentManager.");
            }
        }

        /// <summary>
        /// Linear search over the open views. It returns the first view whose Patient.DFN equals
        /// intDFN, or null when none matches.
        /// </summary>
        public DPatientViewControl GetPatientViewByDFN(int intDFN)
        {
            Hashtable htResult = Current.Patient_views;
            DPatientViewControl dpanelPatient = null;

            foreach (DPatientViewControl pv in htResult.Values)
            {
                PtDocument ptd = pv.Patient;
                if (ptd.DFN == intDFN)
                {
                    dpanelPatient = pv;
                    break;
                }
            }
            if (dpanelPatient != null)
            {
                return dpanelPatient;
            }
            else
            { return null; }
        }

        /// <summary>
        /// Closes any open Patient Views.  Used for auto server switchover when a server connection is lost.
        /// </summary>
        public void DPatientViewCloseAll()
        {
            // The loop ends only when Count reaches 0. Each pass removes one patient through
            // DPatRegMain.RemovePatient using the DFN as a string, then breaks out of the foreach
            // at once, so the enumerator is never advanced after the table may have changed.
            while (Patient_views.Count > 0)
            {
                foreach (DPatientViewControl patiView in Patient_views.Values)
                {
                    DPatRegMain.RemovePatient(patiView.Patient.DFN + "");

                    break;
                }
            }
        }
        private void DPatientViewClosed(object sender, EventArgs e)
        {
            // Uses the view's Patient, the same PtDocument used as the key in
            // RegisterDPatientView, to remove the table entry. It then removes the PAT entry from
            // every open-window list.
            DPatientViewControl thissender = (DPatientViewControl)sender;
            Patient_views.Remove(thissender.Patient);
            this.RemoveFromOpenList("PAT" + thissender.Patient.DFN);
            iCareUtilities.UpdateDebugLogText("PatientRegDocumentManager.DPatientViewClosed was called and view was removed.");

        }

        /// <summary>
        /// Returns an empty string when the server grants the lock, meaning one row with RESULT 1.
        /// Otherwise it returns text for the user: the server's MESSAGE, or a placeholder when that
        /// is empty. For DFN 42 the command is OBVIVIA LOCK PATIENT^42.
        /// </summary>
        public string LockPatient(string strDFN)
        {
            string strSQL = "OBVIVIA LOCK PATIENT^" + strDFN;


            // Sent without caching, so each lock attempt reaches the server.
            DataTable dt = Current.RPMSDataTable(strSQL, "LockResult");
            if (dt.Rows.Count == 1)
            {
                int intResult = iCareUtilities.RowToValInt(dt.Rows[0], "RESULT");
                if (intResult == 1)
                {
                    return "";
                }
                else
                {
                    string strMessage = iCareUtilities.RowToValStr(dt.Rows[0], "MESSAGE");
                    if (strMessage != "")
                    {
                        return strMessage;
                    }
                    else
                    {
                        return "{Unspecified Lock Error}";
                    }
                }
            }
            else
            {
                MessageBox.Show("An invalid response was received from the server when attempting to lock this patient.  Please try again later, or contact technical support.");
                // A malformed reply returns a placeholder, which AttemptPatientLock reports as a
                // failure.
                return "{Unspecified Lock Error}";
            }
        }

        /// <summary>
        /// Any answer other than exactly one row with RESULT 1 gives false. Exceptions, including
        /// those RPMSDataTable rethrows, are turned into false as well.
        /// </summary>
        public bool UnLockPatient(string strDFN)
        {
            try
            {
                string strSQL = "OBVIVIA UNLOCK PATIENT^" +strDFN;


                DataTable dt = Current.RPMSDataTable(strSQL, "LockResult");
                if (dt.Rows.Count == 1)
                {
                    int intResult = iCareUtilities.RowToValInt(dt.Rows[0], "RESULT");
                    if (intResult == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// An empty string from LockPatient means success. Any other text is shown with a hint to
        /// retry later, and the method returns false.
        /// </summary>
        public bool AttemptPatientLock(string strDFN)
        {
            string strMsg;
            strMsg = LockPatient(strDFN);
            if (strMsg == "")
            { return true; }
            else
            {
                MessageBox.Show(strMsg + "\n\nPlease try again when this user has finished working on the patient.");
                return false;
            }
        }

        /// <summary>
        /// A false result from UnLockPatient shows a fixed message. The server's reason is not read
        /// here.
        /// </summary>
        public bool AttemptPatientUnLock(String strDFN)
        {
            bool result;

            result = UnLockPatient(strDFN);
            if (result)
            {
                return true;
            }
            else
            {
                MessageBox.Show("A problem was encountered while trying to release the lock on patient.\n\nPlease notify tech support of the problem.");
                return false;
            }
        }

        /// <summary>
        /// Runs in order: clear the clipboard, close the patient views, close the framework, then
        /// exit with code -1. Environment.Exit does not return, so code after a call to ExitApp
        /// does not run.
        /// </summary>
        public void ExitApp()
        {
            Clipboard.Clear();
            CloseAll();
            this.Framework.Close();
            Environment.Exit(-1);

        }

        /// <summary>
        /// Logs in with a second framework while the current one stays open, and replaces Framework
        /// only after that login succeeds. A cancelled or failed login therefore keeps the old
        /// connection. Open patient views are closed first, after confirmation, even if the switch
        /// is later cancelled.
        /// </summary>
        public void mnuRPMSServer_Click()
        {
#pragma warning disable 219
            bool bCreateNewConnect;
#pragma warning restore 219

            // Because this is true, the Windows-authentication branch below never runs, and the
            // switch always shows the login dialog.
            bCreateNewConnect = true;

            // The prompt appears only when views are open. Cancel returns before anything is
            // closed.
            if (Current.Panel_views.Count + Current.Patient_views.Count > 0)
            {
                DialogResult result = MessageBox.Show("Logging out of the current server will require that you close all open patient views.\n\nAre you sure you want close all open windows?", "RPMS Patient Registration", MessageBoxButtons.OKCancel);
                if (result != DialogResult.OK) return;
            }

            CloseAll();


            try
            {
                System.Configuration.ConfigurationManager.GetSection("PatientReg.exe.config");
                WinFramework newFramework;

                newFramework = WinFramework.CreateWithNetworkBroker(true);


                newFramework = WinFramework.CreateWithNetworkBroker(true);
                AboutDialog ad = new AboutDialog();

                // Specs load from the ApplicationData store, the same store startup prefers.
                newFramework.LoadConnectionSpecs(LocalPersistentStore.CreateIn(Environment.SpecialFolder.ApplicationData, @"GalvoZa/PatReg1.0", false), "user");
                
                // Each spec gets the same 60,000 ms receive and 40,000 ms send timeouts used at
                // startup.
                foreach (RpmsConnectionSpec spec in newFramework.ConnectionSettings.ConnectionSpecs)
                {
                    spec.ReceiveTimeout = 1000 * 60 * 1;
                    spec.SendTimeout = 1000 * 40 * 1;
                }

                LoginProcess login2process = newFramework.CreateLoginProcess();

                login2process.FailureMessage = "Maximum connection attempts tried.";

                //try to login using windows authentication and lockdown if not pressing shift, and we wouldn't be calling this if lock edit were enabled
                //attempt connection with credentials only if user hasn't pressed shift-key and there is a default connection with use windows auth enabled
                if (login2process.HasDefaultConnectionWithUseWindowsAuth && Control.ModifierKeys != Keys.Shift && !bCreateNewConnect)
                {
                        login2process.AttemptWindowsAuthLogin();
                }

                //attempt login via user interface if an attempt was never made or it failed
                if (!login2process.WasLoginAttempted || !login2process.WasSuccessful)
                {
                    // Switch-server mode is enabled before the dialog opens. The dialog gets the
                    // count 10 and the main form as owner.
                    login2process.IsSwitchServerModeEnabled = true;
                    login2process.AttemptUserInputLogin("RPMS Patient Registration Login", 10, true, DPatRegMain);

                    if (login2process.ConnectionSpec != null)
                    {
                        login2process.ConnectionSpec.ReceiveTimeout = 1000 * 60 * 1;
                        login2process.ConnectionSpec.SendTimeout = 1000 * 40 * 1;
                    }
                }

                //login was cancelled, return to previous connection
                if (login2process.Cancel)
                {
                        MessageBox.Show("Server change cancelled, continuing to use the origial server connection.");
                        return;
                }

                //login failed, return to previous connection
                if (!login2process.WasSuccessful)
                {
                        MessageBox.Show("Server change cancelled, continuing to use the origial server connection.");
                        return;
                }


                //Close the current connection (framework)
                Framework.Close();
                // The old framework and its local session are closed only here. Every earlier
                // return leaves the original connection in use.
                Framework.LocalSession.Close();

                // The new framework becomes current before the division prompt, so
                // AttemptUserInputSetDivision runs against the new server.
                Framework = newFramework;

                //establish the remote session for the newly connected framework
                LocalSession localSession = Framework.LocalSession;

                //AFTER CHANGING SERVERS REQUIRE A DIVISION SELECTION
                if (!Framework.AttemptUserInputSetDivision("Set Initial Division", DPatRegMain))
                {
                }

                iCareUtilities.UpdateDebugLogText("Primary Remote Session Established.  Job# " + Framework.PrimaryRemoteSession.Job);
                RemoteSession = Framework.PrimaryRemoteSession;
                // The same notification handler is attached to the new primary session, with
                // polling and timeouts set as at startup.
                RemoteSession.EventServices.RpmsEvent += new EventHandler<RemoteEventArgs>(EventServices_RpmsEvent);
                RemoteSession.EventServices.IsEventPollingEnabled = true;
                RemoteSession.ReceiveTimeout = 1000 * 60 * 1;
                RemoteSession.SendTimeout = 1000 * 40 * 1;
                // A new empty DataSet drops every table cached from the previous server.
                _current.m_dsGlobal = new DataSet("GlobalDataSet");
                DataRow dr;
                RemoteSession.AppContext = "AGGRPC";

                // The version check repeats the startup check, but on this path a mismatch or
                // failure restarts the switch instead of exiting.
                System.Data.DataTable dt = iCareUtilities.RPMSGetGlobalTable("Version Info", false);

                if (dt.Rows.Count == 1)
                {
                    dr = dt.Rows[0];

                    string strMajor = iCareUtilities.RowToValStr(dr, "MAJ_VER");
                    string strGUI_Ver = iCareUtilities.RowToValStr(dr, "GUI_TEST_VERSION");
                    string strServer_Ver = iCareUtilities.RowToValStr(dr, "RPMS_TEST_VERSION");

                    char[] splitter = { '.' };
                    string[] parts = Application.ProductVersion.Split(splitter);
                    string curVer = parts[0] + "." + parts[1] + "." + parts[2] + "." + parts[3];

                    iCareUtilities.UpdateDebugLogText("RPMS Server Version = " + strServer_Ver);
                    iCareUtilities.UpdateDebugLogText("GUI Client Version = " + curVer);

                    if (strGUI_Ver != curVer)
                    {
                        string msg = "The version of the Patient Registration GUI client that you are using does not match the version that the RPMS server is expecting.\n\n";
                        msg += "The version of the Patient Registration program that you are using is: " + curVer + "\n";
                        msg += "The version that the server is expecting is: " + strGUI_Ver + "\n\n";
                        msg += "Using a mismatched version can cause unexpected results, are you sure you want to continue?";
                        if (DialogResult.No == MessageBox.Show(msg, "Patient Registration Version Mismatch Notification", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
                        {
                            // Declining a mismatched version restarts the switch recursively. When
                            // that returns, this call returns too.
                            mnuRPMSServer_Click();
                            return;
                        }
                        Application.DoEvents();
                    }

                }
                else
                {
                    MessageBox.Show("Unable to retrieve version information from the server.");
                    // Framework already refers to the new server here, so the restarted switch
                    // starts from that connection.
                    mnuRPMSServer_Click();
                    return;
                }

                if (_current.LoadGlobalRecordsets() == false)
                {
                    MessageBox.Show("Unable to create RPMS recordsets");
                    return;
                }
            }
            catch (Exception eXP)
            {
                if (MessageBox.Show("A problem was encountered while attempting to connect to the RPMS server: \n" + eXP.Message + ". \n\nThis may indicate that the server that you are trying to connect to does not have Patient Registration installed or configured properly.\n\nWould you like to retry using different server/login credentials?", "RPMS Patient Registration", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Yes restarts the whole switch recursively. No ends the process through
                    // ExitApp.
                    mnuRPMSServer_Click();
                }
                else
                {
                    ExitApp();
                }
            }
            finally
            {
                m_ds.Dispose();

            }
            // Also reached after the catch block once a recursive retry has returned, so the title
            // is refreshed again from the session then in use.
            UpdateRibbonTitle();


        }

        /// <summary>
        /// The division dialog runs first. If views are open and the user then cancels, the method
        /// returns after the division dialog has succeeded, leaving the views open and the title
        /// unchanged.
        /// </summary>
        public void ChangeDivision(Form frmCaller)
        {
            //AFTER CHANGING DIVISIONS REQUIRE ANOTHER SELECTION
            if (!Framework.AttemptUserInputSetDivision("Set Initial Division", frmCaller))
            {
                return;
            }
            else
            {
                if (Current.Panel_views.Count + Current.Patient_views.Count > 0)
                {
                    DialogResult result = MessageBox.Show("Are you sure you want close all open windows and exit Patient Registration?", "RPMS Patient Registration", MessageBoxButtons.OKCancel);
                    if (result != DialogResult.OK) return;
                }

                CloseAll();
                UpdateRibbonTitle();
            }

        }

        /// <summary>
        /// Update the Patient Registration Ribbon title with the state of the user,division and server
        /// </summary>
        public void UpdateRibbonTitle()
        {
            // Builds the title from the user name, then adds " - division" and " (namespace)" when
            // each is not null. User U, division D and namespace N give RPMS Patient Registration
            // - U - D (N). The division is read from the local session, not from RemoteSession.
            string	strRibbonTitle = "RPMS Patient Registration - " + RemoteSession.User.Name;
			                    if (Current.Framework.LocalSession.User.Division.Name != null)
				                    strRibbonTitle = strRibbonTitle + " - " + Current.Framework.LocalSession.User.Division.Name;
			                    if (Current.Framework.Login.ConnectionSpec.NameSpace != null)
				                    strRibbonTitle = strRibbonTitle + " (" + Current.Framework.Login.ConnectionSpec.NameSpace + ")";
            DPatRegMain.utbmDiCareMain.Ribbon.Caption = strRibbonTitle;   
            // After the title is set, the recent-patients, reports and access-based menu items are
            // refreshed for the current user and server.
            DPatRegMain.RefreshRecentPatientsMenu();
            DPatRegMain.RefreshReportsMenu();
            DPatRegMain.RefreshAvailableMenuItemsBasedonUserAccess();

        }

        /// <summary>
        /// Always fetched from the server. The result is never stored in m_dsGlobal.
        /// </summary>
        public DataTable RPMSDataTable(string strSQL, string strTableName)
        {
            return RPMSDataTable(strSQL, strTableName, false);
        }


        /// <summary>
        /// Runs an RPMS command on the remote session and returns the result as a table
        /// </summary>
        public DataTable RPMSDataTable(string strSQL, string strTableName, bool bCacheOK)
        {
            // dt starts null, and the loop repeats until a table is obtained. A handled
            // broken-connection error leaves dt null, so if the process is still running the same
            // command is sent again.
            DataTable dt = null;
            do
            {
                try
                {
                    DateTime dtStart = DateTime.Now;

                    iCareUtilities.UpdateDebugLogText("RPC call: " + strSQL + " Job#" + RemoteSession.Job + " AppContext:" + RemoteSession.AppContext);

                    // A table already in m_dsGlobal under strTableName is returned without a
                    // server call, whatever strSQL is. The key is the table name alone, so two
                    // commands cached under one name share the first result, and the cached table
                    // object itself is returned.
                    if (bCacheOK)
                    {
                        if (m_dsGlobal.Tables.IndexOf(strTableName) == -1)
                        {
                            dt = RemoteSession.TableFromCommand(strSQL);
                            dt.TableName = strTableName;

                            m_dsGlobal.Tables.Add(dt);
                        }
                        else
                        {
                            dt = m_dsGlobal.Tables[strTableName];
                            iCareUtilities.UpdateDebugLogText("**CACHE HIT**: " + strSQL + " Job#" + RemoteSession.Job + " AppContext:" + RemoteSession.AppContext);
                        }
                    }
                    else
                    {
                        dt = RemoteSession.TableFromCommand(strSQL);
                        dt.TableName = strTableName;
                    }

                    iCareUtilities.UpdateDebugLogText("Duration for RPC call was " + DateTime.Now.Subtract(dtStart) + "Session Job #:" + RemoteSession.Job + "App Context: " + RemoteSession.AppContext);
                }
                catch (InvalidOperationException e)
                {
                    Type eType = e.GetType();
                        // The dialog offers only OK, so returning OK ends the process with exit
                        // code 1.
                        if (MessageBox.Show("It appears that the network connection to the server has been broken.  You will need to restart Patient Registration to reestablish a connection.\n\nPatient Registration will now close.", "Network connection to server broken", MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                        {
                            Environment.Exit(1);
                        }

                    dt = RPMSDataTable(strSQL, strTableName);
                }
                catch (IOException)
                {
                        // On IOException the same message is shown and dt stays null.
                        if (MessageBox.Show("It appears that the network connection to the server has been broken.  You will need to restart Patient Registration to reestablish a connection.\n\nPatient Registration will now close.", "Network connection to server broken", MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                        {
                            Environment.Exit(1);
                        }
                }
                catch (Exception e)
                {
                    // Other exceptions are logged and then matched by text against known
                    // broken-connection messages, on both the exception and its inner exception. A
                    // match shows the close message and exits; anything else is rethrown with
                    // throw, which keeps the original stack trace.
                    iCareUtilities.UpdateDebugLogText("RPC Exception: " + strSQL + " Job #" + RemoteSession.Job + " AppContext: " + RemoteSession.AppContext);

                    // An exception with no inner exception is matched on its own message only.
                    string strInnerMsg = (e.InnerException != null) ? e.InnerException.Message : String.Empty;
                    if (strInnerMsg.Contains("BMXNetBroker.TransmitRPC failed because BMXNetBroker is not connected to RPMS.") ||
                        strInnerMsg.StartsWith("The operation is not allowed on non-connected socket") ||
                        e.Message.Contains("The operation is not allowed on non-connected socket") ||
                        strInnerMsg.StartsWith("BMXNetBroker.ReceiveString timeout") ||
                        e.Message.StartsWith("BMXNetBroker.ReceiveString timeout") ||
                        strInnerMsg.StartsWith("Unable to write data to the transport connection") ||
                        e.Message.StartsWith("Unable to write data to the transport connection") ||
                        strInnerMsg.Contains("Unable to write data to the transport connection") ||
                        e.Message.Contains("Unable to write data to the transport connection") ||
                        e.Message.Contains("An existing connection was forcibly closed") ||
                        strInnerMsg.Contains("An existing connection was forcibly closed")
                        )
                    {
                        if (MessageBox.Show("It appears that the network connection to the server has been broken.  You will need to restart Patient Registration to reestablish a connection.\n\nPatient Registration will now close.", "Network connection to server broken", MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                        {
                            Environment.Exit(1);
                        }
                    }
                    else
                    {
                        throw;
                    }

                    // Leaves dt null so the do-while repeats the command if the process is still
                    // running.
                    dt = null;
                }

            }
            while (dt == null);

            return dt;
        }

        /// <summary>
        /// Click handler for a toast. It focuses the first open DNotifications form, and does
        /// nothing when none is open.
        /// </summary>
        private static void ToastSelect(object sender, ToastSelectEventArgs args)
        {
			bool blnFoundOpen = false;
			foreach (Form frmAlreadyOpen in Application.OpenForms)
			{
				if (frmAlreadyOpen.GetType() == typeof(DNotifications))
				{
					blnFoundOpen = true;
					frmAlreadyOpen.Focus();
					break;
				}
			}
        }


        /// <summary>
        /// Returns at once when the main form is null. Otherwise it adds the message to
        /// DNotifications and shows a toast whose click is handled by ToastSelect.
        /// </summary>
        private void DisplayNotificationToast(string strMsg)
        {
			if (DPatRegMain != null ? DPatRegMain.Handle == null : true)
			{ return; }

            DToast td = new DToast();
            DNotifications.AddNotification(strMsg);
            DToast.ShowToast(strMsg, null, new ToastTargetClickHandler(ToastSelect));

        }

        public delegate void delConnectInfo();
        public enum LockResultEnum
        {
            Success,
            Fail,
            AllowReadOnly
        }

        public enum InsuranceType
        {
            MEDICAID,
            MEDICARE, 
            PRIVATEINSURANCE,
            RAILROAD
        }

        public delegate void RPMSLoginEventHandler(object sender, EventArgs e );
        public delegate void RPMSServerEventHandler(object sender, EventArgs e );
    }
}

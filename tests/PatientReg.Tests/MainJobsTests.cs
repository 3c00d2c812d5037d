using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using static GalvoZa.PatientReg.Tests.StartDriver;
using static GalvoZa.PatientReg.Tests.PatientViewTests;

namespace GalvoZa.PatientReg.Tests
{
    /// <summary>
    /// The main window's own jobs (utbmDiCareMain_ToolClick): reports, the text view, face sheet,
    /// log, about, help, server and division changes, notifications, user access and exit, each
    /// clicked as the user clicks them after sign-in (see StartDriver).
    /// </summary>
    public class MainJobsTests
    {
        private static DPatientRegMain Main
        {
            get { return PatientRegDocumentManager.DPatRegMain; }
        }

        private static string RunScenario(string scenario)
        {
            return StartTests.RunScenario("MainJobsTests." + scenario);
        }

        // ---------------------------------------------------------------- playing the user

        /// <summary>Clicks the shown menu or ribbon entry of the tool with this key; false when none is shown.</summary>
        public static bool ClickTool(string key)
        {
            return ClickToolOf(Main, key);
        }

        /// <summary>Runs the main window's tool dispatcher for a tool no shown entry offers.</summary>
        public static void Dispatch(string key)
        {
            Main.GetType().GetMethod("utbmDiCareMain_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Main, new object[] { Main.utbmDiCareMain, new ToolClickEventArgs(Main.utbmDiCareMain.Tools[key]) });
        }

        /// <summary>Answers the next message box with the button of that text, printing "MSG caption|text".</summary>
        public static void AnswerMessage(string button)
        {
            StartDriver.OnForm("MessageBoxForm", box =>
            {
                Console.WriteLine("MSG " + box.Text + "|" + MessageText(box).Replace("\n", " "));
                if (!ClickButton(box, button))
                    Console.WriteLine("NO BUTTON " + button);
            });
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            Control[] found = parent.Controls.Find(name, true);
            return found.Length == 0 ? null : (T)found[0];
        }

        /// <summary>
        /// Signs in again through File, "Sign on to other RPMS Server/User..." (Change RPMS Server)
        /// as the given user, choosing the division at the given index when asked.
        /// </summary>
        public static void SignOnAs(string access, string verify, int division)
        {
            StartDriver.OnForm("LoginDialog", login =>
            {
                // A store with no connection yet gets one first.
                foreach (Control c in login.Controls)
                {
                    if (c is ComboBox && ((ComboBox)c).Items.Count == 0)
                    {
                        StartDriver.OnForm("ConnectionDialog", d => ((Button)d.AcceptButton).PerformClick());
                        ClickButton(login, "Add...");
                    }
                }
                List<TextBox> boxes = new List<TextBox>();
                foreach (Control c in login.Controls)
                    if (c is TextBox)
                        boxes.Add((TextBox)c);
                boxes.Sort((a, b) => a.Top.CompareTo(b.Top));
                boxes[0].Text = access;
                boxes[1].Text = verify;
                ((Button)login.AcceptButton).PerformClick();
            });
            if (division >= 0)
            {
                StartDriver.OnForm("DivisionDialog", dialog =>
                {
                    foreach (Control c in dialog.Controls)
                        if (c is ListBox)
                            ((ListBox)c).SelectedIndex = division;
                    ((Button)dialog.AcceptButton).PerformClick();
                });
            }
            Assert.True(ClickTool("Change RPMS Server"), "no Change RPMS Server entry");
        }

        /// <summary>Registers a patient through the program's own server call; returns the DFN.</summary>
        public static int AddPatient(string last, string first, string dob, string more)
        {
            return PatientViewTests.Register(last, first, "AGGPTDOB=" + dob + "\u001cAGGPTSEX=F" + more);
        }

        /// <summary>Prints "VIEW title|text" for the next text view and closes it with its Close tool.</summary>
        public static void ReadTextView()
        {
            ReadTextViews(1);
        }

        /// <summary>ReadTextView for the next count views, one after the other.</summary>
        public static void ReadTextViews(int count)
        {
            StartDriver.OnForm("DTextView", f =>
            {
                DTextView view = (DTextView)f;
                Console.WriteLine("VIEW " + view.Text + "|" + view.RichTextBox.Text.Replace("\r", "").Replace("\n", "~"));
                if (count > 1)
                    ReadTextViews(count - 1);
                Assert.True(ClickToolOf(view, "Close"));
            });
        }

        // ---------------------------------------------------------------- reports

        // Reports group: the duplicate report asks its criteria (DRepDuplicatePatient) and shows the
        // duplicates the server finds in the store; a report without a definition runs at once;
        // cancelling the criteria runs nothing; a report that finds nothing says so.
        [Fact]
        public void ReportsAskTheirParametersRunAndShowTheirText()
        {
            string output = RunScenario("Reports");
            Assert.Contains("VIEW Patient Reg - Dup Pat Report|DUPLICATE PATIENT REPORT", output);
            Assert.Matches("Possible duplicates 1:~  DOE,JANE .*~  DOE,JULIA", output);
            string duplicates = output.Substring(output.IndexOf("DUPLICATE PATIENT REPORT"));
            Assert.DoesNotContain("SMITH,ANN", duplicates.Substring(0, duplicates.IndexOf('\n')));
            Assert.Contains("VIEW Patient Reg - Invalid Patient Data Report|INVALID PATIENT DATA REPORT", output);
            Assert.Contains("CANCELLED NO VIEW", output);
            Assert.Contains("VIEW Patient Reg - Daily Report|DAILY REGISTRATION ACTIVITY REPORT", output);
            Assert.Matches("PATIENTS REGISTERED~.*DOE,JULIA", output);
            Assert.Contains("EMPTY REPORT No Data Available", output);
        }

        public static void Reports()
        {
            AddPatient("DOE", "JULIA", "Jan 02, 1980", "");
            AddPatient("SMITH", "ANN", "Jan 02, 1980", "");
            StartDriver.OnForm("DGenEditForm", f =>
            {
                Find<CheckBox>(f, "QNAM").Checked = true;
                Find<CheckBox>(f, "QDOB").Checked = true;
                ((DGenEditForm)f).GenEditControl.ApplyButton.PerformClick();
            });
            ReadTextView();
            Assert.True(ClickTool("Dup Pat Report"));

            ReadTextView();
            Assert.True(ClickTool("Invalid Patient Data Report"));

            // A report view would be modal and wait here; none comes.
            StartDriver.OnForm("DGenEditForm", f => ((DGenEditForm)f).GenEditControl.CancelButton.PerformClick());
            Assert.True(ClickTool("Dup Pat Report"));
            Console.WriteLine("CANCELLED NO VIEW");

            StartDriver.OnForm("DGenEditForm", f => ((DGenEditForm)f).GenEditControl.ApplyButton.PerformClick());
            ReadTextView();
            Assert.True(ClickTool("Daily Report"));

            StartDriver.OnForm("DGenEditForm", f =>
            {
                Find<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(f, "BDATE").Value = new DateTime(2020, 1, 1);
                Find<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(f, "EDATE").Value = new DateTime(2020, 1, 31);
                StartDriver.OnForm("MessageBoxForm", m => { Console.WriteLine("EMPTY REPORT " + MessageText(m)); ClickButton(m, "OK"); });
                ((DGenEditForm)f).GenEditControl.ApplyButton.PerformClick();
            });
            ReadTextView();
            Assert.True(ClickTool("Daily Report"));
        }

        // The wait box (DReportMsgCancel) while the report runs on a pooled session: Cancel stops
        // waiting and shows neither the report nor an error.
        [Fact]
        public void CancellingTheReportWaitShowsNothing()
        {
            string output = RunScenario("CancelReport");
            Assert.Contains("WAIT Retrieving report from RPMS.", output);
            Assert.Contains("AFTER CANCEL: no view, no message", output);
        }

        public static void CancelReport()
        {
            // Once the criteria are given, the server is kept busy (its lock held) until the user
            // has pressed Cancel on the wait box.
            object sync = typeof(ServerStandIn.MServer).GetField("sync", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ServerStandIn.MServer.Instance);
            ManualResetEvent cancelled = new ManualResetEvent(false);
            StartDriver.OnForm("DGenEditForm", f =>
            {
                Find<CheckBox>(f, "QNAM").Checked = true;
                Find<CheckBox>(f, "QDOB").Checked = true;
                ManualResetEvent held = new ManualResetEvent(false);
                new Thread(() => { lock (sync) { held.Set(); cancelled.WaitOne(20000); } }) { IsBackground = true }.Start();
                held.WaitOne();
                ((DGenEditForm)f).GenEditControl.ApplyButton.PerformClick();
            });
            StartDriver.OnForm("DReportMsgCancel", f =>
            {
                Console.WriteLine("WAIT " + Find<Label>(f, "lblMessage").Text.Replace("\n", " "));
                ClickButton(f, "Cancel");
                cancelled.Set();
            });
            bool shown = false;
            StartDriver.OnForm("MessageBoxForm", f => { shown = true; Console.WriteLine("MSG " + MessageText(f)); ClickButton(f, "OK"); });
            // A report view would be modal and wait here.
            Assert.True(ClickTool("Dup Pat Report"));
            Pump(1500);
            Console.WriteLine("AFTER CANCEL: " + (shown ? "shown" : "no view, no message"));
        }

        // ---------------------------------------------------------------- text view

        // DTextView on the application log: Find (DSearchText) selects each match in turn, Copy puts
        // the selection on the clipboard, Print Preview pages the text (RichTextBoxPrintCtrl) with
        // the footer, Close closes. Needs an installed printer (CUPS) for the page settings.
        [Fact]
        public void TextViewFindsCopiesPreviewsAndCloses()
        {
            string output = RunScenario("TextView");
            Assert.Contains("TITLE RPMS Patient Registration - CLERK,CARL - GALLUP INDIAN MEDICAL CENTER (TEST) - Patient Registration Application Log", output);
            Assert.Contains("FIND 1 RPC call:", output);
            Assert.Matches("FIND 2 RPC call: at [0-9]+ after [0-9]+", output);
            Assert.Contains("NOT FOUND Cannot find \"NO SUCH TEXT\".", output);
            Assert.Contains("CLIPBOARD RPC call:", output);
            Assert.Matches("PREVIEW PAGES [2-9]", output);
            Assert.Contains("FIRST PAGE ENDS BEFORE THE TEXT", output);
            Assert.Contains("CLOSED", output);
        }

        public static void TextView()
        {
            for (int i = 0; i < 60; i++)
                iCareUtilities.UpdateDebugLogText("Filler line " + i + " to make the log longer than one printed page.");
            StartDriver.OnForm("DTextView", f =>
            {
                DTextView view = (DTextView)f;
                RichTextBoxPrintCtrl.RichTextBoxPrintCtrl text = view.RichTextBox;
                Console.WriteLine("TITLE " + view.Text);
                text.Select(0, 0);
                Assert.True(ClickToolOf(view, "Find"));
                DSearchText find = null;
                foreach (Form open in Application.OpenForms)
                    if (open is DSearchText) find = (DSearchText)open;
                Find<TextBox>(find, "txtFind").Text = "rpc call:";
                ClickButton(find, "Find Next");
                int first = text.SelectionStart;
                Console.WriteLine("FIND 1 " + text.SelectedText);
                ClickButton(find, "Find Next");
                Console.WriteLine("FIND 2 " + text.SelectedText + " at " + text.SelectionStart + " after " + first);
                Assert.True(text.SelectionStart > first);
                Clipboard.Clear();
                Assert.True(ClickToolOf(view, "Copy"));
                // The X clipboard may answer late while an earlier test's program still ends.
                string copied = Clipboard.GetText();
                for (int i = 0; i < 30 && copied.Length == 0; i++)
                {
                    Pump(100);
                    copied = Clipboard.GetText();
                }
                Console.WriteLine("CLIPBOARD " + copied);
                StartDriver.OnForm("MessageBoxForm", box => { Console.WriteLine("NOT FOUND " + MessageText(box)); ClickButton(box, "OK"); });
                Find<TextBox>(find, "txtFind").Text = "NO SUCH TEXT";
                ClickButton(find, "Find Next");

                // Print Preview shows the pages that RichTextBoxPrintCtrl lays out.
                StartDriver.OnForm("PrintPreviewDialog", p =>
                {
                    PrintPreviewControl preview = null;
                    foreach (Control c in p.Controls)
                        if (c is PrintPreviewControl) preview = (PrintPreviewControl)c;
                    Pump(500);
                    System.Drawing.Printing.PrintDocument doc = preview.Document;
                    var controller = new System.Drawing.Printing.PreviewPrintController();
                    doc.PrintController = controller;
                    doc.Print();
                    Console.WriteLine("PREVIEW PAGES " + controller.GetPreviewPageInfo().Length);
                    p.Close();
                });
                Assert.True(ClickToolOf(view, "Print Preview"));
                Console.WriteLine(text.Print(0, text.TextLength, PageArgs(), true) < text.TextLength ? "FIRST PAGE ENDS BEFORE THE TEXT" : "ONE PAGE ONLY");
                view.FormClosed += (s, e) => Console.WriteLine("CLOSED");
                Assert.True(ClickToolOf(view, "Close"));
            });
            Assert.True(ClickTool("View Patient Registration Log"));
        }

        private static System.Drawing.Printing.PrintPageEventArgs PageArgs()
        {
            System.Drawing.Bitmap page = new System.Drawing.Bitmap(850, 1100);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(page);
            return new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(75, 75, 700, 950),
                new System.Drawing.Rectangle(0, 0, 850, 1100), new System.Drawing.Printing.PageSettings());
        }

        // ---------------------------------------------------------------- face sheet

        // Face Sheet (Patient Reports) for the patient shown: refused without one; the warning
        // and the sheet for a patient; for a restricted record the question comes first and No
        // shows nothing.
        [Fact]
        public void FaceSheetShowsTheWarningAndTheSheetOfTheVisiblePatient()
        {
            string output = RunScenario("FaceSheet");
            Assert.Contains("MSG |Face Sheet Report requires an open patient record.", output);
            Assert.Matches("VIEW Face Sheet\\|PATIENT FACE SHEET~.*DOE,JANE.*~PERSONAL DETAIL~", output);
            Assert.Contains("MSG This patient has restricted health information on file.|This patient has restricted health information on file. Would you like to view them now?", output);
            Assert.Contains("RESTRICTED NO: no view", output);
            Assert.Matches("RESTRICTED YES~MSG [^~]*~VIEW Face Sheet - Warning\\|RESTRICTED HEALTH INFORMATION: +FAMILY REQUEST~+VIEW Face Sheet\\|PATIENT FACE SHEET", output.Replace("\n", "~"));
        }

        public static void FaceSheet()
        {
            AnswerMessage("OK");
            Assert.True(ClickTool("Face Sheet"));
            Pump(500);

            int dfn = Convert.ToInt32(Docs.RPMSDataTable("AGG GET PAT LIST", "x").Rows[0]["DIEN"]);
            Main.OpenPatient(dfn);
            Pump(500);
            ReadTextView();
            Assert.True(ClickTool("Face Sheet"));
            Pump(1000);

            Docs.RPMSDataTable("AGG UPDATE DOCUMENTS^Documents^" + dfn + "^AGGPTRSI=Y\u001cAGGRHTXT=FAMILY REQUEST", "x");
            // The views are modal: one not closed here would keep the click from returning.
            AnswerMessage("No");
            Assert.True(ClickTool("Face Sheet"));
            Console.WriteLine("RESTRICTED NO: no view");
            AnswerMessage("Yes");
            Console.WriteLine("RESTRICTED YES");
            ReadTextViews(2);
            Assert.True(ClickTool("Face Sheet"));
            Pump(1000);
        }

        // ---------------------------------------------------------------- log, about, help

        // View Application Log lists the session's server calls; About shows the versions from the
        // server; Help does what Help.ShowHelp does under Mono (no help viewer: it says so).
        [Fact]
        public void LogAboutAndHelp()
        {
            string output = RunScenario("LogAboutHelp");
            Assert.Matches("VIEW .* - Patient Registration Application Log\\|.*RPC call: AGG REPORT LIST", output);
            Assert.Contains("MSG RPMS Patient Registration GUI|RPMS Patient Registration GUI Version 1.0.0.0 RPMS Server Patient Registration Installation Version 1.0", output);
            Assert.Contains("Patient_Registration_v1.chm", output);
        }

        public static void LogAboutHelp()
        {
            ReadTextView();
            Assert.True(ClickTool("View Patient Registration Log"));
            AnswerMessage("OK");
            Assert.True(ClickTool("About iCare"));
            Pump(500);
            AnswerMessage("OK");
            Assert.True(ClickTool("Patient Registration Help"));
            Pump(500);
        }

        // ---------------------------------------------------------------- server, division, user access

        // Sign on to another server/user: a new session for the manager, the chosen division in the
        // title, the manager's tools shown; Change Division asks before closing open views; a
        // cancelled sign-on keeps the session.
        [Fact]
        public void ServerAndDivisionChanges()
        {
            string output = RunScenario("ServerAndDivision");
            Assert.Contains("CLERK USER ACCESS SHOWN False", output);
            Assert.Contains("CANCELLED MSG |Server change cancelled, continuing to use the origial server connection.", output);
            Assert.Contains("AFTER CANCEL RPMS Patient Registration - CLERK,CARL", output);
            Assert.Contains("TITLE RPMS Patient Registration - MANAGER,MARY - CROWNPOINT HEALTH CARE FACILITY (TEST)", output);
            Assert.Contains("MANAGER USER ACCESS SHOWN True", output);
            Assert.Contains("MSG RPMS Patient Registration|Are you sure you want close all open windows and exit Patient Registration?", output);
            Assert.Contains("DIVISION RPMS Patient Registration - MANAGER,MARY - GALLUP INDIAN MEDICAL CENTER (TEST) VIEWS 0", output);
        }

        public static void ServerAndDivision()
        {
            Console.WriteLine("CLERK USER ACCESS SHOWN " + (FindItem(Main, "iCare User Access") != null));
            StartDriver.OnForm("LoginDialog", login =>
            {
                StartDriver.OnForm("MessageBoxForm", box => { Console.WriteLine("CANCELLED MSG " + box.Text + "|" + MessageText(box)); ClickButton(box, "OK"); });
                ((Button)login.CancelButton).PerformClick();
            });
            Assert.True(ClickTool("Change RPMS Server"));
            Pump(500);
            Console.WriteLine("AFTER CANCEL " + Main.Text + " " + Docs.RemoteSession.User.Name);

            SignOnAs("manager", "manager1!", 1);
            Console.WriteLine("TITLE " + Main.Text);
            Console.WriteLine("MANAGER USER ACCESS SHOWN " + (FindItem(Main, "iCare User Access") != null));

            int dfn = AddPatient("DOE", "JULIA", "Jan 02, 1980", "");
            Main.OpenPatient(dfn);
            Pump(500);
            StartDriver.OnForm("DivisionDialog", dialog =>
            {
                foreach (Control c in dialog.Controls)
                    if (c is ListBox)
                        ((ListBox)c).SelectedIndex = 0;
                AnswerMessage("OK");
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Assert.True(ClickTool("Change RPMS Division"));
            Pump(500);
            Console.WriteLine("DIVISION " + Main.Text + " VIEWS " + Docs.Patient_views.Count);
        }

        // iCare User Access (manager only): lists the users and their keys, saves a changed key
        // (BQI UPDATE USER ROLES) on OK, and its Help explains the list; without the key the
        // dispatcher refuses.
        [Fact]
        public void UserAccessListsAndSavesKeys()
        {
            string output = RunScenario("UserAccess");
            Assert.Contains("REFUSED MSG Insufficent Security Access Rights|In order to use this option, you must hold the iCare Package Manager security key (BQIZMGR).", output);
            Assert.Contains("TITLE iCare User Access Management", output);
            Assert.Contains("USER 2 False False", output);
            Assert.Contains("USER 1 True True", output);
            Assert.Contains("MANAGER EDITOR CLICKED True True", output);
            Assert.Contains("HELP The users displayed on this list have been given basic access", output);
            Assert.Contains("CLERK EDITOR Y", output);
        }

        public static void UserAccess()
        {
            StartDriver.OnForm("MessageBoxForm", box => { Console.WriteLine("REFUSED MSG " + box.Text + "|" + MessageText(box)); ClickButton(box, "OK"); });
            Dispatch("iCare User Access");
            Pump(500);

            SignOnAs("manager", "manager1!", 0);
            StartDriver.OnForm("DUserRoles", f =>
            {
                Console.WriteLine("TITLE " + f.Text);
                TelleRix.MultipleItemEditor editor = Find<TelleRix.MultipleItemEditor>(f, "multipleItemEditor1");
                Infragistics.Win.UltraWinGrid.UltraGrid grid = (Infragistics.Win.UltraWinGrid.UltraGrid)editor.UltraGrid;
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grid.Rows)
                {
                    Console.WriteLine("USER " + row.Cells["BQIUSER"].Value + " " + row.Cells["BQIZMGR_BOOL"].Value + " " + row.Cells["BQIZCMED_BOOL"].Value);
                    if (row.Cells["BQIUSER"].Value.ToString() == "2")
                        row.Cells["BQIZCMED_BOOL"].Value = true;
                    if (row.Cells["BQIUSER"].Value.ToString() == "1")
                    {
                        // The user clicks the manager's Editor box, disabled while Package Manager is on.
                        DataGridView view = (DataGridView)grid.Controls[0];
                        DataGridViewCell box = view.Rows[((System.Collections.IList)grid.Rows).IndexOf(row)].Cells["BQIZCMED_BOOL"];
                        var r = view.GetCellDisplayRectangle(box.ColumnIndex, box.RowIndex, false);
                        var click = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
                        foreach (string m in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                            typeof(Control).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { click });
                        // The box paints its edited value once a click has changed it.
                        var shown = (IDataGridViewEditingCell)box;
                        Console.WriteLine("MANAGER EDITOR CLICKED " + (shown.EditingCellValueChanged ? shown.EditingCellFormattedValue : box.FormattedValue) + " " + row.Cells["BQIZCMED_BOOL"].Value);
                    }
                }
                StartDriver.OnForm("MessageBoxForm", box => { Console.WriteLine("HELP " + MessageText(box)); ClickButton(box, "OK"); });
                Assert.True(ClickToolOf(f, "Help"));
                Pump(700);
                ClickButton(f, "OK");
            });
            Assert.True(ClickTool("iCare User Access"));
            Console.WriteLine("CLERK EDITOR " + Docs.RPMSDataTable("BQI GET USER ROLES^2", "x").Rows[0]["BQIZCMED"]);
        }

        // ---------------------------------------------------------------- notifications

        // A server notification for the signed-in user shows a toast with its text and is listed
        // in View Notifications; one for another user shows nothing; clicking the toast brings the
        // open notifications window forward.
        [Fact]
        public void NotificationsShowAToastForTheUserOnly()
        {
            string output = RunScenario("Notifications");
            Assert.Contains("OTHER USER TOASTS 0", output);
            Assert.Contains("TOAST Please call the front desk about DOE,JANE.", output);
            Assert.Contains("LISTED Please call the front desk about DOE,JANE.", output);
            Assert.Contains("AFTER CLICK toast closed, notifications active True", output);
        }

        public static void Notifications()
        {
            ServerStandIn.MServer.Instance.RaiseNotification("1", "For the manager only.");
            Pump(5000);
            Console.WriteLine("OTHER USER TOASTS " + CountOpen("DToast"));

            Assert.True(ClickTool("Notifications"));
            Form notes = null;
            foreach (Form f in Application.OpenForms)
                if (f is DNotifications) notes = f;
            Main.Activate();
            ServerStandIn.MServer.Instance.RaiseNotification(Docs.RemoteSession.User.Duz, "Please call the front desk about DOE,JANE.");
            DateTime end = DateTime.Now.AddSeconds(8);
            while (CountOpen("DToast") == 0 && DateTime.Now < end)
                Pump(100);
            Form toast = null;
            foreach (Form f in Application.OpenForms)
                if (f is DToast) toast = f;
            Console.WriteLine("TOAST " + Find<Label>(toast, "lblMessage").Text);
            Console.WriteLine("LISTED " + Find<ListBox>(notes, "lstNotifications").Items[0].ToString().Substring(20));
            Find<Label>(toast, "lblMessage").GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find<Label>(toast, "lblMessage"), new object[] { EventArgs.Empty });
            Pump(500);
            Console.WriteLine("AFTER CLICK " + (toast.IsDisposed || !toast.Visible ? "toast closed" : "toast open") + ", notifications active " + (Form.ActiveForm == notes || notes.Focused || notes.ContainsFocus));
        }

        private static int CountOpen(string typeName)
        {
            int count = 0;
            foreach (Form f in Application.OpenForms)
                if (f.GetType().Name == typeName && f.Visible)
                    count++;
            return count;
        }

        // ---------------------------------------------------------------- window list

        // Each patient view's Window menu lists the main window and every open patient (also the
        // ones opened before it); choosing a patient shows that patient's view alone, its Patient
        // Workspace item active. The grid tools do nothing when no grid is shown.
        [Fact]
        public void WindowListShowsTheChosenPatient()
        {
            string output = RunScenario("WindowList");
            Assert.Contains("LIST Patient: ROE,RITA|iCare Main|Patient: DOE,JANE|", output);
            Assert.Contains("SHOWN DOE,JANE", output);
            Assert.Contains("GRID TOOLS DONE", output);
        }

        public static void WindowList()
        {
            Main.OpenPatient(1);
            int dfn = AddPatient("ROE", "RITA", "Mar 03, 1970", "");
            Main.OpenPatient(dfn);
            ToolStripDropDownItem window = (ToolStripDropDownItem)FindItem(Docs.GetPatientViewByDFN(dfn), "Window");
            window.ShowDropDown();
            string list = "";
            ToolStripItem doe = null;
            foreach (ToolStripItem item in window.DropDownItems)
            {
                list += item.Text + "|";
                if (item.Text == "Patient: DOE,JANE")
                    doe = item;
            }
            Console.WriteLine("LIST " + list);
            doe.PerformClick();
            Pump(500);
            DPatientViewControl shown = Docs.GetPatientViewByDFN(1);
            if (shown.Visible && shown.Parent.Controls.GetChildIndex(shown) == 0 && !Docs.GetPatientViewByDFN(dfn).Visible && Main.ultraExplorerBar1.ActiveItem.Key == "1")
                Console.WriteLine("SHOWN " + shown.Patient.PatientName);
            foreach (string key in new string[] { "Select All", "Deselect All", "Page Setup", "Print", "Print Preview", "GridSearch", "GridExcelExport", "GridPrint", "GridCopy" })
                Dispatch(key);
            Console.WriteLine("GRID TOOLS DONE");
        }

        // ---------------------------------------------------------------- exit

        // Exit asks first when patient views are open (Cancel keeps the program), then ends it.
        [Fact]
        public void ExitAsksWhenViewsAreOpenThenEndsTheProgram()
        {
            Process p = StartTests.Run("MainJobsTests.Exit");
            string output = p.StandardOutput.ReadToEnd();
            Assert.Contains("|Are you sure you want close all open windows and exit Patient Registration?", output);
            Assert.Contains("STILL RUNNING 1", output);
            Assert.DoesNotContain("NOT ENDED", output);
            Assert.Equal(255, p.ExitCode);
        }

        public static void Exit()
        {
            int dfn = Convert.ToInt32(Docs.RPMSDataTable("AGG GET PAT LIST", "x").Rows[0]["DIEN"]);
            Main.OpenPatient(dfn);
            Pump(500);
            AnswerMessage("Cancel");
            Assert.True(ClickTool("Exit iCare"));
            Pump(500);
            Console.WriteLine("STILL RUNNING " + Docs.Patient_views.Count);
            AnswerMessage("OK");
            Assert.True(ClickTool("Exit iCare"));
            Console.WriteLine("NOT ENDED");
        }

        // ---------------------------------------------------------------- user preferences

        // User Preferences: the startup view, the patient view size and a My Patients definition
        // (provider list's own user, Primary with visits and timeframe) are saved on OK (BQI SET
        // USER PREFS, BQI SET USER MY PATIENTS DEF) and shown again from the store after a server
        // restart; reopening and cancelling without a change asks nothing.
        [Fact]
        public void UserPreferencesAreSavedAndShownAgain()
        {
            string output = RunScenario("UserPreferences");
            Assert.Contains("REOPENED F X True 3 T-6M CLERK,CARL", output);
            Assert.Contains("SERVER F X", output);
            Assert.Contains("SERVER PRIMARY PROV=2|VISITS=3|TMFRAME=T-6M", output);
            Assert.DoesNotContain("MSG", output);
        }

        public static void UserPreferences()
        {
            AnswerMessage("No");
            StartDriver.OnForm("DUserAppPrefs", f =>
            {
                Find<RadioButton>(f, "radFlagView").Checked = true;
                Find<RadioButton>(f, "radMaximized").Checked = true;
                Find<CheckBox>(f, "chkNoPatients").Checked = false;
                ComboBox provider = Find<ComboBox>(f, "cboDPCPProv");
                typeof(ComboBox).GetMethod("OnDropDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(provider, new object[] { EventArgs.Empty });
                Find<CheckBox>(f, "chkPrimary").Checked = true;
                Find<ComboBox>(f, "cboPrimNumOfVisits").SelectedIndex = 2;
                Find<ComboBox>(f, "cboPrimTimeframe").SelectedValue = "T-6M";
                ClickButton(f, "OK");
            });
            Assert.True(ClickTool("User Preferences..."));
            ServerStandIn.MServer.Reset();
            StartDriver.OnForm("DUserAppPrefs", f =>
            {
                Console.WriteLine("REOPENED " + (Find<RadioButton>(f, "radFlagView").Checked ? "F" : "?") + " " + (Find<RadioButton>(f, "radMaximized").Checked ? "X" : "N") + " " +
                    Find<CheckBox>(f, "chkPrimary").Checked + " " + Find<ComboBox>(f, "cboPrimNumOfVisits").Text + " " +
                    Find<ComboBox>(f, "cboPrimTimeframe").SelectedValue + " " + Find<ComboBox>(f, "cboDPCPProv").Text);
                ClickButton(f, "Cancel");
            });
            Assert.True(ClickTool("User Preferences..."));
            System.Data.DataRow prefs = Docs.RPMSDataTable("BQI GET USER PREFS", "x").Rows[0];
            Console.WriteLine("SERVER " + prefs["DEFAULT_VIEW"] + " " + prefs["RECORD_VIEW"]);
            foreach (System.Data.DataRow row in Docs.RPMSDataTable("BQI GET USER MY PATIENTS DEF", "x").Rows)
                if (row["SOURCE_NAME"].ToString() == "MY PATIENTS-PRIMARY")
                    Console.WriteLine("SERVER PRIMARY " + row["PARMS"].ToString().Replace('\u001c', '|'));
        }
    }
}

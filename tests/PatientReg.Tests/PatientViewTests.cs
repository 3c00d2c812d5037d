/*
 * Plays patient lookup, opening, closing, recent patients, refresh, error checks and the open-view
 * limit in the running registration program. It also holds helpers that other test classes import
 * through using static. Each Fact runs the scenario of the same name (RunScenario adds the class
 * name) and asserts on the tagged lines it printed. Scenarios first store their data through
 * Register, SeedPatient or direct RPMSDataTable calls, then arm dialog handlers and message
 * answers, and only then trigger the action. Pump keeps the message loop turning so that timers,
 * BeginInvoke calls and the AnswerMessages thread get through.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using static GalvoZa.PatientReg.Tests.StartDriver;

namespace GalvoZa.PatientReg.Tests
{
    /// <summary>
    /// Finding a patient, opening the registration record (the patient view with its sections),
    /// recent patients, closing, refreshing and the error checks, each played as the user plays
    /// them after sign-in (see StartDriver). Patients are stored through the program's own
    /// server calls.
    /// </summary>
    public class PatientViewTests
    {
        /// <summary>
        /// Separates the CODE=value pairs inside one server command.
        /// </summary>
        private const char FS = '\u001c';

        // ---------------------------------------------------------------- tests

        // Ribbon Patient Lookup: PatientLookup.QuickSearch -> DSelectPatient (LOOKUP PATIENTS)
        // -> the selected DFN -> sensitive check -> OpenPatient.
        [Fact]
        public void LookupFindsTheStoredPatientAndOpensIt()
        {
            string output = RunScenario("Lookup");
            // The sensitive flag comes from an image on the name cell, so a plain record prints
            // False.
            Assert.Contains("ROW DFN=2 SMITH,JOHN SENSITIVE=False", output);
            Assert.Contains("SELECTED 2", output);
            Assert.Contains("OPEN 2 True", output);
        }

        public static void Lookup()
        {
            int dfn = SeedPatient();
            Console.WriteLine("DFN " + dfn);
            // Armed before the search, which shows DSelectPatient. The handler lists the rows,
            // opens the selected one, then reads the DFNs the dialog handed back.
            StartDriver.OnForm("DSelectPatient", dialog =>
            {
                PrintRows(dialog);
                ClickButton(dialog, "Open Selected for Edit...");
                Console.WriteLine("SELECTED " + ((DSelectPatient)dialog).DFNs[0]);
            });
            SearchFromRibbon("smith,jo");
            // True only when the document manager holds a view for the seeded DFN after the
            // search.
            Console.WriteLine("OPEN " + dfn + " " + (Docs.GetPatientViewByDFN(dfn) != null));
        }

        // The lookup's error paths: "^" is refused before any search, no match is reported by the
        // dialog (and nothing opens), and a restricted record asks before it opens.
        [Fact]
        public void LookupRefusesCaretReportsNoMatchAndWarnsOfRestrictedRecords()
        {
            string output = RunScenario("LookupErrors");
            Assert.Contains("MSG No matching patients were found.", output);
            Assert.Contains("NO MATCH ROWS 0 VIEWS 0", output);
            Assert.Contains("ROW DFN=2 RESTRICTED,RITA SENSITIVE=True", output);
            Assert.Contains("MSG ***WARNING***  RESTRICTED RECORD", output);
            Assert.Contains("DECLINED VIEWS 0", output);
            Assert.Contains("ACCEPTED VIEWS 1", output);
            Assert.Contains("MSG The \"^\" character is not allowed", output);
            // The caret is refused before any search, so the handler armed for the dialog must
            // never print.
            Assert.DoesNotContain("DIALOG FOR CARET", output);
        }

        public static void LookupErrors()
        {
            // The AGGPTHRN value lets the third search below find this same patient by that value
            // instead of by name.
            int restricted = Register("RESTRICTED", "RITA", "AGGPTHRN=5150");
            // Stores AGGPTRSI=Y, which the asserted rows show as SENSITIVE=True; opening the
            // record then raises the restricted-record warning.
            Docs.RPMSDataTable("AGG UPDATE DOCUMENTS^Documents^" + restricted + "^AGGPTRSI=Y", "Seed");

            // No match: the message is answered OK, and the dialog that still opens is checked for
            // zero rows and no views before Cancel.
            AnswerMessages("OK");
            StartDriver.OnForm("DSelectPatient", dialog =>
            {
                Console.WriteLine("NO MATCH ROWS " + Grid(dialog).Rows.Count + " VIEWS " + Docs.Patient_views.Count);
                ClickButton(dialog, "Cancel");
            });
            SearchFromRibbon("NOBODY,THERE");

            // The restricted warning is answered No, so no view may open.
            AnswerMessages("No");
            StartDriver.OnForm("DSelectPatient", dialog => { PrintRows(dialog); ClickButton(dialog, "Open Selected for Edit..."); });
            SearchFromRibbon("RESTRICTED");
            Console.WriteLine("DECLINED VIEWS " + Docs.Patient_views.Count);

            // Answered Yes this time, so the record opens and the view count becomes 1.
            AnswerMessages("Yes");
            StartDriver.OnForm("DSelectPatient", dialog => ClickButton(dialog, "Open Selected for Edit..."));
            SearchFromRibbon("5150");
            Console.WriteLine("ACCEPTED VIEWS " + Docs.Patient_views.Count);

            // This handler only prints and closes. Pump gives the message thread time to answer
            // the caret refusal.
            AnswerMessages("OK");
            StartDriver.OnForm("DSelectPatient", dialog => { Console.WriteLine("DIALOG FOR CARET"); dialog.Close(); });
            SearchFromRibbon("SMITH^JOHN");
            Pump(600);
        }

        // OpenPatient: the view in the main panel with every section filled from the store, its
        // Patient Workspace item, window-list entry and recent-list entry; Alt+letters switch
        // sections (DPatientRegMain.ProcessCmdKey -> processKey).
        [Fact]
        public void OpeningShowsEverySectionWithTheStoredValues()
        {
            string output = RunScenario("Open");
            // The scenario sorts the names with the ordinal comparer, so the order is fixed. A
            // section without a user control would carry "(empty)" and break the match.
            Assert.Contains("SECTIONS Address,DeathInformation,Documents,EmergencyContact,FamilyDetails,Insurance,LegalNames,NextOfKin," +
                "OtherPatientData,PersonalDetails,RegistrationNotes,TribalMembership,Veteran\n", output);
            // The scenario appends "\n" after each value, so each one must equal a whole text, not
            // just a prefix of a longer one.
            foreach (string value in new[] { "4711", "MARRIED", "12 MESA ROAD", "WINDOW ROCK, ARIZONA, 86515", "TSOSIE,PAUL",
                "SMITH,JOHNNY", "D-100", "SMITH,ROBERT", "BEGAY", "SMITH,ANNA", "SPOUSE", "NAVAJO NATION", "NN-4411", "C-778899",
                "NOT HISPANIC OR LATINO", "Prefers morning appointments.", "Jan 05, 2020", "1EG4TE5MK72", "WAGE EARNER" })
                Assert.Contains("TEXT " + value + "\n", output);
            Assert.Contains("HEADER Eligibility: CHS AND DIRECT    Classification: INDIAN/ALASKA NATIVE", output);
            Assert.Contains("SHOWN True WORKSPACE True WINDOWLIST True", output);
            Assert.Contains("RECENT SMITH,JOHN 4711 Sex:M DOB:Mar 4, 1961", output);
            Assert.Contains("INSURANCE DAltResourcesDetail", output);
            Assert.Contains("ALT V -> Veteran on FamilyAndOther", output);
            Assert.Contains("ALT I -> Insurance on Insurance", output);
            Assert.Contains("ALT S -> PersonalDetails on Demographics", output);
        }

        public static void Open()
        {
            int dfn = SeedPatient();
            // Opens the record directly, without going through the lookup.
            Main.OpenPatient(dfn);
            DPatientViewControl view = Docs.GetPatientViewByDFN(dfn);
            Pump(300);
            List<string> sections = new List<string>();
            // Sections lists every ObviviaWindowDisplay on every page and marks one with no user
            // control as (empty).
            foreach (ObviviaWindowDisplay section in Sections(view))
                sections.Add(section.Name + (section.ObviviaUserControl == null ? "(empty)" : ""));
            sections.Sort(StringComparer.Ordinal);
            Console.WriteLine("SECTIONS " + string.Join(",", sections.ToArray()));
            List<string> texts = new List<string>();
            CollectTexts(view, texts);
            // Blank texts are skipped. The eligibility header is tagged HEADER and every other
            // text TEXT, each followed by "\n" so that assertions match whole texts.
            foreach (string text in texts)
                if (text.Trim().Length > 0)
                    Console.WriteLine((text.StartsWith("Eligibility:") ? "HEADER " : "TEXT ") + text.Trim() + "\n");
            Control panel = Main.Controls.Find("ultraPanel1", true)[0];
            // Shown means the view sits directly in ultraPanel1's client area and is visible. The
            // workspace item is keyed by the DFN, and the window-list item by "PAT" plus the DFN.
            Console.WriteLine("SHOWN " + (view.Parent == ((Infragistics.Win.Misc.UltraPanel)panel).ClientArea && view.Visible)
                + " WORKSPACE " + Main.ultraExplorerBar1.Groups["Patient Workspace"].Items.Exists(dfn.ToString())
                + " WINDOWLIST " + ((ListTool)Main.utbmDiCareMain.Tools["OpenWindowList"]).ListToolItems.Exists("PAT" + dfn));
            foreach (ToolBase tool in ((PopupMenuTool)Main.utbmDiCareMain.Tools["Recent Patients"]).Tools)
                Console.WriteLine("RECENT " + tool.SharedProps.Caption);
            Control insurance = view.getChildControl((long)DPatientViewControl.eTabs.Insurance, "Insurance", "DAltResourcesDetail");
            Console.WriteLine("INSURANCE " + (insurance == null ? "none" : insurance.GetType().Name));
            // For each letter, walks up from the focused control to its TabPage and reports
            // whether that page is the selected tab of its TabControl.
            foreach (Keys letter in new[] { Keys.V, Keys.I, Keys.S })
            {
                PressAlt(view, letter);
                Control active = view.ActiveControl;
                Control page = active;
                while (page != null && !(page is TabPage))
                    page = page.Parent;
                bool selected = page != null && ((TabControl)page.Parent).SelectedTab == page;
                Console.WriteLine("ALT " + letter + " -> " + active.Name + (selected ? " on " + page.Name : " (page not shown)"));
            }
        }

        // OpenPatient's alerts: a date of death on file and an ineligible patient (with the
        // classification); the Death Info section shows the date.
        [Fact]
        public void OpeningWarnsOfADateOfDeathAndIneligibility()
        {
            string output = RunScenario("Alerts");
            Assert.Contains("MSG **** ALERT: DATE OF DEATH ON FILE FOR THIS PATIENT!!", output);
            Assert.Contains("MSG **** ALERT  Patient has been designated INELIGIBLE.  Patient is classified as: NON-INDIAN, NOT ELIGIBLE", output);
            Assert.Contains("TEXT Feb 10, 2024\n", output);
            Assert.Contains("OPEN True", output);
        }

        public static void Alerts()
        {
            int dfn = Register("LATE", "LARRY", "AGGPTDOB=Jun 01, 1940");
            Docs.RPMSDataTable("AGG UPDATE PATIENT^Death Info^" + dfn + "^AGGPTDOD=Feb 10, 2024", "Seed");
            Docs.RPMSDataTable("AGG UPDATE PATIENT^Eligibility^" + dfn + "^AGGPTELG=I" + FS + "AGGPTCLB=07", "Seed");
            // Two OK answers, one for each alert, taken in the order the boxes appear.
            AnswerMessages("OK", "OK");
            Main.OpenPatient(dfn);
            Pump(600);
            DPatientViewControl view = Docs.GetPatientViewByDFN(dfn);
            List<string> texts = new List<string>();
            // The death information section is looked up with 0 as getChildControl's first
            // argument, as ShowSection does.
            CollectTexts(view.getChildControl(0, "DeathInformation", "DDeathInformation"), texts);
            foreach (string text in texts)
                Console.WriteLine("TEXT " + text + "\n");
            Console.WriteLine("OPEN " + (view != null));
        }

        // Close Patient (explorer context menu) drops the view from the panel, the workspace, the
        // document manager and the window list; the Recent Patients menu reopens it, or brings an
        // open view forward without opening another.
        [Fact]
        public void ClosedPatientGoesAwayAndReopensFromRecentPatients()
        {
            string output = RunScenario("CloseAndRecent");
            Assert.Contains("CLOSED VIEW False DISPOSED True WORKSPACE False WINDOWLIST False", output);
            Assert.Contains("REOPENED VIEW True VISIBLE True", output);
            Assert.Contains("FORWARD SAME True VISIBLE True OTHER HIDDEN True VIEWS 2", output);
        }

        public static void CloseAndRecent()
        {
            int dfn = SeedPatient();
            Main.OpenPatient(dfn);
            DPatientViewControl view = Docs.GetPatientViewByDFN(dfn);
            ContextMenuStrip menu = Main.ultraExplorerBar1.ContextMenuStrip;
            // The context menu is shown first so that its Close Patient item can be clicked; Pump
            // lets it appear.
            menu.Show(Main.ultraExplorerBar1, new Point(20, 40));
            Pump(200);
            ToolStripItem close = FindItem(menu.Items, "Close Patient");
            close.PerformClick();
            menu.Close();
            Pump(200);
            // After closing, the view must be gone from the manager and disposed, and its
            // workspace and window-list entries must be removed.
            Console.WriteLine("CLOSED VIEW " + (Docs.GetPatientViewByDFN(dfn) != null) + " DISPOSED " + view.IsDisposed
                + " WORKSPACE " + Main.ultraExplorerBar1.Groups["Patient Workspace"].Items.Exists(dfn.ToString())
                + " WINDOWLIST " + ((ListTool)Main.utbmDiCareMain.Tools["OpenWindowList"]).ListToolItems.Exists("PAT" + dfn));

            // The recent list keeps the closed patient, so its entry can reopen the record.
            ClickRecentPatient(dfn);
            view = Docs.GetPatientViewByDFN(dfn);
            Console.WriteLine("REOPENED VIEW " + (view != null) + " VISIBLE " + (view != null && view.Visible));

            // With a second patient open and in front, the recent entry must bring the existing
            // view forward: the same instance, the other view hidden, and still two views.
            int other = Register("JONES", "AMY", "AGGPTDOB=Apr 04, 1990");
            Main.OpenPatient(other);
            ClickRecentPatient(dfn);
            Console.WriteLine("FORWARD SAME " + (Docs.GetPatientViewByDFN(dfn) == view) + " VISIBLE " + view.Visible
                + " OTHER HIDDEN " + !Docs.GetPatientViewByDFN(other).Visible + " VIEWS " + Docs.Patient_views.Count);
        }

        // Refresh Tab Display (F5) reloads the sections of the page shown from the store.
        [Fact]
        public void RefreshTabDisplayShowsWhatTheStoreNowHolds()
        {
            string output = RunScenario("Refresh");
            Assert.Contains("BEFORE 12 MESA ROAD", output);
            Assert.Contains("AFTER 7 CANYON DRIVE", output);
        }

        public static void Refresh()
        {
            int dfn = SeedPatient();
            Main.OpenPatient(dfn);
            // The address control is fetched once, before the store changes. Reading the same
            // control after Refresh Data shows that the sections are reloaded in place.
            Control address = Docs.GetPatientViewByDFN(dfn).getChildControl(0, "Address", "DPatientDemographics");
            Console.WriteLine("BEFORE " + address.Controls.Find("AGGPTAD1", true)[0].Text);
            Docs.RPMSDataTable("AGG UPDATE PATIENT^Address^" + dfn + "^AGGPTAD1=7 CANYON DRIVE", "Seed");
            ClickTool("Refresh Data");
            Console.WriteLine("AFTER " + address.Controls.Find("AGGPTAD1", true)[0].Text);
        }

        // Display Error Checks: DDisplayAllErrors with DErrorChecks lists what the server finds
        // missing in the stored record; without an open patient it asks for one.
        [Fact]
        public void ErrorChecksListAMissingRequiredItem()
        {
            string output = RunScenario("ErrorChecks");
            Assert.Contains("MSG Display Error Checks requires an open patient record.", output);
            Assert.Contains("TITLE 2 errors/warnings found", output);
            Assert.Contains("ERROR Error|Personal Detail|Date of Birth is missing.", output);
            Assert.Contains("ERROR Error|Personal Detail|Sex is missing.", output);
            Assert.Contains("HEADER 2 error(s), 0 warning(s) found", output);
        }

        public static void ErrorChecks()
        {
            // No patient is open yet, so the first Display Error Checks only raises the message
            // answered here.
            AnswerMessages("OK");
            ClickTool("Display Error Checks");
            Pump(600);
            // Registered without a date of birth or sex, the two items the asserted errors name.
            int dfn = Register("NOBIRTH", "NINA", "AGGPTHRN=808" + FS + "AGGPTSSN=234567890");
            Docs.RPMSDataTable("AGG UPDATE PATIENT^Address^" + dfn + "^AGGPTCOM=1", "Seed");
            Main.OpenPatient(dfn);
            // Armed before the tool click that shows the dialog. Afterwards the view's own texts
            // are searched for the count line.
            StartDriver.OnForm("DDisplayAllErrors", dialog =>
            {
                Console.WriteLine("TITLE " + dialog.Text);
                foreach (UltraGridRow row in Grid(dialog).Rows)
                    Console.WriteLine("ERROR " + row.Cells["Type"].Value + "|" + row.Cells["Section"].Value + "|" + row.Cells["Message"].Value);
                dialog.Close();
            });
            ClickTool("Display Error Checks");
            List<string> texts = new List<string>();
            CollectTexts(Docs.GetPatientViewByDFN(dfn), texts);
            foreach (string text in texts)
                if (text.Contains("error(s)"))
                    Console.WriteLine("HEADER " + text);
        }

        // The open-view limit of OpenPatient: the eighth patient is not opened but goes to the
        // recent list, with the message.
        [Fact]
        public void AnEighthPatientIsNotOpenedButListedAsRecent()
        {
            string output = RunScenario("Limit");
            Assert.Contains("MSG Patient Registration allows a maximum of 7 patient records to be open at once.", output);
            Assert.Contains("VIEWS 7 EIGHTH OPEN False RECENT True", output);
        }

        public static void Limit()
        {
            // dfn keeps the last registered patient, the eighth, for the checks after the loop.
            int dfn = 0;
            for (int i = 1; i <= 8; i++)
            {
                // i runs from 1 to 8, so each day of birth stays one digit after "Jan 0".
                dfn = Register("PATIENT", "NUMBER" + i, "AGGPTDOB=Jan 0" + i + ", 1970" + FS + "AGGPTSEX=F");
                // Only the eighth open raises the limit message, so the answer is armed just
                // before it.
                if (i == 8)
                    AnswerMessages("OK");
                Main.OpenPatient(dfn);
            }
            Pump(600);
            bool recent = false;
            foreach (ToolBase tool in ((PopupMenuTool)Main.utbmDiCareMain.Tools["Recent Patients"]).Tools)
                recent |= tool.Key == "RP" + dfn;
            Console.WriteLine("VIEWS " + Docs.Patient_views.Count + " EIGHTH OPEN " + (Docs.GetPatientViewByDFN(dfn) != null) + " RECENT " + recent);
        }

        // ---------------------------------------------------------------- seeding

        internal static PatientRegDocumentManager Docs
        {
            // The manager's current instance. Every scenario reads patient views and sends server
            // commands through it.
            get { return PatientRegDocumentManager.Current; }
        }

        private static DPatientRegMain Main
        {
            get { return PatientRegDocumentManager.DPatRegMain; }
        }

        /// <summary>Registers a patient (ADD NEW PATIENT) with more identifiers "CODE=value" FS ...; returns the DFN.</summary>
        internal static int Register(string last, string first, string more)
        {
            // The DFN comes from the first row of the returned table. The more argument follows
            // another FS, so it holds one or more CODE=value pairs joined by FS.
            DataTable added = Docs.RPMSDataTable("AGG ADD NEW PATIENT^New Patient^^AGGPTLNM=" + last + FS + "AGGPTFNM=" + first + FS + more, "Seed");
            return Convert.ToInt32(added.Rows[0]["DFN"]);
        }

        /// <summary>Registers SMITH,JOHN and fills every section of his record; returns the DFN.</summary>
        internal static int SeedPatient()
        {
            int dfn = Register("SMITH", "JOHN", "AGGPTDOB=Mar 04, 1961" + FS + "AGGPTSEX=M" + FS + "AGGPTSSN=123456789" + FS + "AGGPTHRN=4711");
            // Each entry names a server command and a section, with {0} where the DFN goes. The
            // loop below formats each entry and prepends "AGG ".
            string[] updates =
            {
                "UPDATE PATIENT^Personal Detail^{0}^AGGPTMAR=M" + FS + "AGGPTPBC=GALLUP",
                "UPDATE PATIENT^Address^{0}^AGGPTAD1=12 MESA ROAD" + FS + "AGGPTCTY=WINDOW ROCK" + FS + "AGGPTSTE=4" + FS + "AGGPTZIP=86515" + FS + "AGGPTHPH=928-555-0101",
                "UPDATE PATIENT^Eligibility^{0}^AGGPTTRI=1" + FS + "AGGPTTEN=NN-4411" + FS + "AGGPTCLB=01" + FS + "AGGPTELG=C",
                "UPDATE PATIENT^Family Info^{0}^AGGFTNME=SMITH,ROBERT" + FS + "AGGMTNME=SMITH,MARY" + FS + "AGGMTMDN=BEGAY",
                "UPDATE PATIENT^Next of Kin Info^{0}^AGGNKNME=SMITH,ANNA" + FS + "AGGNKREL=02" + FS + "AGGNKPHN=928-555-0102",
                "UPDATE PATIENT^Emergency Contact Info^{0}^AGGECNME=TSOSIE,PAUL" + FS + "AGGECREL=11" + FS + "AGGECPHN=928-555-0103",
                "UPDATE PATIENT^Additional Registration Info^{0}^AGGRGINF=Prefers morning appointments.",
                "UPDATE PATIENT^Other Patient^{0}^AGGPTEML=JSMITH@EXAMPLE.ORG" + FS + "AGETH=2",
                "UPDATE PATIENT^Veteran^{0}^AGGPTVET=Y" + FS + "AGGVCLMN=C-778899",
                "UPDATE DOCUMENTS^Documents^{0}^AGGPTNPP=Y" + FS + "AGGPTNPD=Jan 05, 2020",
                "UPDATE LEGAL NAMES^{0}^A^^AGGLNMC=SMITH,JOHNNY" + FS + "AGGLGDOC=D-100",
                "UPDATE PATIENT^Alternate Resources^{0}^AGGPTAOB=Feb 01, 2021" + FS + "AGGPTROI=Feb 01, 2021",
                "UPDATE MEDICARE^{0}^A^Medicare^^AGGMCNME=SMITH,JOHN" + FS + "AGGMCNUM=1EG4TE5MK72" + FS + "AGGMCSUF=A" + FS + "AGGLSTDT=Mar 01, 2026",
                "UPDATE MEDICARE^{0}^A^Medicare Eligibility^^AGGMCESD=Mar 01, 2026" + FS + "AGGMCCOV=A",
            };
            foreach (string update in updates)
                Docs.RPMSDataTable("AGG " + string.Format(update, dfn), "Seed");
            return dfn;
        }

        // ---------------------------------------------------------------- playing the user

        private static string RunScenario(string scenario)
        {
            return StartTests.RunScenario("PatientViewTests." + scenario);
        }

        /// <summary>Types the text in the ribbon's Patient Lookup box and clicks its button.</summary>
        private static void SearchFromRibbon(string text)
        {
            // The lookup control is found by name anywhere under the main window. Setting its text
            // and clicking its button mirrors what the user does.
            PatientLookup lookup = (PatientLookup)Main.Controls.Find("patientLookup1", true)[0];
            lookup.utePatientSearch.Text = text;
            lookup.PatientLookupButton.PerformClick();
        }

        /// <summary>
        /// Answers the next message boxes, one button each in turn, printing "MSG text" (the
        /// line breaks as spaces).
        /// </summary>
        internal static void AnswerMessages(params string[] buttons)
        {
            // Once the thread starts, only it uses the queue and the answered set. Each button
            // answers one box, in order.
            Queue<string> queue = new Queue<string>(buttons);
            HashSet<Form> answered = new HashSet<Form>();
            // A separate thread, because a message box holds the UI thread in its own modal loop.
            // As a background thread, it never keeps the process alive.
            new Thread(() =>
            {
                // Stops once every button is used. With fewer boxes than buttons, it keeps polling
                // every 200 ms.
                while (queue.Count > 0)
                {
                    Thread.Sleep(200);
                    // OpenForms can change while this thread enumerates it, which throws
                    // InvalidOperationException. The catch swallows it, and the next poll tries
                    // again.
                    try
                    {
                        // answered.Add returns false for a box already handled, so a box still
                        // visible while its click is processed is not answered twice.
                        foreach (Form box in Application.OpenForms)
                            if (box.GetType().Name == "MessageBoxForm" && box.Visible && box.IsHandleCreated && answered.Add(box))
                            {
                                string button = queue.Dequeue();
                                // Invoke runs the print and the click on the UI thread, which
                                // pumps messages while the box is shown. The loop then breaks to
                                // poll afresh.
                                box.Invoke((MethodInvoker)(() =>
                                {
                                    Console.WriteLine("MSG " + MessageText(box).Replace("\n", " "));
                                    ClickButton(box, button);
                                }));
                                break;
                            }
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Clicks the shown ribbon or menu entry of the tool with this key.</summary>
        private static void ClickTool(string key)
        {
            // Fails the test, naming the key, when ClickToolOf finds no shown entry for it.
            Assert.True(ClickToolOf(Main, key), "no shown entry for the tool " + key);
        }

        /// <summary>Clicks the patient's entry in File > Recent Patients.</summary>
        private static void ClickRecentPatient(int dfn)
        {
            // The Recent Patients menu item is found by its text; its patient entries are keyed
            // "RP" plus the DFN.
            ToolStripDropDownItem recent = (ToolStripDropDownItem)FindItem(Main, "Recent Patients");
            ToolStripItem item = FindItem(recent.DropDownItems, "RP" + dfn);
            item.PerformClick();
            Pump(200);
        }

        /// <summary>Alt+letter as the main window gets it (ProcessCmdKey), with the view focused.</summary>
        internal static void PressAlt(DPatientViewControl view, Keys letter)
        {
            // The view is focused first, so the key is handled with it active.
            view.Focus();
            // A message addressed to the main window with the key as its wParam. ProcessCmdKey is
            // non-public, so it is reached through reflection, with Alt added to the key data.
            Message msg = Message.Create(Main.Handle, 0x104, (IntPtr)(int)letter, IntPtr.Zero);
            typeof(DPatientRegMain).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Main, new object[] { msg, Keys.Alt | letter });
            Pump(100);
        }

        /// <summary>
        /// Opens the patient unless open and shows the section as its Alt+letter does (processKey);
        /// returns the section's control (getChildControl finds it on any page).
        /// </summary>
        internal static Control ShowSection(int dfn, string letter, string key, string type)
        {
            // Opens the record only when no view exists, so a second call reuses the open view.
            if (Docs.GetPatientViewByDFN(dfn) == null)
            {
                Main.OpenPatient(dfn);
                Pump(300);
            }
            DPatientViewControl view = Docs.GetPatientViewByDFN(dfn);
            // processKey switches to the section as the Alt+letter does, with an empty second
            // argument.
            view.processKey(letter, "");
            Pump(100);
            // getChildControl, given 0 as its first argument, finds the section by key and type on
            // any page.
            return view.getChildControl(0, key, type);
        }

        /// <summary>ShowSection for the Insurance section (Alt+I).</summary>
        internal static DAltResourcesDetail InsuranceSection(int dfn)
        {
            return (DAltResourcesDetail)ShowSection(dfn, "I", "Insurance", "DAltResourcesDetail");
        }

        private static UltraGrid Grid(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                // Depth-first: returns the first UltraGrid met, or null when the tree holds none.
                UltraGrid grid = c as UltraGrid ?? Grid(c);
                if (grid != null)
                    return grid;
            }
            return null;
        }

        private static void PrintRows(Form dialog)
        {
            // SENSITIVE is True when the name cell carries an image.
            foreach (UltraGridRow row in Grid(dialog).Rows)
                Console.WriteLine("ROW DFN=" + row.Cells["DFN"].Value + " " + row.Cells["PATIENT_NAME"].Value
                    + " SENSITIVE=" + (row.Cells["PATIENT_NAME"].Appearance.Image != null));
        }

        private static IEnumerable<ObviviaWindowDisplay> Sections(Control parent)
        {
            // Descent stops at an ObviviaWindowDisplay, so displays nested inside one are not
            // listed.
            foreach (Control c in parent.Controls)
            {
                if (c is ObviviaWindowDisplay)
                    yield return (ObviviaWindowDisplay)c;
                else
                    foreach (ObviviaWindowDisplay inner in Sections(c))
                        yield return inner;
            }
        }

        /// <summary>The texts the user reads: labels, text boxes and list entries.</summary>
        internal static void CollectTexts(Control parent, List<string> texts)
        {
            // A ListView adds every subitem text, its item's own text among them; labels and text
            // boxes add their Text. Every child control is then searched too, in pre-order.
            ListView list = parent as ListView;
            if (list != null)
                foreach (ListViewItem item in list.Items)
                    foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                        texts.Add(sub.Text);
            else if (parent is Label || parent is TextBoxBase)
                texts.Add(parent.Text);
            foreach (Control c in parent.Controls)
                CollectTexts(c, texts);
        }

        /// <summary>Lets the message loop run for the given time (timers, BeginInvoke, polling).</summary>
        internal static void Pump(int milliseconds)
        {
            // Runs DoEvents at least once when milliseconds is positive, sleeping 20 ms between
            // rounds until the deadline. Zero or less returns at once.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}

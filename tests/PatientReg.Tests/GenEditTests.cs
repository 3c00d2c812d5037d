/*
 * Drives the registration program's generic edit forms. Each xUnit fact runs one named static
 * scenario in the started program, then searches the scenario's console output for the expected
 * lines. A scenario queues its handlers with OnForm and AnswerMessages before the click that shows
 * the form or message, so each handler is already waiting when its window appears. Results are
 * read both from the controls and straight from the server through Server, which uses the current
 * document manager's connection. Find, FindText and the tool helpers locate controls by name,
 * caption or tool key.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using static GalvoZa.PatientReg.Tests.StartDriver;

namespace GalvoZa.PatientReg.Tests
{
    /// <summary>
    /// The generic edit form (DGenEdit) and the jobs that reach it from the ribbon: New Patient
    /// (ButtonTool2) and Mini Registration (ButtonTool1) with their duplicate scan, temporary HRN,
    /// table lookup, veteran step, required fields and cancel, and the record grid's tools. Each
    /// scenario runs in the started program (see StartDriver) and prints what the user would see.
    /// </summary>
    public class GenEditTests
    {
        /// <summary>
        /// The ASCII file separator character. The update strings join their FIELD=value pairs with
        /// it, and a stored coded value comes back as code, separator and display text, for example
        /// 5, FS, TUBA CITY.
        /// </summary>
        private const char FS = '\u001C';

        // New Patient: the scan refuses empty required fields; a scan without matches creates the
        // record after confirmation; temp HRN and a table lookup (Find and Show All) fill their
        // fields; Save stores the form (ADD NEW PATIENT) and, with Veteran checked, opens the
        // veteran form on the stored record, whose coded values load into the controls.
        [Fact]
        public void NewPatientIsStoredWithItsVeteranStepAndFound()
        {
            // RunScenario runs the static NewPatient method by name and returns everything it
            // printed. The assertions only match substrings, so the order of the lines is not
            // checked.
            string output = RunScenario("NewPatient");
            Assert.Contains("EMPTY SCAN: Please enter all required fields before checking for duplicate patients.", output);
            Assert.Contains("EMPTY SCAN DFN: []", output);
            // After a scan without matches, the form holds the new record's DFN, and its Save
            // button is visible.
            Assert.Contains("STUB DFN: [2] SAVE SHOWN: True", output);
            Assert.Contains("TEMP HRN: 900001", output);
            Assert.Contains("LOOKUP FIND: 1 TUBA CITY", output);
            // The count after Show All is compared with a direct query of the same table, so the
            // lookup must list every row the server returns.
            Assert.Contains("LOOKUP SHOW ALL: 16 of 16", output);
            Assert.Contains("COMMUNITY SHOWN: TUBA CITY", output);
            Assert.Contains("VETERAN FORM: Veteran Information SMITH,JOHN checked=True", output);
            Assert.Contains("FOUND: 2 SMITH,JOHN HRN=900001", output);
            Assert.Contains("COMMUNITY STORED: 5" + FS + "TUBA CITY", output);
            // The checkbox is stored as Y with its display text, and the claim number typed in the
            // veteran form is stored beside it.
            Assert.Contains("VETERAN STORED: Y" + FS + "YES C-4471", output);
        }

        /// <summary>
        /// Every step is registered before the ribbon click at the end, because the outer handler
        /// only runs once ClickTool shows the New Patient Registration form. The server checks that
        /// follow expect the form to have been saved by then.
        /// </summary>
        public static void NewPatient()
        {
            OnForm(f => f.Text == "New Patient Registration", f =>
            {
                // This is armed before the first scan. With no identity fields filled, the scan
                // shows a message, which is printed; AnswerMessages then closes it with OK.
                AnswerMessages(m => Console.WriteLine("EMPTY SCAN: " + MessageText(m)));
                ClickButton(f, "Scan for Duplicates");
                // The DFN field stays empty, which shows that the refused scan made no record.
                Console.WriteLine("EMPTY SCAN DFN: [" + Find(f, "DFN").Text + "]");

                FillIdentity(f, "SMITH", "JOHN", new DateTime(1970, 5, 6), "M");
                // The OK answer is armed before the second scan, so the confirmation message is
                // answered while the scan waits on it.
                AnswerMessages(m => ClickButton(m, "OK"));
                ClickButton(f, "Scan for Duplicates");
                // The DGenEdit inside the form holds the Save (ApplyButton) and Cancel buttons
                // used later.
                DGenEdit genEdit = ((DGenEditForm)f).GenEditControl;
                Console.WriteLine("STUB DFN: [" + Find(f, "DFN").Text + "] SAVE SHOWN: " + genEdit.ApplyButton.Visible);

                ClickButton(f, "Assign Temp HRN");
                // The first temporary HRN given is 900001; the Mini Registration scenario expects
                // the same number.
                Console.WriteLine("TEMP HRN: " + Find(f, "AGGPTHRN").Text);

                // The community field is a LabelLookup whose button opens DTableLookup. The lookup
                // handler is queued first, and the button is clicked after it.
                LabelLookup community = (LabelLookup)Find(f, "AGGPTCOM");
                OnForm(d => d is DTableLookup, d =>
                {
                    UltraGrid items = (UltraGrid)Find(d, "ugdTableItemLookup");
                    // Show All runs before Find so that the printed total is the unfiltered one.
                    // Find then narrows the same grid to the rows matching the typed text, which
                    // here is one row.
                    ClickButton(d, "Show All");
                    Console.WriteLine("LOOKUP SHOW ALL: " + items.Rows.Count + " of " + Server("AGG GET WINDOW DEF TABLE^9999999.05").Rows.Count);
                    Find(d, "txtSearch").Text = "tuba";
                    ClickButton(d, "Find...");
                    Console.WriteLine("LOOKUP FIND: " + items.Rows.Count + " " + items.Rows[0].Cells["Column1"].Text);
                    // Select closes the lookup and hands the chosen row to the LabelLookup, whose
                    // DisplayText is printed next.
                    ClickButton(d, "Select");
                });
                community.ubtnButton.PerformClick();
                Console.WriteLine("COMMUNITY SHOWN: " + community.DisplayText);

                ((CheckBox)Find(f, "AGGPTVET")).Checked = true;
                // This is queued before Save, which opens the veteran form for the stored record.
                // The veteran form's own AGGPTVET checkbox is read to confirm it arrives already
                // checked.
                OnForm(v => v.Text.StartsWith("Veteran Information"), v =>
                {
                    Console.WriteLine("VETERAN FORM: " + v.Text + " checked=" + ((CheckBox)Find(v, "AGGPTVET")).Checked);
                    // This claim number is what VETERAN STORED reads back as AGGVCLMN.
                    Find(v, "AGGVCLMN").Text = "C-4471";
                    ((DGenEditForm)v).GenEditControl.ApplyButton.PerformClick();
                });
                genEdit.ApplyButton.PerformClick();
            });
            // Opens New Patient Registration; every handler above waits for the form this click
            // shows.
            ClickTool("ButtonTool2");
            PrintFound("SMITH");
            // Record 2 is read back from the server rather than from the form, so the check covers
            // what was actually saved.
            DataRow address = Server("AGG BUILD WINDOW DISPLAY^Address^2").Rows[0];
            Console.WriteLine("COMMUNITY STORED: " + address["AGGPTCOM"]);
            DataRow veteran = Server("AGG BUILD WINDOW DISPLAY^Veteran^2").Rows[0];
            Console.WriteLine("VETERAN STORED: " + veteran["AGGPTVET"] + " " + veteran["AGGVCLMN"]);
        }

        // A look-alike of DOE,JANE: the scan lists her; adding anyway makes the record, a required
        // field left empty then blocks Save with its message and nothing is stored, and Cancel
        // removes the record made for the scan (PATIENT DELETE).
        [Fact]
        public void DuplicateIsListedAndCancelDeletesTheRecordMadeForTheScan()
        {
            string output = RunScenario("DuplicateThenCancel");
            Assert.Contains("DUPLICATES: 1 DOE,JANE", output);
            Assert.Contains("STUB DFN: [2]", output);
            // Saving with an empty date of birth leaves the form open and puts the required-field
            // error on the date editor.
            Assert.Contains("SAVE BLOCKED: open=True error=A value is required in this field", output);
            Assert.Contains("STORED BEFORE CANCEL: 2", output);
            Assert.Contains("FOUND AFTER CANCEL: 1", output);
            // No FOUND line with DFN 2 may appear, because after Cancel the lookup for DOE lists
            // only one record.
            Assert.DoesNotContain("FOUND: 2 ", output);
        }

        /// <summary>
        /// The duplicate-check handler is queued before the scan, because scanning DOE,JANE opens
        /// DPatientDupCheck instead of adding. Choosing to add anyway shows a message, which is
        /// answered OK, and the form then holds the new record's DFN.
        /// </summary>
        public static void DuplicateThenCancel()
        {
            OnForm(f => f.Text == "New Patient Registration", f =>
            {
                FillIdentity(f, "DOE", "JANE", new DateTime(1980, 1, 2), "F");
                OnForm(d => d is DPatientDupCheck, d =>
                {
                    // ugdSelectPatients is the dialog's grid of look-alikes, and its first row is
                    // the DOE,JANE already on file.
                    UltraGrid matches = ((DPatientDupCheck)d).ugdSelectPatients;
                    Console.WriteLine("DUPLICATES: " + matches.Rows.Count + " " + matches.Rows[0].Cells["PATIENT_NAME"].Text);
                    AnswerMessages(m => ClickButton(m, "OK"));
                    ClickButton(d, "No Duplicates Found, Add Patient...");
                });
                ClickButton(f, "Scan for Duplicates");
                Console.WriteLine("STUB DFN: [" + Find(f, "DFN").Text + "]");

                // An HRN is typed before the date of birth is cleared, and the error checked below
                // is the one on the date editor.
                Find(f, "AGGPTHRN").Text = "H-55";
                UltraDateTimeEditor dob = (UltraDateTimeEditor)Find(f, "AGGPTDOB");
                // The date of birth is cleared after the scan, so a record exists while a required
                // field is empty.
                dob.Value = null;
                DGenEdit genEdit = ((DGenEditForm)f).GenEditControl;
                genEdit.ApplyButton.PerformClick();
                // A visible form shows that Save was refused. GetError returns the message set on
                // the date control.
                Console.WriteLine("SAVE BLOCKED: open=" + f.Visible + " error=" + genEdit.errorProvider1.GetError(dob));
                // This is counted while the form is still open: 2 means the record made for the
                // scan exists before Cancel.
                Console.WriteLine("STORED BEFORE CANCEL: " + Server("AGG LOOKUP PATIENTS^DOE^").Rows.Count);
                // Cancel removes that record, so the count taken after the form closes drops back
                // to 1.
                genEdit.CancelButton.PerformClick();
            });
            ClickTool("ButtonTool2");
            Console.WriteLine("FOUND AFTER CANCEL: " + Server("AGG LOOKUP PATIENTS^DOE^").Rows.Count);
            PrintFound("DOE");
        }

        // Mini Registration: its own layout and commands; a look-alike opens the listed patient
        // instead of adding one; a new patient is stored with the pseudo SSN, HRN and home.
        [Fact]
        public void MiniRegistrationOpensAMatchOrStoresANewPatient()
        {
            string output = RunScenario("MiniRegistration");
            // The match is opened for edit rather than added, so the form closes and the count for
            // DOE stays 1.
            Assert.Contains("MATCH OPENED: closed=True patients=1", output);
            Assert.Contains("EMPTY SCAN: Please enter all required fields before checking for duplicate patients.", output);
            // The pseudo SSN comes from the program and is compared as an exact string.
            Assert.Contains("PSEUDO SSN: 030490002P", output);
            Assert.Contains("FOUND: 2 MINI,MARY HRN=900001", output);
            Assert.Contains("HOME STORED: BY THE RIVER", output);
        }

        /// <summary>
        /// The Mini Registration form is visited twice, each time opened by its own ButtonTool1
        /// click. The first visit opens a listed look-alike; the second stores a new patient.
        /// </summary>
        public static void MiniRegistration()
        {
            OnForm(f => f.Text == "New Patient Mini Registration", f =>
            {
                FillIdentity(f, "DOE", "JANE", new DateTime(1980, 1, 2), "F");
                OnForm(d => d is DPatientDupCheck, d =>
                {
                    ((DPatientDupCheck)d).ugdSelectPatients.Rows[0].Selected = true;
                    // With the first row selected, Open Selected for Edit opens that existing
                    // patient, which closes the mini form without adding anyone.
                    ClickButton(d, "Open Selected for Edit...");
                });
                ClickButton(f, "Scan for Duplicates");
                // This runs inside the handler after the scan returns; !f.Visible is true once the
                // form has closed.
                Console.WriteLine("MATCH OPENED: closed=" + !f.Visible + " patients=" + Server("AGG LOOKUP PATIENTS^DOE^").Rows.Count);
            });
            ClickTool("ButtonTool1");

            OnForm(f => f.Text == "New Patient Mini Registration", f =>
            {
                // Only the last name is filled, so the scan is refused with the same
                // required-fields message as in New Patient.
                Find(f, "AGGPTLNM").Text = "MINI";
                AnswerMessages(m => Console.WriteLine("EMPTY SCAN: " + MessageText(m)));
                ClickButton(f, "Scan for Duplicates");
                // Filling all four identity fields lets the second scan pass. MINI,MARY has no
                // look-alike, so its confirmation is answered OK.
                FillIdentity(f, "MINI", "MARY", new DateTime(1990, 3, 4), "F");
                AnswerMessages(m => ClickButton(m, "OK"));
                ClickButton(f, "Scan for Duplicates");
                // Assign Pseudo fills AGGPTSSN, which is printed at once.
                ClickButton(f, "Assign Pseudo");
                Console.WriteLine("PSEUDO SSN: " + Find(f, "AGGPTSSN").Text);
                ClickButton(f, "Assign Temp HRN");
                // The text is typed in lower case, and HOME STORED expects it back in upper case.
                Find(f, "AGGPTHME").Text = "by the river";
                // ValidateChildren runs the controls' validation for the typed text, as leaving
                // the field would, before Save reads the form.
                f.ValidateChildren();
                ((DGenEditForm)f).GenEditControl.ApplyButton.PerformClick();
            });
            ClickTool("ButtonTool1");
            PrintFound("MINI");
            // Reads record 2's Address window straight from the server.
            Console.WriteLine("HOME STORED: " + Server("AGG BUILD WINDOW DISPLAY^Address^2").Rows[0]["AGGPTHME"]);
        }

        // The record grid of a DGenEdit editing several records, with its generated fields in
        // their own cells: Find (Tools menu) selects the matching row; the grid toolbar's Excel
        // export and Copy take the selected rows only.
        [Fact]
        public void RecordGridFindsExportsAndCopiesTheSelectedRows()
        {
            string output = RunScenario("RecordGrid");
            Assert.Contains("QUANTUM CELL: 3,1", output);
            Assert.Contains("FIND: 1 CHEROKEE NATION", output);
            Assert.Contains("EXPORT MESSAGE: Excel export file has been created.", output);
            // Everything after EXPORT FILE: holds the file and then the clipboard. The slice up to
            // CLIPBOARD: is the file alone, and the unselected CHEROKEE NATION row must be absent
            // from it.
            string export = output.Substring(output.IndexOf("EXPORT FILE:"));
            Assert.Contains("NAVAJO NATION", export);
            Assert.Contains("HOPI TRIBE", export);
            Assert.DoesNotContain("CHEROKEE NATION", export.Substring(0, export.IndexOf("CLIPBOARD:")));
            string clipboard = output.Substring(output.IndexOf("CLIPBOARD:"));
            // The clipboard HTML puts each selected row's tribe and quantum in adjacent cells.
            Assert.Contains("<td>NAVAJO NATION</td><td>1/4</td>", clipboard);
            Assert.Contains("<td>HOPI TRIBE</td><td>1/2</td>", clipboard);
            Assert.DoesNotContain("CHEROKEE", clipboard);
        }

        /// <summary>
        /// Three Other Tribe entries are stored for patient 1 before the form is built, with tribe
        /// codes 1, 2 and 4. By their quanta, rows 0 and 2 are NAVAJO NATION (1/4) and HOPI TRIBE
        /// (1/2), and row 1 is CHEROKEE NATION (1/8).
        /// </summary>
        public static void RecordGrid()
        {
            Server("AGG UPDATE A MULTIPLE RECORD^Other Tribe^A^1^^AGGOTTRI=1" + FS + "AGGOTTRQ=1/4");
            Server("AGG UPDATE A MULTIPLE RECORD^Other Tribe^A^1^^AGGOTTRI=2" + FS + "AGGOTTRQ=1/8");
            Server("AGG UPDATE A MULTIPLE RECORD^Other Tribe^A^1^^AGGOTTRI=4" + FS + "AGGOTTRQ=1/2");
            // The form is built by hand. The patient, edit mode, form type and the three server
            // calls are set before InitializeForm, which loads the definition and the records.
            DGenEditForm form = new DGenEditForm();
            form.Text = "Other Tribes";
            form.GenEditControl.Patient = new PtDocument(1);
            form.GenEditControl.FormEditMode = DGenEdit.FormEditModes.MultipleRecordEditOnly;
            form.GenEditControl.ExternalRPCText.FormType = "Other Tribe";
            form.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Other Tribe^O";
            // {DFN} is left in the call text as a placeholder.
            form.GenEditControl.ExternalRPCText.LoadDatatoEditCall = "AGG BUILD WINDOW MULTIPLE^Other Tribe^43^{DFN}";
            form.GenEditControl.InitializeForm();
            // The form is matched by reference; it is shown by the ShowDialog at the end of the
            // method.
            OnForm(f => f == form, f =>
            {
                DGenEdit genEdit = form.GenEditControl;
                // Column 3, row 1 places the quantum field in its own cell of the layout.
                TableLayoutPanelCellPosition cell = genEdit.TableLayoutPanel.GetPositionFromControl(Find(f, "AGGOTTRQ"));
                Console.WriteLine("QUANTUM CELL: " + cell.Column + "," + cell.Row);
                UltraGrid grid = (UltraGrid)Find(f, "ugdGenEdit");

                // ToolsMenu raises the Tools menu handler directly. GridSearch opens a DSearchInfo
                // window, which is then taken from Application.OpenForms rather than waited for.
                ToolsMenu(genEdit, "GridSearch");
                DSearchInfo search = null;
                foreach (Form open in Application.OpenForms)
                    if (open is DSearchInfo) search = (DSearchInfo)open;
                Find(search, "txtFind").Text = "cherokee";
                ClickButton(search, "Find All");
                // Find All selects every matching grid row; exactly one, the CHEROKEE NATION
                // entry, is expected.
                Console.WriteLine("FIND: " + grid.Selected.Rows.Count + " " + grid.Selected.Rows[0].Cells["AGGOTTRI"].Text);
                ClickButton(search, "Close");

                // The selection is reset to rows 0 and 2, so both Export and Copy below must leave
                // out row 1.
                grid.Selected.Rows.Clear();
                grid.Rows[0].Selected = true;
                grid.Rows[2].Selected = true;
                // A unique temporary path keeps runs from reading each other's export files.
                string file = Path.Combine(Path.GetTempPath(), "genedit-" + Guid.NewGuid().ToString("N") + ".xls");
                // Two answers are given in order: Yes to the first message of the export, then the
                // completion message is printed.
                AnswerMessages(m => ClickButton(m, "Yes"), m => Console.WriteLine("EXPORT MESSAGE: " + MessageText(m)));
                OnForm(d => d.Text == "Save As", d =>
                {
                    // The file name box is taken to be the ComboBox on the same row as the File
                    // name: label.
                    foreach (Control c in d.Controls)
                        if (c is ComboBox && c.Top == FindText(d, "File name:").Top)
                            c.Text = file;
                    ClickButton(d, "Save");
                });
                // The export uses the Save As handler above, and then the file is read and
                // deleted.
                ClickToolIn(genEdit, "Export");
                Console.WriteLine("EXPORT FILE: " + File.ReadAllText(file));
                File.Delete(file);

                ClickToolIn(genEdit, "Copy Selected Rows");
                // The copied HTML is read back from the clipboard as a stream and printed whole.
                using (StreamReader html = new StreamReader((Stream)Clipboard.GetDataObject().GetData(DataFormats.Html)))
                    Console.WriteLine("CLIPBOARD: " + html.ReadToEnd());
                // Moving to the found record leaves Mono's bound fields marked changed: leave
                // without committing.
                AnswerMessages(m => ClickButton(m, "No"));
                // Cancel closes the form, which ends the ShowDialog below.
                genEdit.CancelButton.PerformClick();
            });
            form.ShowDialog();
        }

        // ---------------------------------------------------------------- playing the user

        private static string RunScenario(string scenario)
        {
            // The scenario name is qualified with the class so that StartTests can find the static
            // method.
            return StartTests.RunScenario("GenEditTests." + scenario);
        }

        internal static DataTable Server(string command)
        {
            // Every query goes through the current document manager, tagged GenEditTest, and comes
            // back as a DataTable.
            return PatientRegDocumentManager.Current.RPMSDataTable(command, "GenEditTest");
        }

        private static void PrintFound(string name)
        {
            // Each patient matching the name prints as one FOUND line; no match prints nothing.
            foreach (DataRow row in Server("AGG LOOKUP PATIENTS^" + name + "^").Rows)
                Console.WriteLine("FOUND: " + row["DFN"] + " " + row["PATIENT_NAME"] + " HRN=" + row["HRN"]);
        }

        /// <summary>
        /// These are the four fields the duplicate scan needs. Sex is set by SelectedValue, so the
        /// code (M or F) is given rather than the shown text.
        /// </summary>
        private static void FillIdentity(Form f, string last, string first, DateTime dob, string sex)
        {
            Find(f, "AGGPTLNM").Text = last;
            Find(f, "AGGPTFNM").Text = first;
            ((UltraDateTimeEditor)Find(f, "AGGPTDOB")).Value = dob;
            ((ComboBox)Find(f, "AGGPTSEX")).SelectedValue = sex;
        }

        /// <summary>Clicks the tool with this key where the main window shows it (ribbon or menu).</summary>
        private static void ClickTool(string key)
        {
            ClickToolIn(PatientRegDocumentManager.DPatRegMain, key);
        }

        private static void ClickToolIn(Control parent, string key)
        {
            // ClickToolOf reports whether it clicked a tool with that key; a missing tool fails
            // the test with the parent's name.
            Assert.True(ClickToolOf(parent, key), parent.Name + " shows no tool " + key);
        }

        /// <summary>DGenEdit's Tools menu (utbmMain), as its menu item calls it.</summary>
        private static void ToolsMenu(DGenEdit genEdit, string key)
        {
            // utbmMain and its ToolClick handler are private to DGenEdit. Both are reached by
            // reflection, and the handler is called with the tool found under the key.
            UltraToolbarsManager menu = (UltraToolbarsManager)typeof(DGenEdit).GetField("utbmMain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(genEdit);
            typeof(DGenEdit).GetMethod("utbmMain_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(genEdit, new object[] { menu, new ToolClickEventArgs(menu.Tools[key]) });
        }

        /// <summary>Plays the user at the next shown form that matches, on its own thread; an error is printed.</summary>
        internal static void OnForm(Func<Form, bool> match, Action<Form> act)
        {
            // WhenShown runs the action on the next shown form that matches. Errors are caught and
            // printed, so a failed step shows up in the output as SCENARIO ERROR.
            WhenShown(match, f =>
            {
                try
                {
                    act(f);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("SCENARIO ERROR: " + ex);
                }
            });
        }

        /// <summary>Answers the next message boxes in turn, one action each.</summary>
        internal static void AnswerMessages(params Action<Form>[] answers)
        {
            // The background thread handles the boxes one after another and does not keep the
            // process alive.
            new Thread(() =>
            {
                foreach (Action<Form> answer in answers)
                {
                    // Each answer gets its own event, so the thread waits until that box is
                    // handled before arming the next one.
                    ManualResetEvent answered = new ManualResetEvent(false);
                    OnForm(f => f.GetType().Name == "MessageBoxForm", m =>
                    {
                        answer(m);
                        // An answer that only prints leaves the box open, so OK is clicked to
                        // close it.
                        if (m.Visible)
                            ClickButton(m, "OK");
                        answered.Set();
                    });
                    answered.WaitOne();
                    // The pause gives the answered box time to close before the next one is
                    // awaited.
                    Thread.Sleep(300);
                }
            }) { IsBackground = true }.Start();
        }

        internal static Control Find(Control parent, string name)
        {
            // Searches all descendants; the first control with that name wins, and finding none
            // fails the test.
            Control[] found = parent.Controls.Find(name, true);
            Assert.True(found.Length > 0, "no control " + name);
            return found[0];
        }

        private static Control FindText(Control parent, string text)
        {
            // Unlike Find, only direct children are checked, and null is returned when no control
            // shows the text.
            foreach (Control c in parent.Controls)
                if (c.Text == text)
                    return c;
            return null;
        }
    }
}

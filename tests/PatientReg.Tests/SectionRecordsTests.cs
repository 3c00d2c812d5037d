/*
 * Drives the Edit buttons of several sections of one open patient inside the program. Each
 * scenario runs in a child process, and each fact checks what that scenario printed. A fact passes
 * a scenario name to RunScenario. The scenario seeds a patient, shows a section, and sets up a
 * watcher for the form that the next click opens; it then clicks Edit and fills controls by name.
 * Apply answers any message box from a side thread and prints its text and whether the form stayed
 * open, and Edit then prints the section's values of the given codes as "SECTION a|b|". Some
 * scenarios also read the store directly through Docs.RPMSDataTable to show what was or was not
 * written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ServerStandIn;
using TelleRix;
using Xunit;
using static GalvoZa.PatientReg.Tests.StartDriver;
using static GalvoZa.PatientReg.Tests.PatientViewTests;

namespace GalvoZa.PatientReg.Tests
{
    /// <summary>
    /// The Edit buttons of the family-and-other sections of an open patient (tribal membership,
    /// other patient data, documents, legal names and aliases, death and veteran information):
    /// each locks the patient, plays its edit form and sub-record dialogs as the user does, saves,
    /// and the section shows what the store now holds.
    /// </summary>
    public class SectionRecordsTests
    {
        /// <summary>
        /// Separates field=value pairs inside one request string, as in the Other Tribe seed below;
        /// the stored eligibility checked at the end holds a code and its text joined by the same
        /// character.
        /// </summary>
        private const char FS = '\u001c';

        // DTribalMembership -> DTribalMembershipEdit: the Other Tribes editor's Add and Edit open
        // DOtherTribeAdd, whose own quantum check refuses a quantum above the blood quantum; the
        // form's QUANTUM VALIDATION refuses a tribe quantum above it and nothing is stored; then
        // the form and its other tribes are saved.
        [Fact]
        public void TribalMembershipChecksQuantaAndSavesOtherTribes()
        {
            string output = RunScenario("Tribal");
            Assert.Contains("SHOWN INDIAN/ALASKA NATIVE|CHS AND DIRECT\n", output);
            // The seeded tribe's 1/16 plus the 3/4 typed in gives 0.8125, shown rounded as 0.813,
            // which is above the 1/2 blood quantum, so the dialog refuses and stays open.
            Assert.Contains("ADD REFUSED Quantum Entry Error.\n\nThe tribal quanta together (0.813) are more than the Indian blood quantum (1/2). open=True", output);
            // With 1/8 instead, the total is 1/16 + 1/8 = 0.1875, which is within 1/2, so the row
            // is added under the tribe chosen by value 4.
            Assert.Contains("ADDED HOPI TRIBE 1/8", output);
            Assert.Contains("EDIT CHEROKEE NATION 1/16", output);
            Assert.Contains("ROWS CHEROKEE NATION 1/8|HOPI TRIBE 1/8|", output);
            // The form's own check compares the single tribe quantum 3/4 with 1/2; the empty value
            // after "stored=" shows that the refused save wrote no blood quantum.
            Assert.Contains("REFUSED Quantum Entry Error.\n\nThe tribal quantum (3/4) cannot be more than the Indian blood quantum (1/2). open=True\nstored=\n", output);
            Assert.Contains("SAVED open=False", output);
            Assert.Contains("SECTION 1/2|1/4|NAVAJO NATION|CHEROKEE NATION (1/8), HOPI TRIBE (1/8)|", output);
            // The eligibility is stored as a code, then the separator, then the text the section
            // shows.
            Assert.Contains("STORED C" + FS + "CHS AND DIRECT", output);
        }

        public static void Tribal()
        {
            int dfn = PatientViewTests.SeedPatient();
            // Gives the patient one other tribe at 1/16 before the form opens, so the quantum
            // totals and the Edit step have an existing row to work on.
            Docs.RPMSDataTable("AGG UPDATE A MULTIPLE RECORD^Other Tribe^A^" + dfn + "^^AGGOTTRI=2" + FS + "AGGOTTRQ=1/16", "Seed");
            Edit(dfn, "B", "TribalMembership", "DTribalMembership", f =>
            {
                Console.WriteLine("SHOWN " + GenEditTests.Find(f, "AGGPTCLB").Text + "|" + GenEditTests.Find(f, "AGGPTELG").Text);
                // Set first, since both the dialog's check and the form's check compare against
                // this blood quantum.
                GenEditTests.Find(f, "AGGPTBLQ").Text = "1/2";
                MultipleItemEditor tribes = (MultipleItemEditor)GenEditTests.Find(f, "OTHTRIB");
                PlayOtherTribe(tribes, "Add", a =>
                {
                    ((ComboBox)GenEditTests.Find(a, "AGGOTTRI")).SelectedValue = 4;
                    GenEditTests.Find(a, "AGGOTTRQ").Text = "3/4";
                    Apply(a, "ADD REFUSED");
                    GenEditTests.Find(a, "AGGOTTRQ").Text = "1/8";
                    Apply(a, "ADDED " + ((ComboBox)GenEditTests.Find(a, "AGGOTTRI")).Text + " 1/8");
                });
                // The Edit tool works on the grid's selected, active row; row 0 is the seeded
                // tribe, which the dialog shows at 1/16 before it is changed to 1/8.
                tribes.UltraGrid.Rows[0].Selected = true;
                tribes.UltraGrid.ActiveRow = tribes.UltraGrid.Rows[0];
                PlayOtherTribe(tribes, "Edit", a =>
                {
                    Console.WriteLine("EDIT " + GenEditTests.Find(a, "AGGOTTRI").Text + " " + GenEditTests.Find(a, "AGGOTTRQ").Text);
                    GenEditTests.Find(a, "AGGOTTRQ").Text = "1/8";
                    Apply(a, "EDITED");
                });
                // Read after both dialogs have closed: the expected two rows show that the edit
                // changed the seeded row rather than adding a third.
                string rows = "";
                foreach (UltraGridRow row in tribes.UltraGrid.Rows)
                    rows += row.Cells["AGGOTTRI"].Text + " " + row.Cells["AGGOTTRQ"].Text + "|";
                Console.WriteLine("ROWS " + rows);
                GenEditTests.Find(f, "AGGPTTRQ").Text = "3/4";
                Apply(f, "REFUSED");
                // Reads the store, not the form, so the printed value tells whether the refused
                // Apply wrote anything.
                Console.WriteLine("stored=" + Docs.RPMSDataTable("AGG BUILD WINDOW DISPLAY^Eligibility^" + dfn, "Check").Rows[0]["AGGPTBLQ"]);
                // 1/4 is within the 1/2 blood quantum, so this Apply saves and closes the form.
                GenEditTests.Find(f, "AGGPTTRQ").Text = "1/4";
                Apply(f, "SAVED");
            }, "AGGPTBLQ", "AGGPTTRQ", "AGGPTTRI", "AGGOTRB");
            // Read after Edit has returned, when the form has been saved.
            Console.WriteLine("STORED " + Docs.RPMSDataTable("AGG BUILD WINDOW DISPLAY^Eligibility^" + dfn, "Check").Rows[0]["AGGPTELG"]);
        }

        // DOtherPatientData -> DOtherPatientDataEdit: Other Languages and Internet Access rows are
        // added through DOtherLanguagesAdd and DInternetAccessAdd and saved with the form.
        [Fact]
        public void OtherPatientDataSavesLanguagesAndInternetAccess()
        {
            string output = RunScenario("OtherPatient");
            Assert.Contains("SAVED open=False", output);
            Assert.Contains("SECTION NAVAJO|YES|LIBRARY|john.smith@example.org|", output);
        }

        public static void OtherPatient()
        {
            int dfn = PatientViewTests.SeedPatient();
            Edit(dfn, "O", "OtherPatientData", "DOtherPatientData", f =>
            {
                // Language code "3" and method "L" are the values the section then shows as NAVAJO
                // and LIBRARY.
                AddRow(f, "OTHLNG", "Add Other Languages", "AGGLGOTH", "3");
                AddRow(f, "AGGWEBF", "Add Internet Method", "AGGINAM", "L");
                ((ComboBox)GenEditTests.Find(f, "AGGINTNT")).SelectedValue = "Y";
                GenEditTests.Find(f, "AGGPTEML").Text = "john.smith@example.org";
                // One Apply saves the rows added through the dialogs together with the form's own
                // fields.
                Apply(f, "SAVED");
            }, "AGGOLL", "AGGINTNT", "AGGINTW", "AGGPTEML");
        }

        // DLegalNames -> DLegalNamesEdit: a legal name added through DLegalNamesAdd (UPDATE LEGAL
        // NAMES, and with "also an alias" UPDATE ALIASES) and an alias through DAliasAdd.
        [Fact]
        public void LegalNamesAndAliasesAreAddedThroughTheirDialogs()
        {
            string output = RunScenario("LegalNames");
            Assert.Contains("GRIDS names=2 aliases=2", output);
            Assert.Contains("CHANGED Jan 05, 2020|" + DateTime.Today.ToString("MMM dd, yyyy") + "|", output);
            Assert.Contains("SECTION SMITH,JON|SMITTY,J|SMITH,JOHNNY||D-100|CLERK,CARL|SMITH,JON|COURT ORDER|CO-7|CLERK,CARL|", output);
        }

        public static void LegalNames()
        {
            int dfn = PatientViewTests.SeedPatient();
            // The seeded legal name was entered on Jan 05, 2020.
            object store = typeof(MServer).GetField("store", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MServer.Instance);
            // Reaches the private store of MServer.Instance and its records table by reflection;
            // Select(...)[0] takes the first Legal Name record and throws if there is none.
            DataTable records = (DataTable)store.GetType().GetField("records", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(store);
            records.Select("KIND = 'Legal Name'")[0]["CREATED"] = new DateTime(2020, 1, 5);
            // ShowSection and ClickButton are called directly here because the section is printed
            // whole with PrintTexts rather than by codes.
            Control section = ShowSection(dfn, "L", "LegalNames", "DLegalNames");
            // Each watcher is set up before the click that opens its form: this one before Edit,
            // and the two Add dialogs before their Add tools.
            GenEditTests.OnForm(f => f is DLegalNamesEdit, f =>
            {
                MultipleItemEditor names = (MultipleItemEditor)GenEditTests.Find(f, "mLegalNames");
                MultipleItemEditor aliases = (MultipleItemEditor)GenEditTests.Find(f, "mAliases");
                GenEditTests.OnForm(a => a.Text == "Add Legal Name", a =>
                {
                    GenEditTests.Find(a, "AGGLNMC").Text = "SMITH,JON";
                    ((ComboBox)GenEditTests.Find(a, "AGGLNPRF")).SelectedValue = "C";
                    GenEditTests.Find(a, "AGGLGDOC").Text = "CO-7";
                    ((CheckBox)GenEditTests.Find(a, "ALIASCK")).Checked = true;
                    Apply(a, "LEGAL NAME");
                });
                FindItem(names, "Add").PerformClick();
                GenEditTests.OnForm(a => a.Text == "Add Alias", a =>
                {
                    GenEditTests.Find(a, "AGGPTALS").Text = "SMITTY,J";
                    Apply(a, "ALIAS");
                });
                FindItem(aliases, "Add").PerformClick();
                Console.WriteLine("GRIDS names=" + names.UltraGrid.Rows.Count + " aliases=" + aliases.UltraGrid.Rows.Count);
                // Cells[1] is the change date: row 0 is the backdated seeded name and row 1 the
                // one just added, dated today.
                Console.WriteLine("CHANGED " + names.UltraGrid.Rows[0].Cells[1].Text + "|" + names.UltraGrid.Rows[1].Cells[1].Text + "|");
                ClickButton(f, "Close");
            });
            ClickButton(section, "Edit");
            PrintTexts(section);
        }

        // The Documents form with a Today button, and the Death Info and Veteran forms: a date of
        // death before the birth date is refused by its check, then each section shows the saved
        // values; the veteran form shows the stored Y checked.
        [Fact]
        public void DocumentsDeathAndVeteranInformationAreSaved()
        {
            string output = RunScenario("DocumentsDeathVeteran");
            // The Today button makes the first value today's date, in the same format the section
            // shows.
            Assert.Contains("SECTION " + DateTime.Today.ToString("MMM dd, yyyy") + "|YES|INACTIVE|", output);
            Assert.Contains("REFUSED open=True error=The date of death cannot be before the date of birth.", output);
            Assert.Contains("SECTION Feb 10, 2024|", output);
            Assert.Contains("VETERAN checked=True", output);
            Assert.Contains("SECTION YES|YES|NAVY|C-112233|", output);
        }

        public static void DocumentsDeathVeteran()
        {
            int dfn = PatientViewTests.SeedPatient();
            Edit(dfn, "U", "Documents", "DPatientRegDocuments", f =>
            {
                ((Button)GenEditTests.Find(f, "btnAGGRHIDToday")).PerformClick();
                ((CheckBox)GenEditTests.Find(f, "AGGPTACK")).Checked = true;
                ((ComboBox)GenEditTests.Find(f, "AGGPTMRS")).SelectedValue = "I";
                Apply(f, "SAVED");
            }, "AGGRHIDT", "AGGPTACK", "AGGPTMRS");
            Edit(dfn, "D", "DeathInformation", "DDeathInformation", f =>
            {
                // This refusal shows through the form's error provider on the date editor rather
                // than a message box, so Apply is clicked directly and the error is read from
                // errorProvider1.
                DGenEdit genEdit = ((DGenEditForm)f).GenEditControl;
                UltraDateTimeEditor dod = (UltraDateTimeEditor)GenEditTests.Find(f, "AGGPTDOD");
                // 1950-01-01 is earlier than the seeded patient's birth date, as the refusal
                // expected in the fact shows.
                dod.Value = new DateTime(1950, 1, 1);
                // Runs the validation of the form's controls before Apply, as leaving the field
                // would.
                f.ValidateChildren();
                genEdit.ApplyButton.PerformClick();
                // A refused save leaves the form visible, so open=True.
                Console.WriteLine("REFUSED open=" + f.Visible + " error=" + genEdit.errorProvider1.GetError(dod));
                dod.Value = new DateTime(2024, 2, 10);
                f.ValidateChildren();
                Apply(f, "SAVED");
            }, "AGGPTDOD");
            Edit(dfn, "V", "Veteran", "DVeteranInformation", f =>
            {
                // Read before any change: the fact expects True, the stored Y shown as a checked
                // box.
                Console.WriteLine("VETERAN checked=" + ((CheckBox)GenEditTests.Find(f, "AGGPTVET")).Checked);
                ((CheckBox)GenEditTests.Find(f, "AGGVSVC")).Checked = true;
                ((ComboBox)GenEditTests.Find(f, "AGGVSBL")).SelectedValue = "N";
                GenEditTests.Find(f, "AGGVCLMN").Text = "C-112233";
                Apply(f, "SAVED");
            }, "AGGPTVET", "AGGVSVC", "AGGVSBL", "AGGVCLMN");
        }

        // ---------------------------------------------------------------- playing the user

        private static string RunScenario(string scenario)
        {
            // The class-name prefix lets the child process find these static methods in this
            // assembly.
            return StartTests.RunScenario("SectionRecordsTests." + scenario);
        }

        /// <summary>
        /// Clicks the section's Edit button, plays its edit form, then prints the section's values
        /// of these codes as "SECTION a|b|...".
        /// </summary>
        private static void Edit(int dfn, string letter, string key, string type, Action<Form> play, params string[] codes)
        {
            Control section = ShowSection(dfn, letter, key, type);
            // Registered before the Edit click because the edit form only appears through that
            // click; play then runs on that form.
            GenEditTests.OnForm(f => f is DGenEditForm, play);
            ClickButton(section, "Edit");
            string shown = "";
            foreach (string code in codes)
                shown += section.Controls.Find(code, true)[0].Text + "|";
            Console.WriteLine("SECTION " + shown);
        }

        /// <summary>Clicks Apply (Save); prints the label with the refusal shown, if any, and whether the form stays open.</summary>
        private static void Apply(Form f, string label)
        {
            string message = "";
            // Stops the watcher thread, either when it finds a box or once Apply has finished
            // waiting.
            ManualResetEvent done = new ManualResetEvent(false);
            new Thread(() =>
            {
                // WaitOne(100) makes the loop poll every 100 ms and end as soon as done is set.
                while (!done.WaitOne(100))
                {
                    try
                    {
                        // Enumerating OpenForms while forms open or close can throw
                        // InvalidOperationException; the catch lets the next poll try again.
                        foreach (Form m in Application.OpenForms)
                            if (m.GetType().Name == "MessageBoxForm" && m.Visible && m.IsHandleCreated)
                            {
                                // Set before the Invoke so the loop cannot answer the same box
                                // twice.
                                done.Set();
                                // Reads the text and clicks OK on the box's own thread; the
                                // trailing space keeps the message apart from "open=".
                                m.Invoke((MethodInvoker)(() => { message = MessageText(m) + " "; ClickButton(m, "OK"); }));
                                break;
                            }
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }) { IsBackground = true }.Start();
            ((DGenEditForm)f).GenEditControl.ApplyButton.PerformClick();
            // A form still open after the click may be waiting on a refusal box, so the wait is
            // longer: 800 ms instead of 100.
            PatientViewTests.Pump(f.Visible ? 800 : 100);
            // Ends the watcher when no box appeared.
            done.Set();
            // For example "REFUSED Quantum Entry Error. ... open=True", or "SAVED open=False" when
            // the message is empty.
            Console.WriteLine(label + " " + message + "open=" + f.Visible);
        }

        private static void PlayOtherTribe(MultipleItemEditor tribes, string tool, Action<Form> play)
        {
            // Matches the title and also the layout control, so only the DOtherTribeAdd dialog is
            // played; it is registered before the tool click that opens it.
            GenEditTests.OnForm(a => a.Text == "Other Tribe" && ((DGenEditForm)a).GenEditControl.LayoutControl is DOtherTribeAdd, play);
            FindItem(tribes, tool).PerformClick();
        }

        /// <summary>Adds a row to a multiple-item field through its Add dialog, choosing the value.</summary>
        private static void AddRow(Form f, string field, string dialog, string code, object value)
        {
            // The dialog's title picks the Add dialog; Apply inside it prints ADDED.
            GenEditTests.OnForm(a => a.Text == dialog, a =>
            {
                ((ComboBox)GenEditTests.Find(a, code)).SelectedValue = value;
                Apply(a, "ADDED");
            });
            // FindItem searches the field control's visible tool bars for the tool keyed "Add".
            FindItem(GenEditTests.Find(f, field), "Add").PerformClick();
        }

        private static void PrintTexts(Control section)
        {
            List<string> texts = new List<string>();
            // Joined with "|" plus one at the end, the same shape Edit prints, so facts can match
            // "SECTION ...|".
            PatientViewTests.CollectTexts(section, texts);
            Console.WriteLine("SECTION " + string.Join("|", texts.ToArray()) + "|");
        }
    }
}

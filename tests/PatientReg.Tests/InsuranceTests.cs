/*
 * Plays the Insurance section of an open patient record and checks what it shows. Each Fact runs
 * the static scenario of the same name through StartTests.RunScenario and asserts on the lines
 * that scenario printed. The scenarios seed records through Docs.RPMSDataTable and open the
 * section through InsuranceSection. Before each click that brings up a form or message box, they
 * arm a form handler (OnForm) or message answers (AnswerMessages). The Print helpers turn the
 * section's controls into the tagged lines the assertions match, so any change to a printed format
 * must be made in both places.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using static GalvoZa.PatientReg.Tests.StartDriver;
using static GalvoZa.PatientReg.Tests.PatientViewTests;
using static GalvoZa.PatientReg.Tests.GenEditTests;

namespace GalvoZa.PatientReg.Tests
{
    /// <summary>
    /// The Insurance section (DAltResourcesDetail): the ROI/AOB dates with their history, adding
    /// Medicare, Medicaid and private insurance through the insurer search, and the section's
    /// Refresh, Expand All, Collapse All and status filter, played in the started program.
    /// </summary>
    public class InsuranceTests
    {
        /// <summary>
        /// The ASCII file-separator control character. The seed commands join their CODE=value
        /// pairs with it, and PrintGroups trims it off record texts.
        /// </summary>
        private const char FS = '\u001c';

        // Edit (EditRoiAob): the form loads the stored dates and saves new ones, the section shows
        // them; the next edit lists the earlier dates in the read-only history editors, newest first.
        [Fact]
        public void RoiAobEditSavesTheDatesAndListsTheirHistory()
        {
            // The scenario's console output. Each assertion below matches one line it printed.
            string output = StartTests.RunScenario("InsuranceTests.RoiAob");
            Assert.Contains("BEFORE ROI Feb 01, 2021 AOB Mar 01, 2021", output);
            Assert.Contains("LOADED ROI 2/1/2021 AOB 3/1/2021", output);
            Assert.Contains("AFTER ROI May 07, 2024 AOB May 06, 2024", output);
            // The history lists the newly saved date before the seeded one, and the grid refuses
            // edits.
            Assert.Contains("ROI HISTORY 05/07/2024,02/01/2021 READONLY True", output);
            Assert.Contains("AOB HISTORY 05/06/2024,03/01/2021 READONLY True", output);
        }

        public static void RoiAob()
        {
            int dfn = Patient();
            // Seeds both dates in one update, with the two CODE=value pairs separated by FS, so
            // the section opens with them already stored.
            Docs.RPMSDataTable("AGG UPDATE PATIENT^Alternate Resources^" + dfn + "^AGGPTROI=Feb 01, 2021" + FS + "AGGPTAOB=Mar 01, 2021", "Seed");
            DAltResourcesDetail section = InsuranceSection(dfn);
            PrintDates("BEFORE", section);
            // Armed before the Edit click below, because that click is what shows DGenEditForm.
            // The handler prints the loaded dates, sets new ones and saves.
            OnForm(f => f is DGenEditForm, f =>
            {
                Console.WriteLine("LOADED ROI " + Find(f, "AGGPTROI").Text + " AOB " + Find(f, "AGGPTAOB").Text);
                ((UltraDateTimeEditor)Find(f, "AGGPTROI")).Value = new DateTime(2024, 5, 7);
                ((UltraDateTimeEditor)Find(f, "AGGPTAOB")).Value = new DateTime(2024, 5, 6);
                ClickButton(f, "Save");
            });
            // PrintDates reads the section itself afterwards, so the AFTER line shows whether the
            // save reached the section's display.
            Click(section, "EditDateOfSignatureButton");
            PrintDates("AFTER", section);
            // A second edit: the earlier dates now sit in the history editors. Cancel closes the
            // form without saving anything.
            OnForm(f => f is DGenEditForm, f =>
            {
                PrintHistory(f, "ROI", "AGGRHIST", "RHISTDT");
                PrintHistory(f, "AOB", "AGGAHIST", "AHISTDT");
                ClickButton(f, "Cancel");
            });
            Click(section, "EditDateOfSignatureButton");
        }

        // New Insurance + Find -> DSelectInsurance -> the form of the insurer's kind; Medicare
        // refuses a save without an eligibility period. Each record shows in its group with the
        // status its dates give (the inactive one hidden), also after closing and reopening.
        [Fact]
        public void AddedMedicareMedicaidAndPrivateInsuranceAreListedWithTheirStatus()
        {
            string output = StartTests.RunScenario("InsuranceTests.AddInsurance");
            // The first Save inside the Medicare form must be refused with this message, because
            // no eligibility row has been added yet.
            Assert.Contains("MSG You must enter a Medicare Eligiblity before saving.", output);
            Assert.Contains("MEDICARE ELIGIBILITY ROWS 1", output);
            Assert.Contains("MEDICAID ELIGIBILITY ROWS 1", output);
            Assert.Contains("CLOSED True", output);
            // The same lines must appear after closing and reopening the record, so the groups are
            // built from the stored records and not from what the forms left behind.
            foreach (string when in new[] { "ADDED", "REOPENED" })
            {
                // The Medicaid record's eligibility period lies wholly in the past, so it is
                // INACTIVE and hidden under the default filter, and its group is hidden with it.
                // The caption is matched exactly as it prints, with a space after the colon.
                Assert.Contains(when + " GROUP Medicaid - Count: 1 shown=False", output);
                Assert.Contains(when + " DMedicaidView INACTIVE AZ-778899 ROSS,RITA ARIZONA AHCCCS shown=False", output);
                Assert.Contains(when + " GROUP Medicare - Count:1 shown=True", output);
                Assert.Contains(when + " DMedicareView ACTIVE 1AB2CD3EF45 ROSS,RITA MEDICARE shown=True", output);
                Assert.Contains(when + " GROUP Private Insurance - Count:1 shown=True", output);
                Assert.Contains(when + " DPrivateInsuranceView ACTIVE ROSS,RITA AETNA shown=True", output);
            }
        }

        public static void AddInsurance()
        {
            int dfn = Patient();
            DAltResourcesDetail section = InsuranceSection(dfn);
            // The search text picks the insurer whose form opens, and the title tells AddThrough
            // which form to play.
            AddThrough(section, "medicare", "Add Medicare", f =>
            {
                Find(f, "AGGMCNME").Text = "ROSS,RITA";
                Find(f, "AGGMCNUM").Text = "1AB2CD3EF45";
                // Answers the refusal that the next Save raises. Pump then lets that message be
                // shown and answered before the eligibility is added.
                AnswerMessages("OK");
                ClickButton(f, "Save");
                Pump(600);
                // AddEligibility prints the eligibility editor's row count, asserted as 1 above.
                AddEligibility(f, "MCELIG", "Medicare Eligibility", e =>
                {
                    ((UltraDateTimeEditor)Find(e, "AGGMCESD")).Value = new DateTime(2024, 1, 1);
                    ((ComboBox)Find(e, "AGGMCCOV")).SelectedValue = "A";
                    ((ComboBox)Find(e, "AGGMCPN")).SelectedValue = 1;
                    ((ComboBox)Find(e, "AGGMCG")).SelectedValue = "F";
                });
                // The second Save, now with an eligibility row, is expected to go through.
                ClickButton(f, "Save");
            });
            // The Medicaid form opens under the title Edit Medicaid, not Add.
            AddThrough(section, "ahcccs", "Edit Medicaid", f =>
            {
                Find(f, "AGGMDNME").Text = "ROSS,RITA";
                Find(f, "AGGMDNUM").Text = "AZ-778899";
                ((ComboBox)Find(f, "AGGMDSTE")).SelectedValue = 4;
                // Both a start and an end date are set, both in the past, which is what makes this
                // record INACTIVE.
                AddEligibility(f, "MDELIG", "Medicaid Eligibility", e =>
                {
                    ((UltraDateTimeEditor)Find(e, "AGGMDESD")).Value = new DateTime(2023, 1, 1);
                    ((UltraDateTimeEditor)Find(e, "AGGMDEED")).Value = new DateTime(2023, 12, 31);
                    Find(e, "AGGMDECV").Text = "FULL";
                });
                ClickButton(f, "Save");
            });
            AddThrough(section, "aetna", "Add Private Insurance", f =>
            {
                Find(f, "AGGPIHLN").Text = "ROSS,RITA";
                Find(f, "AGGPINUM").Text = "AET-5566";
                ((ComboBox)Find(f, "AGGPICOV")).SelectedValue = 1;
                ((UltraDateTimeEditor)Find(f, "AGGPHESD")).Value = new DateTime(2024, 1, 1);
                ClickButton(f, "Save");
            });
            PrintGroups("ADDED", section);

            // Close Patient is reached through the explorer bar's context menu, which is shown
            // first so its item can be clicked and closed again afterwards.
            ContextMenuStrip menu = PatientRegDocumentManager.DPatRegMain.ultraExplorerBar1.ContextMenuStrip;
            menu.Show(PatientRegDocumentManager.DPatRegMain.ultraExplorerBar1, new System.Drawing.Point(20, 40));
            FindItem(menu.Items, "Close Patient").PerformClick();
            menu.Close();
            // True means no view for the DFN remains, so the following InsuranceSection call has
            // to open the record anew.
            Console.WriteLine("CLOSED " + (Docs.GetPatientViewByDFN(dfn) == null));
            PrintGroups("REOPENED", InsuranceSection(dfn));
        }

        // Refresh reloads the groups from the store; the filter shows the active, the inactive or
        // all records, hides a group with none and counts what it shows; Collapse All and Expand
        // All fold and unfold every group, and the page then scrolls down to the lowest one.
        [Fact]
        public void RefreshFilterExpandAndCollapseActOnTheGroups()
        {
            string output = StartTests.RunScenario("InsuranceTests.Groups");
            // Only the Medicare records exist when the section opens, so no Private group line may
            // be printed yet.
            Assert.Contains("OPENED GROUP Medicare - Count:1 shown=True", output);
            Assert.DoesNotContain("OPENED GROUP Private", output);
            Assert.Contains("REFRESHED GROUP Private Insurance - Count:1 shown=True", output);
            Assert.Contains("REFRESHED DPrivateInsuranceView INACTIVE OLD,HOLDER AETNA shown=False", output);
            Assert.Contains("REFRESHED DPrivateInsuranceView ACTIVE NEW,HOLDER UNITED HEALTHCARE shown=True", output);
            Assert.Contains("INACTIVE GROUP Private Insurance - Count:1 shown=True", output);
            Assert.Contains("INACTIVE GROUP Medicare - Count:1 shown=False", output);
            Assert.Contains("INACTIVE DPrivateInsuranceView INACTIVE OLD,HOLDER AETNA shown=True", output);
            Assert.Contains("INACTIVE DPrivateInsuranceView ACTIVE NEW,HOLDER UNITED HEALTHCARE shown=False", output);
            Assert.Contains("ALL GROUP Private Insurance - Count:2 shown=True", output);
            Assert.Contains("ALL GROUP Medicare - Count:1 shown=True", output);
            Assert.Contains("COLLAPSED False,False", output);
            Assert.Contains("EXPANDED True,True", output);
            Assert.Contains("SCROLLS TO THE LOWEST GROUP True", output);
        }

        public static void Groups()
        {
            int dfn = Patient();
            // Seed puts the DFN where {0} stands; these commands carry their own AGG prefix.
            Seed("AGG UPDATE MEDICARE^{0}^A^Medicare^^AGGMCNME=ROSS,RITA" + FS + "AGGMCNUM=1AB2CD3EF45", dfn);
            Seed("AGG UPDATE MEDICARE^{0}^A^Medicare Eligibility^^AGGMCESD=Jan 01, 2024" + FS + "AGGMCCOV=A", dfn);
            DAltResourcesDetail section = InsuranceSection(dfn);
            PrintGroups("OPENED", section);
            // The two private records are stored after the section is shown, so only the Refresh
            // click below can bring them in. One has an ended period (inactive) and one is
            // open-ended (active).
            Seed("AGG UPDATE PRIVATE INSUR^A^{0}^^^AGGPIINS=8" + FS + "AGGPIHLN=OLD,HOLDER" + FS + "AGGPHESD=Jan 01, 2019" + FS + "AGGPHEED=Dec 31, 2020", dfn);
            Seed("AGG UPDATE PRIVATE INSUR^A^{0}^^^AGGPIINS=9" + FS + "AGGPIHLN=NEW,HOLDER" + FS + "AGGPHESD=Jan 01, 2021", dfn);
            Click(section, "ubtnRefreshInsurance");
            PrintGroups("REFRESHED", section);
            // Setting the filter's SelectedItem is enough to re-filter; the printed lines then
            // show which groups and records stay visible.
            section.cbFilter.SelectedItem = "SHOW INACTIVE";
            PrintGroups("INACTIVE", section);
            section.cbFilter.SelectedItem = "SHOW ACTIVE/INACTIVE";
            PrintGroups("ALL", section);
            // Expanded prints one flag per group, in the panel's control order.
            Click(section, "btnCollapseAll");
            Console.WriteLine("COLLAPSED " + Expanded(section));
            Click(section, "btnExpandAll");
            Console.WriteLine("EXPANDED " + Expanded(section));
            // Takes the bottom of Controls[0] as the lowest group and checks that the panel's
            // display rectangle reaches down to it.
            Panel page = section.pViewInsurance;
            Console.WriteLine("SCROLLS TO THE LOWEST GROUP " + (page.DisplayRectangle.Bottom >= page.Controls[0].Bottom));
        }

        // The search's refusals: Find with no text, an insurer of a kind the program has no form
        // for (the dialog stays open for another choice), and "^" in the search text.
        [Fact]
        public void SearchRefusesNoTextAnInsurerOfAnUnknownKindAndCaret()
        {
            string output = StartTests.RunScenario("InsuranceTests.Refusals");
            Assert.Contains("MSG Please enter the search text", output);
            Assert.Contains("INSURER NEW MEXICO WORKERS COMPENSATION FUND", output);
            Assert.Contains("MSG You have selected an invalid insurance provider, please select another insurance provider.", output);
            Assert.Contains("STILL OPEN True", output);
            Assert.Contains("MSG The \"^\" character is not allowed in the search criteria", output);
            // None of the three refusals may open a DGenEditForm, and the section gains no group.
            Assert.Contains("FORMS OPENED 0 GROUPS 0", output);
        }

        public static void Refusals()
        {
            DAltResourcesDetail section = InsuranceSection(Patient());
            // Counts every DGenEditForm that opens and closes each one at once, so a wrongly
            // opened form cannot hold up the scenario.
            int forms = 0;
            OnForm(f => f is DGenEditForm, f => { forms++; f.Close(); });
            // The first Find runs with empty search text and is refused with a message, so no
            // insurer dialog opens here.
            AnswerMessages("OK");
            Click(section, "FindNewInsuranceButton");
            Pump(600);

            // Armed for the Find on "workers" below. It lists the insurers found, tries Select
            // (refused with a message), checks that the dialog stays open, then cancels.
            StartDriver.OnForm("DSelectInsurance", d =>
            {
                PrintInsurers(d);
                AnswerMessages("OK");
                ClickButton(d, "Select");
                Pump(600);
                Console.WriteLine("STILL OPEN " + d.Visible);
                ClickButton(d, "Cancel");
            });
            section.txtInsuranceSearchText.Text = "workers";
            Click(section, "FindNewInsuranceButton");

            // Armed so that a dialog opened by the caret search would be cancelled rather than
            // left waiting. The asserted message shows the caret is refused.
            StartDriver.OnForm("DSelectInsurance", d => ClickButton(d, "Cancel"));
            AnswerMessages("OK");
            section.txtInsuranceSearchText.Text = "aet^na";
            Click(section, "FindNewInsuranceButton");
            Pump(600);
            // Both counts stay 0 when every refusal holds.
            Console.WriteLine("FORMS OPENED " + forms + " GROUPS " + section.pViewInsurance.Controls.Count);
        }

        // ---------------------------------------------------------------- playing the user

        private static int Patient()
        {
            // Registers a patient with only a date of birth and sex besides the name, and returns
            // the DFN.
            return Register("ROSS", "RITA", "AGGPTDOB=Mar 04, 1961" + FS + "AGGPTSEX=F");
        }

        private static void Seed(string command, int dfn)
        {
            // Puts the DFN where the command has {0}; the command must carry its own AGG prefix.
            Docs.RPMSDataTable(string.Format(command, dfn), "Seed");
        }

        /// <summary>Types the search text, clicks Find, selects the first insurer and plays its form.</summary>
        private static void AddThrough(DAltResourcesDetail section, string search, string title, Action<Form> fill)
        {
            // Both handlers are armed before Find is clicked. Select takes the insurer the dialog
            // has selected, and the form whose caption equals title is then played by fill.
            StartDriver.OnForm("DSelectInsurance", d => ClickButton(d, "Select"));
            OnForm(f => f.Text == title, fill);
            section.txtInsuranceSearchText.Text = search;
            Click(section, "FindNewInsuranceButton");
        }

        /// <summary>Clicks Add on the eligibility editor, plays its pop-up and prints the rows.</summary>
        private static void AddEligibility(Form f, string code, string title, Action<Form> fill)
        {
            // Armed before Add, which shows the pop-up. After fill sets its fields, OK closes it,
            // and then the grid's row count is printed.
            OnForm(e => e.Text == title, e => { fill(e); ClickButton(e, "OK"); });
            TelleRix.MultipleItemEditor mie = (TelleRix.MultipleItemEditor)Find(f, code);
            FindItem(mie, "Add").PerformClick();
            Console.WriteLine(title.ToUpper() + " ROWS " + mie.UltraGrid.Rows.Count);
        }

        private static void Click(Control parent, string name)
        {
            ((IButtonControl)Find(parent, name)).PerformClick();
            // Lets the UI work through what the click started (forms shown, timers) before the
            // caller reads anything.
            Pump(300);
        }

        private static void PrintDates(string when, DAltResourcesDetail section)
        {
            Console.WriteLine(when + " ROI " + Find(section, "AGGPTROI").Text + " AOB " + Find(section, "AGGPTAOB").Text);
        }

        private static void PrintHistory(Form f, string name, string code, string column)
        {
            // Reads each history row's date column as a DateTime, formatted MM/dd/yyyy, in grid
            // order. READONLY is True only when the grid's AllowUpdate is explicitly False.
            UltraGrid grid = ((TelleRix.MultipleItemEditor)Find(f, code)).UltraGrid;
            List<string> dates = new List<string>();
            foreach (UltraGridRow row in grid.Rows)
                dates.Add(((DateTime)row.Cells[column].Value).ToString("MM/dd/yyyy"));
            Console.WriteLine(name + " HISTORY " + string.Join(",", dates.ToArray())
                + " READONLY " + (grid.DisplayLayout.Override.AllowUpdate == Infragistics.Win.DefaultableBoolean.False));
        }

        private static void PrintInsurers(Control parent)
        {
            // Walks every control depth-first and prints the NAME cell of every row in every grid
            // it meets.
            foreach (Control c in parent.Controls)
            {
                if (c is UltraGrid)
                    foreach (UltraGridRow row in ((UltraGrid)c).Rows)
                        Console.WriteLine("INSURER " + row.Cells["NAME"].Value);
                PrintInsurers(c);
            }
        }

        /// <summary>Each group's caption, then each record: view, status, what it names, shown or not.</summary>
        private static void PrintGroups(string when, DAltResourcesDetail section)
        {
            // Only these strings are reported from a record's texts, so the lines do not depend on
            // labels or dates. Each match is trimmed of spaces and FS and printed once, in the
            // order first met.
            string[] names = { "MEDICARE", "ARIZONA AHCCCS", "AETNA", "UNITED HEALTHCARE", "1AB2CD3EF45", "AZ-778899", "OLD,HOLDER", "NEW,HOLDER", "ROSS,RITA" };
            foreach (Control group in section.pViewInsurance.Controls)
            {
                // Each group in the panel is a container whose first child is the expandable group
                // box holding the records.
                UltraExpandableGroupBox box = (UltraExpandableGroupBox)group.Controls[0];
                Console.WriteLine(when + " GROUP " + box.Text + " shown=" + group.Visible);
                foreach (Control record in box.Panel.Controls)
                {
                    List<string> texts = new List<string>(), shown = new List<string>();
                    CollectTexts(record, texts);
                    foreach (string text in texts)
                        if (Array.IndexOf(names, text.Trim(' ', FS)) >= 0 && !shown.Contains(text.Trim(' ', FS)))
                            shown.Add(text.Trim(' ', FS));
                    // A record counts as shown only when both it and its group are visible, so a
                    // hidden group hides every record in it.
                    Console.WriteLine(when + " " + record.GetType().Name + " " + Find(record, "lblStatus").Text + " "
                        + string.Join(" ", shown.ToArray()) + " shown=" + (group.Visible && record.Visible));
                }
            }
        }

        private static string Expanded(DAltResourcesDetail section)
        {
            // One Expanded flag per group, joined with commas; for example "False,False" after
            // Collapse All.
            List<string> states = new List<string>();
            foreach (Control group in section.pViewInsurance.Controls)
                states.Add(((UltraExpandableGroupBox)group.Controls[0]).Expanded.ToString());
            return string.Join(",", states.ToArray());
        }
    }
}

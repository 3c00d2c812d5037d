/*
 * Plays the Insurance section's edit forms for a patient seeded by SeedInsured. It reuses the
 * helpers of GenEditTests (OnForm, AnswerMessages, Find, Server) and those imported from
 * StartDriver and PatientViewTests. Each scenario arms handlers for the edit form and its popups,
 * then clicks the view's edit button, then reads the result back from the server and from the
 * refreshed view. The eligibility and member lists are MultipleItemEditor grids, driven through
 * their Add, Edit and Delete items. Rows prints a grid, and SelectOnly picks the row that an Edit
 * or Delete acts on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using static GalvoZa.PatientReg.Tests.StartDriver;
using static GalvoZa.PatientReg.Tests.PatientViewTests;

namespace GalvoZa.PatientReg.Tests
{
    /// <summary>
    /// The Insurance section's edits of Medicare, Medicaid and private insurance, each played as the
    /// user plays them in the opened patient (see StartDriver). The records are stored first with
    /// the saves the section's add path sends.
    /// </summary>
    public class InsuranceEditTests
    {
        /// <summary>
        /// The ASCII file separator character, which joins the FIELD=value pairs in the seed and
        /// update strings. Private splits a stored coded value on it.
        /// </summary>
        private const char FS = '\u001c';

        // Medicare Edit (DMedicareView -> DMedicareEdit): the eligibility editor's own Add, Edit
        // (double-click) and Delete open or change one period each (the editor's built-in row
        // handling is unhooked), Save stores the record and its periods and the view shows them
        // (its grid shows a date without a time, an empty end date empty).
        [Fact]
        public void MedicareEditChangesTheRecordAndItsEligibilityPeriods()
        {
            // StartTests.RunScenario runs the static method with this qualified name and returns
            // its output.
            string output = StartTests.RunScenario("InsuranceEditTests.Medicare");
            // The new PART B period has no value in the third column, which leaves a trailing
            // space before the bar.
            Assert.Contains("AFTER ADD: Jan 01, 2024 PART B |Mar 01, 2020 PART A AETNA|", output);
            Assert.Contains("AFTER EDIT: Jan 01, 2024 PART B |Mar 01, 2020 PART C (ADVANTAGE) AETNA|", output);
            Assert.Contains("AFTER DELETE: Jan 01, 2024 PART B |", output);
            Assert.Contains("CLOSED True", output);
            // Stored dates come back with a midnight time. The newline after each row makes the
            // match end exactly at the coverage code.
            Assert.Contains("STORED 1/1/2024 12:00:00 AM B\n", output);
            Assert.DoesNotContain("STORED 3/1/2020", output);
            // The number typed in the form, not the seeded one, shows in the view, with the record
            // active.
            Assert.Contains("VIEW 2FG5UF6NL83 ACTIVE", output);
            // The empty field between the bars is the end date.
            Assert.Contains("VIEW PERIOD 1/1/2024||", output);
        }

        /// <summary>
        /// The popup handler for each action is armed before the click that opens it. The Add
        /// handler sets a 2024 start with coverage B; the Edit handler changes only the coverage of
        /// the seeded Mar 01, 2020 period, to C.
        /// </summary>
        public static void Medicare()
        {
            int dfn = SeedInsured();
            GenEditTests.OnForm(f => f.Text == "Edit Medicare", f =>
            {
                TelleRix.MultipleItemEditor mie = (TelleRix.MultipleItemEditor)GenEditTests.Find(f, "MCELIG");
                GenEditTests.OnForm(p => p.Text == "Medicare Eligibility", p =>
                {
                    ((UltraDateTimeEditor)GenEditTests.Find(p, "AGGMCESD")).Value = new DateTime(2024, 1, 1);
                    ((ComboBox)GenEditTests.Find(p, "AGGMCCOV")).SelectedValue = "B";
                    ((DGenEditForm)p).GenEditControl.ApplyButton.PerformClick();
                });
                // Add opens the Medicare Eligibility popup handled above; after its Save, the new
                // period is listed first.
                FindItem(mie, "Add").PerformClick();
                Console.WriteLine("AFTER ADD: " + Rows(mie, "AGGMCESD", "AGGMCCOV", "AGGMCPN"));
                GenEditTests.OnForm(p => p.Text == "Medicare Eligibility", p =>
                {
                    ((ComboBox)GenEditTests.Find(p, "AGGMCCOV")).SelectedValue = "C";
                    ((DGenEditForm)p).GenEditControl.ApplyButton.PerformClick();
                });
                // The seeded period is selected so that the double click below edits it and not
                // the new one.
                SelectOnly(mie, "AGGMCESD", "Mar 01, 2020");
                // DoubleClickRow calls the grid's own handlers, which is how the editor's edit
                // path is reached.
                DoubleClickRow(mie);
                Console.WriteLine("AFTER EDIT: " + Rows(mie, "AGGMCESD", "AGGMCCOV", "AGGMCPN"));
                SelectOnly(mie, "AGGMCESD", "Mar 01, 2020");
                // Delete asks for confirmation, so Yes is armed first.
                GenEditTests.AnswerMessages(m => ClickButton(m, "Yes"));
                FindItem(mie, "Delete").PerformClick();
                Console.WriteLine("AFTER DELETE: " + Rows(mie, "AGGMCESD", "AGGMCCOV", "AGGMCPN"));
                // The number is changed after the period edits, and Save stores it together with
                // the remaining period.
                GenEditTests.Find(f, "AGGMCNUM").Text = "2FG5UF6NL83";
                ((DGenEditForm)f).GenEditControl.ApplyButton.PerformClick();
                Console.WriteLine("CLOSED " + !f.Visible);
            });
            // Opens Edit Medicare from the Medicare view in the patient's Insurance section; the
            // handler above acts on that form.
            ClickButton(FindType(InsuranceSection(dfn), "DMedicareView"), "Edit");
            // This is read straight from the server: only the 2024 period may remain stored.
            foreach (DataRow r in GenEditTests.Server("AGG BUILD WINDOW MULTIPLE^Medicare Eligibility^11^" + dfn).Rows)
                Console.WriteLine("STORED " + r["AGGMCESD"] + " " + r["AGGMCCOV"] + "\n");
            // The view is looked up again after the edit so that its refreshed labels are read.
            Control view = FindType(InsuranceSection(dfn), "DMedicareView");
            Console.WriteLine("VIEW " + GenEditTests.Find(view, "lblPolicyNumberData").Text + " " + GenEditTests.Find(view, "lblStatus").Text);
            UltraGridRow period = ((UltraGrid)GenEditTests.Find(view, "ugdInsurance")).Rows[0];
            // The cells are wrapped in bars so that an empty end date shows as two bars with
            // nothing between.
            Console.WriteLine("VIEW PERIOD " + period.Cells["AGGMCESD"].Text + "|" + period.Cells["AGGMCEED"].Text + "|");
        }

        // Medicaid Edit (DMedicaidView -> DMedicaidEdit): a period overlapping the stored one, then
        // a reversed one, are refused by VALIDATE MCD ELIG with the popup left open; a valid one is
        // added, Save stores it with the changed number and the view shows the record active.
        [Fact]
        public void MedicaidEditRefusesOverlappingEligibilityAndStoresAValidPeriod()
        {
            string output = StartTests.RunScenario("InsuranceEditTests.Medicaid");
            Assert.Contains("MSG Invalid eligibility entry.  The period overlaps", output);
            Assert.Contains("MSG Invalid eligibility entry.  The end date is before the start date.", output);
            // Both values are True: the popup was still open after each refused Save.
            Assert.Contains("REFUSED OPEN True True", output);
            // The refused periods never reach the grid, and the accepted 2018 to 2019 period
            // follows the seeded one.
            Assert.Contains("AFTER ADD: Jan 01, 2020 Dec 31, 2030 FULL|Jan 01, 2018 Dec 31, 2019 FULL|", output);
            Assert.Contains("STORED 1/1/2018 12:00:00 AM 12/31/2019 12:00:00 AM FULL\n", output);
            Assert.Contains("STORED 1/1/2020 12:00:00 AM 12/31/2030 12:00:00 AM FULL\n", output);
            Assert.Contains("VIEW MD-8 ACTIVE", output);
        }

        /// <summary>
        /// One popup visit tries three periods. Jan 01 to Dec 31, 2025 overlaps the seeded 2020 to
        /// 2030 period. Jan 01, 2018 to Dec 31, 2017 ends before it starts. Jan 01, 2018 to Dec 31,
        /// 2019 is accepted.
        /// </summary>
        public static void Medicaid()
        {
            int dfn = SeedInsured();
            GenEditTests.OnForm(f => f.Text == "Edit Medicaid", f =>
            {
                TelleRix.MultipleItemEditor mie = (TelleRix.MultipleItemEditor)GenEditTests.Find(f, "MDELIG");
                GenEditTests.OnForm(p => p.Text == "Medicaid Eligibility", p =>
                {
                    UltraDateTimeEditor start = (UltraDateTimeEditor)GenEditTests.Find(p, "AGGMDESD");
                    UltraDateTimeEditor end = (UltraDateTimeEditor)GenEditTests.Find(p, "AGGMDEED");
                    GenEditTests.Find(p, "AGGMDECV").Text = "FULL";
                    start.Value = new DateTime(2025, 1, 1);
                    end.Value = new DateTime(2025, 12, 31);
                    // A message printer is armed before each Save that is expected to be refused.
                    AnswerAndPrint();
                    ((DGenEditForm)p).GenEditControl.ApplyButton.PerformClick();
                    // The popup is still visible after the refused Save, which proves it stayed
                    // open.
                    bool overlapOpen = p.Visible;
                    start.Value = new DateTime(2018, 1, 1);
                    end.Value = new DateTime(2017, 12, 31);
                    AnswerAndPrint();
                    ((DGenEditForm)p).GenEditControl.ApplyButton.PerformClick();
                    Console.WriteLine("REFUSED OPEN " + overlapOpen + " " + p.Visible);
                    // Only the end date changes; the 2018 start from the previous try is kept.
                    end.Value = new DateTime(2019, 12, 31);
                    ((DGenEditForm)p).GenEditControl.ApplyButton.PerformClick();
                });
                FindItem(mie, "Add").PerformClick();
                Console.WriteLine("AFTER ADD: " + Rows(mie, "AGGMDESD", "AGGMDEED", "AGGMDECV"));
                GenEditTests.Find(f, "AGGMDNUM").Text = "MD-8";
                ((DGenEditForm)f).GenEditControl.ApplyButton.PerformClick();
            });
            ClickButton(FindType(InsuranceSection(dfn), "DMedicaidView"), "Edit");
            // The Medicaid record's RIEN is fetched first and used to query its eligibility
            // periods.
            DataTable medicaid = GenEditTests.Server("AGG BUILD WINDOW MANY^Medicaid^B^" + dfn);
            foreach (DataRow r in GenEditTests.Server("AGG BUILD WINDOW MULTIPLE^Medicaid Eligibility^11^" + medicaid.Rows[0]["RIEN"]).Rows)
                Console.WriteLine("STORED " + r["AGGMDESD"] + " " + r["AGGMDEED"] + " " + r["AGGMDECV"] + "\n");
            List<string> texts = new List<string>();
            // CollectTexts gathers the view's control texts, and the number and status are looked
            // for among them.
            PatientViewTests.CollectTexts(FindType(InsuranceSection(dfn), "DMedicaidView"), texts);
            Console.WriteLine("VIEW " + (texts.Contains("MD-8") ? "MD-8" : "?") + " " + (texts.Contains("ACTIVE") ? "ACTIVE" : "?"));
        }

        // Private insurance: Edit Policy Holder's policy holder scan (POLICY HOLDER LOOKUP) puts the
        // patient on the chosen holder's policy; Add/Edit Policy Members changes a member (no
        // relationship on file) and adds a registered patient found with the patient scan; the
        // view lists the holder and the three members.
        [Fact]
        public void PrivateInsuranceJoinsAHoldersPolicyAndAddsAMember()
        {
            string output = StartTests.RunScenario("InsuranceEditTests.Private");
            Assert.Contains("FOUND SPOUSE,SAM P-200", output);
            Assert.Contains("HOLDER SPOUSE,SAM", output);
            Assert.Contains("MEMBERS BEFORE: INSURED,IDA M-1|SPOUSE,SAM M-2|", output);
            Assert.Contains("MEMBER PICKED CHILD,CARL", output);
            Assert.Contains("VIEW SPOUSE,SAM MEMBERS CHILD,CARL|INSURED,IDA|SPOUSE,SAM|", output);
            Assert.Contains("STORED CHILD,CARL M-3 CHILD", output);
            Assert.Contains("STORED M-9", output);
        }

        /// <summary>
        /// Two more patients are registered: SPOUSE,SAM, holding policy P-200 with member number
        /// M-2, and CHILD,CARL, with no insurance, who is later added as a member.
        /// </summary>
        public static void Private()
        {
            int dfn = SeedInsured();
            int spouse = PatientViewTests.Register("SPOUSE", "SAM", "AGGPTDOB=Jan 04, 1960" + FS + "AGGPTSEX=M");
            // The spouse's policy uses the same AGGPIINS value as the policy stored by
            // SeedInsured.
            GenEditTests.Server("AGG UPDATE PRIVATE INSUR^A^" + spouse + "^^^AGGPIINS=8" + FS + "AGGPIHLN=SPOUSE,SAM" + FS + "AGGPINUM=P-200" + FS + "AGGPIMBN=M-2");
            int child = PatientViewTests.Register("CHILD", "CARL", "AGGPTDOB=Jan 04, 2010" + FS + "AGGPTSEX=M");
            GenEditTests.OnForm(f => f.Text == "Edit Private Insurance", f =>
            {
                // The holder scan dialog is armed before Policy Holder Search. It searches by
                // name, prints each hit's holder and policy number, and selects the holder.
                GenEditTests.OnForm(d => d is DPrivateInsurancePolicyScan, d =>
                {
                    GenEditTests.Find(d, "utxtPatientName").Text = "SPOUSE";
                    ClickButton(d, "Find...");
                    foreach (UltraGridRow row in ((UltraGrid)GenEditTests.Find(d, "ugdSelectPatients")).Rows)
                        Console.WriteLine("FOUND " + row.Cells["AGGPIHLD"].Text + " " + row.Cells["AGGPINUM"].Text);
                    ClickButton(d, "Select Policy Holder");
                });
                ClickButton(f, "Policy Holder Search");
                // After the selection, the form's holder name field shows the chosen holder.
                Console.WriteLine("HOLDER " + GenEditTests.Find(f, "AGGPIHLN").Text);
                ((DGenEditForm)f).GenEditControl.ApplyButton.PerformClick();
            });
            ClickButton(FindType(InsuranceSection(dfn), "DPrivateInsuranceView"), "Edit Policy Holder");

            // On this second visit, to the members form, the seeded patient is on the holder's
            // policy, so the list shows both member numbers.
            GenEditTests.OnForm(f => f.Text == "Add/Edit Policy Members", f =>
            {
                TelleRix.MultipleItemEditor mie = (TelleRix.MultipleItemEditor)GenEditTests.Find(f, "MMEMBERS");
                Console.WriteLine("MEMBERS BEFORE: " + Rows(mie, "AGGPLMNM", "AGGPMNUM"));
                // Armed for the Edit of member M-1: only its member number is changed, to M-9.
                GenEditTests.OnForm(p => p.Text == "Policy Members", p =>
                {
                    GenEditTests.Find(p, "AGGPMNUM").Text = "M-9";
                    ((DGenEditForm)p).GenEditControl.ApplyButton.PerformClick();
                });
                SelectOnly(mie, "AGGPMNUM", "M-1");
                FindItem(mie, "Edit").PerformClick();
                // Armed for the Add: the patient scan picks CHILD,CARL, and then the member number
                // and the relationship are set.
                GenEditTests.OnForm(p => p.Text == "Policy Members", p =>
                {
                    GenEditTests.OnForm(d => d is DPrivateInsurancePatientScan, d =>
                    {
                        GenEditTests.Find(d, "utxtPatientName").Text = "CHILD";
                        ClickButton(d, "Find...");
                        ClickButton(d, "Open Selected for Edit...");
                        // PatientName is read after the dialog's choice, giving the name that the
                        // member form receives.
                        Console.WriteLine("MEMBER PICKED " + ((DPrivateInsurancePatientScan)d).PatientName);
                    });
                    // Select Patient opens the patient scan handled above.
                    ClickButton(p, "Select Patient");
                    GenEditTests.Find(p, "AGGPMNUM").Text = "M-3";
                    ((ComboBox)GenEditTests.Find(p, "AGGPMREL")).SelectedValue = 3;
                    ((DGenEditForm)p).GenEditControl.ApplyButton.PerformClick();
                });
                FindItem(mie, "Add").PerformClick();
                ((DGenEditForm)f).GenEditControl.ApplyButton.PerformClick();
            });
            ClickButton(FindType(InsuranceSection(dfn), "DPrivateInsuranceView"), "Add/Edit Policy Members");
            Control view = FindType(InsuranceSection(dfn), "DPrivateInsuranceView");
            List<string> texts = new List<string>();
            PatientViewTests.CollectTexts(view, texts);
            string members = "";
            // The member names are read in grid order, each followed by a bar.
            foreach (UltraGridRow row in ((UltraGrid)GenEditTests.Find(view, "ugdInsurance")).Rows)
                members += row.Cells["AGGPLMNM"].Text + "|";
            Console.WriteLine("VIEW " + (texts.Contains("SPOUSE,SAM") ? "SPOUSE,SAM" : "?") + " MEMBERS " + members);
            // The child's own Private Insurance entry gives AGGPLIEN, the policy whose members are
            // queried next.
            DataRow entry = GenEditTests.Server("AGG BUILD WINDOW MULTIPLE^Private Insurance^11^" + child).Rows[0];
            // AGGPMREL comes back as code, separator and display text; the display part is
            // printed, CHILD for the value set to 3.
            DataRow member = GenEditTests.Server("AGG GET POLICY MEMBERS^8^" + entry["AGGPLIEN"]).Select("AGGPMNUM='M-3'")[0];
            Console.WriteLine("STORED " + member["AGGPLMNM"] + " " + member["AGGPMNUM"] + " " + ((string)member["AGGPMREL"]).Split('\u001c')[1]);
            // The seeded patient's member number, now M-9 after the Edit.
            Console.WriteLine("STORED " + GenEditTests.Server("AGG BUILD WINDOW MULTIPLE^Private Insurance^11^" + dfn).Rows[0]["AGGPIMBN"]);
        }

        // ---------------------------------------------------------------- seeding and finding

        /// <summary>Registers INSURED,IDA with Medicare, Medicaid and a private policy; returns the DFN.</summary>
        private static int SeedInsured()
        {
            // Each eligibility period is stored after its parent record, and the Medicaid period
            // needs the RIEN returned by the Medicaid save.
            int dfn = PatientViewTests.Register("INSURED", "IDA", "AGGPTDOB=Mar 04, 1961" + FS + "AGGPTSEX=F" + FS + "AGGPTHRN=6100");
            GenEditTests.Server("AGG UPDATE MEDICARE^" + dfn + "^A^Medicare^^AGGMCNME=INSURED,IDA" + FS + "AGGMCNUM=1EG4TE5MK72" + FS + "AGGMCSUF=A");
            GenEditTests.Server("AGG UPDATE MEDICARE^" + dfn + "^A^Medicare Eligibility^^AGGMCESD=Mar 01, 2020" + FS + "AGGMCCOV=A" + FS + "AGGMCPN=8");
            DataTable medicaid = GenEditTests.Server("AGG UPDATE MEDICAID^" + dfn + "^A^Medicaid^^^AGGMDNME=INSURED,IDA" + FS + "AGGMDNUM=MD-7" + FS + "AGGMDSTE=32");
            GenEditTests.Server("AGG UPDATE MEDICAID^" + dfn + "^A^Medicaid Eligibility^" + medicaid.Rows[0]["RIEN"] + "^^AGGMDESD=Jan 01, 2020" + FS + "AGGMDEED=Dec 31, 2030" + FS + "AGGMDECV=FULL");
            // The private policy is built before it is updated with holder, policy number and
            // member number.
            GenEditTests.Server("AGG BUILD PRIVATE INS^" + dfn + "^^8");
            GenEditTests.Server("AGG UPDATE PRIVATE INSUR^A^" + dfn + "^^^AGGPIINS=8" + FS + "AGGPIHLN=INSURED,IDA" + FS + "AGGPINUM=P-100" + FS + "AGGPIMBN=M-1");
            return dfn;
        }

        /// <summary>The rows of an editor's grid: the cells' texts, "|" after each row.</summary>
        private static string Rows(TelleRix.MultipleItemEditor mie, params string[] columns)
        {
            // Cells are joined by a space, so an empty cell still takes its place in the text.
            string text = "";
            foreach (UltraGridRow row in mie.UltraGrid.Rows)
            {
                List<string> cells = new List<string>();
                foreach (string column in columns)
                    cells.Add(row.Cells[column].Text);
                text += string.Join(" ", cells.ToArray()) + "|";
            }
            return text;
        }

        /// <summary>Selects the one row of an editor's grid whose cell shows this text.</summary>
        private static void SelectOnly(TelleRix.MultipleItemEditor mie, string column, string text)
        {
            // Every row whose cell shows the text ends up selected; with no match, nothing is
            // selected.
            mie.UltraGrid.Selected.Rows.Clear();
            foreach (UltraGridRow row in mie.UltraGrid.Rows)
                row.Selected = row.Cells[column].Text == text;
        }

        /// <summary>A double click on the selected row of an editor's grid, as the grid raises it.</summary>
        private static void DoubleClickRow(TelleRix.MultipleItemEditor mie)
        {
            // DoubleClickRow is the grid's private event field. Its handlers are invoked with the
            // first selected row, so a row must be selected beforehand.
            Delegate handlers = (Delegate)typeof(UltraGrid).GetField("DoubleClickRow", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mie.UltraGrid);
            handlers.DynamicInvoke(mie.UltraGrid, new DoubleClickRowEventArgs(mie.UltraGrid.Selected.Rows[0]));
        }

        /// <summary>Prints the next message box ("MSG text") and closes it.</summary>
        private static void AnswerAndPrint()
        {
            // Line breaks become spaces so that each message fits on one output line;
            // AnswerMessages then closes the box with OK.
            GenEditTests.AnswerMessages(m => Console.WriteLine("MSG " + MessageText(m).Replace("\n", " ")));
        }

        private static Control FindType(Control parent, string typeName)
        {
            // The search is depth first, child order decides which match is found first, and null
            // is returned when there is none.
            foreach (Control c in parent.Controls)
            {
                if (c.GetType().Name == typeName)
                    return c;
                Control inner = FindType(c, typeName);
                if (inner != null)
                    return inner;
            }
            return null;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ServerStandIn;
using Xunit;
using static GalvoZa.PatientReg.Tests.StartDriver;
using static GalvoZa.PatientReg.Tests.PatientViewTests;
using static GalvoZa.PatientReg.Tests.GenEditTests;

namespace GalvoZa.PatientReg.Tests
{
    /// <summary>
    /// Editing the sections of an open patient (SMITH,JOHN of PatientViewTests) as the user does:
    /// the section's Edit button locks the patient, the DGenEditForm with the section's layout is
    /// played and saved, and the section shows what the store now holds; the lock is released.
    /// </summary>
    public class SectionEditTests
    {
        // Address (DPatientDemographics -> DPatientDemoEdit): a new street and phone.
        [Fact]
        public void AddressEditIsStoredAndShown()
        {
            string output = RunScenario("Address");
            Assert.Contains("SHOWN |928-555-0199|7 CANYON DRIVE|WINDOW ROCK, ARIZONA, 86515|", output);
            Assert.Contains("STORED 7 CANYON DRIVE 928-555-0199", output);
            Assert.Contains("LOCK FREE True", output);
        }

        public static void Address()
        {
            int dfn = SeedPatient();
            Control section = Edit(dfn, "A", "Address", "DPatientDemographics", f =>
            {
                Find(f, "AGGPTAD1").Text = "7 CANYON DRIVE";
                Find(f, "AGGPTHPH").Text = "928-555-0199";
            });
            Print("SHOWN", section);
            DataRow stored = GenEditTests.Server("AGG BUILD WINDOW DISPLAY^Address^" + dfn).Rows[0];
            Console.WriteLine("STORED " + stored["AGGPTAD1"] + " " + stored["AGGPTHPH"]);
            Console.WriteLine("LOCK FREE " + LockFree(dfn));
        }

        // Personal details (DPersonalDetails -> DPersonalDetailEdit): the loaded marital status is
        // selected, a new one is saved, and the employer is picked in its LabelLookup's table.
        [Fact]
        public void PersonalDetailsEditWithTableLookupIsStoredAndShown()
        {
            string output = RunScenario("PersonalDetails");
            Assert.Contains("LOADED MARITAL MARRIED", output);
            Assert.Contains("|DIVORCED|", output);
            Assert.Contains("|NAVAJO NATION|", output);
            Assert.Contains("STORED D" + '\u001c' + "DIVORCED 2" + '\u001c' + "NAVAJO NATION", output);
        }

        public static void PersonalDetails()
        {
            int dfn = SeedPatient();
            Control section = Edit(dfn, "S", "PersonalDetails", "DPersonalDetails", f =>
            {
                ComboBox marital = (ComboBox)Find(f, "AGGPTMAR");
                Console.WriteLine("LOADED MARITAL " + marital.Text);
                marital.SelectedValue = "D";
                StartDriver.OnForm("DTableLookup", d =>
                {
                    Find(d, "txtSearch").Text = "navajo";
                    ClickButton(d, "Find...");
                    ClickButton(d, "Select");
                });
                ((LabelLookup)Find(f, "AGGPTEPL")).ubtnButton.PerformClick();
            });
            Print("SHOWN", section);
            DataRow stored = GenEditTests.Server("AGG BUILD WINDOW DISPLAY^Personal Detail^" + dfn).Rows[0];
            Console.WriteLine("STORED " + stored["AGGPTMAR"] + " " + stored["AGGPTEPL"]);
        }

        // Personal details: a changed HRN (its box causes no validation) is saved and shown.
        [Fact]
        public void PersonalDetailsChangedHrnIsStoredAndShown()
        {
            string output = RunScenario("Hrn");
            Assert.Contains("|4712|", output);
            Assert.Contains("STORED 4712", output);
        }

        public static void Hrn()
        {
            int dfn = SeedPatient();
            Control section = Edit(dfn, "S", "PersonalDetails", "DPersonalDetails", f => Find(f, "AGGPTHRN").Text = "4712");
            Print("SHOWN", section);
            Console.WriteLine("STORED " + GenEditTests.Server("AGG BUILD WINDOW DISPLAY^Personal Detail^" + dfn).Rows[0]["AGGPTHRN"]);
        }

        // Family (DFamilyDetail -> DFamilyDetailEdit): a father's name with a leading comma is
        // refused (the form stays open, Save is off, nothing stored); the corrected name is saved.
        [Fact]
        public void FamilyEditRefusesALeadingCommaThenStoresTheName()
        {
            string output = RunScenario("Family");
            Assert.Contains("REFUSED open=True save=False error=Name is not in correct format stored=SMITH,ROBERT", output);
            Assert.Contains("|SMITH,BOB|", output);
            Assert.Contains("STORED SMITH,BOB", output);
        }

        public static void Family()
        {
            int dfn = SeedPatient();
            Control section = Edit(dfn, "F", "FamilyDetails", "DFamilyDetail", f =>
            {
                DGenEdit genEdit = ((DGenEditForm)f).GenEditControl;
                Leave(f, "AGGFTNME", ",SMITH");
                genEdit.ApplyButton.PerformClick();
                ErrorProvider errors = (ErrorProvider)typeof(DFamilyDetailEdit).GetField("errorProvider1").GetValue(genEdit.LayoutControl);
                Console.WriteLine("REFUSED open=" + f.Visible + " save=" + genEdit.ApplyButton.Enabled + " error=" + errors.GetError(Find(f, "AGGFTNME"))
                    + " stored=" + GenEditTests.Server("AGG BUILD WINDOW DISPLAY^Family Info^" + dfn).Rows[0]["AGGFTNME"]);
                Leave(f, "AGGFTNME", "SMITH,BOB");
            });
            Print("SHOWN", section);
            Console.WriteLine("STORED " + GenEditTests.Server("AGG BUILD WINDOW DISPLAY^Family Info^" + dfn).Rows[0]["AGGFTNME"]);
        }

        // Next of kin and emergency contact (DNextOfKin -> DEmergencyContactNextOfKinEdit, two
        // files saved by saveMultiple): the patient's address is copied to the next of kin and
        // from there to the emergency contact; both sections show it and both files keep it.
        [Fact]
        public void NextOfKinAndEmergencyContactTakeThePatientAddress()
        {
            string output = RunScenario("NextOfKin");
            Assert.Contains("NOK |WINDOW ROCK, ARIZONA, 86515|SPOUSE|928-555-0102|SMITH,ANNA|12 MESA ROAD|", output);
            Assert.Contains("EC |WINDOW ROCK, ARIZONA, 86515|FRIEND|928-555-0103|TSOSIE,PAUL|12 MESA ROAD|", output);
            Assert.Contains("STORED 12 MESA ROAD 4 11 12 MESA ROAD 4 02", output);
        }

        public static void NextOfKin()
        {
            int dfn = SeedPatient();
            Control section = Edit(dfn, "N", "NextOfKin", "DNextOfKin", f =>
            {
                ClickButton(f, "Copy Patient Address");
                ClickButton(f, "Copy Address from Next of Kin");
            });
            Print("NOK", section);
            Print("EC", Docs.GetPatientViewByDFN(dfn).getChildControl(0, "EmergencyContact", "DPatientEmergencyContact"));
            DataRow stored = GenEditTests.Server("AGG BUILD WINDOW DISPLAY^Emergency Contact Info^" + dfn).Rows[0];
            Console.WriteLine("STORED " + stored["AGGECAD1"] + " " + stored["AGGECSTE"].ToString().Split('\u001c')[0] + " " + stored["AGGECREL"].ToString().Split('\u001c')[0]
                + " " + stored["AGGNKAD1"] + " " + stored["AGGNKSTE"].ToString().Split('\u001c')[0] + " " + stored["AGGNKREL"].ToString().Split('\u001c')[0]);
        }

        // Registration notes (DRegNotes -> DRegNotesEdit): an added line is kept under the
        // clerk's time stamp.
        [Fact]
        public void RegistrationNotesEditIsStoredAndShown()
        {
            string output = RunScenario("RegNotes");
            Assert.Matches(@"SHOWN \|CARL C [0-9/]+ [0-9:]+ [AP]M\n\nPrefers morning appointments.\nNeeds an interpreter.\|", output);
            Assert.Matches(@"STORED CARL C [0-9/]+ [0-9:]+ [AP]M\n\nPrefers morning appointments.\nNeeds an interpreter.\n", output);
            // A line over 80 characters is wrapped at 80 when a piece has no place to break.
            Assert.Contains("WRAPPED \n" + new string('x', 80) + "\n " + new string('y', 79) + "\n" + new string('y', 11) + "\n", output);
        }

        public static void RegNotes()
        {
            int dfn = SeedPatient();
            Control section = Edit(dfn, "R", "RegistrationNotes", "DRegNotes", f => ((TextBox)Find(f, "AGGRGINF")).AppendText("Needs an interpreter."));
            Print("SHOWN", section);
            Console.WriteLine("STORED " + GenEditTests.Server("AGG BUILD WINDOW DISPLAY^Additional Registration Info^" + dfn).Rows[0]["AGGRGINF"].ToString().Replace("\r", ""));
            Edit(dfn, "R", "RegistrationNotes", "DRegNotes", f => ((TextBox)Find(f, "AGGRGINF")).AppendText("\r\n" + new string('x', 80) + " " + new string('y', 90)));
            string stored = GenEditTests.Server("AGG BUILD WINDOW DISPLAY^Additional Registration Info^" + dfn).Rows[0]["AGGRGINF"].ToString().Replace("\r", "");
            Console.WriteLine("WRAPPED " + stored.Substring(stored.LastIndexOf("\n", stored.IndexOf('x'))));
        }

        // LOCK PATIENT: a patient another session edits is refused with the server's message and
        // no form; once free, a cancelled edit releases the lock it took.
        [Fact]
        public void ALockedPatientIsRefusedAndACancelledEditReleasesTheLock()
        {
            string output = RunScenario("Locked");
            Assert.Contains("MSG Another user is editing this patient: CLERK,CARL (since ", output);
            Assert.Contains("Please try again when this user has finished working on the patient.", output);
            Assert.Contains("FORMS WHILE LOCKED 0", output);
            Assert.Contains("CANCELLED open=False lock free=True", output);
        }

        public static void Locked()
        {
            int dfn = SeedPatient();
            Form form = null;
            Edit(dfn, "A", "Address", "DPatientDemographics", f => form = f, "CancelButton");
            Console.WriteLine("CANCELLED open=" + form.Visible + " lock free=" + LockFree(dfn));

            ServerContext other = new ServerContext(MServer.Instance.SignIn("clerk", "clerk1!"));
            MServer.Instance.Execute(other, "OBVIVIA LOCK PATIENT^" + dfn);
            int forms = 0;
            StartDriver.OnForm("DGenEditForm", f => { forms++; f.Close(); });
            PatientViewTests.AnswerMessages("OK");
            ClickButton(Docs.GetPatientViewByDFN(dfn).getChildControl(0, "Address", "DPatientDemographics"), "Edit");
            PatientViewTests.Pump(800);
            Console.WriteLine("FORMS WHILE LOCKED " + forms);
        }

        // A mouse click on Cancel while the Zip Code is in error (left with Tab) closes the form
        // without checking the field, and the lock is released.
        [Fact]
        public void CancelClosesTheFormWhileAFieldIsInError()
        {
            string output = RunScenario("CancelInError");
            Assert.Contains("CLICKED Cancel lock free=True", output);
        }

        public static void CancelInError()
        {
            int dfn = SeedPatient();
            Control section = ShowSection(dfn, "A", "Address", "DPatientDemographics");
            StartDriver.OnForm("DGenEditForm", f =>
            {
                Leave(f, "AGGPTZIP", "123");
                Control cancel = ((DGenEditForm)f).GenEditControl.CancelButton;
                System.Reflection.MethodInfo wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                wndProc.Invoke(cancel, new object[] { Message.Create(cancel.Handle, 0x0201, (IntPtr)1, IntPtr.Zero) }); // WM_LBUTTONDOWN
                wndProc.Invoke(cancel, new object[] { Message.Create(cancel.Handle, 0x0202, IntPtr.Zero, IntPtr.Zero) }); // WM_LBUTTONUP
                Console.Write("CLICKED " + f.DialogResult);
                if (f.DialogResult == DialogResult.None)
                    ((IButtonControl)cancel).PerformClick();
            });
            ClickButton(section, "Edit");
            Console.WriteLine(" lock free=" + LockFree(dfn));
        }

        // ---------------------------------------------------------------- playing the user

        private static string RunScenario(string scenario)
        {
            return StartTests.RunScenario("SectionEditTests." + scenario);
        }

        /// <summary>
        /// Opens and shows the section (Alt+letter), clicks its Edit button and plays the form that
        /// opens, then clicks (focuses) the form's Save or the named button; returns the section.
        /// </summary>
        private static Control Edit(int dfn, string letter, string key, string type, Action<Form> play, string button = "ApplyButton")
        {
            Control section = ShowSection(dfn, letter, key, type);
            StartDriver.OnForm("DGenEditForm", f =>
            {
                // The form paints first (the notes get their time stamp then).
                PatientViewTests.Pump(300);
                play(f);
                DGenEdit genEdit = ((DGenEditForm)f).GenEditControl;
                Button click = (Button)typeof(DGenEdit).GetProperty(button).GetValue(genEdit);
                f.ActiveControl = click;
                click.PerformClick();
            });
            ClickButton(section, "Edit");
            return section;
        }

        /// <summary>Types the text in the field and leaves it for the next control.</summary>
        private static void Leave(Form f, string name, string text)
        {
            Control field = Find(f, name);
            field.Focus();
            field.Text = text;
            f.SelectNextControl(field, true, true, true, true);
        }

        /// <summary>Prints the values the section shows, "|"-separated (captions left out).</summary>
        private static void Print(string title, Control section)
        {
            List<string> texts = new List<string>();
            PatientViewTests.CollectTexts(section, texts);
            string shown = "|";
            foreach (string text in texts)
                if (text.Length > 0 && !text.EndsWith(":") && !text.StartsWith("Shortcut"))
                    shown += text.Replace("\r", "") + "|";
            Console.WriteLine(title + " " + shown);
        }

        /// <summary>Whether another session can lock the patient now (it then lets go again).</summary>
        private static bool LockFree(int dfn)
        {
            ServerContext other = new ServerContext(MServer.Instance.SignIn("clerk", "clerk1!"));
            bool free = Convert.ToInt32(MServer.Instance.Execute(other, "OBVIVIA LOCK PATIENT^" + dfn).Rows[0]["RESULT"]) == 1;
            MServer.Instance.Execute(other, "OBVIVIA UNLOCK PATIENT^" + dfn);
            return free;
        }
    }
}

/*
 * Handles the main registration window's toolbar clicks, shortcut and key events, closing events
 * and explorer-bar clicks, routing each toolbar click by its tool key through one switch to grid,
 * print, search, help, security, report and patient-workspace actions. Grid and print actions go
 * through GetActiveugtb or GetActiveugd and do nothing when no grid is active. Open patients live
 * as DPatientViewControl children of ultraPanel1's client area, and switching patients shows the
 * matching one and hides every other child. The two new-patient flows build a DGenEditForm from
 * RPC command strings, then either open the saved DFN or send a delete command for a record left
 * behind by a cancel or an error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using System.Runtime.InteropServices;


using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinGrid;

using Infragistics.Win.Printing;
using Infragistics.Win.Misc;
using System.Security.Principal;


namespace GalvoZa.PatientReg
{	
	public partial class DPatientRegMain : System.Windows.Forms.Form
	{
    #region "Tool Events"
    /// <summary>
    /// Dispatches on e.Tool.Key, and every case returns on its own. Keys with no case fall to the
    /// default branch, which uses the tool's owner text to tell a Recent Patients entry from a
    /// report entry.
    /// </summary>
    private void utbmDiCareMain_ToolClick(object sender, ToolClickEventArgs e)
    {
      // Despite its name, sError holds the RPC command strings built below for the face sheet and
      // report list.
      string sError = string.Empty;
      DataTable dt_Report = null;
      DataView dv = null;
      DataRow dr = null;

      switch (e.Tool.Key)
      {
        case "Print":
          if (this.GetActiveugtb() != null) 
          {
            // The footer is rebuilt on each print, so it always shows the time of this print
            // rather than of an earlier one.
            this.GetActiveugtb().PrintDocument.Footer.TextLeft = "Printed On: " +
              System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString();
            this.GetActiveugtb().PrintDocument.Print();
          }
          return;

        case "Print Preview":
          if (this.GetActiveugtb() != null) 
          {
            this.GetActiveugtb().PrintUG();
          }
          return;

        case "Page Setup":
          // The four margins are set to 75 hundredths of an inch each before the dialog is shown.
          if (this.GetActiveugtb() == null) return;
          // The dialog edits the active grid's own PrintDocument, so settings chosen here carry
          // over to later Print clicks on that grid.
          pageSetupDialog1.Document = this.GetActiveugtb().PrintDocument;
          pageSetupDialog1.Document.DefaultPageSettings.Margins.Top = 75;
          pageSetupDialog1.Document.DefaultPageSettings.Margins.Left = 75;
          pageSetupDialog1.Document.DefaultPageSettings.Margins.Bottom = 75;
          pageSetupDialog1.Document.DefaultPageSettings.Margins.Right = 75;
          pageSetupDialog1.ShowDialog(this);
          return;

          //Patient lookup
        case "btnPatientSearchGo":
          try
          {
            // The search text comes from the txtPatientSearch toolbar box. An empty string is
            // refused with a prompt, and anything QuickSearch throws is shown as a warning instead
            // of leaving the handler.
            string fm = ((TextBoxTool)this.utbmDiCareMain.Tools["txtPatientSearch"]).Text;
            if (fm != "")
            {
              QuickSearch(fm, this);
            }
            else
            {
              MessageBox.Show(this, "Please enter search text, before clicking the Find button.");
            }
          }
          catch (Exception ex)
          {
            MessageBox.Show(this, ex.Message, "RPMS Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }
          return;

        case "Change RPMS Server":
          this.DocManager.mnuRPMSServer_Click();
          return;

        case "Change RPMS Division":
          this.DocManager.ChangeDivision(this);
          return;

        //Grid Functions
        case "GridSearch":
          if (this.GetActiveugtb() != null) this.GetActiveugtb().FindInUG();
          return;

        case "GridExcelExport":
          if (this.GetActiveugtb() != null) this.GetActiveugtb().ExportUG();
          return;

        case "GridPrint":
          if (this.GetActiveugtb() != null) this.GetActiveugtb().PrintUG();
          return;

        case "GridCopy":
          if (this.GetActiveugtb() != null) this.GetActiveugtb().CopySelectedRows();
          return;
          
        case "GridResetView":          
          UltraGrid ugd = this.GetActiveugd();
          Infragistics.Win.UltraWinStatusBar.UltraStatusBar usts = this.GetActiveusts();          
          if (ugd != null && usts != null)
          {
            if (ugd.Layouts.Exists("DesignTime"))
            {
              ugd.DisplayLayout.Load(ugd.Layouts["DesignTime"], PropertyCategories.All);
              iCareUtilities.UpdateStatusBarRowCounts(ugd, usts);                            
            }
          }
          return;

        case "GridRefresh":
          string sFilename = this.ultraMDIDiCareMain.ActiveTab.Key;          
          return;

        case "GridMailMerge":
          sFilename = this.ultraMDIDiCareMain.ActiveTab.Key;
          return;

        case "GridGlossary":
          sFilename = this.ultraMDIDiCareMain.ActiveTab.Key;    
          return;

          //File - Exit
        case "Exit iCare":
          // Confirmation is asked only when at least one panel or patient view is open. With none
          // open, the form closes at once, and closing ends in DiCareMain_FormClosed calling
          // ExitApp.
          if (DocManager.Panel_views.Count + DocManager.Patient_views.Count > 0)
          {
            DialogResult resultexit = MessageBox.Show("Are you sure you want close all open windows and exit Patient Registration?", Application.ProductName, MessageBoxButtons.OKCancel);
            if (resultexit != DialogResult.OK)
            {
              return;
            }
          }
          this.Close();
          return;

          //View - Split View
        case "Split View":
          this.SplitViewToggle();
          return;

          //File - Refresh
        case "Refresh Data":
          RefreshPatientViewSelectedTab();
          return;

        case "Refresh":
          this.RefreshView(true, true, false, true, true);
          RefreshPatientViewSelectedTab();

          return;


          //Help - About iCare
        case "About iCare":
          ShowAboutBox();
          return;

          //Patient search function
        case "Quick Patient Search":
          try
          {
            QuickSearch("", this);
          }
          catch (Exception ex)
          {
            MessageBox.Show(this, ex.Message, "RPMS Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }
          return;

          //OpenWindowList
        case "OpenWindowList":
          try
          {
            // Update repaints the form first. BeginInvoke then queues OpenSelectedWindowFromList
            // on the message loop of DPatRegMain, so the window opens after this click handler has
            // returned. The selected list item's key is what identifies the window.
            this.Update();
            string sWindowList = ((ListTool)e.Tool).SelectedItem.Key;
            DPatientRegMain.delOpenWindowFromList patientRegap = new DPatientRegMain.delOpenWindowFromList(PatientRegDocumentManager.DPatRegMain.OpenSelectedWindowFromList);
            PatientRegDocumentManager.DPatRegMain.BeginInvoke(patientRegap, sWindowList);
          }
          catch (Exception ex)
          {
            MessageBox.Show(this, ex.Message, "RPMS Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }        
          return;

        case "Patient Registration Help":
          this.DiCareMain_HelpRequested(this, null);
          return;

        // GPRA Help and GPRA Glossary both call DisplayGPRAHelp and open the same display.
        case "GPRA Help":
          iCareUtilities.DisplayGPRAHelp();
          return;

        case "GPRA Glossary":
          iCareUtilities.DisplayGPRAHelp();
          return;

        case "Diagnostic Tag Glossary":
          iCareUtilities.DisplayDxTagHelp();
          return;

        case "Reminders Glossary":
          iCareUtilities.DisplayRemindersHelp();
          return;

        case "My Measures Glossary":
          iCareUtilities.DisplayMyMeasuresHelp();
          return;

        case "Display Error Checks":
          DisplayErrorChecks();
          return;

        case "Select All":
          // Only rows that pass the current filter and are not group-by rows get selected, so rows
          // hidden by a filter stay unselected.
          if (this.GetActiveugtb() != null) this.GetActiveugtb().ultraGridBinding.Selected.Rows.AddRange(this.GetActiveugtb().ultraGridBinding.Rows.GetFilteredInNonGroupByRows());
          return;

        case "Deselect All":
          if (this.GetActiveugtb() != null) this.GetActiveugtb().ultraGridBinding.Selected.Rows.Clear();
          return;

        case "DGenEditTest":
          DGenEditForm fTest = new DGenEditForm();
          fTest.Text = "Edit Problem List";
          fTest.GenEditControl.FormEditMode = DGenEdit.FormEditModes.MultipleRecordAddEdit;
          fTest.GenEditControl.ExternalRPCText.FormType = "Problem List";
          fTest.GenEditControl.ExternalRPCText.FieldDefinitionCall = "BQI GET VFILE DISPLAY^Problem List^O";
          fTest.GenEditControl.ExternalRPCText.SaveDataCall = "BQI UPDATE PROBLEM LIST^A^117^{PBLIEN}^";
          fTest.GenEditControl.InitializeForm();
          fTest.ShowDialog();
          DataTable dtTest = fTest.GenEditControl.FormDataTable;
          return;
        
        case "User Preferences...":
          new DUserAppPrefs().ShowDialog(this);
          return;

        case "iCare User Access":
          // The user must hold the package manager key (BQIZMGR) to open the access dialog;
          // without it the option ends with an error message.
          if (!iCareUtilities.CurrentUserHasPackageManagerKey())
          {
            MessageBox.Show("In order to use this option, you must hold the iCare Package Manager security key (BQIZMGR).", 
                  "Insufficent Security Access Rights", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
          
          string sSecName = "iCare User Access Management";
          // sSecKeys and sSecKeyNames are paired by index: BQIZMGR goes with "Package Manager" and
          // BQIZCMED with "Editor".
          string [] sSecKeys = {"BQIZMGR", "BQIZCMED"};
          string [] sSecKeyNames = {"Package Manager", "Editor"};
          DUserRoles dur = new DUserRoles(sSecName, sSecKeys, sSecKeyNames, "EDIT_CANDIDATE");
          dur.ShowDialog();
          // Menu items are re-evaluated after the dialog closes, so any change to the current
          // user's keys shows up in the menus at once.
          RefreshAvailableMenuItemsBasedonUserAccess();
          return;

        case "Notifications":
          // One notifications window: an open one comes forward.
          foreach (Form frmOpen in Application.OpenForms)
            if (frmOpen is DNotifications) { frmOpen.Activate(); return; }
          new DNotifications().Show();
          return;

        case "View Patient Registration Log":
          // Shows the in-memory DebugLogText read-only in a modal text window titled after this
          // form.
          DTextView dtw = new DTextView(this.Text + " - Patient Registration Application Log",
            PatientRegDocumentManager.Current.DebugLogText, false);
          dtw.ShowDialog(this);
          return;

        case "Test Choice Dialog":
          // Builds a four-row IEN/TEXT table, with IEN values "1" to "4", to feed DChoiceDlg. A
          // message appears only when the dialog returns OK and its Result string is not empty.
          DataTable dt_Choice = new DataTable();
          dt_Choice.Columns.Add("IEN");
          dt_Choice.Columns.Add("TEXT");
          dt_Choice.AcceptChanges();

          DataRow drChoice = dt_Choice.NewRow();
          drChoice["IEN"] = "1";
          drChoice["TEXT"] = "Item #1";
          dt_Choice.Rows.Add(drChoice);

          drChoice = dt_Choice.NewRow();
          drChoice["IEN"] = "2";
          drChoice["TEXT"] = "Item #2";
          dt_Choice.Rows.Add(drChoice);

          drChoice = dt_Choice.NewRow();
          drChoice["IEN"] = "3";
          drChoice["TEXT"] = "Item #3";
          dt_Choice.Rows.Add(drChoice);

          drChoice = dt_Choice.NewRow();
          drChoice["IEN"] = "4";
          drChoice["TEXT"] = "Item #4";
          dt_Choice.Rows.Add(drChoice);

          dt_Choice.AcceptChanges();

          DChoiceDlg dcd = new DChoiceDlg("Test Choice Dialog", "Choices", "Please select at least one item:", dt_Choice, false);
          if (dcd.ShowDialog() == DialogResult.OK)
          {
            if (dcd.Result.Length > 0)
              MessageBox.Show("You chose " + dcd.Result);}
          return;

        case "ButtonTool2":          
          addNewPatient();
          return;
          // Button Tools and Popup Buttons on Quick Access Toolbar

        case "Face Sheet":
          //If there is only one patient window open, get the DFN of the patient, otherwise get a Patient ID
          string sDFN = "";
          // Every child of the panel is checked, so when more than one patient view is visible,
          // the last visible one in the Controls order supplies the DFN.
          foreach (Control uc in ((Control)this.ultraPanel1.ClientArea).Controls)
          {
            if (uc.GetType() == typeof(DPatientViewControl))
            {
              if (uc.Visible)
              {
                sDFN = ((DPatientViewControl)uc).Patient.DFN.ToString();
              }
            }
          }
          if (sDFN == string.Empty)
          {
            MessageBox.Show(this, "Face Sheet Report requires an open patient record.");
            return;
          }

          sError = "AGG PATIENT FACE SHEET";
          // For a DFN of 123, the command sent is "AGG PATIENT FACE SHEET^123" and its result goes
          // into a table named tmp_Report.
          sError = sError + "^" + sDFN;
          dt_Report = this.DocManager.RPMSDataTable(sError, "tmp_Report");

          DataRow drReport = null;
          if (dt_Report.Rows.Count > 0)
          {
            drReport = dt_Report.Rows[0];

            string sRHI_MSG = drReport["RHI_MSG"].ToString();
            string sWARN_TEXT = drReport["WARN_TEXT"].ToString();
            string sREPORT_TEXT = drReport["REPORT_TEXT"].ToString();
            // The user name is split on commas. For a name of the form LAST,FIRST, sMI is the
            // first letter of LAST and sPatRegName the first letter of FIRST, so sPatRegName + sMI
            // gives FIRST's initial followed by LAST's initial. A name with no comma has no second
            // part for sNow[1].
            string[] sNow = PatientRegDocumentManager.Current.RemoteSession.User.Name.Split(',');
            string sMI = sNow[0].Substring(0, 1);
            string sPatRegName = sNow[1].Substring(0, 1);
            // When RHI_MSG has text, it is shown as a Yes/No question first. On No nothing is
            // displayed; on Yes, the warning (if any) is shown, then the report or a "{No Data
            // Available}" window.
            if (sRHI_MSG.Trim().Length > 0)
            {
              if (MessageBox.Show(drReport["RHI_MSG"].ToString() + " Would you like to view them now?", drReport["RHI_MSG"].ToString(),
              MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
              {

                if (sWARN_TEXT.Trim().Length > 0)
                {
                  DTextView dtwWarning = new DTextView("Face Sheet - Warning", drReport["WARN_TEXT"].ToString(), false, sPatRegName + sMI);
                  dtwWarning.Height = dtwWarning.Height + 200;
                  dtwWarning.ShowDialog();
                }
                if (sREPORT_TEXT.Trim().Length > 0)
                {
                  DTextView dtvw = new DTextView("Face Sheet", drReport["REPORT_TEXT"].ToString(), false, sPatRegName + sMI);
                  dtvw.Height = dtvw.Height + 200;
                  dtvw.ShowDialog();
                }
                else
                {
                  DTextView dtvw = new DTextView("Face Sheet", "{No Data Available}", false);
                  dtvw.ShowDialog();
                }
              }
            }
            else
            {

              // With no RHI_MSG, the warning and the report are shown without asking. An empty
              // REPORT_TEXT still opens a "{No Data Available}" window.
              if (sWARN_TEXT.Trim().Length > 0)
              {
                if (sWARN_TEXT.Trim().Length > 0)
                {
                  DTextView dtwWarning = new DTextView("Face Sheet - Warning", drReport["WARN_TEXT"].ToString(), false, sPatRegName + sMI);
                  dtwWarning.Height = dtwWarning.Height + 200;
                  dtwWarning.ShowDialog();
                }
              }
              if (sREPORT_TEXT.Trim().Length > 0)
              {
                DTextView dtvw = new DTextView("Face Sheet", drReport["REPORT_TEXT"].ToString(), false, sPatRegName + sMI);
                dtvw.Height = dtvw.Height + 200;
                dtvw.ShowDialog();
              }
              else
              {
                DTextView dtvw = new DTextView("Face Sheet", "{No Data Available}", false);
                dtvw.ShowDialog();
              }
            }
          }
          else
          {
            // An empty result table also shows the "{No Data Available}" window, so the user
            // always gets a response.
            DTextView dtvw = new DTextView("Face Sheet", "{No Data Available}", false);
            dtvw.ShowDialog();
          }
          return;

        case "Close Patient":
          // The explorer-bar item key must be a numeric DFN string, because it goes through
          // Convert.ToInt32. The item is removed from the "Patient Workspace" group and its
          // patient from Patient_views, and the "PAT"-prefixed key is dropped from the open-window
          // list.
          Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem eBarItem = this.ultraExplorerBar1.ActiveItem;
          if (eBarItem != null)
          {
            string sItemKey = eBarItem.Key.ToString();
            this.ultraExplorerBar1.Groups["Patient Workspace"].Items.Remove(eBarItem);
            DPatientViewControl patView = PatientRegDocumentManager.Current.GetPatientViewByDFN(Convert.ToInt32(sItemKey));
            if (patView != null)
          {
              PatientRegDocumentManager.Current.Patient_views.Remove(patView.Patient);
          }
            PatientRegDocumentManager.Current.RemoveFromOpenList("PAT" + sItemKey);
          }
          
          return;


        case "ButtonTool1": 
          createMiniReg();
          return;


          //Dynamic reports 
          default:          
            // The owner's ToString text is matched literally, so this branch only works while the
            // Recent Patients popup renders as "[Recent Patients] - PopupMenuTool".
            string sValue = e.Tool.Owner.ToString();

            switch (sValue)
            {              
            case "[Recent Patients] - PopupMenuTool":
              
              bool bSkipIt = false;

              // The first two characters of the tool key are dropped and the rest is parsed as the
              // DFN. A key whose text after those two characters is 4521 gives DFN 4521.
              int idfnMenu = Convert.ToInt32(e.Tool.Key.Substring(2));
                            
              // The matching patient view is shown, brought to the front and docked to fill. Every
              // other child, patient view or not, is hidden. bSkipIt records whether a view was
              // already open.
              foreach (Control uc in ((Control)this.ultraPanel1.ClientArea).Controls)
              {
                if (uc.GetType() == typeof(DPatientViewControl))
                {
                  int iDFN = ((DPatientViewControl)uc).Patient.DFN;
                  if (iDFN.ToString() == idfnMenu.ToString())
                  {
                    uc.Visible = true;
                    uc.BringToFront();
                    uc.Dock = DockStyle.Fill;
                    bSkipIt = true;
                    PatientRegDocumentManager.DPatRegMain.SetPatientMenuFocus(idfnMenu.ToString());
                  }
                  else
                  {
                    uc.Visible = false;
                  }
                }
                else
                  uc.Visible = false;
              }
                            
              if (!bSkipIt)
              {
                // When no open view matched, OpenPatient loads the patient instead.
                OpenPatient(idfnMenu);              
              }
              return;
              
            default:
              break;
            }
            

            //else Report Item from catacomb                                                        
            string sReportName = ((Infragistics.Shared.KeyedSubObjectBase)e.Tool).Key.ToString();
            sError = "AGG REPORT LIST^";
            
            // An existing tmp_ReportTypes table is dropped from m_dsPatRegMain before the report
            // list is fetched again under that same table name.
            if (this.m_dsPatRegMain.Tables.IndexOf("tmp_ReportTypes") != -1)
            this.m_dsPatRegMain.Tables.Remove("tmp_ReportTypes");
            dt_Report = this.DocManager.RPMSDataTable(sError, "tmp_ReportTypes");
            dv = dt_Report.DefaultView;
            // Single quotes are doubled for the filter expression. A report name A'B becomes
            // REPORT_NAME = 'A''B'.
            dv.RowFilter = "REPORT_NAME = '" + sReportName.Replace("'", "''") + "'";
            // The report is displayed only for exactly one match. Zero matches, or duplicate
            // names, do nothing.
            if (dv.Count == 1)
            {
              dr = dv.ToTable().Rows[0];
              this.DisplayReport(dr);
            }            
            return;          
      } //switch        
    }

    /// <summary>
    /// Shows the "New Patient" edit form with a DRegisterPatient layout. When the form is saved, it
    /// opens the new patient, first showing the veteran form if the veteran box was checked. When
    /// the form is cancelled or throws, it sends AGG PATIENT DELETE for any DFN the form already
    /// holds. Errors from any step are reported in a message box rather than thrown.
    /// </summary>
    private void addNewPatient()
    {      
      try
      {
        //Add Patient to list by following reg button
        DGenEditForm f = new DGenEditForm();
        f.Text = "New Patient Registration";
        f.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
        f.GenEditControl.ExternalRPCText.FormType = "New Patient";
        f.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^New Patient^C";
        f.GenEditControl.ExternalRPCText.LoadDatatoEditCall = "AGG BUILD WINDOW DISPLAY^New Patient^";
        f.GenEditControl.ExternalRPCText.SaveDataCall = "AGG ADD NEW PATIENT^New Patient^{DFN}";
        DRegisterPatient drp = new DRegisterPatient(DocManager);
        f.GenEditControl.LayoutControl = drp;
        f.GenEditControl.InitializeForm();
        // The Apply button is disabled and hidden after InitializeForm, which overrides whatever
        // state initialization left it in.
        f.GenEditControl.ApplyButton.Enabled = false;
        f.GenEditControl.ApplyButton.Visible = false;

        DialogResult result = DialogResult.None;
        string sNewDFN;
        DataTable dtDelete;
        try
        {
          result = f.ShowDialog();
        }
        catch (Exception)
        {
          MessageBox.Show("An error was encountered while creating a new patient.");
          // A DFN in the form's DFN control means a record was already created before the failure,
          // so a delete command such as "AGG PATIENT DELETE^123" is sent for it.
          sNewDFN = f.GenEditControl.GetControlValue(f.GenEditControl.GetControl("DFN"));
          if (sNewDFN != "")
          {
            dtDelete = PatientRegDocumentManager.Current.RPMSDataTable("AGG PATIENT DELETE^" + sNewDFN, "Del Result");
            // The delete counts as successful only when the reply has exactly one row whose RESULT
            // is "1"; anything else leads to a message to contact the help desk.
            if (dtDelete.Rows.Count != 1 || iCareUtilities.RowToValStr(dtDelete.Rows[0], "RESULT") != "1")
            {
              MessageBox.Show("A problem was encountered while attempting to remove the patient record that was created before the add was cancelled.  Please contact the help desk with this information.");
            }
          }
          return;
        }

        if (result != DialogResult.Cancel)
        {
          int DFN = 0;
          try
          {
            // LastSaveResult's first row must hold the DFN as a boxed int, because the cast
            // unboxes it directly. An empty result or another type throws, and the catch below
            // reports it.
            DFN = (int)f.GenEditControl.LastSaveResult.Rows[0]["DFN"];
            CheckBox chkVeteran = (CheckBox)f.GenEditControl.GetControl("AGGPTVET");
            TextBox txtLastName = (TextBox)f.GenEditControl.GetControl("AGGPTLNM");
            TextBox txtFirstName = (TextBox)f.GenEditControl.GetControl("AGGPTFNM");
            string sPatientName = txtLastName.Text + "," + txtFirstName.Text;
            if (chkVeteran != null && chkVeteran.Checked)
            {
              // The veteran form is shown only while a lock on the new patient is held. The
              // finally block releases the lock only if it was obtained, even when the veteran
              // form throws.
              bool bLocked = PatientRegDocumentManager.Current.AttemptPatientLock(DFN.ToString());
              try
              {
                if (bLocked)
                {
                  DGenEditForm fVeteran = new DGenEditForm();
                  fVeteran.Text = "Veteran Information " + sPatientName;
                  fVeteran.GenEditControl.Patient = f.GenEditControl.Patient;
                  fVeteran.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
                  fVeteran.GenEditControl.ExternalRPCText.FormType = "Veteran";
                  fVeteran.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Veteran^C";
                  // For DFN 123, the load call becomes "AGG BUILD WINDOW DISPLAY^Veteran^123" and
                  // the save call "AGG UPDATE PATIENT^Veteran^123".
                  fVeteran.GenEditControl.ExternalRPCText.LoadDatatoEditCall = "AGG BUILD WINDOW DISPLAY^Veteran^" + DFN.ToString();
                  fVeteran.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE PATIENT^Veteran^" + DFN.ToString();
                  DVeteranInformationEdit dvie = new DVeteranInformationEdit();
                  fVeteran.GenEditControl.LayoutControl = dvie;
                  fVeteran.GenEditControl.InitializeForm();
                  f.Text = "Veteran Information ";
                  fVeteran.ShowDialog();
                }
              }
              finally
              {
                if (bLocked)
                {
                  PatientRegDocumentManager.Current.AttemptPatientUnLock(DFN.ToString());
                }
              }
            }
            // The new patient is opened whether or not the veteran step ran or the lock was
            // obtained.
            OpenPatient(DFN);
          }
          catch (Exception ex)
          {
            MessageBox.Show(ex.Message);
          }
        }
        else
        {
          // On Cancel, any DFN already in the form is deleted using the same RESULT check as the
          // error path above.
          sNewDFN = f.GenEditControl.GetControlValue(f.GenEditControl.GetControl("DFN"));
          if (sNewDFN != "")
          {
            dtDelete = PatientRegDocumentManager.Current.RPMSDataTable("AGG PATIENT DELETE^" + sNewDFN, "Del Result");
            if (dtDelete.Rows.Count != 1 || iCareUtilities.RowToValStr(dtDelete.Rows[0], "RESULT") != "1")
            {
              MessageBox.Show("A problem was encountered while attempting to remove the patient record that was created before the add was cancelled.  Please contact the help desk with this information.");
            }
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show("Add New Patient: " + ex.Message, "Error");
      }
    }
    /// <summary>
    /// Does the same as addNewPatient with the "Mini Registration" window definitions and a
    /// DMiniRegistration layout, but skips the veteran step. Unlike addNewPatient, it has no outer
    /// catch, so an exception while the form is being built reaches the caller.
    /// </summary>
    private void createMiniReg()
    {
      //Add Patient to list by following reg button
      DGenEditForm f = new DGenEditForm();
      f.Text = "New Patient Mini Registration";
      f.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
      f.GenEditControl.ApplyButton.Enabled = false;
      f.GenEditControl.ApplyButton.Visible = false;
      f.GenEditControl.ExternalRPCText.FormType = "Mini Registration";
      f.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Mini Registration^C";
      f.GenEditControl.ExternalRPCText.LoadDatatoEditCall = "AGG BUILD WINDOW DISPLAY^Mini Registration^";
      f.GenEditControl.ExternalRPCText.SaveDataCall = "AGG ADD NEW PATIENT^Mini Registration^{DFN}";
      DMiniRegistration dmr = new DMiniRegistration(DocManager);
      f.GenEditControl.LayoutControl = dmr;
      f.GenEditControl.InitializeForm();
      f.GenEditControl.ApplyButton.Enabled = false;
      f.GenEditControl.ApplyButton.Visible = false;

      DialogResult result = DialogResult.None;
      string sNewDFN;
      DataTable dtDelete;
      try
      {
        result = f.ShowDialog();
      }
      catch (Exception)
      {
        MessageBox.Show("An error was encountered while creating a new patient.");
        sNewDFN = f.GenEditControl.GetControlValue(f.GenEditControl.GetControl("DFN"));
        if (sNewDFN != "")
        {
          dtDelete = PatientRegDocumentManager.Current.RPMSDataTable("AGG PATIENT DELETE^" + sNewDFN, "Del Result");
          if (dtDelete.Rows.Count != 1 || iCareUtilities.RowToValStr(dtDelete.Rows[0], "RESULT") != "1")
          {
            MessageBox.Show("A problem was encountered while attempting to remove the patient record that was created before the add was cancelled.  Please contact the help desk with this information.");
          }
        }
        return;
      }

      if (result != DialogResult.Cancel)
      {
        int DFN = 0;
        try
        {
          // The saved DFN is unboxed from LastSaveResult's first row and opened. A failure here is
          // shown as a message and no patient opens.
          DFN = (int)f.GenEditControl.LastSaveResult.Rows[0]["DFN"];
          OpenPatient(DFN);
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message);
        }
      }
      else
      {
        sNewDFN = f.GenEditControl.GetControlValue(f.GenEditControl.GetControl("DFN"));
        if (sNewDFN != "")
        {
          dtDelete = PatientRegDocumentManager.Current.RPMSDataTable("AGG PATIENT DELETE^" + sNewDFN, "Del Result");
          if (dtDelete.Rows.Count != 1 || iCareUtilities.RowToValStr(dtDelete.Rows[0], "RESULT") != "1")
          {
            MessageBox.Show("A problem was encountered while attempting to remove the patient record that was created before the add was cancelled.  Please contact the help desk with this information.");
          }
        }
      }
    }

    /// <summary>
    /// Enter (character 13) in the patientLookup1 box runs the same search as the Find button.
    /// Handled is set in finally, so the key is consumed even when QuickSearch throws; the
    /// exception itself is not caught here.
    /// </summary>
    private void utbmDiCareMain_ToolKeyPress(object sender, ToolKeyPressEventArgs e)
    {
      if (e.Tool.Key == "patientLookup1")
      {
        if (e.KeyChar == 13)
        {
          try
          {
            string fm = ((TextBoxTool)this.utbmDiCareMain.Tools["patientLookup1"]).Text;
            if (fm != "")
            {
              QuickSearch(fm, this);
            }
            else
            {
              MessageBox.Show(this, "Please enter search text, before clicking the Find button.");
            }
          }
          finally
          {
            e.Handled = true;
          }
        }
      }
    }
    #endregion "Tool Events"

    #region "Form and Control Events"    

    private void DiCareMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		private void DiCareMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{

      PatientRegDocumentManager.Current.ExitApp();
		}

    /// <summary>
    /// Cancels the toolbar's Del shortcut while txtPatientSearch is being edited, so pressing
    /// Delete edits the search text instead of firing the shortcut's tool. Any exception while
    /// checking is ignored.
    /// </summary>
    private void utbmDiCareMain_BeforeShortcutKeyProcessed(object sender, BeforeShortcutKeyProcessedEventArgs e)
    {
      try
      {
        if (e.Tool.ShortcutResolved == Shortcut.Del)
        {
          if (((TextBoxTool)PatientRegDocumentManager.DPatRegMain.utbmDiCareMain.Tools["txtPatientSearch"]).IsInEditMode)
          {
            e.Cancel = true;
          }
        }
      }
      catch { }
    }

    private void DiCareMain_KeyPress(object sender, KeyPressEventArgs e)
    {
      char c = e.KeyChar;
    }
		
		private void ultraMDIDiCareMain_TabDisplayed(object sender, Infragistics.Win.UltraWinTabbedMdi.MdiTabEventArgs e)
		{
		}
		/// <summary>
		/// hlpevent is not read, which is why the Patient Registration Help tool passes null for
		/// it.
		/// </summary>
		private void DiCareMain_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowHelp(this, hlpPrvDPatRegMain.HelpNamespace);
    }

   
    private void ultraGroupBox3_Click(object sender, EventArgs e)
    {

    }

    private void ultraExplorerBar1_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
    {
      // For Patient Workspace items, the view whose DFN string equals the item key is shown,
      // brought to the front and docked to fill, and its first child control becomes the active
      // control. Every other panel child is hidden.
      if (e.Item.Group.Text == "Patient Workspace")
      {

        foreach (Control uc in ((Control)this.ultraPanel1.ClientArea).Controls)
        {
          if (uc.GetType() == typeof(DPatientViewControl))
          {
            if (((DPatientViewControl)uc).Patient.DFN.ToString() ==  e.Item.Key.ToString())
            {
              uc.Visible = true;
              uc.BringToFront();
              uc.Dock = DockStyle.Fill;
              DPatientViewControl tempDPV = (DPatientViewControl)uc;
              tempDPV.ActiveControl = tempDPV.Controls[0];
            }
            else
            {
              uc.Visible = false;              
            }
          }
          else
            uc.Visible = false;
        }
      }

      // Clicking any item in the Home group starts the new-patient form.
      if (e.Item.Group.Text == "Home")
      {
        this.addNewPatient();
      }
            
    }
    #endregion

  }
}

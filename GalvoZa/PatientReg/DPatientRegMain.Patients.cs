/*
 * Handles the patient side of the main registration window: opening, focusing and closing patient
 * records, quick search, keyboard shortcuts, view refresh and the about box. Each open patient is
 * a DPatientViewControl docked in ultraPanel1's client area and an item in the "Patient Workspace"
 * explorer group whose key is the patient's DFN as a string. All the OpenPatient overloads lead to
 * the four-argument version. That version builds the view, shows it while hiding the other
 * controls in the panel, adds the explorer item and records the patient in the recent list.
 * RemovePatient and SetPatientMenuFocus find the explorer item again by that same DFN key, so the
 * key format must stay the same across these methods.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.IsolatedStorage;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.DataSource;
using System.Deployment.Application;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinExplorerBar;

using GalvoZa.PatientReg;

namespace GalvoZa.PatientReg
{
    public partial class DPatientRegMain : Form
    {
        /// <summary>
        /// Builds and shows a version message from two server tables, "Version Info" and "AG
        /// Version Info". Each must return exactly one row. Zero rows, several rows or an exception
        /// all show an error box and fill the affected fields with "{Not Available}", so the about
        /// box still appears even when the server can't be reached.
        /// </summary>
        public void ShowAboutBox()
        {
            DataTable tblVersionInfo = null;
            DataRow row = null;
            string strRPMSVersion = null;
            string strGUITest = null;
            string strRPMSTest = null;
            string strPatchLast = null;
            string strMessage = "";

            try
            {
                tblVersionInfo = iCareUtilities.RPMSGetGlobalTable("Version Info", false);
                // Requires exactly one row; an empty table is handled the same way as a failed
                // call.
                if (tblVersionInfo.Rows.Count == 1)
                {
                    row = tblVersionInfo.Rows[0];
                    strRPMSVersion = iCareUtilities.RowToValStr(row, "MAJ_VER");
                    strGUITest = iCareUtilities.RowToValStr(row, "GUI_TEST_VERSION");
                    strRPMSTest = iCareUtilities.RowToValStr(row, "RPMS_TEST_VERSION");
                    strPatchLast = iCareUtilities.RowToValStr(row, "PATCH_LAST");
                    strPatchLast = "";
                }
                else
                {
                    MessageBox.Show("Unable to retrieve version information from the server.");
                    strRPMSVersion = "{Not Available}";
                    strGUITest = "{Not Available}";
                    strRPMSTest = "{Not Available}";
                    strPatchLast = "{Not Available}";
                }
            }
            catch
            {
                MessageBox.Show("Unable to retrieve version information from the server.");
                strRPMSVersion = "{Not Available}";
                strGUITest = "{Not Available}";
                strRPMSTest = "{Not Available}";
                strPatchLast = "{Not Available}";
            }

            string strPRMajVer;
            string strPRPatchLast;
            try
            {
                // Second lookup, handled separately, so a failure here doesn't discard the values
                // already read from "Version Info".
                tblVersionInfo = iCareUtilities.RPMSGetGlobalTable("AG Version Info", false);
                if (tblVersionInfo.Rows.Count == 1)
                {
                    row = tblVersionInfo.Rows[0];
                    strPRMajVer = iCareUtilities.RowToValStr(row, "MAJ_VER");
                    strPRPatchLast = iCareUtilities.RowToValStr(row, "PATCH_LAST");
                }
                else
                {
                    MessageBox.Show("Unable to retrieve patient registration version information from the server.");
                    strPRMajVer = "{Not Available}";
                    strPRPatchLast = "{Not Available}";
                }
            }
            catch
            {
                MessageBox.Show("Unable to retrieve patient registration version information from the server.");
                strPRMajVer = "{Not Available}";
                strPRPatchLast = "{Not Available}";
            }

            // The GUI version comes from the running assembly's ProductVersion, not from the
            // server.
            strMessage = "RPMS Patient Registration GUI Version " + System.Windows.Forms.Application.ProductVersion;

            // The patch text is added only when strPatchLast is non-empty. After a successful read
            // it was set to "" above, so this branch is reached only with "{Not Available}" from a
            // failed lookup.
            if (strPatchLast != "")
            {
                strMessage = strMessage + "\nRPMS Server Patient Registration Installation Version " + strRPMSVersion + " Patch " + strPatchLast;
            }
            else
            {
                strMessage = strMessage + "\nRPMS Server Patient Registration Installation Version " + strRPMSVersion;
            }


            strMessage = strMessage + "\n\nRunning on MS .NET Framework CLR Version 2.0";

            strMessage = strMessage + "\nAdditional UI Tools: Infragistics NetAdvantage 2009 vol 1 (Version 9.1 Build 2085)";

            MessageBox.Show(strMessage, "RPMS Patient Registration GUI", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

            return;
        }

        /// <summary>
        /// Closes a patient's presence in the main window, in three steps. It removes the explorer
        /// item keyed by strDFN if one exists, drops the patient's view from Patient_views, and
        /// removes the open-list entry "PAT" + strDFN (for DFN "1234" that key is "PAT1234").
        /// Convert.ToInt32 throws FormatException if strDFN is not numeric, and that happens after
        /// the explorer item has already been removed.
        /// </summary>
        public void RemovePatient(string strDFN)
        {
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem objItem;

            // Exists is checked first, so closing a patient that has no menu item is not an error.
            if (ultraExplorerBar1.Groups["Patient Workspace"].Items.Exists(strDFN))
            {
                objItem = ultraExplorerBar1.Groups["Patient Workspace"].Items[strDFN];
                ultraExplorerBar1.Groups["Patient Workspace"].Items.Remove(objItem);
            }

            DPatientViewControl tmp = PatientRegDocumentManager.Current.GetPatientViewByDFN(Convert.ToInt32(strDFN));
            if (tmp != null)
            {
                PatientRegDocumentManager.Current.Patient_views.Remove(tmp.Patient);
            }

            PatientRegDocumentManager.Current.RemoveFromOpenList("PAT" + strDFN);
        }

        /// <summary>
        /// Activates the patient's explorer item and gives the bar focus, so the highlighted entry
        /// matches the displayed view. It does nothing when no item has that DFN key.
        /// </summary>
        public void SetPatientMenuFocus(string strDFN)
        {
            if (ultraExplorerBar1.Groups["Patient Workspace"].Items.Exists(strDFN))
            {
                ultraExplorerBar1.Groups["Patient Workspace"].Items[strDFN.ToString()].Active = true;
                ultraExplorerBar1.Focus();
            }
        }

        /// <summary>
        /// Opens a patient picker seeded with strSearchText and processes each DFN the user
        /// selects. Patients that are not open pass a sensitive-patient check and then go to
        /// OpenPatient. Patients that are already open are brought to the front instead of being
        /// loaded again.
        /// </summary>
        public void QuickSearch(string strSearchText, Form frmCalling)
        {
            String strPatDFN;

            // Searches containing "^" are rejected before any dialog is created, so nothing needs
            // disposing on this path.
            if (strSearchText.Contains("^"))
            {
                MessageBox.Show("The \"^\" character is not allowed in the search criteria, please remove this character and try again.", "RPMS Patient Registration");
                return;
            }

            DSelectPatient frmDSelectPatient = new DSelectPatient(strSearchText, 5);
            frmDSelectPatient.Text = "Quick Patient Search";

            try
            {
                // A Cancel result returns at once, but the finally block still disposes the dialog
                // and resets the cursor.
                if (frmDSelectPatient.ShowDialog(frmCalling) == DialogResult.Cancel)
                    return;

                Cursor.Current = Cursors.WaitCursor;

                for (int i = 0; i < frmDSelectPatient.DFNs.Count; i++)
                {
                    strPatDFN = frmDSelectPatient.DFNs[i].ToString();

                    // The lookup uses DocManager rather than PatientRegDocumentManager.Current. A
                    // null result means no view exists yet for this DFN.
                    DPatientViewControl objTmpPatientView = DocManager.GetPatientViewByDFN(Convert.ToInt32(strPatDFN, 10));
                    if (objTmpPatientView == null)
                    {
                        // --- Check if patient is a sensitive patient
                        if (!iCareUtilities.SensitivePatientCheck(Convert.ToInt32(strPatDFN, 10), "", ""))
                            continue;

                        int iDFN;
                        if (Int32.TryParse(strPatDFN, out iDFN) == true)
                        {
                            OpenPatient(iDFN);
                        }
                        else
                        {
                            MessageBox.Show(this, "There was a problem opening the selected patient.  Patient ID is: " + strPatDFN, "RPMS Patient Registration",
                                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                    }
                    else
                    {
                        //Patient is already Open
                        foreach (System.Windows.Forms.Control c in ultraPanel1.ClientArea.Controls)
                        {
                            // Shows only the matching patient view, docked to fill, and hides
                            // every other control in the panel, so exactly one view is visible.
                            // The explorer item is activated by DFN key, so it is assumed to exist
                            // for any open view.
                            if (c.GetType() == typeof(DPatientViewControl))
                            {
                                if (((DPatientViewControl)(c)).Patient.DFN.ToString() == strPatDFN.ToString())
                                {
                                    c.Visible = true;
                                    c.BringToFront();
                                    c.Dock = DockStyle.Fill;
                                    ultraExplorerBar1.Groups["Patient Workspace"].Items[strPatDFN.ToString()].Active = true;
                                }
                                else
                                {
                                    c.Visible = false;
                                }
                            }
                            else
                            {
                                c.Visible = false;
                            }

                        }  //end foreach controls
                    }  //end else tmp not null
                }
            }
            finally
            {
                frmDSelectPatient.Dispose();
                Cursor.Current = Cursors.Default;
            }
        }
       
        /// <summary>
        /// Opens or focuses the patient with the given DFN. strTab picks the initial tab;
        /// strTabParam and strSubTab are passed on only when both strTab and strTabParam are
        /// non-empty. If the view is already open, it is shown and brought to front. Otherwise the
        /// number of open views is checked against intMaxOpenPatients. At the limit, the patient is
        /// added to the recent list and the method returns without opening anything.
        /// </summary>
        public void OpenPatient(int iDFN, string strTab, string strTabParam, string strSubTab)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                DPatientViewControl tmp = PatientRegDocumentManager.Current.GetPatientViewByDFN(iDFN);
                try
                {
                    if (tmp == null)
                    {
                        // At the limit (for example 5 open with a limit of 5), the record is still
                        // loaded so that its name, HRN, sex and DOB can be written to the
                        // recent-patients entry.
                        if (PatientRegDocumentManager.Current.Patient_views.Count >= intMaxOpenPatients)
                        {
                            PtDocument ptDoc = new PtDocument(iDFN);
                            ptDoc.Load(iDFN);
                            SaveRecentPatient(ptDoc.DFN.ToString(), ptDoc.PatientName + " " + ptDoc.HRN + " Sex:" + ptDoc.Gender + " DOB:" + ptDoc.DOB.ToString("MMM d, yyyy"));
                            MessageBox.Show("Patient Registration allows a maximum of " + intMaxOpenPatients + " patient records to be open at once.\n" +
                                             "Please close some of the open records before opening a new one.\n" + "This Patient has been added to the Recent Patients List.");
                            RefreshRecentPatientsMenu();
                            return;
                        }

                        PtDocument ptDocCurrent = new PtDocument(iDFN);
                        ptDocCurrent.Load(iDFN);
                        string strDOD_ = ptDocCurrent.DOD.ToString();
                        // DateTime.MinValue stands for "no date of death", so the alert appears
                        // only for a real date.
                        if (ptDocCurrent.DOD.GetType() == typeof(DateTime))
                        {
                            if (ptDocCurrent.DOD != DateTime.MinValue)
                            {
                                MessageBox.Show("**** ALERT: DATE OF DEATH ON FILE FOR THIS PATIENT!!");
                            }
                        }
                        // Chooses a constructor. An empty strTab uses the default tab. A tab with
                        // no parameter uses the tab-only form. A tab with a parameter also passes
                        // strSubTab.
                        if (strTab.Length == 0)
                            tmp = new DPatientViewControl(PatientRegDocumentManager.Current, ptDocCurrent, false);
                        else
                        {
                            if (strTabParam.Length == 0)
                                tmp = new DPatientViewControl(PatientRegDocumentManager.Current, ptDocCurrent, strTab, false);
                            else
                                tmp = new DPatientViewControl(PatientRegDocumentManager.Current, ptDocCurrent, strTab, false, strTabParam, strSubTab);
                        }

                        Cursor.Current = Cursors.WaitCursor;
                        // Demographics are refreshed before the eligibility check, because
                        // Eligible and Classification are read from the view right after this
                        // call.
                        tmp.RefreshDemographics();

                        if (tmp.Eligible.ToUpper() == "INELIGIBLE")
                        {
                            MessageBox.Show("**** ALERT\n\nPatient has been designated INELIGIBLE.\n\nPatient is classified as: " + tmp.Classification.ToUpper());
                        }

                        // A view with no patient is not added to the panel or the menu. The outer
                        // finally blocks still run and reset the cursors.
                        if (tmp.Patient == null)
                            return;

                        // The new view starts hidden and is added to the panel. The loop below
                        // then makes it the only visible control, so the hidden state avoids
                        // showing it on top of another view before that loop runs.
                        tmp.Visible = false;
                    
                        ultraPanel1.ClientArea.Controls.Add(tmp);
                        foreach (System.Windows.Forms.Control c in ultraPanel1.ClientArea.Controls)
                        {
                            if (c.GetType() == typeof(DPatientViewControl))
                            {
                                if (((DPatientViewControl)(c)).Patient.DFN.ToString() == tmp.Patient.DFN.ToString())
                                {
                                    c.Dock = DockStyle.Fill;
                                    c.BringToFront();
                                    c.Visible = true;
                                }
                                else
                                {
                                    c.Visible = false;
                                }
                            }
                            else
                            {
                                c.Visible = false;
                            }

                        }
                        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItemsCollection Items = ultraExplorerBar1.Groups["Patient Workspace"].Items;
                        // The item key is the DFN string that RemovePatient and
                        // SetPatientMenuFocus look up later. The multi-line text is why MaxLines
                        // is raised below.
                        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem nPatient = Items.Add(tmp.Patient.DFN.ToString(), tmp.Patient.PatientName + "\n" + tmp.Patient.HRN + "\nSex:" + tmp.Patient.Gender + "\nDOB:" + 
                                                                                                  tmp.Patient.DOB.ToString("MMM d, yyyy")); 

                        nPatient.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Checkbox;
                        nPatient.Settings.HotTrackBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                        nPatient.Settings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.Background;
                        nPatient.Settings.AppearancesSmall.HotTrackAppearance.BackColor = System.Drawing.Color.Transparent;
                        nPatient.Settings.AppearancesLarge.HotTrackAppearance.BackColor = System.Drawing.Color.Transparent;
                        nPatient.Settings.AppearancesSmall.HotTrackAppearance.BackColor2 = System.Drawing.Color.Transparent;
                        nPatient.Settings.AppearancesLarge.HotTrackAppearance.BackColor2 = System.Drawing.Color.Transparent;
                        nPatient.Settings.AppearancesSmall.ActiveAppearance.BackColor = System.Drawing.Color.White;
                        nPatient.Settings.AppearancesSmall.ActiveAppearance.BackColor2 = System.Drawing.Color.LightBlue;
                        nPatient.Settings.AppearancesSmall.ActiveAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        nPatient.Settings.AppearancesSmall.ActiveAppearance.BorderColor = System.Drawing.Color.Black;
                        nPatient.Settings.AppearancesSmall.ActiveAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
                        nPatient.Settings.MaxLines = 15;
                        nPatient.Settings.AppearancesSmall.Appearance.FontData.SizeInPoints = 8;
                        nPatient.Checked = true;
                        nPatient.Active = true;

                        // The recent-list text uses the same layout as the limit branch above,
                        // with spaces in place of line breaks.
                        SaveRecentPatient(tmp.Patient.DFN.ToString(), tmp.Patient.PatientName + " " + tmp.Patient.HRN + " Sex:" + tmp.Patient.Gender + " DOB:" + tmp.Patient.DOB.ToString("MMM d, yyyy"));
                        RefreshRecentPatientsMenu();
                    }
                    else
                    {
                        tmp.Cursor = Cursors.WaitCursor;
                        tmp.Show();
                        tmp.BringToFront();
                    }
                    // Runs for both new and already-open views, so the explorer selection always
                    // follows the view being shown.
                    PatientRegDocumentManager.DPatRegMain.SetPatientMenuFocus(tmp.Patient.DFN.ToString());
                } //end try
                finally
                {
                    if (tmp != null)
                    {
                        tmp.BringToFront();
                        // Gives focus to the view's first child control. This assumes the view has
                        // at least one child control, because Controls[0] throws if it is empty.
                        tmp.ActiveControl = tmp.Controls[0];
                        tmp.Cursor = Cursors.Default;
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }                       
        }

        /// <summary>
        /// Refreshes the selected tab of each visible patient view in the panel. Hidden views are
        /// left alone.
        /// </summary>
        private void RefreshPatientViewSelectedTab()
        {
            foreach (System.Windows.Forms.Control c in ultraPanel1.ClientArea.Controls)
            {
                if (c.GetType() == typeof(DPatientViewControl))
                {
                    if (c.Visible == true)
                    {
                        DPatientViewControl d = (DPatientViewControl)c;
                        d.RefreshSelectedTab();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true for the 13 letters S, A, C, F, B, N, R, V, U, D, L, O and I. The check
        /// ignores case because of ToUpper, so "s" and "S" give the same result.
        /// </summary>
        private bool isPatientShortcutKey(string keycode)
        {
            switch (keycode.ToUpper())
            {
                case "S": return true;
                case "A": return true;
                case "C": return true;
                case "F": return true;
                case "B": return true;
                case "N": return true;
                case "R": return true;
                case "V": return true;
                case "U": return true;
                case "D": return true;
                case "L": return true;
                case "O": return true;
                case "I": return true;
                default: return false;
            }
        }
        
        /// <summary>
        /// Intercepts keys before the focused control sees them. Return in the patient search box
        /// runs the search. Alt combinations are offered to patient views as tab shortcuts.
        /// Everything else goes to the base handler. Returning true marks the key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (patientLookup1.utePatientSearch.Focused)
            {
                if (keyData == Keys.Return)
                {
                    patientLookup1.btnPatientSearch_Click(patientLookup1, new EventArgs());
                    return true;
                }
            }
            else
            {
                // This branch handles only key combinations that include Alt; other keys skip the
                // patient views and fall through to the base handler.
                if ((keyData & Keys.Alt) == Keys.Alt)
                {
                    foreach (System.Windows.Forms.Control c in ultraPanel1.ClientArea.Controls)
                    {
                        if (c.GetType() == typeof(DPatientViewControl))
                        {
                            DPatientViewControl objPatientView = (DPatientViewControl)(c);
                            if (objPatientView.ActiveControl != null)
                            {
                                // A Keys flags value turns into text like "S, Alt". Splitting on
                                // ',' and taking the first part gives the letter, so Alt+S yields
                                // "S". A bare Alt press gives "Menu, Alt", which yields "Menu" and
                                // is not a shortcut.
                                string key = keyData.ToString();
                                string[] keys = key.Split(new char[] { ',' });
                                string keyValue = "";
                                if (keys.Length > 0)
                                {
                                    keyValue = keys[0];
                                }

                                if ((keyData & Keys.Alt) == Keys.Alt && isPatientShortcutKey(keyValue))
                                {
                                    // The main toolbar manager is disabled while a patient
                                    // shortcut is routed, so the same Alt letter isn't also taken
                                    // as a toolbar or menu accelerator. It is re-enabled on the
                                    // handled paths below.
                                    utbmDiCareMain.Enabled = false;
                                }

                                string strtmpvalue = objPatientView.ActiveControl.Name.ToString();
                                switch(strtmpvalue.ToUpper())
                                {
                                    case "INSURANCE":
                                        DAltResourcesDetail objIns = (DAltResourcesDetail)objPatientView.getChildControl((long)DPatientViewControl.eTabs.Insurance, "Insurance", "DAltResourcesDetail");
                                        if (objIns != null)
                                        {
                                            // On the Insurance tab, shortcuts are passed to the
                                            // view only when the insurance search text box doesn't
                                            // have focus. Otherwise the loop goes on, so Alt
                                            // letters can still be handled normally while typing
                                            // there.
                                            if (objIns.txtInsuranceSearchText.Focused == false && isPatientShortcutKey(keyValue))
                                            {
                                                objPatientView.processKey(keyValue, "");
                                                utbmDiCareMain.Enabled = true;
                                                return true;
                                            }
                                        }
                                        break;
                                    default:
                                        // On other active controls, only recognised shortcut
                                        // letters are handled. The view gets focus before
                                        // processKey so the tab change happens inside it.
                                        if (!isPatientShortcutKey(keyValue))
                                            break;
                                        objPatientView.Focus();
                                        objPatientView.processKey(keyValue, "");
                                        utbmDiCareMain.Enabled = true;
                                        return true;
                                }
                            }
                        }
                    }  //end foreach controls
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }

            utbmDiCareMain.Enabled = true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void DPatientRegMain_KeyDown(object sender, KeyEventArgs e)
        {
            
        }
        
        /// <summary>
        /// Convenience overload that opens the given tab with no tab parameter or sub-tab.
        /// </summary>
        public void OpenPatient(int iDFN, string strTab)
        {
            OpenPatient(iDFN, strTab, string.Empty, string.Empty);
        }

        /// <summary>
        /// Convenience overload that opens the patient on the default tab.
        /// </summary>
        public void OpenPatient(int iDFN)
        {
            OpenPatient(iDFN, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Opens the patient on the default tab, the same as OpenPatient(int).
        /// </summary>
        public void OpenPatient(int iDFN, System.ComponentModel.IContainer container)
        {
            OpenPatient(iDFN, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Updates the window title with the remote user name and, when set, the local division
        /// name. With bResetStartupScreen, it clears Split View and resets the startup screen.
        /// Calls are throttled to one every 2 seconds, and because the finally block also sets
        /// LastRefresh, even a call that returns early moves the window forward. For example, calls
        /// at 0 s, 1.5 s and 3.0 s run only the first, since 3.0 minus 1.5 is still within 2
        /// seconds.
        /// </summary>
        public void RefreshView(bool bRefreshPanelList, bool bRefreshFlagList, bool bResetStartupScreen, bool bRefreshCommunityAlerts)
		{       
			try
			{
                Cursor.Current = Cursors.WaitCursor;

                if(((DateTime.Now-LastRefresh).TotalSeconds)<=2)
                    return;
                
                LastRefresh = DateTime.Now;

                this.Text = "RPMS Patient Registration" + " - " + DocManager.RemoteSession.User.Name;
                if (DocManager.Framework.LocalSession.User.Division.Name != null)
                    this.Text = this.Text + " - " + DocManager.Framework.LocalSession.User.Division.Name;

                if(bResetStartupScreen)
				{
					// Split View is cleared before SetStartupScreen, so the startup screen is set
					// while split view is off.
					if(((StateButtonTool)utbmDiCareMain.Tools["Split View"]).Checked)
						((StateButtonTool)utbmDiCareMain.Tools["Split View"]).Checked = false;
					SetStartupScreen();
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
                LastRefresh = DateTime.Now;
			}
		}

        /// <summary>
        /// With bASyncFlag, the four-flag RefreshView is queued through BeginInvoke on the main
        /// form, and this method returns without waiting. Otherwise it runs directly on the calling
        /// thread.
        /// </summary>
        public void RefreshView(bool bRefreshPanelList, bool bRefreshFlagList, bool bResetStartupScreen, bool bASyncFlag, bool bRefreshCommunityAlerts)
        {
        
            if(bASyncFlag)
                PatientRegDocumentManager.DPatRegMain.BeginInvoke(new delRefreshView(PatientRegDocumentManager.DPatRegMain.RefreshView), new object[]{bRefreshPanelList, bRefreshFlagList, bResetStartupScreen, bRefreshCommunityAlerts});
            else
                PatientRegDocumentManager.DPatRegMain.RefreshView(bRefreshPanelList, bRefreshFlagList, bResetStartupScreen, bRefreshCommunityAlerts);

        }

		

       
		/// <summary>
		/// Passes the window key straight to the document manager, which opens the matching entry
		/// from the window list.
		/// </summary>
		public void OpenSelectedWindowFromList(string strWindowKey)
		{            
            PatientRegDocumentManager.Current.OpenFromWindowList(strWindowKey);     
        }

        private void ImplementMsg()
		{
			System.Windows.Forms.MessageBox.Show("RPMS Patient Registration", "TODO: Implement this function");
		}		
		        
		ultraGridToolbar GetActiveugtb()
		{
			if(ultraMDIDiCareMain.ActiveTab==null || ultraMDIDiCareMain.ActiveTab.Key==null) return null;		
			return null;
		}

		Infragistics.Win.UltraWinGrid.UltraGrid  GetActiveugd()
		{
			if(ultraMDIDiCareMain.ActiveTab==null || ultraMDIDiCareMain.ActiveTab.Key==null) return null;
			return null;
		}
		UltraStatusBar GetActiveusts()
		{
			if(ultraMDIDiCareMain.ActiveTab==null || ultraMDIDiCareMain.ActiveTab.Key==null) return null;
			return null;
		}
        /// <summary>
        /// Moves the form 10 pixels right and 10 pixels down from its starting desktop location
        /// when it loads.
        /// </summary>
        private void DiCareMain_Load(object sender, EventArgs e)
        {
            SetDesktopLocation(DesktopLocation.X + 10, DesktopLocation.Y + 10);
        }
    }
}

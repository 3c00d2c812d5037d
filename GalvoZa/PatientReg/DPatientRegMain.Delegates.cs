/*
 * Handles explorer-bar events on the main registration form. Clicking the Home group hides every
 * patient view in the panel and also hides the Patient Reports ribbon tool. Removing an item finds
 * the patient view whose DFN matches the item key, clears that patient from the document manager's
 * lists and then disposes the view.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;

namespace GalvoZa.PatientReg
{
    public partial class DPatientRegMain : Form
    {
        /// <summary>
        /// Delegate types that take a patient view; the _New one also takes a flag named bMaximize.
        /// </summary>
        private delegate void InitPatientViewDelegate(DPatientViewControl dpv);
        private delegate void InitPatientViewDelegate_New(DPatientViewControl dpv, bool bMaximize);

        private delegate void delOpenWindowFromList(string strWindowKey);
        private delegate void delRefreshView(bool bRefreshPanelList, bool bRefreshFlagList, bool bResetStartupScreen, 
            bool bRefreshCommunityAlerts);

        private void ultraExplorerBar1_GroupClick(object sender, Infragistics.Win.UltraWinExplorerBar.GroupEventArgs e)
        {
            if (e.Group.Text == "Home") //home group clicked
            {
                foreach (Control c in ultraPanel1.ClientArea.Controls)
                {
                    // This is an exact type test, so classes derived from DPatientViewControl are
                    // not matched.
                    if (c.GetType() == typeof(DPatientViewControl))
                    {
                        c.Visible = false;
                    }
                }
                utbmDiCareMain.Ribbon.Tabs[0].Groups["Reports"].Tools["Patient Reports"].SharedProps.Visible = false; //false until a patient workspace is clicked
            }
        }

        private void ultraExplorerBar1_ItemRemoved(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            DPatientViewControl dpv;
            foreach (Control c in ultraPanel1.ClientArea.Controls)
            {
                if (c.GetType() == typeof(DPatientViewControl))
                {
                    // Item keys hold the patient's DFN as text, and the same key is parsed with
                    // Convert.ToInt32 for the lookup.
                    if (((DPatientViewControl)c).Patient.DFN.ToString() == e.Item.Key.ToString())
                    {
                        dpv = PatientRegDocumentManager.Current.GetPatientViewByDFN(Convert.ToInt32(e.Item.Key.ToString()));
                        // The Patient object removed comes from the manager's own view, not from
                        // the control being disposed.
                        PatientRegDocumentManager.Current.Patient_views.Remove(dpv.Patient);
                        // Open-list entries are named 'PAT' plus the DFN, so DFN 1234 gives
                        // 'PAT1234'.
                        PatientRegDocumentManager.Current.RemoveFromOpenList("PAT" + e.Item.Key.ToString());
                        c.Visible = false;
                        c.Dispose();
                    }
                }
            }
        }

        private void patientLookup1_Load(object sender, EventArgs e)
        {

        }

        private void utbmDiCareMain_TearawayToolbarCreated(object sender, Infragistics.Win.UltraWinToolbars.TearawayToolbarCreatedEventArgs e)
        {

        }

        private void utbmDiCareMain_BeforeMiniToolbarShown(object sender, Infragistics.Win.UltraWinToolbars.BeforeMiniToolbarShownEventArgs e)
        {

        }
    }
}

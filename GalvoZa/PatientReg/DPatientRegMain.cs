/*
 * Declares the fields of a Windows Forms main window built on Infragistics tabbed MDI, toolbar and
 * explorer bar controls, together with a patient lookup and a registration document manager, and
 * releases its component container when the form is disposed.
 */
using System.ComponentModel;
using System.Security.Cryptography;
using System.Windows.Forms;


namespace GalvoZa.PatientReg
{
    public partial class DPatientRegMain
        : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ImageList imageListiCareMain;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.HelpProvider hlpPrvDPatRegMain;
        /// <summary>
        /// Public, so code outside the form can reach the tabbed MDI manager directly.
        /// </summary>
        public Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager ultraMDIDiCareMain;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utbmDiCareMain;
        private System.Windows.Forms.ImageList imageLarge;
        /// <summary>
        /// The four dock areas cover the left, right, top and bottom edges where toolbars can dock.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DPatientRegMain_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DPatientRegMain_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DPatientRegMain_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DPatientRegMain_Toolbars_Dock_Area_Bottom;
        public Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;

        private PatientLookup                           patientLookup1;
        private PatientRegDocumentManager               m_DocManager;

        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose call, not during
            // finalization.
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            // Runs in both cases, so the base form always gets to release its own resources.
            base.Dispose( disposing );
        }
    }
}

/*
 * Defines two WinForms classes. DROIAOBEdit is a user control with a Release Of Information date,
 * an Assignment Of Benefits date and a history list for each. Each date has a Today button that
 * sets the date and then calls the date validation of the parent DGenEditForm, so the control must
 * be hosted on that form type. The constructor hides the toolbar tools of both history lists.
 * DDisplayAllErrors is a dialog that, when constructed with a patient DFN, builds a DErrorChecks
 * control, refreshes it and shows it with an error count in the title only if its grid has rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// Summary description for DROIAOBEdit.
    /// </summary>
    public class DROIAOBEdit : System.Windows.Forms.UserControl
    {
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTROI;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTAOB;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGPTAOB;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGPTROI;
        /// <summary>
        /// Disposes the designer container. The call to base.Dispose also disposes the child
        /// controls that InitializeComponent added.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the ROI controls in a left column (x = 10) and the AOB controls in a right
        /// column (x = 297). It also wires both Today buttons and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            TelleRix.ExternalRPCText externalRPCText4 = new TelleRix.ExternalRPCText();
            TelleRix.ExternalRPCText externalRPCText5 = new TelleRix.ExternalRPCText();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnAGGPTAOBToday = new Infragistics.Win.Misc.UltraButton();
            this.btnAGGPTROIToday = new Infragistics.Win.Misc.UltraButton();
            this.lblAGGAHIST = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGRHIST = new Infragistics.Win.Misc.UltraLabel();
            this.AGGAHIST = new TelleRix.MultipleItemEditor();
            this.AGGRHIST = new TelleRix.MultipleItemEditor();
            this.AGGPTAOB = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.AGGPTROI = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGPTAOB = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTROI = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPTAOB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPTROI)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            appearance19.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance19.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            this.ultraPanel1.Appearance = appearance19;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(567, 225);
            this.ultraPanel1.TabIndex = 0;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.btnAGGPTAOBToday);
            this.ultraGroupBox1.Controls.Add(this.btnAGGPTROIToday);
            this.ultraGroupBox1.Controls.Add(this.lblAGGAHIST);
            this.ultraGroupBox1.Controls.Add(this.lblAGGRHIST);
            this.ultraGroupBox1.Controls.Add(this.AGGAHIST);
            this.ultraGroupBox1.Controls.Add(this.AGGRHIST);
            this.ultraGroupBox1.Controls.Add(this.AGGPTAOB);
            this.ultraGroupBox1.Controls.Add(this.AGGPTROI);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPTAOB);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPTROI);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(567, 225);
            this.ultraGroupBox1.TabIndex = 2;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // btnAGGPTAOBToday
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.btnAGGPTAOBToday.Appearance = appearance6;
            this.btnAGGPTAOBToday.Location = new System.Drawing.Point(470, 40);
            this.btnAGGPTAOBToday.Name = "btnAGGPTAOBToday";
            this.btnAGGPTAOBToday.Size = new System.Drawing.Size(85, 23);
            this.btnAGGPTAOBToday.TabIndex = 3;
            this.btnAGGPTAOBToday.Text = "Today";
            this.btnAGGPTAOBToday.Click += new System.EventHandler(this.btnAGGPTAOBToday_Click);
            // 
            // btnAGGPTROIToday
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.btnAGGPTROIToday.Appearance = appearance2;
            this.btnAGGPTROIToday.Location = new System.Drawing.Point(183, 41);
            this.btnAGGPTROIToday.Name = "btnAGGPTROIToday";
            this.btnAGGPTROIToday.Size = new System.Drawing.Size(85, 23);
            this.btnAGGPTROIToday.TabIndex = 1;
            this.btnAGGPTROIToday.Text = "Today";
            this.btnAGGPTROIToday.Click += new System.EventHandler(this.btnAGGPTROIToday_Click);
            // 
            // lblAGGAHIST
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGAHIST.Appearance = appearance9;
            this.lblAGGAHIST.Location = new System.Drawing.Point(297, 88);
            this.lblAGGAHIST.Name = "lblAGGAHIST";
            this.lblAGGAHIST.Size = new System.Drawing.Size(213, 15);
            this.lblAGGAHIST.TabIndex = 89;
            this.lblAGGAHIST.Text = "Assignment Of Benefits History";
            // 
            // lblAGGRHIST
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGRHIST.Appearance = appearance10;
            this.lblAGGRHIST.Location = new System.Drawing.Point(10, 88);
            this.lblAGGRHIST.Name = "lblAGGRHIST";
            this.lblAGGRHIST.Size = new System.Drawing.Size(213, 15);
            this.lblAGGRHIST.TabIndex = 88;
            this.lblAGGRHIST.Text = "Release Of Information History";
            // 
            // AGGAHIST
            // 
            this.AGGAHIST.DataSource = null;
            this.AGGAHIST.DialogResult = System.Windows.Forms.DialogResult.None;
            this.AGGAHIST.DropDownEditorButton = null;
            externalRPCText4.DeleteDataCall = "";
            externalRPCText4.FieldDefinitionCall = "";
            externalRPCText4.FieldDefinitionFilter = "";
            externalRPCText4.FormType = "";
            externalRPCText4.LoadDatatoEditCall = "";
            externalRPCText4.SaveDataCall = "";
            this.AGGAHIST.ExternalRPCText = externalRPCText4;
            this.AGGAHIST.Location = new System.Drawing.Point(297, 109);
            this.AGGAHIST.Margin = new System.Windows.Forms.Padding(4);
            this.AGGAHIST.Name = "AGGAHIST";
            this.AGGAHIST.ReadOnly = false;
            this.AGGAHIST.ShowOKCancel = true;
            this.AGGAHIST.Size = new System.Drawing.Size(173, 98);
            this.AGGAHIST.SubDefDataTable = null;
            this.AGGAHIST.TabIndex = 5;
            this.AGGAHIST.UltraTextEditor = null;
            // 
            // AGGRHIST
            // 
            this.AGGRHIST.DataSource = null;
            this.AGGRHIST.DialogResult = System.Windows.Forms.DialogResult.None;
            this.AGGRHIST.DropDownEditorButton = null;
            externalRPCText5.DeleteDataCall = "";
            externalRPCText5.FieldDefinitionCall = "";
            externalRPCText5.FieldDefinitionFilter = "";
            externalRPCText5.FormType = "";
            externalRPCText5.LoadDatatoEditCall = "";
            externalRPCText5.SaveDataCall = "";
            this.AGGRHIST.ExternalRPCText = externalRPCText5;
            this.AGGRHIST.Location = new System.Drawing.Point(10, 109);
            this.AGGRHIST.Margin = new System.Windows.Forms.Padding(4);
            this.AGGRHIST.Name = "AGGRHIST";
            this.AGGRHIST.ReadOnly = false;
            this.AGGRHIST.ShowOKCancel = true;
            this.AGGRHIST.Size = new System.Drawing.Size(171, 98);
            this.AGGRHIST.SubDefDataTable = null;
            this.AGGRHIST.TabIndex = 4;
            this.AGGRHIST.UltraTextEditor = null;
            // 
            // AGGPTAOB
            // 
            this.AGGPTAOB.DateTime = new System.DateTime(2010, 4, 27, 0, 0, 0, 0);
            this.AGGPTAOB.Location = new System.Drawing.Point(297, 42);
            this.AGGPTAOB.Name = "AGGPTAOB";
            this.AGGPTAOB.Size = new System.Drawing.Size(149, 21);
            this.AGGPTAOB.TabIndex = 2;
            this.AGGPTAOB.Value = new System.DateTime(2010, 4, 27, 0, 0, 0, 0);
            // 
            // AGGPTROI
            // 
            this.AGGPTROI.DateTime = new System.DateTime(2010, 4, 27, 0, 0, 0, 0);
            this.AGGPTROI.Location = new System.Drawing.Point(10, 42);
            this.AGGPTROI.Name = "AGGPTROI";
            this.AGGPTROI.Size = new System.Drawing.Size(149, 21);
            this.AGGPTROI.TabIndex = 0;
            this.AGGPTROI.Value = new System.DateTime(2010, 4, 27, 0, 0, 0, 0);
            // 
            // lblAGGPTAOB
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTAOB.Appearance = appearance1;
            this.lblAGGPTAOB.Location = new System.Drawing.Point(297, 21);
            this.lblAGGPTAOB.Name = "lblAGGPTAOB";
            this.lblAGGPTAOB.Size = new System.Drawing.Size(173, 15);
            this.lblAGGPTAOB.TabIndex = 10;
            this.lblAGGPTAOB.Text = "Assignment Of Benefits";
            // 
            // lblAGGPTROI
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTROI.Appearance = appearance5;
            this.lblAGGPTROI.Location = new System.Drawing.Point(10, 21);
            this.lblAGGPTROI.Name = "lblAGGPTROI";
            this.lblAGGPTROI.Size = new System.Drawing.Size(213, 15);
            this.lblAGGPTROI.TabIndex = 0;
            this.lblAGGPTROI.Text = "Release Of Information";
            // 
            // DROIAOBEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel1);
            this.Name = "DROIAOBEdit";
            this.Size = new System.Drawing.Size(567, 225);
            this.Load += new System.EventHandler(this.DDateofSignatureEdit_Load);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPTAOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPTROI)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel lblAGGAHIST;
        private Infragistics.Win.Misc.UltraLabel lblAGGRHIST;
        private TelleRix.MultipleItemEditor AGGAHIST;
        private TelleRix.MultipleItemEditor AGGRHIST;
        private Infragistics.Win.Misc.UltraButton btnAGGPTAOBToday;
        private Infragistics.Win.Misc.UltraButton btnAGGPTROIToday;

        public DROIAOBEdit()
        {
            // This must run first, because the lines below use the editors and toolbar managers it
            // creates.
            InitializeComponent();
            //Initialize the dates, since the dates in the Infragistics DateTimeEditor uses DBNull.Value
            //and not null
            AGGPTROI.Value = "";
            // This runs after InitializeComponent, so it replaces the fixed design-time date set
            // there on both editors.
            AGGPTAOB.Value = "";
            //Hide Toolbar buttons for Sub Edit Window
            AGGRHIST.UltraToolBarManager.Tools["Add"].SharedProps.Visible = false;
            // Add and Edit are both hidden and disabled, so neither can be triggered from this
            // toolbar.
            AGGRHIST.UltraToolBarManager.Tools["Add"].SharedProps.Enabled = false;
            AGGRHIST.UltraToolBarManager.Tools["Edit"].SharedProps.Visible = false;
            AGGRHIST.UltraToolBarManager.Tools["Edit"].SharedProps.Enabled = false;
            AGGRHIST.UltraToolBarManager.Tools["Delete"].SharedProps.Visible = false;
            AGGRHIST.UltraToolBarManager.Tools["Delete"].SharedProps.Visible = false;
            AGGRHIST.UltraToolBarManager.Tools["OK"].SharedProps.Visible = false;
            AGGRHIST.UltraToolBarManager.Tools["OK"].SharedProps.Visible = false;
            AGGRHIST.UltraToolBarManager.Tools["Cancel"].SharedProps.Visible = false;
            AGGRHIST.UltraToolBarManager.Tools["Cancel"].SharedProps.Visible = false;

            //Hide Toolbar buttons for Sub Edit Window
            AGGAHIST.UltraToolBarManager.Tools["Add"].SharedProps.Visible = false;
            // This applies the same toolbar setup as AGGRHIST, this time to the benefits history
            // list.
            AGGAHIST.UltraToolBarManager.Tools["Add"].SharedProps.Enabled = false;
            AGGAHIST.UltraToolBarManager.Tools["Edit"].SharedProps.Visible = false;
            AGGAHIST.UltraToolBarManager.Tools["Edit"].SharedProps.Enabled = false;
            AGGAHIST.UltraToolBarManager.Tools["Delete"].SharedProps.Visible = false;
            AGGAHIST.UltraToolBarManager.Tools["Delete"].SharedProps.Visible = false;
            AGGAHIST.UltraToolBarManager.Tools["OK"].SharedProps.Visible = false;
            AGGAHIST.UltraToolBarManager.Tools["OK"].SharedProps.Visible = false;
            AGGAHIST.UltraToolBarManager.Tools["Cancel"].SharedProps.Visible = false;
            AGGAHIST.UltraToolBarManager.Tools["Cancel"].SharedProps.Visible = false;


        }

        private void DDateofSignatureEdit_Load(object sender, EventArgs e)
        {
        }

        private void btnAGGPTAOBToday_Click(object sender, EventArgs e)
        {
            // DateTime.Today has a zero time part. The validation is called directly with a new
            // CancelEventArgs whose Cancel result is never read. If ParentForm is not a
            // DGenEditForm, the cast throws InvalidCastException.
            AGGPTAOB.Value = DateTime.Today;
            ((DGenEditForm)this.ParentForm).GenEditControl.OnDateTimeEditor_Validating(AGGPTAOB, new System.ComponentModel.CancelEventArgs());
        }//*** end btnAGGPTAOBToday_Click ***//

        private void btnAGGPTROIToday_Click(object sender, EventArgs e)
        {
            // This mirrors the AOB handler for the ROI date and has the same DGenEditForm
            // requirement.
            AGGPTROI.Value = DateTime.Today;
            ((DGenEditForm)this.ParentForm).GenEditControl.OnDateTimeEditor_Validating(AGGPTROI, new System.ComponentModel.CancelEventArgs());
        }//*** end btnAGGPTROIToday_Click ***//
    } //*** End of Class DROIAOBEdit ***/

    /// <summary>
    /// Form class that displays a DErrorChecks GUI.
    /// </summary>
    public class DDisplayAllErrors : System.Windows.Forms.Form
    {
        /// <summary>
        /// This is the fill-docked host that InitializeForm adds the DErrorChecks control to.
        /// </summary>
        private System.Windows.Forms.Panel panelFillDock;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// It is filled from the form's resource stream, with ten images keyed 0 to 9.
        /// </summary>
        private System.Windows.Forms.ImageList imageListNotifications;

        private System.Data.DataSet ds = new System.Data.DataSet();
        private string strToolTipMsg = string.Empty;

        /// <summary>
        /// Constructor for this form
        /// </summary>
        /// <param name="strDFN">DFN for the current patient.</param>
        public DDisplayAllErrors(string strDFN)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // 
            // InitializeForm
            //
            InitializeForm(strDFN);
        }//*** end of public DDisplayAllErrors ***//

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns imageListNotifications, so disposing it releases the
            // image list.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }//*** end of protected override void Dispose ***//

        /// <summary>
        /// Call designer method to Initialize and Instantiate designer components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DDisplayAllErrors));
            this.imageListNotifications = new System.Windows.Forms.ImageList(this.components);
            this.panelFillDock = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // imageListNotifications
            // 
            this.imageListNotifications.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListNotifications.ImageStream")));
            this.imageListNotifications.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListNotifications.Images.SetKeyName(0, "Refresh.bmp");
            this.imageListNotifications.Images.SetKeyName(1, "MultiSelect.bmp");
            this.imageListNotifications.Images.SetKeyName(2, "DeleteTable.bmp");
            this.imageListNotifications.Images.SetKeyName(3, "Find.bmp");
            this.imageListNotifications.Images.SetKeyName(4, "Copy.bmp");
            this.imageListNotifications.Images.SetKeyName(5, "Print.bmp");
            this.imageListNotifications.Images.SetKeyName(6, "PrintPreviewDialog.bmp");
            this.imageListNotifications.Images.SetKeyName(7, "Edit_Undo.bmp");
            this.imageListNotifications.Images.SetKeyName(8, "NewDocument.bmp");
            this.imageListNotifications.Images.SetKeyName(9, "excel-ultra.bmp");
            // 
            // panelFillDock
            // 
            this.panelFillDock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFillDock.Location = new System.Drawing.Point(0, 0);
            this.panelFillDock.Name = "panelFillDock";
            this.panelFillDock.Size = new System.Drawing.Size(744, 394);
            this.panelFillDock.TabIndex = 16;
            // 
            // DDisplayAllErrors
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(744, 394);
            this.Controls.Add(this.panelFillDock);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DDisplayAllErrors";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Display Error Checks";
            this.ResumeLayout(false);
        }//*** end of private void InitializeComponent() ***//

        /// <summary>
        /// Method to Initialize Form and define data controls
        /// </summary>
        /// <param name="strDFN">DFN for the current patient.</param>
        public void InitializeForm(string strDFN)
        {
            // Instantiate User Control and dock it on this form.
            DErrorChecks DErrorCheck = new DErrorChecks();
            // The DFN must be numeric. For example, "123" gives 123, while a non-numeric string
            // makes Convert.ToInt32 throw FormatException.
            DErrorCheck.PatientView = PatientRegDocumentManager.Current.GetPatientViewByDFN(Convert.ToInt32(strDFN));
            DErrorCheck.Dock = DockStyle.Fill;

            // open the User Control invisible
            DErrorCheck.Visible = false;

            // These bars are set visible while the control itself is still hidden, so they appear
            // as soon as the control is shown.
            DErrorCheck.UltraStatusBar.Visible = true;
            DErrorCheck.UltraToolbarErrorCheck.Visible = true;
            DErrorCheck.UltraToolbarMainMenu.Visible = true;

            // This must come before the row-count check, because the grid's rows decide visibility
            // and the title. It is given the string DFN, not the converted number.
            DErrorCheck.RefreshData(strDFN);
            this.panelFillDock.Controls.Add(DErrorCheck);

            // If errors or warnings were found, show the User Control
            // and the count in the title; otherwise keep it hidden.
            if (DErrorCheck.ErrorGrid.Rows.Count > 0)
            {
                DErrorCheck.Visible = true;
                // For example, 3 rows give the title "3 errors/warnings found".
                this.Text = DErrorCheck.ErrorGrid.Rows.Count + " errors/warnings found";
            }
            else
            {
                // The control stays in the panel but hidden, so the form shows only this title
                // over an empty panel.
                DErrorCheck.Visible = false;
                this.Text = "No errors/warnings found";
            }
        }//*** end of public void InitializeForm ***//
    }//*** end of public class DDisplayAllErrors ***//
}//*** end of namespace GalvoZa.PatientReg ***//

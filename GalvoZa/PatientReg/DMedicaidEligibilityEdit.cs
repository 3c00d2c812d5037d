/*
 * Builds a fixed-size panel whose group box holds two masked date editors and an uppercase text
 * box, each under its caption; it has no logic beyond creating and disposing these controls.
 */
namespace GalvoZa.PatientReg
{
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;

    /// <summary>
    /// Layout of the "Medicaid Eligibility" popup (DMedicaidEdit): the controls are named by the
    /// field codes, their captions "lbl" + code. The Medicaid twin of DMedicareEligibilityEdit.
    /// </summary>
    public class DMedicaidEligibilityEdit : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private UltraPanel ultraPanel1;
        private UltraGroupBox ultraGroupBox1;
        private UltraLabel lblAGGMDESD;
        private UltraDateTimeEditor AGGMDESD;
        private UltraLabel lblAGGMDEED;
        private UltraDateTimeEditor AGGMDEED;
        private UltraLabel lblAGGMDECV;
        /// <summary>
        /// CharacterCasing.Upper turns typed letters into uppercase.
        /// </summary>
        private TextBox AGGMDECV;

        public DMedicaidEligibilityEdit()
        {
            // Both date editors start with a null Value.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order runs start date, end date, coverage (TabIndex 0, 1, 2); the labels carry
        /// higher indices.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraPanel1 = new UltraPanel();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.lblAGGMDESD = new UltraLabel();
            this.AGGMDESD = new UltraDateTimeEditor();
            this.lblAGGMDEED = new UltraLabel();
            this.AGGMDEED = new UltraDateTimeEditor();
            this.lblAGGMDECV = new UltraLabel();
            this.AGGMDECV = new TextBox();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMDESD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMDEED)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(517, 80);
            this.ultraPanel1.TabIndex = 0;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lblAGGMDESD);
            this.ultraGroupBox1.Controls.Add(this.AGGMDESD);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMDEED);
            this.ultraGroupBox1.Controls.Add(this.AGGMDEED);
            this.ultraGroupBox1.Controls.Add(this.lblAGGMDECV);
            this.ultraGroupBox1.Controls.Add(this.AGGMDECV);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(517, 80);
            this.ultraGroupBox1.TabIndex = 2;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // lblAGGMDESD
            // 
            this.lblAGGMDESD.Location = new System.Drawing.Point(6, 21);
            this.lblAGGMDESD.Name = "lblAGGMDESD";
            this.lblAGGMDESD.Size = new System.Drawing.Size(144, 15);
            this.lblAGGMDESD.TabIndex = 47;
            this.lblAGGMDESD.Text = "Eligibility Start Date";
            // 
            // AGGMDESD
            // 
            this.AGGMDESD.Location = new System.Drawing.Point(6, 42);
            this.AGGMDESD.MaskInput = "{date}";
            this.AGGMDESD.Name = "AGGMDESD";
            this.AGGMDESD.Size = new System.Drawing.Size(144, 21);
            this.AGGMDESD.TabIndex = 0;
            this.AGGMDESD.Value = null;
            // 
            // lblAGGMDEED
            // 
            this.lblAGGMDEED.Location = new System.Drawing.Point(174, 21);
            this.lblAGGMDEED.Name = "lblAGGMDEED";
            this.lblAGGMDEED.Size = new System.Drawing.Size(144, 15);
            this.lblAGGMDEED.TabIndex = 63;
            this.lblAGGMDEED.Text = "Eligibility End Date";
            // 
            // AGGMDEED
            // 
            this.AGGMDEED.Location = new System.Drawing.Point(174, 42);
            this.AGGMDEED.MaskInput = "{date}";
            this.AGGMDEED.Name = "AGGMDEED";
            this.AGGMDEED.Size = new System.Drawing.Size(144, 21);
            this.AGGMDEED.TabIndex = 1;
            this.AGGMDEED.Value = null;
            // 
            // lblAGGMDECV
            // 
            this.lblAGGMDECV.Location = new System.Drawing.Point(345, 21);
            this.lblAGGMDECV.Name = "lblAGGMDECV";
            this.lblAGGMDECV.Size = new System.Drawing.Size(144, 15);
            this.lblAGGMDECV.TabIndex = 61;
            this.lblAGGMDECV.Text = "Coverage";
            // 
            // AGGMDECV
            // 
            this.AGGMDECV.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGMDECV.Location = new System.Drawing.Point(345, 42);
            this.AGGMDECV.Name = "AGGMDECV";
            this.AGGMDECV.Size = new System.Drawing.Size(137, 20);
            this.AGGMDECV.TabIndex = 2;
            // 
            // DMedicaidEligibilityEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel1);
            this.Name = "DMedicaidEligibilityEdit";
            this.Size = new System.Drawing.Size(517, 80);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMDESD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGMDEED)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

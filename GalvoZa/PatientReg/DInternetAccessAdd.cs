/*
 * Builds a user control whose one group box fills the control and holds a label above a combo box.
 * The constructor only calls InitializeComponent, which creates, places and sizes the children
 * between suspend and resume layout calls. The combo box gets no items here. Dispose releases the
 * components container when present, then the base control.
 */
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.Misc;


namespace GalvoZa.PatientReg
{
    public class DInternetAccessAdd: System.Windows.Forms.UserControl
    {    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
         private System.Windows.Forms.ComboBox AGGINAM;
    private Infragistics.Win.Misc.UltraLabel lblAGGINAM; 
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and the Dispose check skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public DInternetAccessAdd()
        {
            InitializeComponent(); 
        }
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblAGGINAM = new Infragistics.Win.Misc.UltraLabel();
            this.AGGINAM = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lblAGGINAM);
            this.ultraGroupBox1.Controls.Add(this.AGGINAM);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(343, 104);
            this.ultraGroupBox1.TabIndex = 18;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // lblAGGINAM
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGINAM.Appearance = appearance1;
            this.lblAGGINAM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGINAM.Location = new System.Drawing.Point(19, 24);
            this.lblAGGINAM.Name = "lblAGGINAM";
            this.lblAGGINAM.Size = new System.Drawing.Size(142, 15);
            this.lblAGGINAM.TabIndex = 79;
            this.lblAGGINAM.Text = "Internet Access Method:";
            // 
            // AGGINAM
            // 
            this.AGGINAM.FormattingEnabled = true;
            this.AGGINAM.Location = new System.Drawing.Point(19, 45);
            this.AGGINAM.Name = "AGGINAM";
            this.AGGINAM.Size = new System.Drawing.Size(295, 21);
            this.AGGINAM.TabIndex = 78;
            // 
            // DInternetAccessAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "DInternetAccessAdd";
            this.Size = new System.Drawing.Size(343, 104);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

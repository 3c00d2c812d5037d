/*
 * Builds a veteran-information editing panel inside one group box that fills the control, with
 * yes/no check boxes (all starting at "N"), branch and disability combo boxes, upper-case text
 * boxes and date editors. The host passes a record key and birth date through sDFN and sDOB, and
 * the Load handler copies them once into two hidden labels. A "Today" button stamps the current
 * date into the VA card date editor.
 */
using System;
namespace GalvoZa.PatientReg
{
    public class DVeteranInformationEdit : System.Windows.Forms.UserControl
    {

        #region "Inherited procedures"
        //UserControl overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on the managed-dispose path, while the base class
            // is always called so the control's own handle is released too.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private Infragistics.Win.Misc.UltraLabel lblAGGVSDTL;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel lblAGGVSBL;
        private Infragistics.Win.Misc.UltraLabel lblAGGVCLMN;
        private Infragistics.Win.Misc.UltraLabel lblAGGVDCRP;
        private Infragistics.Win.Misc.UltraLabel lblAGGVSEDL;
        private Infragistics.Win.Misc.UltraLabel lblAGGVVCDD;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGVSEDL;
        private System.Windows.Forms.TextBox AGGVDCRP;
        private System.Windows.Forms.TextBox AGGVCLMN;
        private System.Windows.Forms.ComboBox AGGVSBL;
        private Infragistics.Win.Misc.UltraLabel lblAGGVVLC;
        private Infragistics.Win.Misc.UltraLabel lblAGGVDIS;
        private System.Windows.Forms.ComboBox AGGVDIS;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGVSDTL;
        private System.Windows.Forms.Label DOB;
        private System.Windows.Forms.Label DFN;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGVVCDD;
        private Infragistics.Win.Misc.UltraButton btnValidVaCard;
        private System.Windows.Forms.Label lblAGGPTVET;
        private System.Windows.Forms.Label lblAGGVVNM;
        private System.Windows.Forms.Label lblAGGVSVC;
        private CheckBoxYN AGGPTVET;
        private CheckBoxYN AGGVVLC;
        private CheckBoxYN AGGVVNM;
        private CheckBoxYN AGGVSVC;

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            this.lblAGGVSDTL = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.AGGVVNM = new GalvoZa.PatientReg.CheckBoxYN();
            this.DOB = new System.Windows.Forms.Label();
            this.AGGVSVC = new GalvoZa.PatientReg.CheckBoxYN();
            this.DFN = new System.Windows.Forms.Label();
            this.AGGVVLC = new GalvoZa.PatientReg.CheckBoxYN();
            this.AGGPTVET = new GalvoZa.PatientReg.CheckBoxYN();
            this.lblAGGVSVC = new System.Windows.Forms.Label();
            this.lblAGGVVNM = new System.Windows.Forms.Label();
            this.lblAGGPTVET = new System.Windows.Forms.Label();
            this.btnValidVaCard = new Infragistics.Win.Misc.UltraButton();
            this.AGGVVCDD = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.AGGVSDTL = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGVDIS = new Infragistics.Win.Misc.UltraLabel();
            this.AGGVDIS = new System.Windows.Forms.ComboBox();
            this.lblAGGVVLC = new Infragistics.Win.Misc.UltraLabel();
            this.AGGVSBL = new System.Windows.Forms.ComboBox();
            this.AGGVDCRP = new System.Windows.Forms.TextBox();
            this.AGGVCLMN = new System.Windows.Forms.TextBox();
            this.AGGVSEDL = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGVVCDD = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGVSEDL = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGVSBL = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGVCLMN = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGVDCRP = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGVVCDD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGVSDTL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGVSEDL)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAGGVSDTL
            // 
            appearance58.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGVSDTL.Appearance = appearance58;
            this.lblAGGVSDTL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGVSDTL.Location = new System.Drawing.Point(200, 60);
            this.lblAGGVSDTL.Name = "lblAGGVSDTL";
            this.lblAGGVSDTL.Size = new System.Drawing.Size(128, 15);
            this.lblAGGVSDTL.TabIndex = 10;
            this.lblAGGVSDTL.Text = "Last Service Entry Date:";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.AGGVVNM);
            this.ultraGroupBox1.Controls.Add(this.DOB);
            this.ultraGroupBox1.Controls.Add(this.AGGVSVC);
            this.ultraGroupBox1.Controls.Add(this.DFN);
            this.ultraGroupBox1.Controls.Add(this.AGGVVLC);
            this.ultraGroupBox1.Controls.Add(this.AGGPTVET);
            this.ultraGroupBox1.Controls.Add(this.lblAGGVSVC);
            this.ultraGroupBox1.Controls.Add(this.lblAGGVVNM);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPTVET);
            this.ultraGroupBox1.Controls.Add(this.btnValidVaCard);
            this.ultraGroupBox1.Controls.Add(this.AGGVVCDD);
            this.ultraGroupBox1.Controls.Add(this.AGGVSDTL);
            this.ultraGroupBox1.Controls.Add(this.lblAGGVDIS);
            this.ultraGroupBox1.Controls.Add(this.AGGVDIS);
            this.ultraGroupBox1.Controls.Add(this.lblAGGVVLC);
            this.ultraGroupBox1.Controls.Add(this.AGGVSBL);
            this.ultraGroupBox1.Controls.Add(this.AGGVDCRP);
            this.ultraGroupBox1.Controls.Add(this.AGGVCLMN);
            this.ultraGroupBox1.Controls.Add(this.AGGVSEDL);
            this.ultraGroupBox1.Controls.Add(this.lblAGGVVCDD);
            this.ultraGroupBox1.Controls.Add(this.lblAGGVSEDL);
            this.ultraGroupBox1.Controls.Add(this.lblAGGVSBL);
            this.ultraGroupBox1.Controls.Add(this.lblAGGVCLMN);
            this.ultraGroupBox1.Controls.Add(this.lblAGGVDCRP);
            this.ultraGroupBox1.Controls.Add(this.lblAGGVSDTL);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(776, 196);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Veteran Information";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // AGGVVNM
            // 
            this.AGGVVNM.AutoSize = true;
            this.AGGVVNM.BackColor = System.Drawing.Color.Transparent;
            this.AGGVVNM.Location = new System.Drawing.Point(603, 170);
            this.AGGVVNM.Name = "AGGVVNM";
            this.AGGVVNM.Size = new System.Drawing.Size(15, 14);
            this.AGGVVNM.TabIndex = 11;
            this.AGGVVNM.UseVisualStyleBackColor = false;
            this.AGGVVNM.YesNo = "N";
            // 
            // DOB
            // 
            this.DOB.AutoSize = true;
            this.DOB.Location = new System.Drawing.Point(726, 24);
            this.DOB.Name = "DOB";
            this.DOB.Size = new System.Drawing.Size(35, 13);
            this.DOB.TabIndex = 66;
            this.DOB.Text = "label2";
            this.DOB.Visible = false;
            // 
            // AGGVSVC
            // 
            this.AGGVSVC.AutoSize = true;
            this.AGGVSVC.BackColor = System.Drawing.Color.Transparent;
            this.AGGVSVC.Location = new System.Drawing.Point(435, 170);
            this.AGGVSVC.Name = "AGGVSVC";
            this.AGGVSVC.Size = new System.Drawing.Size(15, 14);
            this.AGGVSVC.TabIndex = 10;
            this.AGGVSVC.UseVisualStyleBackColor = false;
            this.AGGVSVC.YesNo = "N";
            // 
            // DFN
            // 
            this.DFN.AutoSize = true;
            this.DFN.Location = new System.Drawing.Point(675, 25);
            this.DFN.Name = "DFN";
            this.DFN.Size = new System.Drawing.Size(35, 13);
            this.DFN.TabIndex = 65;
            this.DFN.Text = "label1";
            this.DFN.Visible = false;
            // 
            // AGGVVLC
            // 
            this.AGGVVLC.AutoSize = true;
            this.AGGVVLC.BackColor = System.Drawing.Color.Transparent;
            this.AGGVVLC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.AGGVVLC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.AGGVVLC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AGGVVLC.Location = new System.Drawing.Point(40, 169);
            this.AGGVVLC.Name = "AGGVVLC";
            this.AGGVVLC.Size = new System.Drawing.Size(15, 14);
            this.AGGVVLC.TabIndex = 7;
            this.AGGVVLC.UseVisualStyleBackColor = false;
            this.AGGVVLC.YesNo = "N";
            // 
            // AGGPTVET
            // 
            this.AGGPTVET.AutoSize = true;
            this.AGGPTVET.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTVET.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.AGGPTVET.Location = new System.Drawing.Point(21, 41);
            this.AGGPTVET.Name = "AGGPTVET";
            this.AGGPTVET.Size = new System.Drawing.Size(15, 14);
            this.AGGPTVET.TabIndex = 0;
            this.AGGPTVET.UseVisualStyleBackColor = false;
            this.AGGPTVET.YesNo = "N";
            //
            // lblAGGVSVC
            // 
            this.lblAGGVSVC.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGVSVC.Location = new System.Drawing.Point(399, 150);
            this.lblAGGVSVC.Name = "lblAGGVSVC";
            this.lblAGGVSVC.Size = new System.Drawing.Size(136, 14);
            this.lblAGGVSVC.TabIndex = 69;
            this.lblAGGVSVC.Text = "Is Service Connected:";
            // 
            // lblAGGVVNM
            // 
            this.lblAGGVVNM.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGVVNM.Location = new System.Drawing.Point(545, 150);
            this.lblAGGVVNM.Name = "lblAGGVVNM";
            this.lblAGGVVNM.Size = new System.Drawing.Size(154, 14);
            this.lblAGGVVNM.TabIndex = 68;
            this.lblAGGVVNM.Text = "Vietnam Service Indicated:";
            // 
            // lblAGGPTVET
            // 
            this.lblAGGPTVET.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTVET.Location = new System.Drawing.Point(8, 24);
            this.lblAGGPTVET.Name = "lblAGGPTVET";
            this.lblAGGPTVET.Size = new System.Drawing.Size(100, 14);
            this.lblAGGPTVET.TabIndex = 67;
            this.lblAGGPTVET.Text = "Veteran:";
            // 
            // btnValidVaCard
            // 
            appearance47.BackColor = System.Drawing.Color.Transparent;
            this.btnValidVaCard.Appearance = appearance47;
            this.btnValidVaCard.Location = new System.Drawing.Point(266, 161);
            this.btnValidVaCard.Name = "btnValidVaCard";
            this.btnValidVaCard.Size = new System.Drawing.Size(85, 23);
            this.btnValidVaCard.TabIndex = 9;
            this.btnValidVaCard.Text = "Today";
            this.btnValidVaCard.Click += new System.EventHandler(this.btnValidVaCard_Click_1);
            // 
            // AGGVVCDD
            // 
            this.AGGVVCDD.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.AGGVVCDD.Location = new System.Drawing.Point(111, 162);
            this.AGGVVCDD.Name = "AGGVVCDD";
            this.AGGVVCDD.Size = new System.Drawing.Size(149, 21);
            this.AGGVVCDD.TabIndex = 8;
            this.AGGVVCDD.Value = null;
            //
            // AGGVSDTL
            // 
            this.AGGVSDTL.DateTime = new System.DateTime(2010, 5, 5, 0, 0, 0, 0);
            this.AGGVSDTL.Location = new System.Drawing.Point(200, 76);
            this.AGGVSDTL.Name = "AGGVSDTL";
            this.AGGVSDTL.Size = new System.Drawing.Size(134, 21);
            this.AGGVSDTL.TabIndex = 2;
            this.AGGVSDTL.Value = new System.DateTime(2010, 5, 5, 0, 0, 0, 0);
            // 
            // lblAGGVDIS
            // 
            appearance43.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGVDIS.Appearance = appearance43;
            this.lblAGGVDIS.Location = new System.Drawing.Point(200, 103);
            this.lblAGGVDIS.Name = "lblAGGVDIS";
            this.lblAGGVDIS.Size = new System.Drawing.Size(134, 15);
            this.lblAGGVDIS.TabIndex = 60;
            this.lblAGGVDIS.Text = "Receiving Disability:";
            // 
            // AGGVDIS
            // 
            this.AGGVDIS.FormattingEnabled = true;
            this.AGGVDIS.Location = new System.Drawing.Point(200, 120);
            this.AGGVDIS.Name = "AGGVDIS";
            this.AGGVDIS.Size = new System.Drawing.Size(134, 21);
            this.AGGVDIS.TabIndex = 5;
            // 
            // lblAGGVVLC
            // 
            appearance39.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGVVLC.Appearance = appearance39;
            this.lblAGGVVLC.Location = new System.Drawing.Point(11, 149);
            this.lblAGGVVLC.Name = "lblAGGVVLC";
            this.lblAGGVVLC.Size = new System.Drawing.Size(94, 15);
            this.lblAGGVVLC.TabIndex = 58;
            this.lblAGGVVLC.Text = "Valid VA Card:";
            // 
            // AGGVSBL
            // 
            this.AGGVSBL.FormattingEnabled = true;
            this.AGGVSBL.Location = new System.Drawing.Point(11, 76);
            this.AGGVSBL.Name = "AGGVSBL";
            this.AGGVSBL.Size = new System.Drawing.Size(171, 21);
            this.AGGVSBL.TabIndex = 1;
            // 
            // AGGVDCRP
            // 
            this.AGGVDCRP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGVDCRP.Location = new System.Drawing.Point(354, 120);
            this.AGGVDCRP.Name = "AGGVDCRP";
            this.AGGVDCRP.Size = new System.Drawing.Size(396, 20);
            this.AGGVDCRP.TabIndex = 6;
            // 
            // AGGVCLMN
            // 
            this.AGGVCLMN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGVCLMN.Location = new System.Drawing.Point(11, 120);
            this.AGGVCLMN.Name = "AGGVCLMN";
            this.AGGVCLMN.Size = new System.Drawing.Size(171, 20);
            this.AGGVCLMN.TabIndex = 4;
            // 
            // AGGVSEDL
            // 
            this.AGGVSEDL.DateTime = new System.DateTime(2010, 5, 2, 0, 0, 0, 0);
            this.AGGVSEDL.Location = new System.Drawing.Point(354, 76);
            this.AGGVSEDL.Name = "AGGVSEDL";
            this.AGGVSEDL.Size = new System.Drawing.Size(148, 21);
            this.AGGVSEDL.TabIndex = 3;
            this.AGGVSEDL.Value = new System.DateTime(2010, 5, 2, 0, 0, 0, 0);
            // 
            // lblAGGVVCDD
            // 
            appearance38.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGVVCDD.Appearance = appearance38;
            this.lblAGGVVCDD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGVVCDD.Location = new System.Drawing.Point(111, 148);
            this.lblAGGVVCDD.Name = "lblAGGVVCDD";
            this.lblAGGVVCDD.Size = new System.Drawing.Size(171, 15);
            this.lblAGGVVCDD.TabIndex = 51;
            this.lblAGGVVCDD.Text = "Date VA Card Copy Obtained:";
            // 
            // lblAGGVSEDL
            // 
            appearance34.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGVSEDL.Appearance = appearance34;
            this.lblAGGVSEDL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGVSEDL.Location = new System.Drawing.Point(354, 60);
            this.lblAGGVSEDL.Name = "lblAGGVSEDL";
            this.lblAGGVSEDL.Size = new System.Drawing.Size(159, 15);
            this.lblAGGVSEDL.TabIndex = 39;
            this.lblAGGVSEDL.Text = "Last Service Separation Date:";
            // 
            // lblAGGVSBL
            // 
            appearance33.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGVSBL.Appearance = appearance33;
            this.lblAGGVSBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGVSBL.Location = new System.Drawing.Point(11, 59);
            this.lblAGGVSBL.Name = "lblAGGVSBL";
            this.lblAGGVSBL.Size = new System.Drawing.Size(134, 15);
            this.lblAGGVSBL.TabIndex = 37;
            this.lblAGGVSBL.Text = "Last Service Branch:";
            // 
            // lblAGGVCLMN
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGVCLMN.Appearance = appearance32;
            this.lblAGGVCLMN.Location = new System.Drawing.Point(11, 103);
            this.lblAGGVCLMN.Name = "lblAGGVCLMN";
            this.lblAGGVCLMN.Size = new System.Drawing.Size(134, 15);
            this.lblAGGVCLMN.TabIndex = 25;
            this.lblAGGVCLMN.Text = "Claim Number:";
            // 
            // lblAGGVDCRP
            // 
            appearance31.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGVDCRP.Appearance = appearance31;
            this.lblAGGVDCRP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGVDCRP.Location = new System.Drawing.Point(354, 103);
            this.lblAGGVDCRP.Name = "lblAGGVDCRP";
            this.lblAGGVDCRP.Size = new System.Drawing.Size(204, 15);
            this.lblAGGVDCRP.TabIndex = 0;
            this.lblAGGVDCRP.Text = "Description of Service Disability:";
            // 
            // DVeteranInformationEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "DVeteranInformationEdit";
            this.Size = new System.Drawing.Size(776, 196);
            this.Load += new System.EventHandler(this.DVeteranInformationEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGVVCDD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGVSDTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGVSEDL)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion "Inherited procedures"
        #region "Custom code"
        /// <summary>
        /// The child controls exist after this call, but sDFN and sDOB stay null until the host
        /// sets them.
        /// </summary>
        public DVeteranInformationEdit()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

        }

        private string m_sDFN;
        /// <summary>
        /// Values set after the Load event has fired never reach the hidden DFN label, because they
        /// are copied only in the load handler.
        /// </summary>
        public string sDFN
        {
            get
            {
                return m_sDFN;
            }
            set
            {
                m_sDFN = value;
            }
        }

        private string m_sDOB;
        public string sDOB
        {
            get
            {
                return m_sDOB;
            }
            set
            {
                m_sDOB = value;
            }
        }
        #endregion

        /// <summary>
        /// Any exception here is swallowed, which leaves the hidden labels with their "label1" and
        /// "label2" placeholder text.
        /// </summary>
        private void DVeteranInformationEdit_Load(object sender, System.EventArgs e)
        {
            try
            {
                DFN.Text = sDFN;
                DOB.Text = sDOB;

            }
            catch
            {
            }
        }

        private void btnValidVaCard_Click_1(object sender, EventArgs e)
        {
            // A disabled date editor is left untouched, so the button cannot overwrite a date the
            // host has locked. DateTime.Today has no time part, so a click at 15:30 stores
            // midnight of that day.
            if (AGGVVCDD.Enabled == true)
            {
                AGGVVCDD.Value = System.DateTime.Today;
            }
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalvoZa.PatientReg
{
    public class DPrivateInsuranceEdit : System.Windows.Forms.UserControl
    {
        private Infragistics.Win.Misc.UltraPanel upPrivateInsurance;
        private Infragistics.Win.Misc.UltraGroupBox ugbPolicyHolderInformation;
        private Infragistics.Win.Misc.UltraLabel lblAGGPIHLN;
        private Infragistics.Win.Misc.UltraLabel lblAGGPIMBN;

        private Infragistics.Win.Misc.UltraLabel lblAGGPHESD;
        private Infragistics.Win.Misc.UltraLabel lblAGGPIPCP;
        private Infragistics.Win.Misc.UltraLabel lblAGGPICDM;
        private Infragistics.Win.Misc.UltraLabel lblAGGPHEED;
        private Infragistics.Win.Misc.UltraGroupBox ugbSelectPolicyHolder;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGPHESD;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGPHEED;
        private TextBox AGGPIMBN;
        private TextBox AGGPIPCP;
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel lblAGGPIEMP;
        private Infragistics.Win.Misc.UltraLabel lblAGGPIEMS;

        private System.Windows.Forms.TextBox AGGPIPCD;
        private Infragistics.Win.Misc.UltraLabel lblAGGPIPCD;
        private System.Windows.Forms.TextBox AGGPIHLN;
        private System.Windows.Forms.TextBox AGGPINUM;

        private Infragistics.Win.Misc.UltraLabel lblAGGPINUM;
        private Infragistics.Win.Misc.UltraLabel lblAGGPIHSX;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGPIHDB;
        private Infragistics.Win.Misc.UltraLabel lblAGGPIHDB;
        private Infragistics.Win.Misc.UltraLabel lblAGGPIHAD;
        private Infragistics.Win.Misc.UltraLabel lblAGGPIHPH;
        private Infragistics.Win.Misc.UltraLabel lblAGGPIHST;
        private Infragistics.Win.Misc.UltraLabel lblAGGPIHZP;
        private Infragistics.Win.Misc.UltraLabel lblAGGPIHCY;
        private System.Windows.Forms.ComboBox AGGPIHST;
        private System.Windows.Forms.ComboBox AGGPIEMS;
        private System.Windows.Forms.TextBox AGGPICDM;
        private System.Windows.Forms.TextBox AGGPIHCY;
        private System.Windows.Forms.TextBox AGGPIHZP;
        private System.Windows.Forms.TextBox AGGPIHPH;
        private System.Windows.Forms.ComboBox AGGPIHSX;
        private System.Windows.Forms.TextBox AGGPIHAD;
        private Infragistics.Win.Misc.UltraGroupBox ugbInsurerInformation;
        private System.Windows.Forms.ComboBox AGGPICOV;
        private Label AGGPIGRN;
        private Label AGGINPHN;
        private Label AGGINCSZ;
        private Label AGGINADR;
        private Label AGGINAM;
        private System.Windows.Forms.ComboBox AGGPIREL;
        private CheckBoxYN AGGPICCF;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGPICRD;
        private Infragistics.Win.Misc.UltraLabel lblAGGPICRD;
        private Infragistics.Win.Misc.UltraLabel lblAGGPICCF;
        private Infragistics.Win.Misc.UltraLabel lblAGGPIREL;
        private Infragistics.Win.Misc.UltraLabel lblAGGPICOV;
        private Infragistics.Win.Misc.UltraLabel lblAGGPIGRN;
        private Infragistics.Win.Misc.UltraLabel lblAGGPIGRP;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo1;
        private LabelLookup AGGPIGRP;
        private TextBox PHOLD;
        private TextBox PPAT;
        public Infragistics.Win.Misc.UltraButton ubtnPHOLD;
        public Infragistics.Win.Misc.UltraButton ubtnPPAT;
        private ImageList imageList1;
        private LabelLookup AGGPIEMP;
        private Label lblSearchData;
        public Infragistics.Win.Misc.UltraButton ubtnSAME;
        public Infragistics.Win.Misc.UltraButton ubtnNotRegistered;
        private System.Windows.Forms.TextBox SAME;
        private Infragistics.Win.Misc.UltraButton btnAGGPICRDToday;
        private PtDocument m_PtDocument = null;
        private int m_iPIIEN;
        private string m_strDFN;
        private string m_strAGGPIINS;
        public DPrivateInsuranceEdit(PtDocument Patient, string strNOTREG)
        {
            this.InitializeComponent();

            this.Patient = Patient;
            if (strNOTREG == "Y")
            {
                this.ubtnNotRegistered.Visible = true;
            }
            else
            {
                this.ubtnNotRegistered.Visible = false;
            }
            this.DFN = Patient.DFN.ToString();
        }
        public DPrivateInsuranceEdit(PtDocument Patient, int iPIIEN, string strNOTREG)
        {
            this.InitializeComponent();

            this.Patient = Patient;

            if (strNOTREG == "Y")
            {
                this.ubtnNotRegistered.Visible = true;
            }
            else
            {
                this.ubtnNotRegistered.Visible = false;
            }
            this.PIIEN = iPIIEN;
            this.DFN = String.Empty;
        }
        private string m_strNOTREG;

        public PtDocument Patient
        {
            get
            {
                return m_PtDocument;
            }
            set
            {
                m_PtDocument = value;
            }
        }
        public int PIIEN
        {
            get
            {
                return m_iPIIEN;
            }
            set
            {
                m_iPIIEN = value;
            }
        }
        public string DFN
        {
            get
            {
                return m_strDFN;
            }
            set
            {
                m_strDFN = value;
            }
        }
        public string AGGPIINS
        {
            get
            {
                return m_strAGGPIINS;
            }
            set
            {
                m_strAGGPIINS = value;
            }
        }
        public string NOTREG
        {
            get
            {
                return m_strNOTREG;
            }
            set
            {
                m_strNOTREG = value;
            }
        }
        private void ubtnPHOLD_Click(object sender, System.EventArgs e)
        {
            DPrivateInsurancePolicyScan oDialog = new DPrivateInsurancePolicyScan(PIIEN);
            DialogResult Result = oDialog.ShowDialog();

            if (Result != DialogResult.Cancel)
            {
                this.lblSearchData.Text = oDialog.PolicyHolder.ToString();
                this.PHOLD.Text = oDialog.PLIEN.ToString();
                this.PHOLD.Modified = true;
                ((DGenEditForm)this.ParentForm).GenEditControl.OnTextBox_Validated(PHOLD, new EventArgs());
                ((DGenEditForm)this.ParentForm).GenEditControl.ClearErrors();
            }

        }
        private void ubtnPPAT_Click(object sender, System.EventArgs e)
        {
            DPrivateInsurancePatientScan oDialog = new DPrivateInsurancePatientScan();
            DialogResult Result = oDialog.ShowDialog();

            if (Result != DialogResult.Cancel)
            {
                this.lblSearchData.Text = oDialog.PatientName.ToString();
                this.PPAT.Text = oDialog.DFN.ToString();
                this.PPAT.Modified = true;
                ((DGenEditForm)this.ParentForm).GenEditControl.OnTextBox_Validated(PPAT, new EventArgs());
                ((DGenEditForm)this.ParentForm).GenEditControl.ClearErrors();
            }


        }

        private void ubtnNotRegistered_Click(object sender, System.EventArgs e)
        {
            DPrivateInsurancePatientScan oDialog = new DPrivateInsurancePatientScan();
            DialogResult Result = oDialog.ShowDialog();

            if (Result != DialogResult.Cancel)
            {
                this.lblSearchData.Text = oDialog.PatientName.ToString();
                this.PPAT.Text = oDialog.DFN.ToString();
                this.PPAT.Modified = true;
                ((DGenEditForm)this.ParentForm).GenEditControl.OnTextBox_Validated(PPAT, new EventArgs());
                ((DGenEditForm)this.ParentForm).GenEditControl.ClearErrors();
            }
        }
        private void ubtnSAME_Click(object sender, System.EventArgs e)
        {
            lblSearchData.Text = Patient.PatientName.ToString();
            SAME.Text = Patient.DFN.ToString();
            SAME.Modified = true;

            ((DGenEditForm)this.ParentForm).GenEditControl.OnTextBox_Validated(SAME, new EventArgs());
            ((DGenEditForm)this.ParentForm).GenEditControl.ClearErrors();
        }
        private void btnAGGPICRDToday_Click(object sender, System.EventArgs e)
        {
            if (AGGPICRD.Enabled)
            {
                AGGPICRD.Value = DateTime.Today;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DPrivateInsuranceEdit));
            this.upPrivateInsurance = new Infragistics.Win.Misc.UltraPanel();
            this.ugbInsurerInformation = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnAGGPICRDToday = new Infragistics.Win.Misc.UltraButton();
            this.AGGPIGRP = new GalvoZa.PatientReg.LabelLookup();
            this.AGGPICOV = new System.Windows.Forms.ComboBox();
            this.AGGPIGRN = new System.Windows.Forms.Label();
            this.AGGINPHN = new System.Windows.Forms.Label();
            this.AGGINCSZ = new System.Windows.Forms.Label();
            this.AGGINADR = new System.Windows.Forms.Label();
            this.AGGINAM = new System.Windows.Forms.Label();
            this.AGGPICCF = new GalvoZa.PatientReg.CheckBoxYN();
            this.AGGPICRD = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGPICRD = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPICCF = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPICOV = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPIGRN = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPIGRP = new Infragistics.Win.Misc.UltraLabel();
            this.ugbPolicyHolderInformation = new Infragistics.Win.Misc.UltraGroupBox();
            this.AGGPIEMP = new GalvoZa.PatientReg.LabelLookup();
            this.AGGPIHAD = new System.Windows.Forms.TextBox();
            this.AGGPICDM = new System.Windows.Forms.TextBox();
            this.AGGPIHCY = new System.Windows.Forms.TextBox();
            this.AGGPIHZP = new System.Windows.Forms.TextBox();
            this.AGGPIHPH = new System.Windows.Forms.TextBox();
            this.AGGPIHSX = new System.Windows.Forms.ComboBox();
            this.AGGPIREL = new System.Windows.Forms.ComboBox();
            this.AGGPIEMS = new System.Windows.Forms.ComboBox();
            this.AGGPIHST = new System.Windows.Forms.ComboBox();
            this.lblAGGPIHPH = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPIHST = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPIHZP = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPIREL = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPIHCY = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPIHAD = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPIHDB = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGPIHDB = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPIHSX = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPINUM = new System.Windows.Forms.TextBox();
            this.lblAGGPINUM = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPIHLN = new System.Windows.Forms.TextBox();
            this.AGGPIPCD = new System.Windows.Forms.TextBox();
            this.lblAGGPIPCD = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPIEMP = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPIEMS = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPIPCP = new System.Windows.Forms.TextBox();
            this.AGGPIMBN = new System.Windows.Forms.TextBox();
            this.AGGPHESD = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.AGGPHEED = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGPICDM = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPHEED = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPHESD = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPIPCP = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPIMBN = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPIHLN = new Infragistics.Win.Misc.UltraLabel();
            this.ugbSelectPolicyHolder = new Infragistics.Win.Misc.UltraGroupBox();
            this.ubtnNotRegistered = new Infragistics.Win.Misc.UltraButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblSearchData = new System.Windows.Forms.Label();
            this.ubtnPPAT = new Infragistics.Win.Misc.UltraButton();
            this.ubtnPHOLD = new Infragistics.Win.Misc.UltraButton();
            this.PHOLD = new System.Windows.Forms.TextBox();
            this.PPAT = new System.Windows.Forms.TextBox();
            this.ubtnSAME = new Infragistics.Win.Misc.UltraButton();
            this.SAME = new System.Windows.Forms.TextBox();
            this.ultraCombo1 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.upPrivateInsurance.ClientArea.SuspendLayout();
            this.upPrivateInsurance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbInsurerInformation)).BeginInit();
            this.ugbInsurerInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPIGRP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPICRD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbPolicyHolderInformation)).BeginInit();
            this.ugbPolicyHolderInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPIEMP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPIHDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPHESD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPHEED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbSelectPolicyHolder)).BeginInit();
            this.ugbSelectPolicyHolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).BeginInit();
            this.SuspendLayout();
            // 
            // upPrivateInsurance
            // 
            appearance1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance1.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance1.BackGradientStyle = (Infragistics.Win.GradientStyle)38;
            this.upPrivateInsurance.Appearance = appearance1;
            // 
            // upPrivateInsurance.ClientArea
            // 
            this.upPrivateInsurance.ClientArea.Controls.Add(this.ugbInsurerInformation);
            this.upPrivateInsurance.ClientArea.Controls.Add(this.ugbPolicyHolderInformation);
            this.upPrivateInsurance.ClientArea.Controls.Add(this.ugbSelectPolicyHolder);
            this.upPrivateInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upPrivateInsurance.Location = new System.Drawing.Point(0, 0);
            this.upPrivateInsurance.Margin = new System.Windows.Forms.Padding(4);
            this.upPrivateInsurance.Name = "upPrivateInsurance";
            this.upPrivateInsurance.Size = new System.Drawing.Size(953, 523);
            this.upPrivateInsurance.TabIndex = 0;
            // 
            // ugbInsurerInformation
            // 
            this.ugbInsurerInformation.Controls.Add(this.btnAGGPICRDToday);
            this.ugbInsurerInformation.Controls.Add(this.AGGPIGRP);
            this.ugbInsurerInformation.Controls.Add(this.AGGPICOV);
            this.ugbInsurerInformation.Controls.Add(this.AGGPIGRN);
            this.ugbInsurerInformation.Controls.Add(this.AGGINPHN);
            this.ugbInsurerInformation.Controls.Add(this.AGGINCSZ);
            this.ugbInsurerInformation.Controls.Add(this.AGGINADR);
            this.ugbInsurerInformation.Controls.Add(this.AGGINAM);
            this.ugbInsurerInformation.Controls.Add(this.AGGPICCF);
            this.ugbInsurerInformation.Controls.Add(this.AGGPICRD);
            this.ugbInsurerInformation.Controls.Add(this.lblAGGPICRD);
            this.ugbInsurerInformation.Controls.Add(this.lblAGGPICCF);
            this.ugbInsurerInformation.Controls.Add(this.lblAGGPICOV);
            this.ugbInsurerInformation.Controls.Add(this.lblAGGPIGRN);
            this.ugbInsurerInformation.Controls.Add(this.lblAGGPIGRP);
            this.ugbInsurerInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbInsurerInformation.HeaderBorderStyle = (Infragistics.Win.UIElementBorderStyle)15;
            this.ugbInsurerInformation.Location = new System.Drawing.Point(0, 343);
            this.ugbInsurerInformation.Margin = new System.Windows.Forms.Padding(4);
            this.ugbInsurerInformation.Name = "ugbInsurerInformation";
            this.ugbInsurerInformation.Size = new System.Drawing.Size(953, 180);
            this.ugbInsurerInformation.TabIndex = 2;
            this.ugbInsurerInformation.Text = "Insurer Information";
            this.ugbInsurerInformation.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // btnAGGPICRDToday
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.btnAGGPICRDToday.Appearance = appearance10;
            this.btnAGGPICRDToday.Location = new System.Drawing.Point(774, 135);
            this.btnAGGPICRDToday.Margin = new System.Windows.Forms.Padding(4);
            this.btnAGGPICRDToday.Name = "btnAGGPICRDToday";
            this.btnAGGPICRDToday.Size = new System.Drawing.Size(75, 28);
            this.btnAGGPICRDToday.TabIndex = 4;
            this.btnAGGPICRDToday.Text = "Today";
            this.btnAGGPICRDToday.Click += new System.EventHandler(this.btnAGGPICRDToday_Click);
            // 
            // AGGPIGRP
            // 
            this.AGGPIGRP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AGGPIGRP.BackColor = System.Drawing.SystemColors.Window;
            this.AGGPIGRP.DisplayMember = null;
            this.AGGPIGRP.DisplayText = "";
            this.AGGPIGRP.KeyValue = null;
            this.AGGPIGRP.Location = new System.Drawing.Point(308, 47);
            this.AGGPIGRP.LookupColSortOrder = null;
            this.AGGPIGRP.LookupMember = null;
            this.AGGPIGRP.Margin = new System.Windows.Forms.Padding(0);
            this.AGGPIGRP.MaximumSize = new System.Drawing.Size(267, 34);
            this.AGGPIGRP.Name = "AGGPIGRP";
            this.AGGPIGRP.ParentErrorProvider = null;
            this.AGGPIGRP.ReadOnly = false;
            this.AGGPIGRP.Size = new System.Drawing.Size(267, 30);
            this.AGGPIGRP.TabIndex = 0;
            this.AGGPIGRP.TableName = null;
            this.AGGPIGRP.TableScreen = null;
            this.AGGPIGRP.TokenParseMethodDelegate = null;
            this.AGGPIGRP.ValueMember = null;
            // 
            // AGGPICOV
            // 
            this.AGGPICOV.FormattingEnabled = true;
            this.AGGPICOV.Location = new System.Drawing.Point(308, 102);
            this.AGGPICOV.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPICOV.Name = "AGGPICOV";
            this.AGGPICOV.Size = new System.Drawing.Size(321, 24);
            this.AGGPICOV.TabIndex = 1;
            // 
            // AGGPIGRN
            // 
            this.AGGPIGRN.BackColor = System.Drawing.Color.Transparent;
            this.AGGPIGRN.Location = new System.Drawing.Point(695, 47);
            this.AGGPIGRN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.AGGPIGRN.Name = "AGGPIGRN";
            this.AGGPIGRN.Size = new System.Drawing.Size(157, 28);
            this.AGGPIGRN.TabIndex = 158;
            // 
            // AGGINPHN
            // 
            this.AGGINPHN.BackColor = System.Drawing.Color.Transparent;
            this.AGGINPHN.Location = new System.Drawing.Point(4, 103);
            this.AGGINPHN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.AGGINPHN.Name = "AGGINPHN";
            this.AGGINPHN.Size = new System.Drawing.Size(300, 18);
            this.AGGINPHN.TabIndex = 157;
            // 
            // AGGINCSZ
            // 
            this.AGGINCSZ.BackColor = System.Drawing.Color.Transparent;
            this.AGGINCSZ.Location = new System.Drawing.Point(4, 80);
            this.AGGINCSZ.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.AGGINCSZ.Name = "AGGINCSZ";
            this.AGGINCSZ.Size = new System.Drawing.Size(300, 18);
            this.AGGINCSZ.TabIndex = 156;
            // 
            // AGGINADR
            // 
            this.AGGINADR.BackColor = System.Drawing.Color.Transparent;
            this.AGGINADR.Location = new System.Drawing.Point(4, 57);
            this.AGGINADR.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.AGGINADR.Name = "AGGINADR";
            this.AGGINADR.Size = new System.Drawing.Size(300, 18);
            this.AGGINADR.TabIndex = 155;
            // 
            // AGGINAM
            // 
            this.AGGINAM.BackColor = System.Drawing.Color.Transparent;
            this.AGGINAM.Location = new System.Drawing.Point(4, 32);
            this.AGGINAM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.AGGINAM.Name = "AGGINAM";
            this.AGGINAM.Size = new System.Drawing.Size(300, 18);
            this.AGGINAM.TabIndex = 154;
            // 
            // AGGPICCF
            // 
            this.AGGPICCF.AutoSize = true;
            this.AGGPICCF.BackColor = System.Drawing.Color.Transparent;
            this.AGGPICCF.Location = new System.Drawing.Point(476, 146);
            this.AGGPICCF.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPICCF.Name = "AGGPICCF";
            this.AGGPICCF.Size = new System.Drawing.Size(18, 17);
            this.AGGPICCF.TabIndex = 2;
            this.AGGPICCF.UseVisualStyleBackColor = false;
            this.AGGPICCF.YesNo = "N";
            // 
            // AGGPICRD
            // 
            this.AGGPICRD.Location = new System.Drawing.Point(619, 138);
            this.AGGPICRD.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPICRD.Name = "AGGPICRD";
            this.AGGPICRD.Size = new System.Drawing.Size(123, 24);
            this.AGGPICRD.TabIndex = 3;
            // 
            // lblAGGPICRD
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPICRD.Appearance = appearance23;
            this.lblAGGPICRD.Location = new System.Drawing.Point(512, 146);
            this.lblAGGPICRD.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPICRD.Name = "lblAGGPICRD";
            this.lblAGGPICRD.Size = new System.Drawing.Size(119, 18);
            this.lblAGGPICRD.TabIndex = 118;
            this.lblAGGPICRD.Text = "Date Obtained";
            // 
            // lblAGGPICCF
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPICCF.Appearance = appearance24;
            this.lblAGGPICCF.Location = new System.Drawing.Point(308, 145);
            this.lblAGGPICCF.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPICCF.Name = "lblAGGPICCF";
            this.lblAGGPICCF.Size = new System.Drawing.Size(160, 18);
            this.lblAGGPICCF.TabIndex = 117;
            this.lblAGGPICCF.Text = "Card Copy On File";
            // 
            // lblAGGPICOV
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPICOV.Appearance = appearance25;
            this.lblAGGPICOV.Location = new System.Drawing.Point(308, 81);
            this.lblAGGPICOV.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPICOV.Name = "lblAGGPICOV";
            this.lblAGGPICOV.Size = new System.Drawing.Size(243, 18);
            this.lblAGGPICOV.TabIndex = 112;
            this.lblAGGPICOV.Text = "Coverage Type";
            // 
            // lblAGGPIGRN
            // 
            appearance34.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPIGRN.Appearance = appearance34;
            this.lblAGGPIGRN.Location = new System.Drawing.Point(700, 25);
            this.lblAGGPIGRN.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPIGRN.Name = "lblAGGPIGRN";
            this.lblAGGPIGRN.Size = new System.Drawing.Size(149, 18);
            this.lblAGGPIGRN.TabIndex = 110;
            this.lblAGGPIGRN.Text = "Group Number";
            // 
            // lblAGGPIGRP
            // 
            appearance35.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPIGRP.Appearance = appearance35;
            this.lblAGGPIGRP.Location = new System.Drawing.Point(308, 25);
            this.lblAGGPIGRP.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPIGRP.Name = "lblAGGPIGRP";
            this.lblAGGPIGRP.Size = new System.Drawing.Size(263, 18);
            this.lblAGGPIGRP.TabIndex = 109;
            this.lblAGGPIGRP.Text = "Group Name";
            // 
            // ugbPolicyHolderInformation
            // 
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPIEMP);
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPIHAD);
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPICDM);
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPIHCY);
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPIHZP);
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPIHPH);
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPIHSX);
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPIREL);
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPIEMS);
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPIHST);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPIHPH);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPIHST);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPIHZP);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPIREL);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPIHCY);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPIHAD);
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPIHDB);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPIHDB);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPIHSX);
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPINUM);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPINUM);
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPIHLN);
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPIPCD);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPIPCD);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPIEMP);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPIEMS);
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPIPCP);
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPIMBN);
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPHESD);
            this.ugbPolicyHolderInformation.Controls.Add(this.AGGPHEED);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPICDM);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPHEED);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPHESD);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPIPCP);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPIMBN);
            this.ugbPolicyHolderInformation.Controls.Add(this.lblAGGPIHLN);
            this.ugbPolicyHolderInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbPolicyHolderInformation.HeaderBorderStyle = (Infragistics.Win.UIElementBorderStyle)15;
            this.ugbPolicyHolderInformation.Location = new System.Drawing.Point(0, 59);
            this.ugbPolicyHolderInformation.Margin = new System.Windows.Forms.Padding(4);
            this.ugbPolicyHolderInformation.Name = "ugbPolicyHolderInformation";
            this.ugbPolicyHolderInformation.Size = new System.Drawing.Size(953, 284);
            this.ugbPolicyHolderInformation.TabIndex = 1;
            this.ugbPolicyHolderInformation.Text = "Policy Holder Information";
            this.ugbPolicyHolderInformation.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // AGGPIEMP
            // 
            this.AGGPIEMP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AGGPIEMP.BackColor = System.Drawing.SystemColors.Window;
            this.AGGPIEMP.DisplayMember = null;
            this.AGGPIEMP.DisplayText = "";
            this.AGGPIEMP.KeyValue = null;
            this.AGGPIEMP.Location = new System.Drawing.Point(248, 244);
            this.AGGPIEMP.LookupColSortOrder = null;
            this.AGGPIEMP.LookupMember = null;
            this.AGGPIEMP.Margin = new System.Windows.Forms.Padding(0);
            this.AGGPIEMP.MaximumSize = new System.Drawing.Size(267, 34);
            this.AGGPIEMP.Name = "AGGPIEMP";
            this.AGGPIEMP.ParentErrorProvider = null;
            this.AGGPIEMP.ReadOnly = false;
            this.AGGPIEMP.Size = new System.Drawing.Size(267, 30);
            this.AGGPIEMP.TabIndex = 15;
            this.AGGPIEMP.TableName = null;
            this.AGGPIEMP.TableScreen = null;
            this.AGGPIEMP.TokenParseMethodDelegate = null;
            this.AGGPIEMP.ValueMember = null;
            // 
            // AGGPIHAD
            // 
            this.AGGPIHAD.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPIHAD.Location = new System.Drawing.Point(5, 94);
            this.AGGPIHAD.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPIHAD.Name = "AGGPIHAD";
            this.AGGPIHAD.Size = new System.Drawing.Size(608, 22);
            this.AGGPIHAD.TabIndex = 3;
            // 
            // AGGPICDM
            // 
            this.AGGPICDM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPICDM.Location = new System.Drawing.Point(321, 193);
            this.AGGPICDM.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPICDM.Name = "AGGPICDM";
            this.AGGPICDM.Size = new System.Drawing.Size(207, 22);
            this.AGGPICDM.TabIndex = 12;
            // 
            // AGGPIHCY
            // 
            this.AGGPIHCY.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPIHCY.Location = new System.Drawing.Point(5, 144);
            this.AGGPIHCY.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPIHCY.Name = "AGGPIHCY";
            this.AGGPIHCY.Size = new System.Drawing.Size(224, 22);
            this.AGGPIHCY.TabIndex = 6;
            // 
            // AGGPIHZP
            // 
            this.AGGPIHZP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPIHZP.Location = new System.Drawing.Point(591, 144);
            this.AGGPIHZP.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPIHZP.Name = "AGGPIHZP";
            this.AGGPIHZP.Size = new System.Drawing.Size(89, 22);
            this.AGGPIHZP.TabIndex = 8;
            // 
            // AGGPIHPH
            // 
            this.AGGPIHPH.Location = new System.Drawing.Point(715, 144);
            this.AGGPIHPH.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPIHPH.Name = "AGGPIHPH";
            this.AGGPIHPH.Size = new System.Drawing.Size(203, 22);
            this.AGGPIHPH.TabIndex = 9;
            // 
            // AGGPIHSX
            // 
            this.AGGPIHSX.FormattingEnabled = true;
            this.AGGPIHSX.Location = new System.Drawing.Point(789, 94);
            this.AGGPIHSX.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPIHSX.Name = "AGGPIHSX";
            this.AGGPIHSX.Size = new System.Drawing.Size(101, 24);
            this.AGGPIHSX.TabIndex = 5;
            // 
            // AGGPIREL
            // 
            this.AGGPIREL.FormattingEnabled = true;
            this.AGGPIREL.Location = new System.Drawing.Point(296, 46);
            this.AGGPIREL.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPIREL.Name = "AGGPIREL";
            this.AGGPIREL.Size = new System.Drawing.Size(317, 24);
            this.AGGPIREL.TabIndex = 1;
            // 
            // AGGPIEMS
            // 
            this.AGGPIEMS.FormattingEnabled = true;
            this.AGGPIEMS.Location = new System.Drawing.Point(5, 244);
            this.AGGPIEMS.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPIEMS.Name = "AGGPIEMS";
            this.AGGPIEMS.Size = new System.Drawing.Size(209, 24);
            this.AGGPIEMS.TabIndex = 14;
            // 
            // AGGPIHST
            // 
            this.AGGPIHST.FormattingEnabled = true;
            this.AGGPIHST.Location = new System.Drawing.Point(267, 144);
            this.AGGPIHST.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPIHST.Name = "AGGPIHST";
            this.AGGPIHST.Size = new System.Drawing.Size(292, 24);
            this.AGGPIHST.TabIndex = 7;
            // 
            // lblAGGPIHPH
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPIHPH.Appearance = appearance27;
            this.lblAGGPIHPH.Location = new System.Drawing.Point(715, 123);
            this.lblAGGPIHPH.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPIHPH.Name = "lblAGGPIHPH";
            this.lblAGGPIHPH.Size = new System.Drawing.Size(203, 18);
            this.lblAGGPIHPH.TabIndex = 135;
            this.lblAGGPIHPH.Text = "Phone";
            // 
            // lblAGGPIHST
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPIHST.Appearance = appearance28;
            this.lblAGGPIHST.Location = new System.Drawing.Point(267, 123);
            this.lblAGGPIHST.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPIHST.Name = "lblAGGPIHST";
            this.lblAGGPIHST.Size = new System.Drawing.Size(163, 18);
            this.lblAGGPIHST.TabIndex = 132;
            this.lblAGGPIHST.Text = "State";
            // 
            // lblAGGPIHZP
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPIHZP.Appearance = appearance29;
            this.lblAGGPIHZP.Location = new System.Drawing.Point(591, 123);
            this.lblAGGPIHZP.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPIHZP.Name = "lblAGGPIHZP";
            this.lblAGGPIHZP.Size = new System.Drawing.Size(89, 18);
            this.lblAGGPIHZP.TabIndex = 131;
            this.lblAGGPIHZP.Text = "Zip Code";
            // 
            // lblAGGPIREL
            // 
            appearance30.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPIREL.Appearance = appearance30;
            this.lblAGGPIREL.Location = new System.Drawing.Point(296, 25);
            this.lblAGGPIREL.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPIREL.Name = "lblAGGPIREL";
            this.lblAGGPIREL.Size = new System.Drawing.Size(319, 18);
            this.lblAGGPIREL.TabIndex = 113;
            this.lblAGGPIREL.Text = "Relationship to Insured";
            // 
            // lblAGGPIHCY
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPIHCY.Appearance = appearance3;
            this.lblAGGPIHCY.Location = new System.Drawing.Point(5, 123);
            this.lblAGGPIHCY.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPIHCY.Name = "lblAGGPIHCY";
            this.lblAGGPIHCY.Size = new System.Drawing.Size(224, 18);
            this.lblAGGPIHCY.TabIndex = 129;
            this.lblAGGPIHCY.Text = "City";
            // 
            // lblAGGPIHAD
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPIHAD.Appearance = appearance4;
            this.lblAGGPIHAD.Location = new System.Drawing.Point(5, 73);
            this.lblAGGPIHAD.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPIHAD.Name = "lblAGGPIHAD";
            this.lblAGGPIHAD.Size = new System.Drawing.Size(265, 18);
            this.lblAGGPIHAD.TabIndex = 127;
            this.lblAGGPIHAD.Text = "Address - Street";
            // 
            // AGGPIHDB
            // 
            this.AGGPIHDB.DateTime = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            this.AGGPIHDB.Location = new System.Drawing.Point(635, 94);
            this.AGGPIHDB.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPIHDB.MaskInput = "{date}";
            this.AGGPIHDB.Name = "AGGPIHDB";
            this.AGGPIHDB.Size = new System.Drawing.Size(123, 24);
            this.AGGPIHDB.TabIndex = 4;
            this.AGGPIHDB.Value = new System.DateTime(2010, 4, 15, 0, 0, 0, 0);
            // 
            // lblAGGPIHDB
            // 
            appearance31.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPIHDB.Appearance = appearance31;
            this.lblAGGPIHDB.Location = new System.Drawing.Point(636, 73);
            this.lblAGGPIHDB.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPIHDB.Name = "lblAGGPIHDB";
            this.lblAGGPIHDB.Size = new System.Drawing.Size(121, 18);
            this.lblAGGPIHDB.TabIndex = 123;
            this.lblAGGPIHDB.Text = "Date Of Birth";
            // 
            // lblAGGPIHSX
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPIHSX.Appearance = appearance32;
            this.lblAGGPIHSX.Location = new System.Drawing.Point(789, 73);
            this.lblAGGPIHSX.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPIHSX.Name = "lblAGGPIHSX";
            this.lblAGGPIHSX.Size = new System.Drawing.Size(95, 18);
            this.lblAGGPIHSX.TabIndex = 121;
            this.lblAGGPIHSX.Text = "Gender";
            // 
            // AGGPINUM
            // 
            this.AGGPINUM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPINUM.Location = new System.Drawing.Point(637, 46);
            this.AGGPINUM.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPINUM.Name = "AGGPINUM";
            this.AGGPINUM.Size = new System.Drawing.Size(219, 22);
            this.AGGPINUM.TabIndex = 2;
            // 
            // lblAGGPINUM
            // 
            appearance33.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPINUM.Appearance = appearance33;
            this.lblAGGPINUM.Location = new System.Drawing.Point(636, 25);
            this.lblAGGPINUM.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPINUM.Name = "lblAGGPINUM";
            this.lblAGGPINUM.Size = new System.Drawing.Size(219, 18);
            this.lblAGGPINUM.TabIndex = 118;
            this.lblAGGPINUM.Text = "Policy or SSN";
            // 
            // AGGPIHLN
            // 
            this.AGGPIHLN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPIHLN.Location = new System.Drawing.Point(5, 46);
            this.AGGPIHLN.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPIHLN.Name = "AGGPIHLN";
            this.AGGPIHLN.Size = new System.Drawing.Size(265, 22);
            this.AGGPIHLN.TabIndex = 0;
            // 
            // AGGPIPCD
            // 
            this.AGGPIPCD.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPIPCD.Location = new System.Drawing.Point(547, 242);
            this.AGGPIPCD.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPIPCD.Name = "AGGPIPCD";
            this.AGGPIPCD.Size = new System.Drawing.Size(101, 22);
            this.AGGPIPCD.TabIndex = 16;
            // 
            // lblAGGPIPCD
            // 
            appearance36.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPIPCD.Appearance = appearance36;
            this.lblAGGPIPCD.Location = new System.Drawing.Point(547, 223);
            this.lblAGGPIPCD.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPIPCD.Name = "lblAGGPIPCD";
            this.lblAGGPIPCD.Size = new System.Drawing.Size(101, 18);
            this.lblAGGPIPCD.TabIndex = 115;
            this.lblAGGPIPCD.Text = "Person Code";
            // 
            // lblAGGPIEMP
            // 
            appearance37.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPIEMP.Appearance = appearance37;
            this.lblAGGPIEMP.Location = new System.Drawing.Point(245, 223);
            this.lblAGGPIEMP.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPIEMP.Name = "lblAGGPIEMP";
            this.lblAGGPIEMP.Size = new System.Drawing.Size(265, 18);
            this.lblAGGPIEMP.TabIndex = 114;
            this.lblAGGPIEMP.Text = "Employer";
            // 
            // lblAGGPIEMS
            // 
            appearance38.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPIEMS.Appearance = appearance38;
            this.lblAGGPIEMS.Location = new System.Drawing.Point(5, 223);
            this.lblAGGPIEMS.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPIEMS.Name = "lblAGGPIEMS";
            this.lblAGGPIEMS.Size = new System.Drawing.Size(148, 18);
            this.lblAGGPIEMS.TabIndex = 113;
            this.lblAGGPIEMS.Text = "Employment Status";
            // 
            // AGGPIPCP
            // 
            this.AGGPIPCP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPIPCP.Location = new System.Drawing.Point(679, 244);
            this.AGGPIPCP.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPIPCP.Name = "AGGPIPCP";
            this.AGGPIPCP.Size = new System.Drawing.Size(239, 22);
            this.AGGPIPCP.TabIndex = 17;
            // 
            // AGGPIMBN
            // 
            this.AGGPIMBN.Location = new System.Drawing.Point(560, 193);
            this.AGGPIMBN.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPIMBN.Name = "AGGPIMBN";
            this.AGGPIMBN.Size = new System.Drawing.Size(147, 22);
            this.AGGPIMBN.TabIndex = 13;
            // 
            // AGGPHESD
            // 
            this.AGGPHESD.Location = new System.Drawing.Point(5, 193);
            this.AGGPHESD.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPHESD.Name = "AGGPHESD";
            this.AGGPHESD.Size = new System.Drawing.Size(123, 24);
            this.AGGPHESD.TabIndex = 10;
            // 
            // AGGPHEED
            // 
            this.AGGPHEED.Location = new System.Drawing.Point(164, 193);
            this.AGGPHEED.Margin = new System.Windows.Forms.Padding(4);
            this.AGGPHEED.Name = "AGGPHEED";
            this.AGGPHEED.Size = new System.Drawing.Size(123, 24);
            this.AGGPHEED.TabIndex = 11;
            // 
            // lblAGGPICDM
            // 
            appearance39.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPICDM.Appearance = appearance39;
            this.lblAGGPICDM.Location = new System.Drawing.Point(321, 172);
            this.lblAGGPICDM.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPICDM.Name = "lblAGGPICDM";
            this.lblAGGPICDM.Size = new System.Drawing.Size(207, 18);
            this.lblAGGPICDM.TabIndex = 106;
            this.lblAGGPICDM.Text = "Card Name";
            // 
            // lblAGGPHEED
            // 
            appearance40.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPHEED.Appearance = appearance40;
            this.lblAGGPHEED.Location = new System.Drawing.Point(161, 172);
            this.lblAGGPHEED.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPHEED.Name = "lblAGGPHEED";
            this.lblAGGPHEED.Size = new System.Drawing.Size(123, 18);
            this.lblAGGPHEED.TabIndex = 105;
            this.lblAGGPHEED.Text = "Expiration Date";
            // 
            // lblAGGPHESD
            // 
            appearance41.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPHESD.Appearance = appearance41;
            this.lblAGGPHESD.Location = new System.Drawing.Point(5, 172);
            this.lblAGGPHESD.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPHESD.Name = "lblAGGPHESD";
            this.lblAGGPHESD.Size = new System.Drawing.Size(123, 18);
            this.lblAGGPHESD.TabIndex = 104;
            this.lblAGGPHESD.Text = "Effective Date";
            // 
            // lblAGGPIPCP
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPIPCP.Appearance = appearance5;
            this.lblAGGPIPCP.Location = new System.Drawing.Point(680, 223);
            this.lblAGGPIPCP.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPIPCP.Name = "lblAGGPIPCP";
            this.lblAGGPIPCP.Size = new System.Drawing.Size(237, 18);
            this.lblAGGPIPCP.TabIndex = 102;
            this.lblAGGPIPCP.Text = "Primary Care Provider";
            // 
            // lblAGGPIMBN
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPIMBN.Appearance = appearance6;
            this.lblAGGPIMBN.Location = new System.Drawing.Point(560, 172);
            this.lblAGGPIMBN.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPIMBN.Name = "lblAGGPIMBN";
            this.lblAGGPIMBN.Size = new System.Drawing.Size(131, 18);
            this.lblAGGPIMBN.TabIndex = 101;
            this.lblAGGPIMBN.Text = "Member Number";
            // 
            // lblAGGPIHLN
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPIHLN.Appearance = appearance7;
            this.lblAGGPIHLN.Location = new System.Drawing.Point(5, 25);
            this.lblAGGPIHLN.Margin = new System.Windows.Forms.Padding(4);
            this.lblAGGPIHLN.Name = "lblAGGPIHLN";
            this.lblAGGPIHLN.Size = new System.Drawing.Size(224, 18);
            this.lblAGGPIHLN.TabIndex = 100;
            this.lblAGGPIHLN.Text = "Policy Holder";
            // 
            // ugbSelectPolicyHolder
            // 
            this.ugbSelectPolicyHolder.Controls.Add(this.ubtnNotRegistered);
            this.ugbSelectPolicyHolder.Controls.Add(this.lblSearchData);
            this.ugbSelectPolicyHolder.Controls.Add(this.ubtnPPAT);
            this.ugbSelectPolicyHolder.Controls.Add(this.ubtnPHOLD);
            this.ugbSelectPolicyHolder.Controls.Add(this.PHOLD);
            this.ugbSelectPolicyHolder.Controls.Add(this.PPAT);
            this.ugbSelectPolicyHolder.Controls.Add(this.ubtnSAME);
            this.ugbSelectPolicyHolder.Controls.Add(this.SAME);
            this.ugbSelectPolicyHolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbSelectPolicyHolder.HeaderBorderStyle = (Infragistics.Win.UIElementBorderStyle)15;
            this.ugbSelectPolicyHolder.Location = new System.Drawing.Point(0, 0);
            this.ugbSelectPolicyHolder.Margin = new System.Windows.Forms.Padding(4);
            this.ugbSelectPolicyHolder.Name = "ugbSelectPolicyHolder";
            this.ugbSelectPolicyHolder.Size = new System.Drawing.Size(953, 59);
            this.ugbSelectPolicyHolder.TabIndex = 0;
            this.ugbSelectPolicyHolder.Text = "Select Policy Holder";
            this.ugbSelectPolicyHolder.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ubtnNotRegistered
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.Image = "search.ico";
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.ubtnNotRegistered.Appearance = appearance13;
            this.ubtnNotRegistered.AutoSize = true;
            this.ubtnNotRegistered.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Toolbox;
            this.ubtnNotRegistered.Dock = System.Windows.Forms.DockStyle.Left;
            this.ubtnNotRegistered.ImageList = this.imageList1;
            this.ubtnNotRegistered.Location = new System.Drawing.Point(426, 21);
            this.ubtnNotRegistered.Margin = new System.Windows.Forms.Padding(4);
            this.ubtnNotRegistered.Name = "ubtnNotRegistered";
            this.ubtnNotRegistered.Size = new System.Drawing.Size(120, 35);
            this.ubtnNotRegistered.TabIndex = 3;
            this.ubtnNotRegistered.Text = "Not Registered";
            this.ubtnNotRegistered.Click += new System.EventHandler(this.ubtnNotRegistered_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Expand_large.bmp");
            this.imageList1.Images.SetKeyName(1, "search.ico");
            // 
            // lblSearchData
            // 
            this.lblSearchData.BackColor = System.Drawing.Color.Transparent;
            this.lblSearchData.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSearchData.Location = new System.Drawing.Point(609, 21);
            this.lblSearchData.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSearchData.Name = "lblSearchData";
            this.lblSearchData.Size = new System.Drawing.Size(341, 35);
            this.lblSearchData.TabIndex = 162;
            // 
            // ubtnPPAT
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.Image = "search.ico";
            appearance18.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.ubtnPPAT.Appearance = appearance18;
            this.ubtnPPAT.AutoSize = true;
            this.ubtnPPAT.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Toolbox;
            this.ubtnPPAT.Dock = System.Windows.Forms.DockStyle.Left;
            this.ubtnPPAT.ImageList = this.imageList1;
            this.ubtnPPAT.Location = new System.Drawing.Point(307, 21);
            this.ubtnPPAT.Margin = new System.Windows.Forms.Padding(4);
            this.ubtnPPAT.Name = "ubtnPPAT";
            this.ubtnPPAT.Size = new System.Drawing.Size(119, 35);
            this.ubtnPPAT.TabIndex = 2;
            this.ubtnPPAT.Text = "Patient Search";
            this.ubtnPPAT.Click += new System.EventHandler(this.ubtnPPAT_Click);
            // 
            // ubtnPHOLD
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.Image = "search.ico";
            appearance19.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.ubtnPHOLD.Appearance = appearance19;
            this.ubtnPHOLD.AutoSize = true;
            this.ubtnPHOLD.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Toolbox;
            this.ubtnPHOLD.Dock = System.Windows.Forms.DockStyle.Left;
            this.ubtnPHOLD.ImageList = this.imageList1;
            this.ubtnPHOLD.Location = new System.Drawing.Point(151, 21);
            this.ubtnPHOLD.Margin = new System.Windows.Forms.Padding(4);
            this.ubtnPHOLD.Name = "ubtnPHOLD";
            this.ubtnPHOLD.Size = new System.Drawing.Size(156, 35);
            this.ubtnPHOLD.TabIndex = 1;
            this.ubtnPHOLD.Text = "Policy Holder Search";
            this.ubtnPHOLD.Click += new System.EventHandler(this.ubtnPHOLD_Click);
            // 
            // PHOLD
            // 
            this.PHOLD.Location = new System.Drawing.Point(191, 21);
            this.PHOLD.Margin = new System.Windows.Forms.Padding(4);
            this.PHOLD.Name = "PHOLD";
            this.PHOLD.Size = new System.Drawing.Size(279, 22);
            this.PHOLD.TabIndex = 1;
            this.PHOLD.Visible = false;
            // 
            // PPAT
            // 
            this.PPAT.Location = new System.Drawing.Point(280, 27);
            this.PPAT.Margin = new System.Windows.Forms.Padding(4);
            this.PPAT.Name = "PPAT";
            this.PPAT.Size = new System.Drawing.Size(279, 22);
            this.PPAT.TabIndex = 145;
            this.PPAT.Visible = false;
            // 
            // ubtnSAME
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.Image = "search.ico";
            appearance16.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.ubtnSAME.Appearance = appearance16;
            this.ubtnSAME.AutoSize = true;
            this.ubtnSAME.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Toolbox;
            this.ubtnSAME.Dock = System.Windows.Forms.DockStyle.Left;
            this.ubtnSAME.Location = new System.Drawing.Point(3, 21);
            this.ubtnSAME.Margin = new System.Windows.Forms.Padding(4);
            this.ubtnSAME.Name = "ubtnSAME";
            this.ubtnSAME.Size = new System.Drawing.Size(148, 35);
            this.ubtnSAME.TabIndex = 0;
            this.ubtnSAME.Text = "Use Current Patient";
            this.ubtnSAME.Click += new System.EventHandler(this.ubtnSAME_Click);
            // 
            // SAME
            // 
            this.SAME.Location = new System.Drawing.Point(4, 21);
            this.SAME.Margin = new System.Windows.Forms.Padding(4);
            this.SAME.Name = "SAME";
            this.SAME.Size = new System.Drawing.Size(279, 22);
            this.SAME.TabIndex = 0;
            this.SAME.Visible = false;
            // 
            // ultraCombo1
            // 
            this.ultraCombo1.CheckedListSettings.CheckStateMember = "";
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraCombo1.DisplayLayout.Appearance = appearance8;
            this.ultraCombo1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraCombo1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.GroupByBox.Appearance = appearance11;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.ultraCombo1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance2.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraCombo1.DisplayLayout.GroupByBox.PromptAppearance = appearance2;
            this.ultraCombo1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraCombo1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraCombo1.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraCombo1.DisplayLayout.Override.ActiveRowAppearance = appearance12;
            this.ultraCombo1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraCombo1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.Override.CardAreaAppearance = appearance14;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraCombo1.DisplayLayout.Override.CellAppearance = appearance15;
            this.ultraCombo1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraCombo1.DisplayLayout.Override.CellPadding = 0;
            appearance20.BackColor = System.Drawing.SystemColors.Control;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraCombo1.DisplayLayout.Override.GroupByRowAppearance = appearance20;
            appearance21.TextHAlignAsString = "Left";
            this.ultraCombo1.DisplayLayout.Override.HeaderAppearance = appearance21;
            this.ultraCombo1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraCombo1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            this.ultraCombo1.DisplayLayout.Override.RowAppearance = appearance22;
            this.ultraCombo1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraCombo1.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
            this.ultraCombo1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraCombo1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraCombo1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraCombo1.Location = new System.Drawing.Point(251, 196);
            this.ultraCombo1.Name = "ultraCombo1";
            this.ultraCombo1.Size = new System.Drawing.Size(176, 25);
            this.ultraCombo1.TabIndex = 126;
            // 
            // DPrivateInsuranceEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.upPrivateInsurance);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DPrivateInsuranceEdit";
            this.Size = new System.Drawing.Size(953, 523);
            this.upPrivateInsurance.ClientArea.ResumeLayout(false);
            this.upPrivateInsurance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbInsurerInformation)).EndInit();
            this.ugbInsurerInformation.ResumeLayout(false);
            this.ugbInsurerInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPIGRP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPICRD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbPolicyHolderInformation)).EndInit();
            this.ugbPolicyHolderInformation.ResumeLayout(false);
            this.ugbPolicyHolderInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPIEMP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPIHDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPHESD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPHEED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbSelectPolicyHolder)).EndInit();
            this.ugbSelectPolicyHolder.ResumeLayout(false);
            this.ugbSelectPolicyHolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

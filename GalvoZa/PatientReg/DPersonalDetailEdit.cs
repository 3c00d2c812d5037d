/*
 * A WinForms user control that lays out a patient's demographic fields (name, SSN, birth, marital,
 * employment and religion details) in two group boxes docked at the top. A document manager and a
 * patient document can be passed to the constructor or set later through properties, and the
 * control stores both references. The only runtime logic shown shades the SSN box whenever a
 * reason for having no SSN is chosen.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;


namespace GalvoZa.PatientReg
{
	/// <summary>
	/// User control for demographic data
	/// </summary>
	public class DPersonalDetailEdit : System.Windows.Forms.UserControl
	{

		#region private reference to dataset
		private PatientRegDocumentManager m_DocManager;
		private PtDocument m_PtDocument;
		#endregion

		#region constructor and specific properties methods and events
        /// <summary>
        /// Leaves DocManager and Patient null until a caller assigns them.
        /// </summary>
        public DPersonalDetailEdit()
			: base() {
				InitializeComponent();
		}

        /// <summary>
        /// InitializeComponent runs first, so every child control exists before the two references
        /// are stored.
        /// </summary>
        public DPersonalDetailEdit(
			PatientRegDocumentManager docMgr,
			PtDocument docPat,
			bool bInitForm)
			: base() {
				InitializeComponent();
				this.DocManager = docMgr;
				this.Patient = docPat;
		}
		#region Public Properties

		//
		//	DocManager
		//
		public PatientRegDocumentManager DocManager {
			get {
				return m_DocManager;
			}
			set {
				m_DocManager = value;
			}
		}

		//
		//	Patient
		//
		public PtDocument Patient {
			get {
				return m_PtDocument;
			}
			set {
				m_PtDocument = value;
			}
		}
		#endregion
		#endregion

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, so both -1 and the first entry (0) keep
        /// the SSN box white, while index 2, for example, grays it. Only the colour changes; the
        /// box stays editable.
        /// </summary>
        private void AGGNOSSN_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AGGNOSSN.SelectedIndex > 0  )
            {
                  AGGPTSSN.BackColor = Color.LightGray;
            }
            else
            {
                AGGPTSSN.BackColor = Color.White;
            }
        }


       
        #region designer generated code
        #region Windows Form Designer generated code
		private System.Data.DataSet m_dsPatientView = new DataSet();
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// The components container is released only on an explicit dispose (disposing true), and
		/// base.Dispose runs in every case.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Both group boxes dock to the top, and the control added last docks first. Adding
        /// ultraGroupBox1 after ultraGroupBox2 puts the 67-pixel name box above the 132-pixel box,
        /// which fills the 199-pixel height.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblAGGPTRLG = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTRLG = new System.Windows.Forms.ComboBox();
            this.lblAGGEMSTS = new System.Windows.Forms.Label();
            this.AGGEMSTS = new System.Windows.Forms.ComboBox();
            this.lblAGGPTHRN = new System.Windows.Forms.Label();
            this.lblAGGPTEPL = new System.Windows.Forms.Label();
            this.AGGPTSSV = new System.Windows.Forms.Label();
            this.AGGPTHRN = new System.Windows.Forms.TextBox();
            this.lblAGGPTSSV = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTPBS = new System.Windows.Forms.ComboBox();
            this.AGGPTPBC = new System.Windows.Forms.TextBox();
            this.AGGPTMAR = new System.Windows.Forms.ComboBox();
            this.AGGPTSEX = new System.Windows.Forms.ComboBox();
            this.AGGNOSSN = new System.Windows.Forms.ComboBox();
            this.AGGPTSSN = new System.Windows.Forms.TextBox();
            this.AGGPTDOB = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblAGGPTPBS = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTPBC = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGNOSSN = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTMAR = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTSEX = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTDOB = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTSSN = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblAGGPTLNM = new System.Windows.Forms.Label();
            this.AGGPTMNM = new System.Windows.Forms.TextBox();
            this.AGGPTFNM = new System.Windows.Forms.TextBox();
            this.AGGPTLNM = new System.Windows.Forms.TextBox();
            this.AGGPTSFX = new System.Windows.Forms.TextBox();
            this.lblAGGPTSFX = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTMNM = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTFNM = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTEPL = new LabelLookup();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPTDOB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPTEPL)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Solid;
            this.ultraGroupBox2.Controls.Add(this.lblAGGPTRLG);
            this.ultraGroupBox2.Controls.Add(this.AGGPTRLG);
            this.ultraGroupBox2.Controls.Add(this.lblAGGEMSTS);
            this.ultraGroupBox2.Controls.Add(this.AGGEMSTS);
            this.ultraGroupBox2.Controls.Add(this.lblAGGPTHRN);
            this.ultraGroupBox2.Controls.Add(this.AGGPTEPL);
            this.ultraGroupBox2.Controls.Add(this.lblAGGPTEPL);
            this.ultraGroupBox2.Controls.Add(this.AGGPTSSV);
            this.ultraGroupBox2.Controls.Add(this.AGGPTHRN);
            this.ultraGroupBox2.Controls.Add(this.lblAGGPTSSV);
            this.ultraGroupBox2.Controls.Add(this.AGGPTPBS);
            this.ultraGroupBox2.Controls.Add(this.AGGPTPBC);
            this.ultraGroupBox2.Controls.Add(this.AGGPTMAR);
            this.ultraGroupBox2.Controls.Add(this.AGGPTSEX);
            this.ultraGroupBox2.Controls.Add(this.AGGNOSSN);
            this.ultraGroupBox2.Controls.Add(this.AGGPTSSN);
            this.ultraGroupBox2.Controls.Add(this.AGGPTDOB);
            this.ultraGroupBox2.Controls.Add(this.lblAGGPTPBS);
            this.ultraGroupBox2.Controls.Add(this.lblAGGPTPBC);
            this.ultraGroupBox2.Controls.Add(this.lblAGGNOSSN);
            this.ultraGroupBox2.Controls.Add(this.lblAGGPTMAR);
            this.ultraGroupBox2.Controls.Add(this.lblAGGPTSEX);
            this.ultraGroupBox2.Controls.Add(this.lblAGGPTDOB);
            this.ultraGroupBox2.Controls.Add(this.lblAGGPTSSN);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox2.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Default;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 67);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(750, 132);
            this.ultraGroupBox2.TabIndex = 1;
            this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // lblAGGPTRLG
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTRLG.Appearance = appearance1;
            this.lblAGGPTRLG.Location = new System.Drawing.Point(525, 85);
            this.lblAGGPTRLG.Name = "lblAGGPTRLG";
            this.lblAGGPTRLG.Size = new System.Drawing.Size(131, 15);
            this.lblAGGPTRLG.TabIndex = 72;
            this.lblAGGPTRLG.Text = "Religious Preference:";
            // 
            // AGGPTRLG
            // 
            this.AGGPTRLG.Location = new System.Drawing.Point(525, 102);
            this.AGGPTRLG.Name = "AGGPTRLG";
            this.AGGPTRLG.Size = new System.Drawing.Size(201, 21);
            this.AGGPTRLG.TabIndex = 71;
            // 
            // lblAGGEMSTS
            // 
            this.lblAGGEMSTS.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGEMSTS.Location = new System.Drawing.Point(314, 46);
            this.lblAGGEMSTS.Name = "lblAGGEMSTS";
            this.lblAGGEMSTS.Size = new System.Drawing.Size(152, 13);
            this.lblAGGEMSTS.TabIndex = 68;
            this.lblAGGEMSTS.Text = "Employment Status:";
            // 
            // AGGEMSTS
            // 
            this.AGGEMSTS.FormattingEnabled = true;
            this.AGGEMSTS.Location = new System.Drawing.Point(314, 62);
            this.AGGEMSTS.Name = "AGGEMSTS";
            this.AGGEMSTS.Size = new System.Drawing.Size(192, 21);
            this.AGGEMSTS.TabIndex = 11;
            // 
            // lblAGGPTHRN
            // 
            this.lblAGGPTHRN.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTHRN.Location = new System.Drawing.Point(9, 7);
            this.lblAGGPTHRN.Name = "lblAGGPTHRN";
            this.lblAGGPTHRN.Size = new System.Drawing.Size(128, 13);
            this.lblAGGPTHRN.TabIndex = 66;
            this.lblAGGPTHRN.Text = "HRN:";
            // 
            // lblAGGPTEPL
            // 
            this.lblAGGPTEPL.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTEPL.Location = new System.Drawing.Point(525, 43);
            this.lblAGGPTEPL.Name = "lblAGGPTEPL";
            this.lblAGGPTEPL.Size = new System.Drawing.Size(109, 13);
            this.lblAGGPTEPL.TabIndex = 64;
            this.lblAGGPTEPL.Text = "Employer:";
            // 
            // AGGPTSSV
            // 
            this.AGGPTSSV.BackColor = System.Drawing.Color.WhiteSmoke;
            this.AGGPTSSV.Location = new System.Drawing.Point(526, 23);
            this.AGGPTSSV.Name = "AGGPTSSV";
            this.AGGPTSSV.Size = new System.Drawing.Size(200, 18);
            this.AGGPTSSV.TabIndex = 8;
            this.AGGPTSSV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AGGPTHRN
            // 
            this.AGGPTHRN.BackColor = System.Drawing.SystemColors.Window;
            this.AGGPTHRN.CausesValidation = false;
            this.AGGPTHRN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTHRN.Location = new System.Drawing.Point(9, 23);
            this.AGGPTHRN.Name = "AGGPTHRN";
            this.AGGPTHRN.Size = new System.Drawing.Size(134, 20);
            this.AGGPTHRN.TabIndex = 5;
            // 
            // lblAGGPTSSV
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTSSV.Appearance = appearance2;
            this.lblAGGPTSSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGPTSSV.Location = new System.Drawing.Point(525, 7);
            this.lblAGGPTSSV.Name = "lblAGGPTSSV";
            this.lblAGGPTSSV.Size = new System.Drawing.Size(134, 15);
            this.lblAGGPTSSV.TabIndex = 58;
            this.lblAGGPTSSV.Text = "SSN Verification Status:";
            // 
            // AGGPTPBS
            // 
            this.AGGPTPBS.FormattingEnabled = true;
            this.AGGPTPBS.Location = new System.Drawing.Point(314, 102);
            this.AGGPTPBS.Name = "AGGPTPBS";
            this.AGGPTPBS.Size = new System.Drawing.Size(192, 21);
            this.AGGPTPBS.TabIndex = 15;
            // 
            // AGGPTPBC
            // 
            this.AGGPTPBC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTPBC.Location = new System.Drawing.Point(165, 102);
            this.AGGPTPBC.Name = "AGGPTPBC";
            this.AGGPTPBC.Size = new System.Drawing.Size(134, 20);
            this.AGGPTPBC.TabIndex = 14;
            // 
            // AGGPTMAR
            // 
            this.AGGPTMAR.FormattingEnabled = true;
            this.AGGPTMAR.Location = new System.Drawing.Point(165, 62);
            this.AGGPTMAR.Name = "AGGPTMAR";
            this.AGGPTMAR.Size = new System.Drawing.Size(134, 21);
            this.AGGPTMAR.TabIndex = 10;
            // 
            // AGGPTSEX
            // 
            this.AGGPTSEX.FormattingEnabled = true;
            this.AGGPTSEX.Location = new System.Drawing.Point(9, 62);
            this.AGGPTSEX.Name = "AGGPTSEX";
            this.AGGPTSEX.Size = new System.Drawing.Size(134, 21);
            this.AGGPTSEX.TabIndex = 9;
            // 
            // AGGNOSSN
            // 
            this.AGGNOSSN.FormattingEnabled = true;
            this.AGGNOSSN.Location = new System.Drawing.Point(314, 23);
            this.AGGNOSSN.Name = "AGGNOSSN";
            this.AGGNOSSN.Size = new System.Drawing.Size(192, 21);
            this.AGGNOSSN.TabIndex = 7;
            this.AGGNOSSN.TabStop = false;
            this.AGGNOSSN.SelectedIndexChanged += new System.EventHandler(this.AGGNOSSN_SelectedIndexChanged);
            // 
            // AGGPTSSN
            // 
            this.AGGPTSSN.Location = new System.Drawing.Point(165, 23);
            this.AGGPTSSN.Name = "AGGPTSSN";
            this.AGGPTSSN.Size = new System.Drawing.Size(134, 20);
            this.AGGPTSSN.TabIndex = 6;
            // 
            // AGGPTDOB
            // 
            this.AGGPTDOB.DateTime = new System.DateTime(2010, 4, 27, 0, 0, 0, 0);
            this.AGGPTDOB.Location = new System.Drawing.Point(9, 102);
            this.AGGPTDOB.Name = "AGGPTDOB";
            this.AGGPTDOB.Size = new System.Drawing.Size(134, 21);
            this.AGGPTDOB.TabIndex = 13;
            this.AGGPTDOB.Value = new System.DateTime(2010, 4, 27, 0, 0, 0, 0);
            // 
            // lblAGGPTPBS
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTPBS.Appearance = appearance3;
            this.lblAGGPTPBS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGPTPBS.Location = new System.Drawing.Point(314, 85);
            this.lblAGGPTPBS.Name = "lblAGGPTPBS";
            this.lblAGGPTPBS.Size = new System.Drawing.Size(128, 15);
            this.lblAGGPTPBS.TabIndex = 50;
            this.lblAGGPTPBS.Text = "Place of Birth [State]:";
            // 
            // lblAGGPTPBC
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTPBC.Appearance = appearance4;
            this.lblAGGPTPBC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGPTPBC.Location = new System.Drawing.Point(165, 85);
            this.lblAGGPTPBC.Name = "lblAGGPTPBC";
            this.lblAGGPTPBC.Size = new System.Drawing.Size(133, 13);
            this.lblAGGPTPBC.TabIndex = 49;
            this.lblAGGPTPBC.Text = "Place of Birth [City]:";
            // 
            // lblAGGNOSSN
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGNOSSN.Appearance = appearance5;
            this.lblAGGNOSSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGNOSSN.Location = new System.Drawing.Point(314, 7);
            this.lblAGGNOSSN.Name = "lblAGGNOSSN";
            this.lblAGGNOSSN.Size = new System.Drawing.Size(134, 15);
            this.lblAGGNOSSN.TabIndex = 40;
            this.lblAGGNOSSN.Text = "Reason for No SSN:";
            // 
            // lblAGGPTMAR
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTMAR.Appearance = appearance6;
            this.lblAGGPTMAR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGPTMAR.Location = new System.Drawing.Point(165, 46);
            this.lblAGGPTMAR.Name = "lblAGGPTMAR";
            this.lblAGGPTMAR.Size = new System.Drawing.Size(133, 13);
            this.lblAGGPTMAR.TabIndex = 35;
            this.lblAGGPTMAR.Text = "Marital Status:";
            // 
            // lblAGGPTSEX
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTSEX.Appearance = appearance7;
            this.lblAGGPTSEX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGPTSEX.Location = new System.Drawing.Point(9, 46);
            this.lblAGGPTSEX.Name = "lblAGGPTSEX";
            this.lblAGGPTSEX.Size = new System.Drawing.Size(133, 13);
            this.lblAGGPTSEX.TabIndex = 28;
            this.lblAGGPTSEX.Text = "Sex:";
            // 
            // lblAGGPTDOB
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTDOB.Appearance = appearance8;
            this.lblAGGPTDOB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGPTDOB.Location = new System.Drawing.Point(9, 85);
            this.lblAGGPTDOB.Name = "lblAGGPTDOB";
            this.lblAGGPTDOB.Size = new System.Drawing.Size(134, 13);
            this.lblAGGPTDOB.TabIndex = 10;
            this.lblAGGPTDOB.Text = "Date Of Birth:";
            // 
            // lblAGGPTSSN
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTSSN.Appearance = appearance9;
            this.lblAGGPTSSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGPTSSN.Location = new System.Drawing.Point(165, 7);
            this.lblAGGPTSSN.Name = "lblAGGPTSSN";
            this.lblAGGPTSSN.Size = new System.Drawing.Size(133, 15);
            this.lblAGGPTSSN.TabIndex = 0;
            this.lblAGGPTSSN.Text = "Social Security No:";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lblAGGPTLNM);
            this.ultraGroupBox1.Controls.Add(this.AGGPTMNM);
            this.ultraGroupBox1.Controls.Add(this.AGGPTFNM);
            this.ultraGroupBox1.Controls.Add(this.AGGPTLNM);
            this.ultraGroupBox1.Controls.Add(this.AGGPTSFX);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPTSFX);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPTMNM);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPTFNM);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Default;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(750, 67);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Name";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // lblAGGPTLNM
            // 
            this.lblAGGPTLNM.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTLNM.Location = new System.Drawing.Point(9, 21);
            this.lblAGGPTLNM.Name = "lblAGGPTLNM";
            this.lblAGGPTLNM.Size = new System.Drawing.Size(189, 13);
            this.lblAGGPTLNM.TabIndex = 28;
            this.lblAGGPTLNM.Text = "Last:";
            // 
            // AGGPTMNM
            // 
            this.AGGPTMNM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTMNM.Location = new System.Drawing.Point(436, 37);
            this.AGGPTMNM.Name = "AGGPTMNM";
            this.AGGPTMNM.Size = new System.Drawing.Size(181, 20);
            this.AGGPTMNM.TabIndex = 3;
            // 
            // AGGPTFNM
            // 
            this.AGGPTFNM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTFNM.Location = new System.Drawing.Point(224, 37);
            this.AGGPTFNM.Name = "AGGPTFNM";
            this.AGGPTFNM.Size = new System.Drawing.Size(192, 20);
            this.AGGPTFNM.TabIndex = 2;
            // 
            // AGGPTLNM
            // 
            this.AGGPTLNM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTLNM.Location = new System.Drawing.Point(9, 37);
            this.AGGPTLNM.Name = "AGGPTLNM";
            this.AGGPTLNM.Size = new System.Drawing.Size(190, 20);
            this.AGGPTLNM.TabIndex = 1;
            // 
            // AGGPTSFX
            // 
            this.AGGPTSFX.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AGGPTSFX.Location = new System.Drawing.Point(637, 37);
            this.AGGPTSFX.Name = "AGGPTSFX";
            this.AGGPTSFX.Size = new System.Drawing.Size(84, 20);
            this.AGGPTSFX.TabIndex = 4;
            // 
            // lblAGGPTSFX
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTSFX.Appearance = appearance10;
            this.lblAGGPTSFX.Location = new System.Drawing.Point(637, 21);
            this.lblAGGPTSFX.Name = "lblAGGPTSFX";
            this.lblAGGPTSFX.Size = new System.Drawing.Size(82, 15);
            this.lblAGGPTSFX.TabIndex = 27;
            this.lblAGGPTSFX.Text = "Suffix:";
            // 
            // lblAGGPTMNM
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTMNM.Appearance = appearance11;
            this.lblAGGPTMNM.Location = new System.Drawing.Point(436, 21);
            this.lblAGGPTMNM.Name = "lblAGGPTMNM";
            this.lblAGGPTMNM.Size = new System.Drawing.Size(180, 13);
            this.lblAGGPTMNM.TabIndex = 25;
            this.lblAGGPTMNM.Text = "Middle:";
            // 
            // lblAGGPTFNM
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTFNM.Appearance = appearance12;
            this.lblAGGPTFNM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAGGPTFNM.Location = new System.Drawing.Point(224, 21);
            this.lblAGGPTFNM.Name = "lblAGGPTFNM";
            this.lblAGGPTFNM.Size = new System.Drawing.Size(191, 13);
            this.lblAGGPTFNM.TabIndex = 10;
            this.lblAGGPTFNM.Text = "First:";
            // 
            // AGGPTEPL
            // 
            this.AGGPTEPL.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AGGPTEPL.BackColor = System.Drawing.SystemColors.Window;
            this.AGGPTEPL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AGGPTEPL.DisplayMember = null;
            this.AGGPTEPL.DisplayText = "";
            this.AGGPTEPL.KeyValue = null;
            this.AGGPTEPL.Location = new System.Drawing.Point(525, 58);
            this.AGGPTEPL.LookupColSortOrder = null;
            this.AGGPTEPL.LookupMember = null;
            this.AGGPTEPL.Margin = new System.Windows.Forms.Padding(0);
            this.AGGPTEPL.MaximumSize = new System.Drawing.Size(200, 28);
            this.AGGPTEPL.Name = "AGGPTEPL";
            this.AGGPTEPL.ParentErrorProvider = null;
            this.AGGPTEPL.ReadOnly = false;
            this.AGGPTEPL.Size = new System.Drawing.Size(200, 25);
            this.AGGPTEPL.TabIndex = 12;
            this.AGGPTEPL.TableName = null;
            this.AGGPTEPL.TableScreen = null;
            this.AGGPTEPL.TokenParseMethodDelegate = null;
            this.AGGPTEPL.ValueMember = null;
            // 
            // DPersonalDetailEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "DPersonalDetailEdit";
            this.Size = new System.Drawing.Size(750, 199);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPTDOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGGPTEPL)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion designer generated code

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTSEX;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTDOB;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTSSN;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTMAR;
        private Infragistics.Win.Misc.UltraLabel lblAGGNOSSN;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTPBS;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTPBC;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor AGGPTDOB;
		private TextBox AGGPTSFX;
		private TextBox AGGPTSSN;
        private ComboBox AGGPTPBS;
        private TextBox AGGPTPBC;
        private ComboBox AGGPTMAR;
        private TextBox AGGPTMNM;
        private TextBox AGGPTFNM;
        private TextBox AGGPTLNM;
        private ComboBox AGGPTSEX;
        private ComboBox AGGNOSSN;
        private UltraLabel lblAGGPTSFX;
        private UltraLabel lblAGGPTMNM;
        private UltraLabel lblAGGPTFNM;
        private UltraLabel lblAGGPTSSV;
        private TextBox AGGPTHRN;
        /// <summary>
        /// A plain Label with a WhiteSmoke background, so the verification status is shown but
        /// cannot be typed into.
        /// </summary>
        private Label AGGPTSSV;
        private Label lblAGGPTEPL;
        private Label lblAGGPTLNM;
        /// <summary>
        /// The designer leaves its table, member and parse settings null.
        /// </summary>
        private LabelLookup AGGPTEPL;
        private Label lblAGGPTHRN;
        private ComboBox AGGEMSTS;
        private Label lblAGGEMSTS;
        private Infragistics.Win.Misc.UltraLabel lblAGGPTRLG;
        private ComboBox AGGPTRLG;
	}
}

/*
 * A Windows Forms user control that lays out an editable patient demographics panel: three street
 * address lines, city, state, zip code, home, work and other phones, a community lookup, a county
 * label, a date-moved box and free-text home location. The constructor stores a patient document
 * and a document manager in properties, then builds the controls. When the control loads, line
 * feeds in the home-location text are widened to CR LF so the multiline box shows them as line
 * breaks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;


namespace GalvoZa.PatientReg
{
	/// <summary>
	/// Summary description for DPatientDemoEdit.
	/// </summary>
	public class DPatientDemoEdit : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Outer panel, docked to fill the control with a gradient background; it hosts the group
		/// box that holds every field.
		/// </summary>
		private TelleRix.NonFlickerUltraPanel ultraPanel1;
		/// <summary>
		/// Group box titled "Patient Demographics". Every label and entry control is its child, so
		/// moving or hiding it moves all of them.
		/// </summary>
		private TelleRix.NonFlickerUltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel lblAGGPTHME;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel lblAGGPTZIP;
		
		private System.Windows.Forms.TextBox AGGPTCTY;
		/// <summary>
		/// The other, work and home phone boxes share one "Phone:" caption. The label to the right
		/// of each box names which number it holds.
		/// </summary>
		private System.Windows.Forms.TextBox AGGPTOPH;
		private System.Windows.Forms.TextBox AGGPTWPH;
		private System.Windows.Forms.TextBox AGGPTHPH;
		/// <summary>
		/// The street address lines and the city are forced to upper case as the user types.
		/// </summary>
		private System.Windows.Forms.TextBox AGGPTAD3;
		private System.Windows.Forms.TextBox AGGPTAD2;
		private System.Windows.Forms.TextBox AGGPTAD1;
		/// <summary>
		/// State combo with formatting enabled. No items are added here, so its list starts empty.
		/// </summary>
		private System.Windows.Forms.ComboBox AGGPTSTE;
		private System.Windows.Forms.TextBox AGGPTZIP;
		/// <summary>
		/// Date moved is a plain TextBox, so no date parsing or format check is applied to what is
		/// typed.
		/// </summary>
		private System.Windows.Forms.TextBox AGGPTCDT;
		/// <summary>
		/// Multiline free text, up to 1024 characters. Enter adds a new line instead of activating
		/// a form button.
		/// </summary>
		private System.Windows.Forms.TextBox AGGPTHME;
		
		/// <summary>
		/// Community lookup. Its table, display, value and lookup members and its key are all left
		/// null in InitializeComponent.
		/// </summary>
		private LabelLookup AGGPTCOM;
		private System.Windows.Forms.Label lblAGGPTOPH;
		private System.Windows.Forms.Label lblAGGPTWPH;
		private System.Windows.Forms.Label lblAGGPTHPH;
		private System.Windows.Forms.Label lblAGGPTCDT;
		private System.Windows.Forms.Label lblAGGPTAD1;
		private System.Windows.Forms.Label lblAGGPTCTY;
		private System.Windows.Forms.Label lblAGGPTCOM;
		private System.Windows.Forms.Label lblAGGPTSTE;
		private System.Windows.Forms.Label lblAGGCMCNY;
		/// <summary>
		/// County value label. It starts with no text and zero width, and AutoSize grows it once
		/// text is set.
		/// </summary>
		private System.Windows.Forms.Label AGGCMCNY;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		#region private members
		//--------------------------------------------------------------------
		//containers and pointers
		private System.Data.DataSet m_dsPatientView = new DataSet();
		//--------------------------------------------------------------------
		#endregion //private members



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, never from the
			// finalizer.
			if( disposing )
			{
				// InitializeComponent never creates the components container, so it stays null and
				// this check skips it.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Base disposal runs on both paths, so the control's own resources are released even
			// when called from the finalizer.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.ultraPanel1 = new TelleRix.NonFlickerUltraPanel();
			this.ultraGroupBox1 = new TelleRix.NonFlickerUltraGroupBox();
			this.AGGCMCNY = new System.Windows.Forms.Label();
			this.lblAGGCMCNY = new System.Windows.Forms.Label();
			this.lblAGGPTCOM = new System.Windows.Forms.Label();
			this.lblAGGPTSTE = new System.Windows.Forms.Label();
			this.lblAGGPTCTY = new System.Windows.Forms.Label();
			this.lblAGGPTCDT = new System.Windows.Forms.Label();
			this.lblAGGPTAD1 = new System.Windows.Forms.Label();
			this.lblAGGPTOPH = new System.Windows.Forms.Label();
			this.lblAGGPTWPH = new System.Windows.Forms.Label();
			this.lblAGGPTHPH = new System.Windows.Forms.Label();
			this.AGGPTCOM = new GalvoZa.PatientReg.LabelLookup();
			this.AGGPTCDT = new System.Windows.Forms.TextBox();
			this.AGGPTHME = new System.Windows.Forms.TextBox();
			this.AGGPTZIP = new System.Windows.Forms.TextBox();
			this.AGGPTSTE = new System.Windows.Forms.ComboBox();
			this.AGGPTCTY = new System.Windows.Forms.TextBox();
			this.AGGPTOPH = new System.Windows.Forms.TextBox();
			this.AGGPTWPH = new System.Windows.Forms.TextBox();
			this.AGGPTHPH = new System.Windows.Forms.TextBox();
			this.AGGPTAD3 = new System.Windows.Forms.TextBox();
			this.AGGPTAD2 = new System.Windows.Forms.TextBox();
			this.AGGPTAD1 = new System.Windows.Forms.TextBox();
			this.lblAGGPTHME = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.lblAGGPTZIP = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AGGPTCOM)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraPanel1
			// 
			appearance1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			appearance1.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
			this.ultraPanel1.Appearance = appearance1;
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox1);
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(773, 261);
			this.ultraPanel1.TabIndex = 0;
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.AGGCMCNY);
			this.ultraGroupBox1.Controls.Add(this.lblAGGCMCNY);
			this.ultraGroupBox1.Controls.Add(this.lblAGGPTCOM);
			this.ultraGroupBox1.Controls.Add(this.lblAGGPTSTE);
			this.ultraGroupBox1.Controls.Add(this.lblAGGPTCTY);
			this.ultraGroupBox1.Controls.Add(this.lblAGGPTCDT);
			this.ultraGroupBox1.Controls.Add(this.lblAGGPTAD1);
			this.ultraGroupBox1.Controls.Add(this.lblAGGPTOPH);
			this.ultraGroupBox1.Controls.Add(this.lblAGGPTWPH);
			this.ultraGroupBox1.Controls.Add(this.lblAGGPTHPH);
			this.ultraGroupBox1.Controls.Add(this.AGGPTCOM);
			this.ultraGroupBox1.Controls.Add(this.AGGPTCDT);
			this.ultraGroupBox1.Controls.Add(this.AGGPTHME);
			this.ultraGroupBox1.Controls.Add(this.AGGPTZIP);
			this.ultraGroupBox1.Controls.Add(this.AGGPTSTE);
			this.ultraGroupBox1.Controls.Add(this.AGGPTCTY);
			this.ultraGroupBox1.Controls.Add(this.AGGPTOPH);
			this.ultraGroupBox1.Controls.Add(this.AGGPTWPH);
			this.ultraGroupBox1.Controls.Add(this.AGGPTHPH);
			this.ultraGroupBox1.Controls.Add(this.AGGPTAD3);
			this.ultraGroupBox1.Controls.Add(this.AGGPTAD2);
			this.ultraGroupBox1.Controls.Add(this.AGGPTAD1);
			this.ultraGroupBox1.Controls.Add(this.lblAGGPTHME);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
			this.ultraGroupBox1.Controls.Add(this.lblAGGPTZIP);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(773, 261);
			this.ultraGroupBox1.TabIndex = 2;
			this.ultraGroupBox1.Text = "Patient Demographics";
			this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// AGGCMCNY
			// 
			this.AGGCMCNY.AutoSize = true;
			this.AGGCMCNY.BackColor = System.Drawing.Color.Transparent;
			this.AGGCMCNY.Location = new System.Drawing.Point(446, 179);
			this.AGGCMCNY.Name = "AGGCMCNY";
			this.AGGCMCNY.Size = new System.Drawing.Size(0, 13);
			this.AGGCMCNY.TabIndex = 37;
			// 
			// lblAGGCMCNY
			// 
			this.lblAGGCMCNY.AutoSize = true;
			this.lblAGGCMCNY.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGCMCNY.Location = new System.Drawing.Point(446, 164);
			this.lblAGGCMCNY.Name = "lblAGGCMCNY";
			this.lblAGGCMCNY.Size = new System.Drawing.Size(43, 13);
			this.lblAGGCMCNY.TabIndex = 36;
			this.lblAGGCMCNY.Text = "County:";
			// 
			// lblAGGPTCOM
			// 
			this.lblAGGPTCOM.AutoSize = true;
			this.lblAGGPTCOM.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGPTCOM.Location = new System.Drawing.Point(443, 117);
			this.lblAGGPTCOM.Name = "lblAGGPTCOM";
			this.lblAGGPTCOM.Size = new System.Drawing.Size(98, 13);
			this.lblAGGPTCOM.TabIndex = 34;
			this.lblAGGPTCOM.Text = "Current Community:";
			// 
			// lblAGGPTSTE
			// 
			this.lblAGGPTSTE.AutoSize = true;
			this.lblAGGPTSTE.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGPTSTE.Location = new System.Drawing.Point(137, 115);
			this.lblAGGPTSTE.Name = "lblAGGPTSTE";
			this.lblAGGPTSTE.Size = new System.Drawing.Size(35, 13);
			this.lblAGGPTSTE.TabIndex = 33;
			this.lblAGGPTSTE.Text = "State:";
			// 
			// lblAGGPTCTY
			// 
			this.lblAGGPTCTY.AutoSize = true;
			this.lblAGGPTCTY.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGPTCTY.Location = new System.Drawing.Point(13, 114);
			this.lblAGGPTCTY.Name = "lblAGGPTCTY";
			this.lblAGGPTCTY.Size = new System.Drawing.Size(27, 13);
			this.lblAGGPTCTY.TabIndex = 32;
			this.lblAGGPTCTY.Text = "City:";
			// 
			// lblAGGPTCDT
			// 
			this.lblAGGPTCDT.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGPTCDT.Location = new System.Drawing.Point(446, 202);
			this.lblAGGPTCDT.Name = "lblAGGPTCDT";
			this.lblAGGPTCDT.Size = new System.Drawing.Size(69, 13);
			this.lblAGGPTCDT.TabIndex = 31;
			this.lblAGGPTCDT.Text = "Date Moved:";
			// 
			// lblAGGPTAD1
			// 
			this.lblAGGPTAD1.AutoSize = true;
			this.lblAGGPTAD1.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGPTAD1.Location = new System.Drawing.Point(13, 24);
			this.lblAGGPTAD1.Name = "lblAGGPTAD1";
			this.lblAGGPTAD1.Size = new System.Drawing.Size(79, 13);
			this.lblAGGPTAD1.TabIndex = 30;
			this.lblAGGPTAD1.Text = "Street Address:";
			// 
			// lblAGGPTOPH
			// 
			this.lblAGGPTOPH.AutoSize = true;
			this.lblAGGPTOPH.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGPTOPH.Location = new System.Drawing.Point(707, 93);
			this.lblAGGPTOPH.Name = "lblAGGPTOPH";
			this.lblAGGPTOPH.Size = new System.Drawing.Size(45, 13);
			this.lblAGGPTOPH.TabIndex = 29;
			this.lblAGGPTOPH.Text = "OTHER";
			// 
			// lblAGGPTWPH
			// 
			this.lblAGGPTWPH.AutoSize = true;
			this.lblAGGPTWPH.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGPTWPH.Location = new System.Drawing.Point(707, 67);
			this.lblAGGPTWPH.Name = "lblAGGPTWPH";
			this.lblAGGPTWPH.Size = new System.Drawing.Size(41, 13);
			this.lblAGGPTWPH.TabIndex = 28;
			this.lblAGGPTWPH.Text = "WORK";
			// 
			// lblAGGPTHPH
			// 
			this.lblAGGPTHPH.AutoSize = true;
			this.lblAGGPTHPH.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGPTHPH.Location = new System.Drawing.Point(707, 41);
			this.lblAGGPTHPH.Name = "lblAGGPTHPH";
			this.lblAGGPTHPH.Size = new System.Drawing.Size(39, 13);
			this.lblAGGPTHPH.TabIndex = 27;
			this.lblAGGPTHPH.Text = "HOME";
			// 
			// AGGPTCOM
			// 
			this.AGGPTCOM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AGGPTCOM.BackColor = System.Drawing.SystemColors.Window;
			this.AGGPTCOM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.AGGPTCOM.DisplayMember = null;
			this.AGGPTCOM.DisplayText = "";
			this.AGGPTCOM.KeyValue = null;
			this.AGGPTCOM.Location = new System.Drawing.Point(445, 134);
			this.AGGPTCOM.LookupColSortOrder = null;
			this.AGGPTCOM.LookupMember = null;
			this.AGGPTCOM.Margin = new System.Windows.Forms.Padding(0);
			this.AGGPTCOM.MaximumSize = new System.Drawing.Size(200, 28);
			this.AGGPTCOM.Name = "AGGPTCOM";
			this.AGGPTCOM.ParentErrorProvider = null;
			this.AGGPTCOM.ReadOnly = false;
			this.AGGPTCOM.Size = new System.Drawing.Size(197, 26);
			this.AGGPTCOM.TabIndex = 13;
			this.AGGPTCOM.TableName = null;
			this.AGGPTCOM.TableScreen = null;
			this.AGGPTCOM.TokenParseMethodDelegate = null;
			this.AGGPTCOM.ValueMember = null;
			// 
			// AGGPTCDT
			// 
			this.AGGPTCDT.Location = new System.Drawing.Point(446, 218);
			this.AGGPTCDT.Name = "AGGPTCDT";
			this.AGGPTCDT.Size = new System.Drawing.Size(125, 20);
			this.AGGPTCDT.TabIndex = 15;
			// 
			// AGGPTHME
			// 
			this.AGGPTHME.AcceptsReturn = true;
			this.AGGPTHME.Location = new System.Drawing.Point(13, 176);
			this.AGGPTHME.MaxLength = 1024;
			this.AGGPTHME.Multiline = true;
			this.AGGPTHME.Name = "AGGPTHME";
			this.AGGPTHME.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.AGGPTHME.Size = new System.Drawing.Size(403, 67);
			this.AGGPTHME.TabIndex = 14;
			// 
			// AGGPTZIP
			// 
			this.AGGPTZIP.Location = new System.Drawing.Point(346, 134);
			this.AGGPTZIP.Name = "AGGPTZIP";
			this.AGGPTZIP.Size = new System.Drawing.Size(70, 20);
			this.AGGPTZIP.TabIndex = 6;
			// 
			// AGGPTSTE
			// 
			this.AGGPTSTE.FormattingEnabled = true;
			this.AGGPTSTE.Location = new System.Drawing.Point(140, 133);
			this.AGGPTSTE.Name = "AGGPTSTE";
			this.AGGPTSTE.Size = new System.Drawing.Size(200, 21);
			this.AGGPTSTE.TabIndex = 5;
			// 
			// AGGPTCTY
			// 
			this.AGGPTCTY.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.AGGPTCTY.Location = new System.Drawing.Point(13, 134);
			this.AGGPTCTY.Name = "AGGPTCTY";
			this.AGGPTCTY.Size = new System.Drawing.Size(121, 20);
			this.AGGPTCTY.TabIndex = 4;
			// 
			// AGGPTOPH
			// 
			this.AGGPTOPH.Location = new System.Drawing.Point(371, 90);
			this.AGGPTOPH.Name = "AGGPTOPH";
			this.AGGPTOPH.Size = new System.Drawing.Size(329, 20);
			this.AGGPTOPH.TabIndex = 11;
			// 
			// AGGPTWPH
			// 
			this.AGGPTWPH.Location = new System.Drawing.Point(371, 64);
			this.AGGPTWPH.Name = "AGGPTWPH";
			this.AGGPTWPH.Size = new System.Drawing.Size(329, 20);
			this.AGGPTWPH.TabIndex = 9;
			// 
			// AGGPTHPH
			// 
			this.AGGPTHPH.Location = new System.Drawing.Point(371, 38);
			this.AGGPTHPH.Name = "AGGPTHPH";
			this.AGGPTHPH.Size = new System.Drawing.Size(329, 20);
			this.AGGPTHPH.TabIndex = 7;
			// 
			// AGGPTAD3
			// 
			this.AGGPTAD3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.AGGPTAD3.Location = new System.Drawing.Point(13, 93);
			this.AGGPTAD3.Name = "AGGPTAD3";
			this.AGGPTAD3.Size = new System.Drawing.Size(327, 20);
			this.AGGPTAD3.TabIndex = 3;
			// 
			// AGGPTAD2
			// 
			this.AGGPTAD2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.AGGPTAD2.Location = new System.Drawing.Point(13, 67);
			this.AGGPTAD2.Name = "AGGPTAD2";
			this.AGGPTAD2.Size = new System.Drawing.Size(327, 20);
			this.AGGPTAD2.TabIndex = 2;
			// 
			// AGGPTAD1
			// 
			this.AGGPTAD1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.AGGPTAD1.Location = new System.Drawing.Point(12, 41);
			this.AGGPTAD1.Name = "AGGPTAD1";
			this.AGGPTAD1.Size = new System.Drawing.Size(328, 20);
			this.AGGPTAD1.TabIndex = 1;
			// 
			// lblAGGPTHME
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGPTHME.Appearance = appearance2;
			this.lblAGGPTHME.Location = new System.Drawing.Point(12, 159);
			this.lblAGGPTHME.Name = "lblAGGPTHME";
			this.lblAGGPTHME.Size = new System.Drawing.Size(213, 15);
			this.lblAGGPTHME.TabIndex = 17;
			this.lblAGGPTHME.Text = "Location of Home:";
			// 
			// ultraLabel5
			// 
			appearance3.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel5.Appearance = appearance3;
			this.ultraLabel5.Location = new System.Drawing.Point(371, 24);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(213, 15);
			this.ultraLabel5.TabIndex = 10;
			this.ultraLabel5.Text = "Phone:";
			// 
			// lblAGGPTZIP
			// 
			appearance4.BackColor = System.Drawing.Color.Transparent;
			this.lblAGGPTZIP.Appearance = appearance4;
			this.lblAGGPTZIP.Location = new System.Drawing.Point(346, 116);
			this.lblAGGPTZIP.Name = "lblAGGPTZIP";
			this.lblAGGPTZIP.Size = new System.Drawing.Size(70, 15);
			this.lblAGGPTZIP.TabIndex = 8;
			this.lblAGGPTZIP.Text = "Zip Code:";
			// 
			// DPatientDemoEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraPanel1);
			this.Name = "DPatientDemoEdit";
			this.Size = new System.Drawing.Size(773, 261);
			this.Load += new System.EventHandler(this.DPatientDemoEdit_Load);
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.AGGPTCOM)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		
		#region constructors and destructors
		//--------------------------------------------------------------------
		public DPatientDemoEdit(PtDocument patient, PatientRegDocumentManager docMgr)
		{
			// required for Windows.Forms Designer support
			Patient = patient;
			DocManager = docMgr;
			// Patient and DocManager are only stored before the controls are built. No control is
			// touched by the assignments above, so this order does not matter.
			InitializeComponent();
		}
		//--------------------------------------------------------------------
		#endregion //constructors and destructors



		#region public members
		//--------------------------------------------------------------------
		//containers and pointers  
		
		public PatientRegDocumentManager DocManager
		{
			get
			{
				return m_DocManager;
			}
			set
			{
				m_DocManager = value;
			}
			
		}
		
		/// <summary>
		/// Setting this does not refresh any of the fields shown on the panel.
		/// </summary>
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
		
		//--------------------------------------------------------------------
		#endregion //public members
		
		#region stereotype function handlers and events
		//--------------------------------------------------------------------
		//window and control events
		
		private PatientRegDocumentManager m_DocManager;
		/// <summary>
		/// Backing fields for the two public properties. The constructor sets them before
		/// InitializeComponent runs.
		/// </summary>
		private PtDocument m_PtDocument;
		
		/// <summary>
		/// Runs once, when the control is first shown. Any text put into the home-location box must
		/// already be there by then, or its line breaks are not converted.
		/// </summary>
		private void DPatientDemoEdit_Load(object sender, System.EventArgs e)
		{
			// The stored text separates lines with a bare line feed. A multiline TextBox only
			// breaks lines on CR LF, so each LF is widened here. Text that already holds CR LF
			// also goes through this, and becomes CR CR LF.
			char cReturn = (char)0x0A;
			// For example, "A\nB" becomes "A\r\nB" and shows on two lines. The replacement runs
			// once per Load, and text typed afterwards already uses CR LF from the box.
			AGGPTHME.Text = AGGPTHME.Text.Replace(cReturn.ToString(), "\r\n") ;
		}

		//--------------------------------------------------------------------
		
		#endregion //stereotype function handlers and events

	}//end class declaration ## obvivia-PatientReg
}

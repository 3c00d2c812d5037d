/*
 * Shows a patient's next of kin details in read-only labels and opens an edit dialog for them.
 * RefreshData builds a caret-delimited request from the patient's DFN and passes it to the
 * document manager. It stores the returned table in a private DataSet and copies the first row's
 * fields into the labels, joining city, state and zip into one line. The Edit button reloads the
 * data and then calls EditData. EditData locks the patient, shows the shared emergency contact
 * edit form, and afterwards refreshes this panel, the emergency contact panel and the patient
 * view. Patient and DocManager must be set before either method runs; the constructor sets both
 * from its arguments.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using Infragistics.Win.UltraWinExplorerBar;

namespace GalvoZa.PatientReg
{
	/// <summary>
	/// Summary description for NextOfKin.
	/// </summary>
	public class DNextOfKin : System.Windows.Forms.UserControl
	{
		#region Events
		#endregion

		#region Constructors
		 
		/// <summary>
		/// InitializeComponent runs first so every label exists before any load. The constructor
		/// only stores the manager and patient and loads nothing, so the labels stay empty until
		/// RefreshData is called.
		/// </summary>
		public DNextOfKin(PatientRegDocumentManager docMgr,PtDocument docPat, bool bInitForm)
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
            DocManager = docMgr;
            Patient = docPat;     
		}//-------------------
		#endregion

		#region Mutators
		/// <summary>
		/// Defaults to string.Empty; EditData reads it when it builds the edit form.
		/// </summary>
		public string SetFocusOn { get { return m_strSetFocusOn; } set { m_strSetFocusOn = value; } }
		/// <summary>
		/// Both RefreshData and EditData dereference DocManager and Patient without null checks, so
		/// these must hold valid objects before either method is called.
		/// </summary>
		public PatientRegDocumentManager DocManager { get { return m_DocManager; } set { m_DocManager = value; } }
		public PtDocument Patient { get { return m_PtDocument; } set { m_PtDocument = value; } }

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose (disposing true), not from
			// a finalizer; base.Dispose runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.ugbNextOfKin = new Infragistics.Win.Misc.UltraGroupBox();
            this.nonFlickerPanel1 = new TelleRix.NonFlickerPanel();
            this.AGGNKAD3 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGNKORL = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGNKWPH = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGNKAD2 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGNKCTY = new Infragistics.Win.Misc.UltraLabel();
            this.AGGNKREL = new Infragistics.Win.Misc.UltraLabel();
            this.AGGNKPHN = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGNKNME = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGNKAD1 = new Infragistics.Win.Misc.UltraLabel();
            this.ulShortCutKey = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnEdit = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ugbNextOfKin)).BeginInit();
            this.ugbNextOfKin.SuspendLayout();
            this.nonFlickerPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugbNextOfKin
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ugbNextOfKin.Appearance = appearance21;
            this.ugbNextOfKin.Controls.Add(this.nonFlickerPanel1);
            this.ugbNextOfKin.Controls.Add(this.ulShortCutKey);
            this.ugbNextOfKin.Controls.Add(this.ubtnEdit);
            this.ugbNextOfKin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbNextOfKin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance9.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance9.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.ugbNextOfKin.HeaderAppearance = appearance9;
            this.ugbNextOfKin.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.SolidAutoColor;
            this.ugbNextOfKin.Location = new System.Drawing.Point(0, 0);
            this.ugbNextOfKin.Name = "ugbNextOfKin";
            this.ugbNextOfKin.Size = new System.Drawing.Size(860, 116);
            this.ugbNextOfKin.TabIndex = 2;
            this.ugbNextOfKin.Text = "Next of Kin";
            this.ugbNextOfKin.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // nonFlickerPanel1
            // 
            this.nonFlickerPanel1.AutoScroll = true;
            this.nonFlickerPanel1.Controls.Add(this.AGGNKAD3);
            this.nonFlickerPanel1.Controls.Add(this.AGGNKORL);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel3);
            this.nonFlickerPanel1.Controls.Add(this.AGGNKWPH);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel2);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel1);
            this.nonFlickerPanel1.Controls.Add(this.AGGNKAD2);
            this.nonFlickerPanel1.Controls.Add(this.AGGNKCTY);
            this.nonFlickerPanel1.Controls.Add(this.AGGNKREL);
            this.nonFlickerPanel1.Controls.Add(this.AGGNKPHN);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel15);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel16);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel17);
            this.nonFlickerPanel1.Controls.Add(this.AGGNKNME);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel19);
            this.nonFlickerPanel1.Controls.Add(this.AGGNKAD1);
            this.nonFlickerPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nonFlickerPanel1.Location = new System.Drawing.Point(2, 18);
            this.nonFlickerPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.nonFlickerPanel1.Name = "nonFlickerPanel1";
            this.nonFlickerPanel1.Size = new System.Drawing.Size(856, 96);
            this.nonFlickerPanel1.TabIndex = 46;
            // 
            // AGGNKAD3
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.AGGNKAD3.Appearance = appearance1;
            this.AGGNKAD3.AutoSize = true;
            this.AGGNKAD3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGNKAD3.Location = new System.Drawing.Point(490, 48);
            this.AGGNKAD3.Name = "AGGNKAD3";
            this.AGGNKAD3.Size = new System.Drawing.Size(0, 0);
            this.AGGNKAD3.TabIndex = 57;
            // 
            // AGGNKORL
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.AGGNKORL.Appearance = appearance3;
            this.AGGNKORL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGNKORL.Location = new System.Drawing.Point(132, 72);
            this.AGGNKORL.Name = "AGGNKORL";
            this.AGGNKORL.Size = new System.Drawing.Size(270, 14);
            this.AGGNKORL.TabIndex = 56;
            // 
            // ultraLabel3
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance = appearance8;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(4, 73);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(122, 13);
            this.ultraLabel3.TabIndex = 55;
            this.ultraLabel3.Text = "Other Relation:";
            // 
            // AGGNKWPH
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.AGGNKWPH.Appearance = appearance12;
            this.AGGNKWPH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGNKWPH.Location = new System.Drawing.Point(132, 40);
            this.AGGNKWPH.Name = "AGGNKWPH";
            this.AGGNKWPH.Size = new System.Drawing.Size(187, 14);
            this.AGGNKWPH.TabIndex = 54;
            // 
            // ultraLabel2
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance13;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(11, 40);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(115, 11);
            this.ultraLabel2.TabIndex = 53;
            this.ultraLabel2.Text = "Work Phone:";
            // 
            // ultraLabel1
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance14;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(398, 66);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(86, 20);
            this.ultraLabel1.TabIndex = 52;
            this.ultraLabel1.Text = "City, State, Zip:";
            // 
            // AGGNKAD2
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.AGGNKAD2.Appearance = appearance15;
            this.AGGNKAD2.AutoSize = true;
            this.AGGNKAD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGNKAD2.Location = new System.Drawing.Point(490, 28);
            this.AGGNKAD2.Name = "AGGNKAD2";
            this.AGGNKAD2.Size = new System.Drawing.Size(0, 0);
            this.AGGNKAD2.TabIndex = 51;
            // 
            // AGGNKCTY
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.AGGNKCTY.Appearance = appearance16;
            this.AGGNKCTY.AutoSize = true;
            this.AGGNKCTY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGNKCTY.Location = new System.Drawing.Point(490, 66);
            this.AGGNKCTY.Name = "AGGNKCTY";
            this.AGGNKCTY.Size = new System.Drawing.Size(0, 0);
            this.AGGNKCTY.TabIndex = 50;
            // 
            // AGGNKREL
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.AGGNKREL.Appearance = appearance17;
            this.AGGNKREL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGNKREL.Location = new System.Drawing.Point(132, 57);
            this.AGGNKREL.Name = "AGGNKREL";
            this.AGGNKREL.Size = new System.Drawing.Size(270, 14);
            this.AGGNKREL.TabIndex = 48;
            // 
            // AGGNKPHN
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.AGGNKPHN.Appearance = appearance18;
            this.AGGNKPHN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGNKPHN.Location = new System.Drawing.Point(132, 24);
            this.AGGNKPHN.Name = "AGGNKPHN";
            this.AGGNKPHN.Size = new System.Drawing.Size(187, 14);
            this.AGGNKPHN.TabIndex = 47;
            // 
            // ultraLabel15
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.TextHAlignAsString = "Right";
            this.ultraLabel15.Appearance = appearance19;
            this.ultraLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel15.Location = new System.Drawing.Point(392, 10);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(93, 11);
            this.ultraLabel15.TabIndex = 46;
            this.ultraLabel15.Text = "Street Address:";
            // 
            // ultraLabel16
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.TextHAlignAsString = "Right";
            this.ultraLabel16.Appearance = appearance20;
            this.ultraLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel16.Location = new System.Drawing.Point(4, 57);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(122, 13);
            this.ultraLabel16.TabIndex = 45;
            this.ultraLabel16.Text = "Relationship:";
            // 
            // ultraLabel17
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.TextHAlignAsString = "Right";
            this.ultraLabel17.Appearance = appearance2;
            this.ultraLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel17.Location = new System.Drawing.Point(11, 25);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(115, 11);
            this.ultraLabel17.TabIndex = 44;
            this.ultraLabel17.Text = "Phone:";
            // 
            // AGGNKNME
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.AGGNKNME.Appearance = appearance4;
            this.AGGNKNME.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGNKNME.Location = new System.Drawing.Point(132, 7);
            this.AGGNKNME.Name = "AGGNKNME";
            this.AGGNKNME.Size = new System.Drawing.Size(226, 14);
            this.AGGNKNME.TabIndex = 43;
            // 
            // ultraLabel19
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.TextHAlignAsString = "Right";
            this.ultraLabel19.Appearance = appearance5;
            this.ultraLabel19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel19.Location = new System.Drawing.Point(11, 7);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(115, 11);
            this.ultraLabel19.TabIndex = 42;
            this.ultraLabel19.Text = "Name:";
            // 
            // AGGNKAD1
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.AGGNKAD1.Appearance = appearance6;
            this.AGGNKAD1.AutoSize = true;
            this.AGGNKAD1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGNKAD1.Location = new System.Drawing.Point(490, 10);
            this.AGGNKAD1.Name = "AGGNKAD1";
            this.AGGNKAD1.Size = new System.Drawing.Size(0, 0);
            this.AGGNKAD1.TabIndex = 49;
            // 
            // ulShortCutKey
            // 
            this.ulShortCutKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.TextHAlignAsString = "Right";
            this.ulShortCutKey.Appearance = appearance7;
            this.ulShortCutKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulShortCutKey.Location = new System.Drawing.Point(659, 2);
            this.ulShortCutKey.Name = "ulShortCutKey";
            this.ulShortCutKey.Size = new System.Drawing.Size(110, 14);
            this.ulShortCutKey.TabIndex = 45;
            this.ulShortCutKey.Text = "Shortcut Key: Alt + N";
            // 
            // ubtnEdit
            // 
            this.ubtnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.ubtnEdit.Appearance = appearance10;
            this.ubtnEdit.Location = new System.Drawing.Point(775, -1);
            this.ubtnEdit.Name = "ubtnEdit";
            this.ubtnEdit.Size = new System.Drawing.Size(76, 19);
            this.ubtnEdit.TabIndex = 0;
            this.ubtnEdit.Text = "Edit";
            this.ubtnEdit.Click += new System.EventHandler(this.ubtnEdit_Click);
            // 
            // DNextOfKin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugbNextOfKin);
            this.Name = "DNextOfKin";
            this.Size = new System.Drawing.Size(860, 116);
            ((System.ComponentModel.ISupportInitialize)(this.ugbNextOfKin)).EndInit();
            this.ugbNextOfKin.ResumeLayout(false);
            this.nonFlickerPanel1.ResumeLayout(false);
            this.nonFlickerPanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		#region Member Variables
		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null and the check in
		/// Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Holds at most one table, named "Patient", which each RefreshData replaces.
		/// </summary>
		private DataSet m_dsPatientView = new DataSet();
		private string m_strSetFocusOn = string.Empty;
        private Infragistics.Win.Misc.UltraGroupBox ugbNextOfKin;
        private TelleRix.NonFlickerPanel nonFlickerPanel1;
        private Infragistics.Win.Misc.UltraButton ubtnEdit;
        private Infragistics.Win.Misc.UltraLabel ulShortCutKey;
        /// <summary>
        /// Each value label is named after the row column it displays. The address and city labels
        /// are AutoSize with zero size, so they grow to fit their text.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel AGGNKAD3;
        private Infragistics.Win.Misc.UltraLabel AGGNKORL;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel AGGNKWPH;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel AGGNKAD2;
        private Infragistics.Win.Misc.UltraLabel AGGNKCTY;
        private Infragistics.Win.Misc.UltraLabel AGGNKREL;
        private Infragistics.Win.Misc.UltraLabel AGGNKPHN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel AGGNKNME;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel AGGNKAD1;
        private PatientRegDocumentManager m_DocManager;
        private PtDocument m_PtDocument;
		#endregion
		#region Accessors
 

		/// <summary>
		/// Loads the next of kin fields for the current patient into the labels; needs Patient and
		/// DocManager to be set.
		/// </summary>
		public void RefreshData()
		{						
			// The wait cursor is reset in the finally block, so it is cleared even when the load
			// fails.
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;	
			try
			{								   		
				// With a DFN of 123, for example, the request becomes "AGG BUILD WINDOW
				// DISPLAY^Next of Kin Info^123": call name, window name and patient, joined by
				// carets.
				string sDFN = System.Convert.ToString( Patient.DFN);						
				string sParam = "AGG BUILD WINDOW DISPLAY^Next of Kin Info^" + sDFN;                                
                
                // The code below finds this table by the name "Patient", so it relies on this call
                // naming the table that way.
                DataTable dtPatientSum = DocManager.RPMSDataTable(sParam, "Patient");
                
				// The "Patient" table is removed before the new one is added, because a DataSet
				// rejects a second table with the same name.
				if (m_dsPatientView.Tables.IndexOf ("Patient") != -1)
				{
					m_dsPatientView.Tables.Remove ("Patient");
				}

                m_dsPatientView.Tables.Add(dtPatientSum);

                // With no row returned, every label is blanked so data from an earlier patient or
                // load is not left on screen.
                if ( m_dsPatientView.Tables["Patient"].Rows.Count > 0)
                {
                    // Only the first row is read; any further rows are ignored.
                    DataRow drNextOfKin = m_dsPatientView.Tables["Patient"].Rows[0];
                    this.AGGNKNME.Text = iCareUtilities.RowToValStr(drNextOfKin, "AGGNKNME");
                    this.AGGNKPHN.Text = iCareUtilities.RowToValStr(drNextOfKin, "AGGNKPHN");
                    
                    string sRelation = iCareUtilities.RowToValStr(drNextOfKin, "AGGNKREL");
                    // The label is cleared first, so an empty relationship value leaves it blank
                    // rather than showing the previous patient's text.
                    this.AGGNKREL.Text = "";
                    if (!string.IsNullOrEmpty(sRelation))
                    {
                        // The relationship arrives as two parts joined by the 0x1C separator; only
                        // the part after it is shown. A value with no separator makes index 1
                        // throw, which the catch below reports as an error box.
                        string[] sString = sRelation.Split('\x1C');
                        sRelation = sString[1];
                        this.AGGNKREL.Text = sRelation;
                    }
                    this.AGGNKAD1.Text = iCareUtilities.RowToValStr(drNextOfKin, "AGGNKAD1");
                    this.AGGNKAD2.Text = iCareUtilities.RowToValStr(drNextOfKin, "AGGNKAD2");
                    this.AGGNKAD3.Text = iCareUtilities.RowToValStr(drNextOfKin, "AGGNKAD3");
                    // The state column has no label of its own; it is folded into the city line
                    // below.
                    string sCity = iCareUtilities.RowToValStr(drNextOfKin, "AGGNKCTY");
                    string sState = iCareUtilities.RowToValStr(drNextOfKin, "AGGNKSTE");
                    if(!string.IsNullOrEmpty(sState))
                    {
                        // State uses the same 0x1C two-part form as the relationship, and only the
                        // second part is kept.
                        string[] sString = sState.Split('\x1C');
                        sState = sString[1];
                        // If the part after the separator is empty, the state is left out and the
                        // city line is unchanged.
                        if (!string.IsNullOrEmpty(sState))
                        {
                            // Commas are added only between non-empty parts, so the line never
                            // starts with a separator. For example "Gallup", "NM", "87301" gives
                            // "Gallup, NM, 87301", and an empty city with "NM" and "87301" gives
                            // "NM, 87301".
                            if (!string.IsNullOrEmpty(sCity))
                            {
                                sCity = sCity + ", " + sState;
                            }
                            else
                            {
                                sCity = sCity + sState;
                            }
                        }
                    }
                    string sZip = iCareUtilities.RowToValStr(drNextOfKin, "AGGNKZIP");
                    // The zip follows the same rule as the state. For example, with city and state
                    // both empty, "87301" alone gives "87301" with no leading comma.
                    if (!string.IsNullOrEmpty(sZip))
                    {
                        if (!string.IsNullOrEmpty(sCity))
                        {
                            sCity = sCity + ", " + sZip;
                        }
                        else
                        {
                            sCity = sCity + sZip;
                        }
                    }
                    // The city label shows the assembled city, state and zip line.
                    this.AGGNKCTY.Text = sCity;
                    this.AGGNKORL.Text = iCareUtilities.RowToValStr(drNextOfKin, "AGGNKORL");
                    this.AGGNKWPH.Text = iCareUtilities.RowToValStr(drNextOfKin, "AGGNKWPH");                    
                }
                else
                {
                    this.AGGNKNME.Text = "";
                    this.AGGNKPHN.Text = "";
                    this.AGGNKREL.Text = "";
                    this.AGGNKAD1.Text = "";
                    this.AGGNKAD2.Text = "";
                    this.AGGNKAD3.Text = "";
                    this.AGGNKCTY.Text = "";
                    this.AGGNKORL.Text = "";
                    this.AGGNKWPH.Text = "";                
                }                
			}			
			catch (Exception eLoad)
			{
				// The error text is shown with a "Next of Kin: " prefix. Labels already set before
				// the failure keep their new values, and the rest keep their old ones.
				System.Windows.Forms.MessageBox.Show ("Next of Kin: " + eLoad.Message, "ERROR");
			}
			finally 
			{
				System.Windows.Forms.Cursor.Current =Cursors.Default;
			}		
			return;
		}//------------------


		/// <summary>
		/// Locks the patient record, shows the shared emergency contact and next of kin edit form
		/// as a modal dialog, then refreshes related views. If the lock cannot be acquired, nothing
		/// is shown.
		/// </summary>
		public void EditData () 
		{ 
			bool bIsLocked;
			
			// The lock is taken before the try so that the finally below releases it only when it
			// was actually acquired.
			bIsLocked = PatientRegDocumentManager.Current.AttemptPatientLock(Patient.DFN.ToString());

			try
			{
				if(bIsLocked)
				{	
					// A new edit form is built on every call, so no state carries over between
					// edits.
					DGenEditForm   oFrm = new DGenEditForm();

					// Building Form layout interface with VC primer Roster for RPC
					oFrm.Text = "Emergency Contact "+Patient.PatientName+" - "+Patient.HRN.ToString();
					oFrm.GenEditControl.Patient = Patient;								
					oFrm.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;				
					oFrm.GenEditControl.ExternalRPCText.FormType= "Emergency Contact Info";			
					oFrm.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^^C";
					// The field definitions are filtered to both window names, so the one form
					// shows emergency contact and next of kin fields together.
					oFrm.GenEditControl.ExternalRPCText.FieldDefinitionFilter = "VFILE_NAME = 'Emergency Contact Info' or VFILE_Name = 'Next of Kin Info'";
					// Load and save both use the "Emergency Contact Info" window with the
					// patient's DFN, in the same caret form as RefreshData's request.
					oFrm.GenEditControl.ExternalRPCText.LoadDatatoEditCall = "AGG BUILD WINDOW DISPLAY^"+"Emergency Contact Info"+"^"+ Patient.DFN.ToString();
					oFrm.GenEditControl.ExternalRPCText.SaveDataCall= "AGG UPDATE PATIENT^"+"Emergency Contact Info"+"^"+ Patient.DFN.ToString();

                    // SetFocusOn is forwarded to the edit control only when it is non-empty.
                    if (SetFocusOn != string.Empty)
                    {
                        oFrm.GenEditControl.SetFocusOn = SetFocusOn;
                    }

					// The layout control is given the same patient and document manager as this
					// panel, so the edit form works on the same record.
					DEmergencyContactNextOfKinEdit oLayoutControl = new DEmergencyContactNextOfKinEdit(Patient);
					oLayoutControl.Patient = Patient;
                    oLayoutControl.DocManager = DocManager;

					oFrm.GenEditControl.LayoutControl = oLayoutControl;
					// InitializeForm runs after the patient, mode, request strings and layout
					// control are set, since it is the last setup step before the form is shown.
					oFrm.GenEditControl.InitializeForm();

					// ShowDialog blocks until the user closes the form, so the refreshes below
					// always see the saved state.
					System.Windows.Forms.DialogResult dialogResult = oFrm.ShowDialog ();
                    // The panel reloads after the dialog closes whatever the dialog result, so a
                    // cancelled edit also re-reads the server data.
                    RefreshData();
                    // The edit form saves both emergency contact and next of kin fields, so the
                    // sibling emergency contact panel and the patient view's errors and
                    // demographics are refreshed too.
                    DPatientViewControl view = PatientRegDocumentManager.Current.GetPatientViewByDFN(Patient.DFN);
                    // The cast throws if the child found is not a DPatientEmergencyContact; the
                    // null check only covers a missing child.
                    DPatientEmergencyContact ec = (DPatientEmergencyContact) view.getChildControl(0, "EmergencyContact", "DPatientEmergencyContact");
                    if (ec != null)
                    {
                        ec.RefreshContactInfo();
                        
                    }
                    // The error and demographics refreshes run whether or not the emergency
                    // contact panel was found.
                    view.RefreshErrors();
                    view.RefreshDemographics();                    
   				}
			}
			finally
			{
				// Unlock runs even if building or showing the edit form throws, so a failed edit
				// does not leave the patient record locked.
				if(bIsLocked)
				{
					// The unlock uses the same DFN string as the lock call.
					PatientRegDocumentManager.Current.AttemptPatientUnLock(Patient.DFN.ToString());
				}
			}						
		}
       #endregion
        /// <summary>
        /// Wired to the Edit button in InitializeComponent; the group box also shows a caption
        /// naming Alt + N as the shortcut.
        /// </summary>
        private void ubtnEdit_Click(object sender, EventArgs e)
        {
            // Data is reloaded before editing, so the panel shows the current server values before
            // the lock is taken.
            RefreshData();
            // EditData handles the lock itself, so this handler does not check it.
            EditData(); 
        }
	}
}

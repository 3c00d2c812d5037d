/*
 * Shows a patient's family details (parents' names, birth places and employers, and the spouse's
 * employer) as read-only labels, and opens a generic edit dialog to change them. RefreshData asks
 * DocManager for a "Patient" table, keeps it in m_dsPatientView and fills the labels from its
 * first row. EditFamilyDetail refreshes first, locks the patient and sets up a DGenEditForm with
 * load and save call strings and a DFamilyDetailEdit layout. It shows the dialog modally, then
 * reloads this panel and the patient view's errors and demographics before unlocking. The Edit
 * button's click runs EditFamilyDetail, and both methods need DocManager and Patient set first.
 */
#region Using
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;

using System.Data;
using Infragistics.Win.Misc;
#endregion

namespace GalvoZa.PatientReg
{
	/// <summary>
	/// DFamilyDetail
	/// </summary>

	public class DFamilyDetail : System.Windows.Forms.UserControl
	{
		#region private members
		/// <summary>
		/// Used for the data call in RefreshData and handed to the edit dialog and its layout
		/// control. The lock, unlock and patient-view lookups go through
		/// PatientRegDocumentManager.Current instead.
		/// </summary>
		private PatientRegDocumentManager m_DocManager;
		/// <summary>
		/// Supplies the DFN used in every call string and as the lock key, plus the name and HRN
		/// shown in the dialog title.
		/// </summary>
		private PtDocument m_PtDocument;
		/// <summary>
		/// Left empty, no focus field is passed on to the edit dialog.
		/// </summary>
		private string m_strSetFocusOn = string.Empty;

		/// <summary>
		/// Holds only the latest "Patient" table, because each refresh swaps the old one out.
		/// </summary>
		private System.Data.DataSet m_dsPatientView = new System.Data.DataSet();
		/// <summary>
		/// InitializeComponent never assigns this, so Dispose skips it while it stays null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region public properties
		/// <summary>
		/// Field that receives the focus in the edit form
		/// </summary>
		public string SetFocusOn
		{
			get
			{
				return m_strSetFocusOn;
			}
			set
			{
				m_strSetFocusOn = value;
			}
		}
        /// <summary>
        /// Document Manager Object
        /// </summary>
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
        /// Patient Document Object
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
		#endregion  
		#region Constructors
		/// <summary>
		/// Public Construcor that load the control.
		/// </summary>
		/// <param name="docMgr">Document Manger for the Patient Reg App</param>
		/// <param name="docPat">Patient Document</param>
		/// <param name="bInitForm">Flag to indicate if the control is being use on startup for initialization</param>
		public DFamilyDetail(PatientRegDocumentManager docMgr, PtDocument docPat, bool bInitForm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The document manager and patient must be set before RefreshData or EditFamilyDetail
			// is called, since both dereference them.
			this.DocManager = docMgr;
			this.Patient = docPat;
		}
		#endregion 
		#region Support Methods
		/// <summary>
		/// void EditFamilyDetail().  Open an edit form window for the Family Detail
		/// </summary>
		public void EditFamilyDetail()
		{
			// This loads the current values before the lock is taken, so the panel matches the
			// server even if the lock fails.
			RefreshData();
			bool patientLocked = false;
			// The edit dialog opens only if this lock succeeds. If it fails, the method does
			// nothing further and releases nothing.
			patientLocked = PatientRegDocumentManager.Current.AttemptPatientLock(this.Patient.DFN.ToString());
			// The try starts after the lock attempt, so the finally block sees whether the lock
			// was taken.
			try
			{
				if (patientLocked)
				{
					DGenEditForm dlg = new DGenEditForm();
					// With PatientName "X" and HRN 1234, the title reads "Family Detail for X -
					// 1234".
					dlg.Text = "Family Detail for " + this.Patient.PatientName + " - " + this.Patient.HRN.ToString();
					dlg.GenEditControl.Patient = this.Patient;
					dlg.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
					dlg.GenEditControl.ExternalRPCText.FormType = "Family Info";
					// This is the only one of the three call strings without the DFN, so it is the
					// same for every patient.
					dlg.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Family Info^C";
					// The load and save calls use the same DFN, so the dialog reads and writes the
					// same patient record.
					dlg.GenEditControl.ExternalRPCText.LoadDatatoEditCall = "AGG BUILD WINDOW DISPLAY^Family Info^" + this.Patient.DFN.ToString();
					// For DFN 42 these become "AGG BUILD WINDOW DISPLAY^Family Info^42" and "AGG
					// UPDATE PATIENT^Family Info^42". The load string is built the same way as the
					// one in RefreshData.
					dlg.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE PATIENT^Family Info^" + this.Patient.DFN.ToString();
					// The dialog's focus field is set only when a caller has named one. Otherwise
					// the dialog keeps its own default.
					if (this.SetFocusOn != String.Empty)
					{
						dlg.GenEditControl.SetFocusOn = this.SetFocusOn;
					}

					// A new layout control is created for every edit, so nothing carries over from
					// an earlier dialog.
					DFamilyDetailEdit cont = new DFamilyDetailEdit(DocManager);

					dlg.GenEditControl.LayoutControl = cont;
					dlg.GenEditControl.DocManager = this.DocManager;
					// Every GenEditControl setting above is assigned before InitializeForm runs,
					// and ShowDialog blocks until the dialog closes.
					dlg.GenEditControl.InitializeForm();
					DialogResult dr = dlg.ShowDialog();
					// The panel is refreshed whatever the dialog result was, so a cancelled edit
					// also reloads the current server values.
					RefreshData();
					// Refresh after editing
					DPatientViewControl patView = PatientRegDocumentManager.Current.GetPatientViewByDFN(this.Patient.DFN);
					// The patient view is looked up by DFN on every edit, and its errors and
					// demographics are reloaded after this panel's own refresh.
					patView.RefreshErrors();
					patView.RefreshDemographics();
				}
			}
			finally
			{
				// The unlock runs in finally so the lock is released even if the dialog or the
				// refresh throws. It is only attempted when the lock was actually taken.
				if (patientLocked)
				{
					PatientRegDocumentManager.Current.AttemptPatientUnLock(this.Patient.DFN.ToString());
				}
			}
		}
		/// <summary>
		/// void RefreshData(). Refresh displayed values
		/// </summary>
		public void RefreshData()
		{
			// The wait cursor is restored in finally on every path, including when the call fails.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// Convert.ToString gives the same DFN text that EditFamilyDetail puts into its
				// call strings.
				string pt_ien = Convert.ToString(this.Patient.DFN);
				string sCall = "AGG BUILD WINDOW DISPLAY^Family Info^" + pt_ien;  
				// The table is requested under the name "Patient", which the removal check and row
				// lookups below depend on.
				System.Data.DataTable dt = this.DocManager.RPMSDataTable(sCall, "Patient");
				// A DataSet rejects a second table with the same name, so the previous "Patient"
				// table must be removed before the fresh one is added on each refresh.
				if (m_dsPatientView.Tables.IndexOf("Patient") != -1)
				{
					m_dsPatientView.Tables.Remove("Patient");
				}
				m_dsPatientView.Tables.Add(dt);
				// Only the first row is read. When the call returns no rows, every label is
				// blanked instead.
				if (m_dsPatientView.Tables["Patient"].Rows.Count > 0)
				{

					DataRow drNextRow = m_dsPatientView.Tables["Patient"].Rows[0];

					// Each data label has the same name as the column it reads, and RowToValStr
					// fetches that column's value from the row.
					this.AGGFTCTB.Text = iCareUtilities.RowToValStr(drNextRow, "AGGFTCTB");

					// When an employer value is empty, this label is cleared, like the
					// birth-state label further down.
					string str = iCareUtilities.RowToValStr(drNextRow, "AGGFTEMN");
					this.AGGFTEMN.Text = "";
					if (!(String.IsNullOrEmpty(str))) {
						// The employer and birth-state values come back as pieces joined by the
						// 0x1C separator, and only the second piece is shown. For example, "5" +
						// '\x1C' + "COUNTY SCHOOL" displays "COUNTY SCHOOL".
						string[] arStr = str.Split('\x1C');
						this.AGGFTEMN.Text = arStr[1];
					}


					this.AGGFTNME.Text = iCareUtilities.RowToValStr(drNextRow, "AGGFTNME");

					// The father's birth state uses the same second-piece split as the employer
					// values.
					string sFTSTB = iCareUtilities.RowToValStr(drNextRow, "AGGFTSTB");
					this.AGGFTSTB.Text = "";
					if (!(String.IsNullOrEmpty(sFTSTB))) {
						string[] arsFTSTB = sFTSTB.Split ('\x1C');
						sFTSTB = arsFTSTB[1];
						this.AGGFTSTB.Text = sFTSTB;
					}
					 
					this.AGGMTCTB.Text = iCareUtilities.RowToValStr(drNextRow, "AGGMTCTB");

					string sMTEMNP = iCareUtilities.RowToValStr(drNextRow, "AGGMTEMN");
					this.AGGMTEMN.Text = "";
					if (!(String.IsNullOrEmpty(sMTEMNP))) {
						string[] arsMTEMNP = sMTEMNP.Split('\x1C');
						this.AGGMTEMN.Text = arsMTEMNP[1];
					}

					// Like the birth-city and name fields above, these two values are shown
					// exactly as returned, with no splitting.
					this.AGGMTNME.Text = iCareUtilities.RowToValStr(drNextRow, "AGGMTNME");
					this.AGGMTMDN.Text = iCareUtilities.RowToValStr(drNextRow, "AGGMTMDN");

					// The spouse's employer follows the same second-piece rule.
					string sSPEE = iCareUtilities.RowToValStr(drNextRow, "AGGSPEMN");
					this.AGGSPEMN.Text = "";
					if (!(String.IsNullOrEmpty(sSPEE))) {
						string[] arsSPEE = sSPEE.Split ('\x1C');
						this.AGGSPEMN.Text = arsSPEE[1];
					}

					string sMTSTB = iCareUtilities.RowToValStr(drNextRow, "AGGMTSTB");
					if (!(String.IsNullOrEmpty(sMTSTB))) {
						string[] arsMTSTB = sMTSTB.Split('\x1C');
						sMTSTB = arsMTSTB[1];
					}
					// This assignment sits outside the empty check, so an empty mother's birth
					// state clears the label instead of leaving the previous text.
					this.AGGMTSTB.Text = sMTSTB;

				}
				else
				{
					// This branch blanks the same ten labels that the row branch fills, so no text
					// from an earlier refresh stays on screen.
					this.AGGFTCTB.Text = "";
					this.AGGFTEMN.Text = "";
					this.AGGFTNME.Text = "";
					this.AGGFTSTB.Text = "";
					this.AGGMTCTB.Text = "";
					this.AGGMTEMN.Text = "";
					this.AGGMTNME.Text = "";
					this.AGGMTMDN.Text = "";
					this.AGGSPEMN.Text = "";
					this.AGGMTSTB.Text = "";
				}


			}
			catch(Exception err)
			{
				// Errors are reported to the user and not rethrown, so callers such as
				// EditFamilyDetail continue after a failed refresh.
				System.Windows.Forms.MessageBox.Show("Error FamilyDetail refreshdata " + err.Message);
			}                
			finally
			{

				Cursor.Current = Cursors.Default;
			}
		}
		#endregion
		#region Control Events
		/// <summary>
		/// On the <Edit> buttons click, open the edit form for the patient's family information.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ubtnEdit_Click(object sender, System.EventArgs e)
		{
			// This handler is attached to the Edit button's Click event in InitializeComponent.
			EditFamilyDetail();

		}
		#endregion
		#region Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only when disposing is true, and the base call then
			// handles the control itself.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			this.ugbFamilyDetail = new Infragistics.Win.Misc.UltraGroupBox();
			this.nonFlickerPanel1 = new TelleRix.NonFlickerPanel();
			this.AGGSPEMN = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.AGGMTNME = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.AGGMTSTB = new Infragistics.Win.Misc.UltraLabel();
			this.AGGMTEMN = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
			this.AGGMTCTB = new Infragistics.Win.Misc.UltraLabel();
			this.AGGMTMDN = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
			this.AGGFTSTB = new Infragistics.Win.Misc.UltraLabel();
			this.AGGFTCTB = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.AGGFTNME = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.AGGFTEMN = new Infragistics.Win.Misc.UltraLabel();
			this.ulShortCutKey = new Infragistics.Win.Misc.UltraLabel();
			this.ubtnEdit = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.ugbFamilyDetail)).BeginInit();
			this.ugbFamilyDetail.SuspendLayout();
			this.nonFlickerPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ugbFamilyDetail
			// 
			appearance13.BackColor = System.Drawing.Color.White;
			appearance13.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
			this.ugbFamilyDetail.Appearance = appearance13;
			this.ugbFamilyDetail.Controls.Add(this.nonFlickerPanel1);
			this.ugbFamilyDetail.Controls.Add(this.ulShortCutKey);
			this.ugbFamilyDetail.Controls.Add(this.ubtnEdit);
			this.ugbFamilyDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugbFamilyDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance3.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			appearance3.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.ugbFamilyDetail.HeaderAppearance = appearance3;
			this.ugbFamilyDetail.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Top;
			this.ugbFamilyDetail.Location = new System.Drawing.Point(0, 0);
			this.ugbFamilyDetail.Name = "ugbFamilyDetail";
			this.ugbFamilyDetail.Size = new System.Drawing.Size(860, 127);
			this.ugbFamilyDetail.TabIndex = 1;
			this.ugbFamilyDetail.Text = "Family Detail";
			this.ugbFamilyDetail.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// nonFlickerPanel1
			// 
			this.nonFlickerPanel1.AutoScroll = true;
			this.nonFlickerPanel1.Controls.Add(this.AGGSPEMN);
			this.nonFlickerPanel1.Controls.Add(this.ultraLabel2);
			this.nonFlickerPanel1.Controls.Add(this.AGGMTNME);
			this.nonFlickerPanel1.Controls.Add(this.ultraLabel6);
			this.nonFlickerPanel1.Controls.Add(this.AGGMTSTB);
			this.nonFlickerPanel1.Controls.Add(this.AGGMTEMN);
			this.nonFlickerPanel1.Controls.Add(this.ultraLabel30);
			this.nonFlickerPanel1.Controls.Add(this.AGGMTCTB);
			this.nonFlickerPanel1.Controls.Add(this.AGGMTMDN);
			this.nonFlickerPanel1.Controls.Add(this.ultraLabel13);
			this.nonFlickerPanel1.Controls.Add(this.ultraLabel14);
			this.nonFlickerPanel1.Controls.Add(this.ultraLabel22);
			this.nonFlickerPanel1.Controls.Add(this.AGGFTSTB);
			this.nonFlickerPanel1.Controls.Add(this.AGGFTCTB);
			this.nonFlickerPanel1.Controls.Add(this.ultraLabel5);
			this.nonFlickerPanel1.Controls.Add(this.ultraLabel4);
			this.nonFlickerPanel1.Controls.Add(this.ultraLabel3);
			this.nonFlickerPanel1.Controls.Add(this.AGGFTNME);
			this.nonFlickerPanel1.Controls.Add(this.ultraLabel1);
			this.nonFlickerPanel1.Controls.Add(this.AGGFTEMN);
			this.nonFlickerPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nonFlickerPanel1.Location = new System.Drawing.Point(2, 18);
			this.nonFlickerPanel1.Margin = new System.Windows.Forms.Padding(2);
			this.nonFlickerPanel1.Name = "nonFlickerPanel1";
			this.nonFlickerPanel1.Size = new System.Drawing.Size(856, 107);
			this.nonFlickerPanel1.TabIndex = 45;
			// 
			// AGGSPEMN
			// 
			appearance4.BackColor = System.Drawing.Color.Transparent;
			this.AGGSPEMN.Appearance = appearance4;
			this.AGGSPEMN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AGGSPEMN.Location = new System.Drawing.Point(149, 87);
			this.AGGSPEMN.Name = "AGGSPEMN";
			this.AGGSPEMN.Size = new System.Drawing.Size(204, 14);
			this.AGGSPEMN.TabIndex = 48;
			// 
			// ultraLabel2
			// 
			appearance10.BackColor = System.Drawing.Color.Transparent;
			appearance10.TextHAlignAsString = "Right";
			this.ultraLabel2.Appearance = appearance10;
			this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel2.Location = new System.Drawing.Point(2, 87);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(142, 14);
			this.ultraLabel2.TabIndex = 47;
			this.ultraLabel2.Text = "Spouse\'s Employer Name:";
			// 
			// AGGMTNME
			// 
			appearance9.BackColor = System.Drawing.Color.Transparent;
			this.AGGMTNME.Appearance = appearance9;
			this.AGGMTNME.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AGGMTNME.Location = new System.Drawing.Point(508, 27);
			this.AGGMTNME.Name = "AGGMTNME";
			this.AGGMTNME.Size = new System.Drawing.Size(187, 14);
			this.AGGMTNME.TabIndex = 46;
			// 
			// ultraLabel6
			// 
			appearance11.BackColor = System.Drawing.Color.Transparent;
			appearance11.TextHAlignAsString = "Right";
			this.ultraLabel6.Appearance = appearance11;
			this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel6.Location = new System.Drawing.Point(409, 27);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(93, 14);
			this.ultraLabel6.TabIndex = 45;
			this.ultraLabel6.Text = "Mother\'s Name:";
			// 
			// AGGMTSTB
			// 
			appearance15.BackColor = System.Drawing.Color.Transparent;
			this.AGGMTSTB.Appearance = appearance15;
			this.AGGMTSTB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AGGMTSTB.Location = new System.Drawing.Point(508, 67);
			this.AGGMTSTB.Name = "AGGMTSTB";
			this.AGGMTSTB.Size = new System.Drawing.Size(187, 14);
			this.AGGMTSTB.TabIndex = 44;
			// 
			// AGGMTEMN
			// 
			appearance16.BackColor = System.Drawing.Color.Transparent;
			this.AGGMTEMN.Appearance = appearance16;
			this.AGGMTEMN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AGGMTEMN.Location = new System.Drawing.Point(508, 87);
			this.AGGMTEMN.Name = "AGGMTEMN";
			this.AGGMTEMN.Size = new System.Drawing.Size(187, 14);
			this.AGGMTEMN.TabIndex = 43;
			// 
			// ultraLabel30
			// 
			appearance17.BackColor = System.Drawing.Color.Transparent;
			appearance17.TextHAlignAsString = "Right";
			this.ultraLabel30.Appearance = appearance17;
			this.ultraLabel30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel30.Location = new System.Drawing.Point(362, 87);
			this.ultraLabel30.Name = "ultraLabel30";
			this.ultraLabel30.Size = new System.Drawing.Size(140, 14);
			this.ultraLabel30.TabIndex = 42;
			this.ultraLabel30.Text = "Mother\'s Employer Name:";
			// 
			// AGGMTCTB
			// 
			appearance18.BackColor = System.Drawing.Color.Transparent;
			this.AGGMTCTB.Appearance = appearance18;
			this.AGGMTCTB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AGGMTCTB.Location = new System.Drawing.Point(508, 47);
			this.AGGMTCTB.Name = "AGGMTCTB";
			this.AGGMTCTB.Size = new System.Drawing.Size(187, 14);
			this.AGGMTCTB.TabIndex = 41;
			// 
			// AGGMTMDN
			// 
			appearance19.BackColor = System.Drawing.Color.Transparent;
			this.AGGMTMDN.Appearance = appearance19;
			this.AGGMTMDN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AGGMTMDN.Location = new System.Drawing.Point(508, 7);
			this.AGGMTMDN.Name = "AGGMTMDN";
			this.AGGMTMDN.Size = new System.Drawing.Size(187, 14);
			this.AGGMTMDN.TabIndex = 40;
			// 
			// ultraLabel13
			// 
			appearance20.BackColor = System.Drawing.Color.Transparent;
			appearance20.TextHAlignAsString = "Right";
			this.ultraLabel13.Appearance = appearance20;
			this.ultraLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel13.Location = new System.Drawing.Point(386, 67);
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.Size = new System.Drawing.Size(115, 14);
			this.ultraLabel13.TabIndex = 39;
			this.ultraLabel13.Text = "Mother\'s Birth State:";
			// 
			// ultraLabel14
			// 
			appearance21.BackColor = System.Drawing.Color.Transparent;
			appearance21.TextHAlignAsString = "Right";
			this.ultraLabel14.Appearance = appearance21;
			this.ultraLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel14.Location = new System.Drawing.Point(386, 47);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(115, 14);
			this.ultraLabel14.TabIndex = 38;
			this.ultraLabel14.Text = "Mother\'s Birth City:";
			// 
			// ultraLabel22
			// 
			appearance22.BackColor = System.Drawing.Color.Transparent;
			appearance22.TextHAlignAsString = "Right";
			this.ultraLabel22.Appearance = appearance22;
			this.ultraLabel22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel22.Location = new System.Drawing.Point(371, 7);
			this.ultraLabel22.Name = "ultraLabel22";
			this.ultraLabel22.Size = new System.Drawing.Size(130, 14);
			this.ultraLabel22.TabIndex = 37;
			this.ultraLabel22.Text = "Mother\'s Maiden Name:";
			// 
			// AGGFTSTB
			// 
			appearance23.BackColor = System.Drawing.Color.Transparent;
			this.AGGFTSTB.Appearance = appearance23;
			this.AGGFTSTB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AGGFTSTB.Location = new System.Drawing.Point(149, 47);
			this.AGGFTSTB.Name = "AGGFTSTB";
			this.AGGFTSTB.Size = new System.Drawing.Size(165, 14);
			this.AGGFTSTB.TabIndex = 35;
			// 
			// AGGFTCTB
			// 
			appearance24.BackColor = System.Drawing.Color.Transparent;
			this.AGGFTCTB.Appearance = appearance24;
			this.AGGFTCTB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AGGFTCTB.Location = new System.Drawing.Point(149, 27);
			this.AGGFTCTB.Name = "AGGFTCTB";
			this.AGGFTCTB.Size = new System.Drawing.Size(189, 14);
			this.AGGFTCTB.TabIndex = 34;
			// 
			// ultraLabel5
			// 
			appearance26.BackColor = System.Drawing.Color.Transparent;
			appearance26.TextHAlignAsString = "Right";
			this.ultraLabel5.Appearance = appearance26;
			this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel5.Location = new System.Drawing.Point(2, 67);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(142, 14);
			this.ultraLabel5.TabIndex = 33;
			this.ultraLabel5.Text = "Father\'s Employer Name:";
			// 
			// ultraLabel4
			// 
			appearance27.BackColor = System.Drawing.Color.Transparent;
			appearance27.TextHAlignAsString = "Right";
			this.ultraLabel4.Appearance = appearance27;
			this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel4.Location = new System.Drawing.Point(28, 47);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(115, 14);
			this.ultraLabel4.TabIndex = 32;
			this.ultraLabel4.Text = "Father\'s Birth State:";
			// 
			// ultraLabel3
			// 
			appearance28.BackColor = System.Drawing.Color.Transparent;
			appearance28.TextHAlignAsString = "Right";
			this.ultraLabel3.Appearance = appearance28;
			this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel3.Location = new System.Drawing.Point(28, 27);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(115, 14);
			this.ultraLabel3.TabIndex = 31;
			this.ultraLabel3.Text = "Father\'s Birth City:";
			// 
			// AGGFTNME
			// 
			appearance29.BackColor = System.Drawing.Color.Transparent;
			this.AGGFTNME.Appearance = appearance29;
			this.AGGFTNME.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AGGFTNME.Location = new System.Drawing.Point(149, 7);
			this.AGGFTNME.Name = "AGGFTNME";
			this.AGGFTNME.Size = new System.Drawing.Size(189, 14);
			this.AGGFTNME.TabIndex = 30;
			// 
			// ultraLabel1
			// 
			appearance30.BackColor = System.Drawing.Color.Transparent;
			appearance30.TextHAlignAsString = "Right";
			this.ultraLabel1.Appearance = appearance30;
			this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel1.Location = new System.Drawing.Point(28, 7);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(115, 14);
			this.ultraLabel1.TabIndex = 29;
			this.ultraLabel1.Text = "Father\'s Name:";
			// 
			// AGGFTEMN
			// 
			appearance31.BackColor = System.Drawing.Color.Transparent;
			this.AGGFTEMN.Appearance = appearance31;
			this.AGGFTEMN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AGGFTEMN.Location = new System.Drawing.Point(149, 67);
			this.AGGFTEMN.Name = "AGGFTEMN";
			this.AGGFTEMN.Size = new System.Drawing.Size(208, 14);
			this.AGGFTEMN.TabIndex = 36;
			// 
			// ulShortCutKey
			// 
			this.ulShortCutKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance25.BackColor = System.Drawing.Color.Transparent;
			appearance25.TextHAlignAsString = "Right";
			this.ulShortCutKey.Appearance = appearance25;
			this.ulShortCutKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ulShortCutKey.Location = new System.Drawing.Point(657, 2);
			this.ulShortCutKey.Name = "ulShortCutKey";
			this.ulShortCutKey.Size = new System.Drawing.Size(112, 14);
			this.ulShortCutKey.TabIndex = 44;
			this.ulShortCutKey.Text = "Shortcut Key: Alt + M";
			// 
			// ubtnEdit
			// 
			this.ubtnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance14.BackColor = System.Drawing.Color.Transparent;
			this.ubtnEdit.Appearance = appearance14;
			this.ubtnEdit.Location = new System.Drawing.Point(775, -1);
			this.ubtnEdit.Name = "ubtnEdit";
			this.ubtnEdit.Size = new System.Drawing.Size(76, 19);
			this.ubtnEdit.TabIndex = 0;
			this.ubtnEdit.Text = "Edit";
			this.ubtnEdit.Click += new System.EventHandler(this.ubtnEdit_Click);
			// 
			// DFamilyDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ugbFamilyDetail);
			this.Name = "DFamilyDetail";
			this.Size = new System.Drawing.Size(860, 127);
			((System.ComponentModel.ISupportInitialize)(this.ugbFamilyDetail)).EndInit();
			this.ugbFamilyDetail.ResumeLayout(false);
			this.nonFlickerPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		/// <summary>
		/// Docked to fill the control, and holds the label panel, the shortcut caption and the Edit
		/// button.
		/// </summary>
		private Infragistics.Win.Misc.UltraGroupBox ugbFamilyDetail;
		private Infragistics.Win.Misc.UltraButton ubtnEdit;
		/// <summary>
		/// A fixed caption naming Alt + M, for which this class registers no key handling.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel ulShortCutKey;
		private TelleRix.NonFlickerPanel nonFlickerPanel1;
		/// <summary>
		/// Labels named after columns get their text in RefreshData, while the ultraLabelN fields
		/// are fixed captions set in InitializeComponent.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel AGGSPEMN;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel AGGMTNME;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel AGGMTSTB;
		private Infragistics.Win.Misc.UltraLabel AGGMTEMN;
		private Infragistics.Win.Misc.UltraLabel ultraLabel30;
		private Infragistics.Win.Misc.UltraLabel AGGMTCTB;
		private Infragistics.Win.Misc.UltraLabel AGGMTMDN;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
		private Infragistics.Win.Misc.UltraLabel ultraLabel14;
		private Infragistics.Win.Misc.UltraLabel ultraLabel22;
		private Infragistics.Win.Misc.UltraLabel AGGFTSTB;
		private Infragistics.Win.Misc.UltraLabel AGGFTCTB;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel AGGFTNME;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel AGGFTEMN;
	}
}

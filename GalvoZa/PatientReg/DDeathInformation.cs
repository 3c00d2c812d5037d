/*
 * Shows a patient's date of death in a headed group box and lets the user edit it. RefreshData
 * asks the server for the "Death Info" window display for the patient's DFN and puts the formatted
 * date in a label. EditDeathInformation locks the patient, opens a generic edit dialog tied to the
 * same server form, and afterwards refreshes this label and the patient's open view. DocManager
 * and Patient must be set before either method runs; the constructor sets them.
 */
#region Using
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
#endregion

namespace GalvoZa.PatientReg
{
	/// <summary>
	/// Patient section "Death Information" (Alt+D): the date of death, with an Edit button.
	/// </summary>
	public class DDeathInformation : System.Windows.Forms.UserControl
	{
		#region private members
		/// <summary>
		/// RefreshData runs its server query through this manager, and it is handed to the edit
		/// dialog; locking and the view lookup use PatientRegDocumentManager.Current instead.
		/// </summary>
		private PatientRegDocumentManager m_DocManager;
		/// <summary>
		/// Supplies the DFN, name and HRN used for the query, the lock and the dialog title.
		/// </summary>
		private PtDocument m_PtDocument;
		private System.ComponentModel.IContainer components = null;
		private UltraGroupBox ugbDeathInformation;
		private UltraButton ubtnEdit;
		private UltraLabel ulShortCutKey;
		private UltraLabel lblAGGPTDOD;
		/// <summary>
		/// Receives the formatted date of death, or empty text when none is on file.
		/// </summary>
		private UltraLabel AGGPTDOD;
		#endregion

		#region public properties
		public PatientRegDocumentManager DocManager
		{
			get { return m_DocManager; }
			set { m_DocManager = value; }
		}
		public PtDocument Patient
		{
			get { return m_PtDocument; }
			set { m_PtDocument = value; }
		}
		#endregion

		#region Constructors
		/// <param name="docMgr">Document Manger for the Patient Reg App</param>
		/// <param name="docPat">Patient Document</param>
		/// <param name="bInitForm">Flag to indicate if the control is being use on startup for initialization</param>
		public DDeathInformation(PatientRegDocumentManager docMgr, PtDocument docPat, bool bInitForm)
		{
			// InitializeComponent runs first so that the labels exist before any refresh writes to
			// them.
			InitializeComponent();
			this.DocManager = docMgr;
			this.Patient = docPat;
		}
		#endregion

		#region Support Methods
		/// <summary>
		/// Open an edit form window for the death information (fields generated from the window).
		/// </summary>
		public void EditDeathInformation()
		{
			RefreshData();
			// The lock is keyed by the DFN as text. When it is not obtained, no dialog opens and
			// the finally block unlocks nothing.
			bool patientLocked = PatientRegDocumentManager.Current.AttemptPatientLock(this.Patient.DFN.ToString());
			try
			{
				if (patientLocked)
				{
					DGenEditForm dlg = new DGenEditForm();
					dlg.Text = "Death Information for " + this.Patient.PatientName + " - " + this.Patient.HRN;
					dlg.Size = new Size(725, 170);
					dlg.GenEditControl.Patient = this.Patient;
					dlg.GenEditControl.DocManager = this.DocManager;
					// The dialog runs in single-record mode. The three RPC strings name the form
					// definition, the data load and the save for "Death Info", and the last two
					// carry the DFN. All of them are assigned before InitializeForm is called.
					dlg.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
					dlg.GenEditControl.ExternalRPCText.FormType = "Death Info";
					dlg.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Death Info^C";
					dlg.GenEditControl.ExternalRPCText.LoadDatatoEditCall = "AGG BUILD WINDOW DISPLAY^Death Info^" + this.Patient.DFN.ToString();
					dlg.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE PATIENT^Death Info^" + this.Patient.DFN.ToString();
					dlg.GenEditControl.InitializeForm();
					// ShowDialog blocks until the dialog closes, so the refresh below reads
					// whatever was saved.
					dlg.ShowDialog();
					RefreshData();
					// The patient's view, when the lookup finds one, reloads its errors and
					// demographics; a null result skips this.
					DPatientViewControl patView = PatientRegDocumentManager.Current.GetPatientViewByDFN(this.Patient.DFN);
					if (patView != null)
					{
						patView.RefreshErrors();
						patView.RefreshDemographics();
					}
				}
			}
			finally
			{
				// Only a lock taken by this call is released, and the finally block runs even if
				// the dialog setup throws.
				if (patientLocked)
				{
					PatientRegDocumentManager.Current.AttemptPatientUnLock(this.Patient.DFN.ToString());
				}
			}
		}

		/// <summary>
		/// Refresh displayed values; no row (or no date) means no date of death is on file.
		/// </summary>
		public void RefreshData()
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// Uses the same display RPC the edit dialog loads from.
				DataTable dt = this.DocManager.RPMSDataTable("AGG BUILD WINDOW DISPLAY^Death Info^" + this.Patient.DFN.ToString(), "DeathInfo");
				// MinValue means no date. It stays MinValue when no row comes back, and any value
				// equal to MinValue is also shown as blank text.
				DateTime dtDeath = DateTime.MinValue;
				if (dt.Rows.Count > 0)
					dtDeath = iCareUtilities.RowToValDT(dt.Rows[0], "AGGPTDOD");
				this.AGGPTDOD.Text = (dtDeath == DateTime.MinValue ? "" : dtDeath.ToString(iCareUtilities.DateDispFormat()));
			}
			catch (Exception err)
			{
				// A failure is shown in a message box and leaves the label as it was; the finally
				// block restores the cursor in every case.
				MessageBox.Show("Error DeathInformation refreshdata " + err.Message);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion

		#region Control Events
		private void ubtnEdit_Click(object sender, System.EventArgs e)
		{
			EditDeathInformation();
		}
		#endregion

		#region Designer generated code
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
			this.ugbDeathInformation = new UltraGroupBox();
			this.lblAGGPTDOD = new UltraLabel();
			this.AGGPTDOD = new UltraLabel();
			this.ulShortCutKey = new UltraLabel();
			this.ubtnEdit = new UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.ugbDeathInformation)).BeginInit();
			this.ugbDeathInformation.SuspendLayout();
			this.SuspendLayout();
			// 
			// ugbDeathInformation
			// 
			this.ugbDeathInformation.Controls.Add(this.lblAGGPTDOD);
			this.ugbDeathInformation.Controls.Add(this.AGGPTDOD);
			this.ugbDeathInformation.Controls.Add(this.ulShortCutKey);
			this.ugbDeathInformation.Controls.Add(this.ubtnEdit);
			this.ugbDeathInformation.Dock = System.Windows.Forms.DockStyle.Fill;
			// White under a gradient header, as the other sections
			Infragistics.Win.Appearance appearanceBox = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceHeader = new Infragistics.Win.Appearance();
			appearanceBox.BackColor = System.Drawing.Color.White;
			appearanceBox.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
			this.ugbDeathInformation.Appearance = appearanceBox;
			appearanceHeader.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			appearanceHeader.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
			appearanceHeader.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.ugbDeathInformation.HeaderAppearance = appearanceHeader;
			this.ugbDeathInformation.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Top;
			this.ugbDeathInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.ugbDeathInformation.Name = "ugbDeathInformation";
			this.ugbDeathInformation.Size = new System.Drawing.Size(860, 50);
			this.ugbDeathInformation.TabIndex = 1;
			this.ugbDeathInformation.Text = "Death Information";
			this.ugbDeathInformation.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// lblAGGPTDOD
			// 
			this.lblAGGPTDOD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
			this.lblAGGPTDOD.Location = new System.Drawing.Point(28, 26);
			this.lblAGGPTDOD.Name = "lblAGGPTDOD";
			this.lblAGGPTDOD.Size = new System.Drawing.Size(115, 14);
			this.lblAGGPTDOD.Text = "Date of Death:";
			// 
			// AGGPTDOD
			// 
			this.AGGPTDOD.Location = new System.Drawing.Point(149, 26);
			this.AGGPTDOD.Name = "AGGPTDOD";
			this.AGGPTDOD.Size = new System.Drawing.Size(189, 14);
			// 
			// ulShortCutKey
			// 
			this.ulShortCutKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ulShortCutKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
			this.ulShortCutKey.Location = new System.Drawing.Point(657, 2);
			this.ulShortCutKey.Name = "ulShortCutKey";
			this.ulShortCutKey.Size = new System.Drawing.Size(112, 14);
			this.ulShortCutKey.Text = "Shortcut Key: Alt + D";
			// 
			// ubtnEdit
			// 
			this.ubtnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnEdit.Location = new System.Drawing.Point(775, -1);
			this.ubtnEdit.Name = "ubtnEdit";
			this.ubtnEdit.Size = new System.Drawing.Size(76, 19);
			this.ubtnEdit.TabIndex = 0;
			this.ubtnEdit.Text = "Edit";
			this.ubtnEdit.Click += new System.EventHandler(this.ubtnEdit_Click);
			// 
			// DDeathInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ugbDeathInformation);
			this.Name = "DDeathInformation";
			this.Size = new System.Drawing.Size(860, 50);
			((System.ComponentModel.ISupportInitialize)(this.ugbDeathInformation)).EndInit();
			this.ugbDeathInformation.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}

/*
 * Shows a patient's veteran fields read from RPMS as caption and value labels, and opens an editor
 * for them. Each field code names both the value label built in InitializeComponent and the
 * DataTable column that RefreshData reads, which is how values reach their labels.
 * EditVeteranInformation refreshes, takes the patient lock, runs the generic edit form with the
 * Veteran window calls, then refreshes this section and the patient's view before unlocking.
 * DocManager and Patient must be set before RefreshData or editing runs.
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
	/// Patient section "Veteran Information" (Alt+V), with an Edit button that opens the veteran
	/// edit layout DVeteranInformationEdit.
	/// </summary>
	public class DVeteranInformation : System.Windows.Forms.UserControl
	{
		#region private members
		// Field codes of the Veteran window and their captions, shown in two columns.
		private static readonly string[,] m_strFields = new string[,] {
			{ "AGGPTVET", "Veteran:" },
			{ "AGGVSVC", "Is Service Connected:" },
			{ "AGGVVLC", "Valid VA Card:" },
			{ "AGGVVNM", "Vietnam Service Indicated:" },
			{ "AGGVDIS", "Receiving Disability:" },
			{ "AGGVSBL", "Last Service Branch:" },
			{ "AGGVSDTL", "Last Service Entry Date:" },
			{ "AGGVSEDL", "Last Service Separation Date:" },
			{ "AGGVVCDD", "Date VA Card Copy Obtained:" },
			{ "AGGVCLMN", "Claim Number:" },
			{ "AGGVDCRP", "Description of Service Disability:" } };
		private PatientRegDocumentManager m_DocManager;
		private PtDocument m_PtDocument;
		private System.ComponentModel.IContainer components = null;
		private UltraGroupBox ugbVeteranInformation;
		private UltraButton ubtnEdit;
		private UltraLabel ulShortCutKey;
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
		public DVeteranInformation(PatientRegDocumentManager docMgr, PtDocument docPat, bool bInitForm)
		{
			InitializeComponent();
			this.DocManager = docMgr;
			this.Patient = docPat;
		}
		#endregion

		#region Support Methods
		/// <summary>
		/// Open the veteran information edit form, as after the registration of a veteran.
		/// </summary>
		public void EditVeteranInformation()
		{
			// Refreshing first makes the section current before the editor opens.
			RefreshData();
			// If the lock is refused nothing opens and nothing is reported; the finally releases
			// only a lock this call took.
			bool patientLocked = PatientRegDocumentManager.Current.AttemptPatientLock(this.Patient.DFN.ToString());
			try
			{
				if (patientLocked)
				{
					DGenEditForm dlg = new DGenEditForm();
					dlg.Text = "Veteran Information for " + this.Patient.PatientName + " - " + this.Patient.HRN;
					dlg.GenEditControl.Patient = this.Patient;
					dlg.GenEditControl.DocManager = this.DocManager;
					dlg.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
					dlg.GenEditControl.ExternalRPCText.FormType = "Veteran";
					// Each call names the Veteran window; loading and saving also carry this
					// patient's DFN.
					dlg.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Veteran^C";
					dlg.GenEditControl.ExternalRPCText.LoadDatatoEditCall = "AGG BUILD WINDOW DISPLAY^Veteran^" + this.Patient.DFN.ToString();
					dlg.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE PATIENT^Veteran^" + this.Patient.DFN.ToString();
					DVeteranInformationEdit cont = new DVeteranInformationEdit();
					dlg.GenEditControl.LayoutControl = cont;
					dlg.GenEditControl.InitializeForm();
					dlg.ShowDialog();
					// After the dialog closes, the section and the patient view's errors and
					// demographics are reloaded so they show what was saved.
					RefreshData();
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
				if (patientLocked)
				{
					PatientRegDocumentManager.Current.AttemptPatientUnLock(this.Patient.DFN.ToString());
				}
			}
		}

		/// <summary>
		/// Refresh displayed values: choices show their text, dates the display format.
		/// </summary>
		public void RefreshData()
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// Uses the same call the editor loads from, so the section shows the values the
				// editor edits.
				DataTable dt = this.DocManager.RPMSDataTable("AGG BUILD WINDOW DISPLAY^Veteran^" + this.Patient.DFN.ToString(), "Veteran");
				for (int i = 0; i < m_strFields.GetLength(0); i++)
				{
					string strCode = m_strFields[i, 0];
					string strValue = string.Empty;
					// A missing row or column leaves the value empty, which clears that field's
					// label.
					if (dt.Rows.Count > 0 && dt.Columns.Contains(strCode))
					{
						if (dt.Columns[strCode].DataType == typeof(DateTime))
						{
							DateTime dtValue = iCareUtilities.RowToValDT(dt.Rows[0], strCode);
							// DateTime.MinValue stands for no date and shows as blank.
							strValue = (dtValue == DateTime.MinValue ? "" : dtValue.ToString(iCareUtilities.DateDispFormat()));
						}
						else
						{
							strValue = iCareUtilities.RowToValStr(dt.Rows[0], strCode);
							// "code FS text" values show their text.
							string[] strParts = strValue.Split((char)28);
							// Keeps the last part, so a value without the separator shows whole;
							// for example "1" FS "YES" shows "YES".
							strValue = strParts[strParts.Length - 1];
						}
					}
					// Searches nested controls, since the labels sit in the group box; caption
					// labels are named "lbl" plus the code, so only the value label matches.
					Control[] ctrlValue = this.Controls.Find(strCode, true);
					if (ctrlValue.Length > 0)
						ctrlValue[0].Text = strValue;
				}
			}
			catch (Exception err)
			{
				// On error the labels already set keep their new values and the rest keep their
				// old ones.
				MessageBox.Show("Error VeteranInformation refreshdata " + err.Message);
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
			EditVeteranInformation();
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
			this.ugbVeteranInformation = new UltraGroupBox();
			this.ulShortCutKey = new UltraLabel();
			this.ubtnEdit = new UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.ugbVeteranInformation)).BeginInit();
			this.ugbVeteranInformation.SuspendLayout();
			this.SuspendLayout();
			// 
			// the caption and value label of each field, in two columns
			// 
			int iRows = (m_strFields.GetLength(0) + 1) / 2;
			for (int i = 0; i < m_strFields.GetLength(0); i++)
			{
				int iLeft = (i < iRows ? 0 : 420);
				int iTop = 24 + 20 * (i % iRows);
				UltraLabel lblCaption = new UltraLabel();
				lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
				lblCaption.Location = new System.Drawing.Point(iLeft + 8, iTop);
				lblCaption.Name = "lbl" + m_strFields[i, 0];
				lblCaption.Size = new System.Drawing.Size(190, 14);
				lblCaption.Text = m_strFields[i, 1];
				UltraLabel lblValue = new UltraLabel();
				lblValue.Location = new System.Drawing.Point(iLeft + 200, iTop);
				lblValue.Name = m_strFields[i, 0];
				lblValue.Size = new System.Drawing.Size(210, 14);
				this.ugbVeteranInformation.Controls.Add(lblCaption);
				this.ugbVeteranInformation.Controls.Add(lblValue);
			}
			// 
			// ugbVeteranInformation
			// 
			this.ugbVeteranInformation.Controls.Add(this.ulShortCutKey);
			this.ugbVeteranInformation.Controls.Add(this.ubtnEdit);
			this.ugbVeteranInformation.Dock = System.Windows.Forms.DockStyle.Fill;
			// White under a gradient header, as the other sections
			Infragistics.Win.Appearance appearanceBox = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceHeader = new Infragistics.Win.Appearance();
			appearanceBox.BackColor = System.Drawing.Color.White;
			appearanceBox.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
			this.ugbVeteranInformation.Appearance = appearanceBox;
			appearanceHeader.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			appearanceHeader.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
			appearanceHeader.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.ugbVeteranInformation.HeaderAppearance = appearanceHeader;
			this.ugbVeteranInformation.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Top;
			this.ugbVeteranInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.ugbVeteranInformation.Name = "ugbVeteranInformation";
			this.ugbVeteranInformation.Size = new System.Drawing.Size(860, 24 + 20 * iRows + 6);
			this.ugbVeteranInformation.TabIndex = 1;
			this.ugbVeteranInformation.Text = "Veteran Information";
			this.ugbVeteranInformation.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ulShortCutKey
			// 
			this.ulShortCutKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ulShortCutKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
			this.ulShortCutKey.Location = new System.Drawing.Point(657, 2);
			this.ulShortCutKey.Name = "ulShortCutKey";
			this.ulShortCutKey.Size = new System.Drawing.Size(112, 14);
			this.ulShortCutKey.Text = "Shortcut Key: Alt + V";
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
			// DVeteranInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ugbVeteranInformation);
			this.Name = "DVeteranInformation";
			this.Size = this.ugbVeteranInformation.Size;
			((System.ComponentModel.ISupportInitialize)(this.ugbVeteranInformation)).EndInit();
			this.ugbVeteranInformation.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}

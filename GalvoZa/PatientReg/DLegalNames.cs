/*
 * Shows one patient's aliases and legal names in two list views and lets the user edit them.
 * RefreshData fills both lists from two DocManager.RPMSDataTable queries keyed by the patient's
 * DFN. The Edit button calls EditLegalNames, which locks the patient, opens DLegalNamesEdit,
 * reruns RefreshData and refreshes the matching patient view. DocManager and Patient must be set,
 * as the constructor does, before either method runs. The lists stay empty until RefreshData is
 * first called.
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
	/// Patient section "Alias/Legal Names" (Alt+L): the patient's aliases and legal name changes,
	/// with an Edit button that opens DLegalNamesEdit.
	/// </summary>
	public class DLegalNames : System.Windows.Forms.UserControl
	{
		#region private members
		private PatientRegDocumentManager m_DocManager;
		private PtDocument m_PtDocument;
		private System.ComponentModel.IContainer components = null;
		private UltraGroupBox ugbLegalNames;
		private UltraButton ubtnEdit;
		private UltraLabel ulShortCutKey;
		private ListView lvwAliases;
		private ListView lvwLegalNames;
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
		public DLegalNames(PatientRegDocumentManager docMgr, PtDocument docPat, bool bInitForm)
		{
			InitializeComponent();
			this.DocManager = docMgr;
			this.Patient = docPat;
		}
		#endregion

		#region Support Methods
		/// <summary>
		/// Open the alias and legal name editor for the patient.
		/// </summary>
		public void EditLegalNames()
		{
			// Nothing happens when the lock is not obtained, and the finally releases a lock taken
			// here even if the dialog or a refresh throws.
			bool patientLocked = PatientRegDocumentManager.Current.AttemptPatientLock(this.Patient.DFN.ToString());
			try
			{
				if (patientLocked)
				{
					DLegalNamesEdit dlg = new DLegalNamesEdit(this.Patient);
					dlg.DocManager = this.DocManager;
					dlg.ShowDialog();
					// The dialog's result is not checked, so both lists reload after every close,
					// whether or not anything was saved.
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
		/// Refresh displayed values: the aliases and the legal names.
		/// </summary>
		public void RefreshData()
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				string strDFN = this.Patient.DFN.ToString();
				// Each list is cleared only after its own query returns. A failing alias query
				// leaves both lists as they were; a failing legal-name query leaves fresh aliases
				// beside old legal names.
				DataTable dtAliases = this.DocManager.RPMSDataTable("AGG BUILD WINDOW MULTIPLE^Aliases^.01^" + strDFN, "Aliases");
				lvwAliases.Items.Clear();
				foreach (DataRow dr in dtAliases.Rows)
				{
					lvwAliases.Items.Add(iCareUtilities.RowToValStr(dr, "AGGPTALS"));
				}

				DataTable dtLegal = this.DocManager.RPMSDataTable("AGG BUILD WINDOW MANY^Legal Names^C^" + strDFN, "LegalNames");
				lvwLegalNames.Items.Clear();
				foreach (DataRow dr in dtLegal.Rows)
				{
					// The four values fill the columns Legal Name, Proof, Document # and Entered
					// By in that order, so they must stay in step with the columns added in
					// InitializeComponent.
					ListViewItem lvi = new ListViewItem(iCareUtilities.RowToValStr(dr, "AGGLNMC"));
					lvi.SubItems.Add(ExternalText(iCareUtilities.RowToValStr(dr, "AGGLNPRF")));
					lvi.SubItems.Add(iCareUtilities.RowToValStr(dr, "AGGLGDOC"));
					lvi.SubItems.Add(ExternalText(iCareUtilities.RowToValStr(dr, "AGGLNEBY")));
					lvwLegalNames.Items.Add(lvi);
				}
			}
			catch (Exception err)
			{
				MessageBox.Show("Error LegalNames refreshdata " + err.Message);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>The text part of a "code FS text" value.</summary>
		private static string ExternalText(string strValue)
		{
			// Keeps the text after the last character 28: "A", char 28, "B" gives "B". A value
			// without that character, including an empty one, comes back whole.
			string[] strParts = strValue.Split((char)28);
			return strParts[strParts.Length - 1];
		}
		#endregion

		#region Control Events
		private void ubtnEdit_Click(object sender, System.EventArgs e)
		{
			EditLegalNames();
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
			this.ugbLegalNames = new UltraGroupBox();
			this.lvwAliases = new ListView();
			this.lvwLegalNames = new ListView();
			this.ulShortCutKey = new UltraLabel();
			this.ubtnEdit = new UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.ugbLegalNames)).BeginInit();
			this.ugbLegalNames.SuspendLayout();
			this.SuspendLayout();
			// 
			// ugbLegalNames
			// 
			this.ugbLegalNames.Controls.Add(this.lvwAliases);
			this.ugbLegalNames.Controls.Add(this.lvwLegalNames);
			this.ugbLegalNames.Controls.Add(this.ulShortCutKey);
			this.ugbLegalNames.Controls.Add(this.ubtnEdit);
			this.ugbLegalNames.Dock = System.Windows.Forms.DockStyle.Fill;
			// White under a gradient header, as the other sections
			Infragistics.Win.Appearance appearanceBox = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceHeader = new Infragistics.Win.Appearance();
			appearanceBox.BackColor = System.Drawing.Color.White;
			appearanceBox.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
			this.ugbLegalNames.Appearance = appearanceBox;
			appearanceHeader.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			appearanceHeader.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
			appearanceHeader.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.ugbLegalNames.HeaderAppearance = appearanceHeader;
			this.ugbLegalNames.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Top;
			this.ugbLegalNames.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.ugbLegalNames.Name = "ugbLegalNames";
			this.ugbLegalNames.Size = new System.Drawing.Size(860, 120);
			this.ugbLegalNames.TabIndex = 1;
			this.ugbLegalNames.Text = "Alias/Legal Names";
			this.ugbLegalNames.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// lvwAliases
			// 
			this.lvwAliases.Columns.Add("Alias", 230);
			this.lvwAliases.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
			this.lvwAliases.FullRowSelect = true;
			this.lvwAliases.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.lvwAliases.Location = new System.Drawing.Point(8, 22);
			this.lvwAliases.Name = "lvwAliases";
			this.lvwAliases.Size = new System.Drawing.Size(250, 92);
			this.lvwAliases.TabIndex = 1;
			this.lvwAliases.View = View.Details;
			// 
			// lvwLegalNames
			// 
			this.lvwLegalNames.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lvwLegalNames.Columns.Add("Legal Name", 200);
			this.lvwLegalNames.Columns.Add("Proof", 140);
			this.lvwLegalNames.Columns.Add("Document #", 110);
			this.lvwLegalNames.Columns.Add("Entered By", 120);
			this.lvwLegalNames.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
			this.lvwLegalNames.FullRowSelect = true;
			this.lvwLegalNames.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.lvwLegalNames.Location = new System.Drawing.Point(266, 22);
			this.lvwLegalNames.Name = "lvwLegalNames";
			this.lvwLegalNames.Size = new System.Drawing.Size(586, 92);
			this.lvwLegalNames.TabIndex = 2;
			this.lvwLegalNames.View = View.Details;
			// 
			// ulShortCutKey
			// 
			this.ulShortCutKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ulShortCutKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
			this.ulShortCutKey.Location = new System.Drawing.Point(657, 2);
			this.ulShortCutKey.Name = "ulShortCutKey";
			this.ulShortCutKey.Size = new System.Drawing.Size(112, 14);
			this.ulShortCutKey.Text = "Shortcut Key: Alt + L";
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
			// DLegalNames
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ugbLegalNames);
			this.Name = "DLegalNames";
			this.Size = new System.Drawing.Size(860, 120);
			((System.ComponentModel.ISupportInitialize)(this.ugbLegalNames)).EndInit();
			this.ugbLegalNames.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}

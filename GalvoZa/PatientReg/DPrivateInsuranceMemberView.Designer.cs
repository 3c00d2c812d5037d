namespace GalvoZa.PatientReg
{
	public class DPrivateInsuranceMemberView : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		public DPrivateInsuranceMemberView(PtDocument patient, string strAGGPIINS, string strPLIEN)
		{
			InitializeComponent();
			Patient = patient;
			DFN = patient.DFN.ToString();
			AGGPIINS = strAGGPIINS;
			AGGPLIEN = strPLIEN;
			// The editor's own Add and Delete would act on the grid a second time.
			MMEMBERS.UltraToolBarManager.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(MMEMBERS.utbmMain_ToolClick);
			MMEMBERS.UltraToolBarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(utbmMMEMBERS_ToolClick);
			MMEMBERS.UltraGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(ugd_DoubleClickRow);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			TelleRix.ExternalRPCText externalRPCText1 = new TelleRix.ExternalRPCText();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GalvoZa.PatientReg.DPrivateInsuranceMemberView));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			this.upPrivateInsurance = new Infragistics.Win.Misc.UltraPanel();
			this.ugbPolicyMembers = new Infragistics.Win.Misc.UltraGroupBox();
			this.MMEMBERS = new TelleRix.MultipleItemEditor();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.ultraCombo1 = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.upPrivateInsurance.ClientArea.SuspendLayout();
			this.upPrivateInsurance.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugbPolicyMembers)).BeginInit();
			this.ugbPolicyMembers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).BeginInit();
			this.SuspendLayout();
			// 
			// upPrivateInsurance
			// 
			appearance3.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			appearance3.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
			this.upPrivateInsurance.Appearance = appearance3;
			// 
			// upPrivateInsurance.ClientArea
			// 
			this.upPrivateInsurance.ClientArea.Controls.Add(this.ugbPolicyMembers);
			this.upPrivateInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
			this.upPrivateInsurance.Location = new System.Drawing.Point(0, 0);
			this.upPrivateInsurance.Name = "upPrivateInsurance";
			this.upPrivateInsurance.Size = new System.Drawing.Size(750, 232);
			this.upPrivateInsurance.TabIndex = 0;
			// 
			// ugbPolicyMembers
			// 
			this.ugbPolicyMembers.Controls.Add(this.MMEMBERS);
			this.ugbPolicyMembers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugbPolicyMembers.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
			this.ugbPolicyMembers.Location = new System.Drawing.Point(0, 0);
			this.ugbPolicyMembers.Name = "ugbPolicyMembers";
			this.ugbPolicyMembers.Size = new System.Drawing.Size(750, 232);
			this.ugbPolicyMembers.TabIndex = 3;
			this.ugbPolicyMembers.Text = "Policy Members";
			this.ugbPolicyMembers.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// MMEMBERS
			// 
			this.MMEMBERS.DataSource = null;
			this.MMEMBERS.DialogResult = System.Windows.Forms.DialogResult.None;
			this.MMEMBERS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MMEMBERS.DropDownEditorButton = null;
			externalRPCText1.DeleteDataCall = "";
			externalRPCText1.FieldDefinitionCall = "";
			externalRPCText1.FieldDefinitionFilter = "";
			externalRPCText1.FormType = "";
			externalRPCText1.LoadDatatoEditCall = "";
			externalRPCText1.SaveDataCall = "";
			this.MMEMBERS.ExternalRPCText = externalRPCText1;
			this.MMEMBERS.Location = new System.Drawing.Point(3, 18);
			this.MMEMBERS.Margin = new System.Windows.Forms.Padding(4);
			this.MMEMBERS.Name = "MMEMBERS";
			this.MMEMBERS.ReadOnly = false;
			this.MMEMBERS.ShowOKCancel = true;
			this.MMEMBERS.Size = new System.Drawing.Size(744, 211);
			this.MMEMBERS.SubDefDataTable = null;
			this.MMEMBERS.TabIndex = 0;
			this.MMEMBERS.UltraTextEditor = null;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Expand_large.bmp");
			this.imageList1.Images.SetKeyName(1, "search.ico");
			// 
			// ultraCombo1
			// 
			this.ultraCombo1.CheckedListSettings.CheckStateMember = "";
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraCombo1.DisplayLayout.Appearance = appearance1;
			this.ultraCombo1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraCombo1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraCombo1.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraCombo1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
			this.ultraCombo1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance5.BackColor2 = System.Drawing.SystemColors.Control;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraCombo1.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
			this.ultraCombo1.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraCombo1.DisplayLayout.MaxRowScrollRegions = 1;
			appearance6.BackColor = System.Drawing.SystemColors.Window;
			appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraCombo1.DisplayLayout.Override.ActiveCellAppearance = appearance6;
			appearance7.BackColor = System.Drawing.SystemColors.Highlight;
			appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraCombo1.DisplayLayout.Override.ActiveRowAppearance = appearance7;
			this.ultraCombo1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraCombo1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			this.ultraCombo1.DisplayLayout.Override.CardAreaAppearance = appearance8;
			appearance9.BorderColor = System.Drawing.Color.Silver;
			appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraCombo1.DisplayLayout.Override.CellAppearance = appearance9;
			this.ultraCombo1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ultraCombo1.DisplayLayout.Override.CellPadding = 0;
			appearance10.BackColor = System.Drawing.SystemColors.Control;
			appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance10.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraCombo1.DisplayLayout.Override.GroupByRowAppearance = appearance10;
			appearance11.TextHAlignAsString = "Left";
			this.ultraCombo1.DisplayLayout.Override.HeaderAppearance = appearance11;
			this.ultraCombo1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraCombo1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance12.BackColor = System.Drawing.SystemColors.Window;
			appearance12.BorderColor = System.Drawing.Color.Silver;
			this.ultraCombo1.DisplayLayout.Override.RowAppearance = appearance12;
			this.ultraCombo1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraCombo1.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
			this.ultraCombo1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraCombo1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraCombo1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraCombo1.Location = new System.Drawing.Point(251, 196);
			this.ultraCombo1.Name = "ultraCombo1";
			this.ultraCombo1.Size = new System.Drawing.Size(176, 22);
			this.ultraCombo1.TabIndex = 126;
			// 
			// DPolicyMemberEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.upPrivateInsurance);
			this.Name = "DPolicyMemberEdit";
			this.Size = new System.Drawing.Size(750, 232);
			this.upPrivateInsurance.ClientArea.ResumeLayout(false);
			this.upPrivateInsurance.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugbPolicyMembers)).EndInit();
			this.ugbPolicyMembers.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		private Infragistics.Win.Misc.UltraPanel upPrivateInsurance;
		private Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo1;
		private System.Windows.Forms.ImageList imageList1;
		private Infragistics.Win.Misc.UltraGroupBox ugbPolicyMembers;
		private TelleRix.MultipleItemEditor MMEMBERS;
		/// <summary>
		/// Get and Set the Patient object for this control
		/// </summary>
		private PtDocument m_PtDocument;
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

		private int m_iPIIEN;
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

		private string m_strDFN;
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

		private string m_strAGGPIINS;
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

		private string m_strAGGPLIEN;
		public string AGGPLIEN
		{
			get
			{
				return m_strAGGPLIEN;
			}
			set
			{
				m_strAGGPLIEN = value;
			}
		}

		private string m_strNOTREG;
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

		public void utbmMMEMBERS_ToolClick(
			System.Object sender, 
			Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e
		)
		{
			TelleRix.MultipleItemEditor mie;
			DGenEditForm ParentForm;
			string ProviderDUZ = string.Empty;
			System.Data.DataTable dtPolicyMembers;

			switch (e.Tool.Key)
			{
				case "Add":
					try
					{
						mie = (TelleRix.MultipleItemEditor)((Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)(e.Tool.ToolbarsManager
							)).DockWithinContainer;
						dtPolicyMembers = AddMultipleEntry(mie, AGGPIINS, AGGPLIEN);
					}
					finally
					{
					}
					break;
				case "Edit":
					try
					{
						mie = (TelleRix.MultipleItemEditor)((Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)(e.Tool.ToolbarsManager
							)).DockWithinContainer;
						ParentForm = (DGenEditForm)mie.ParentForm;
						if (mie.UltraGrid.Selected.Rows.Count != 1)
						{
							System.Windows.Forms.MessageBox.Show("Please select only one row at a time to edit.");
						}
						else
						{
							System.Data.DataRow dr = ParentForm.GenEditControl.FormDataTable.Rows[0];
							Infragistics.Win.UltraWinGrid.UltraGridRow ugr = mie.UltraGrid.Selected.Rows[0];
							string strAGGPIIEN = iCareUtilities.UGCToStr(ugr, "AGGPIIEN");
							string strMBDFN = iCareUtilities.UGCToStr(ugr, "MBDFN");

							dtPolicyMembers = EditMultipleEntry(mie, Patient.DFN.ToString(),
								AGGPIINS, AGGPLIEN, strAGGPIIEN, strMBDFN);
						}
					}
					finally
					{
					}
					break;
				case "Delete":
					mie = (TelleRix.MultipleItemEditor)((Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)(e.Tool.ToolbarsManager
							)).DockWithinContainer;
					ParentForm = (DGenEditForm)mie.ParentForm;
					if (mie.UltraGrid.Selected.Rows.Count != 1)
					{
						System.Windows.Forms.MessageBox.Show("Please select only one row at a time to delete.");
						return;
					}
					else
					{
						Infragistics.Win.UltraWinGrid.UltraGridRow ugr = mie.UltraGrid.Selected.Rows[0];
						mie.UltraGrid.DeleteSelectedRows(true);
						ParentForm.GenEditControl.IsCurrentRecordModified = true;
						ParentForm.GenEditControl.bsGenEdit.EndEdit();
						System.Data.DataRow dr = ((System.Data.DataRowView)(ParentForm.GenEditControl.bsGenEdit.Current)).Row;
						dr[mie.Name] = "Y";
						dr["MODIFIED"] = "Y";
						// enable apply button
						System.Windows.Forms.Control[] ctrls = ParentForm.GenEditControl.Controls.Find("ubtnApply", true);
						if (ctrls.Length == 1) ctrls[0].Enabled = true;
					}
					break;
				case "Spacer":
					break;
				case "OK":
					break;
				case "Cancel":
					break;
				default:
					break;
			}

			return;
		}

		private void ugd_DoubleClickRow(
			System.Object sender, 
			Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
		{
			string ProviderDUZ = string.Empty;

			if (MMEMBERS.UltraGrid.Selected.Rows.Count != 1)
			{
				System.Windows.Forms.MessageBox.Show("Please select only one row at a time to edit.");
			}
			else
			{
				System.Data.DataTable temp;
				Infragistics.Win.UltraWinGrid.UltraGridRow ugr = MMEMBERS.UltraGrid.Selected.Rows[0];
				temp = EditMultipleEntry(MMEMBERS, DFN,
					iCareUtilities.UGCToStr(ugr, "AGGPIINS"),
					iCareUtilities.UGCToStr(ugr, "AGGPLIEN"),
					iCareUtilities.UGCToStr(ugr, "AGGPIIEN"),
					iCareUtilities.UGCToStr(ugr, "MBDFN"));
			}
		}

		private static System.Data.DataTable AddMultipleEntry(TelleRix.MultipleItemEditor mie, string AGGPIINS, string AGGPLIEN)
		{
			DGenEditForm ParentForm = (DGenEditForm)mie.ParentForm;
			DGenEditForm genEdit = new DGenEditForm();

			genEdit.GenEditControl.Patient = ParentForm.GenEditControl.Patient;
			genEdit.Text = "Add Policy Member";
			genEdit.GenEditControl.FormEditMode = DGenEdit.FormEditModes.ReportParameterEntry;
			genEdit.GenEditControl.ExternalRPCText.FormType = "Policy Members";
			genEdit.GenEditControl.ExternalRPCText.FieldDefinitionCall =
				"AGG GET WINDOW DEFINITION^Member Edit^C";
			genEdit.GenEditControl.ExternalRPCText.SaveDataCall =
				"AGG UPDATE POLICY MEMBER^";

			// create a new data table to pass to the frmgenedit
			System.Data.DataTable newGenEditTable;
			System.Data.DataTable gridTable = (System.Data.DataTable)mie.DataSource;
			newGenEditTable = gridTable.Clone();
			System.Data.DataRow newRow = newGenEditTable.NewRow();
			newRow["AGGPLIEN"] = AGGPLIEN;
			newRow["PROC"] = "A";
			newGenEditTable.Rows.Add(newRow);
			newGenEditTable.AcceptChanges();
			newGenEditTable.Columns.Add("AGGPLHIN");
			newGenEditTable.AcceptChanges();
			newRow = newGenEditTable.Rows[0];
			newRow["AGGPLHIN"] = iCareUtilities.RowToValStr(newGenEditTable.Rows[0], "AGGPLIEN");

			genEdit.GenEditControl.FormDataTable = newGenEditTable;
			DPrivateInsuranceMemberEdit layoutControl = new DPrivateInsuranceMemberEdit(false);
			genEdit.GenEditControl.LayoutControl = layoutControl;
			genEdit.GenEditControl.InitializeForm();
			genEdit.Text = genEdit.GenEditControl.ExternalRPCText.FormType;
			// update the caption of the edit screen

			genEdit.GenEditControl.EditGroupBox.Text = "Add";
			System.Windows.Forms.DialogResult dr = genEdit.ShowDialog(ParentForm);

			if (dr == System.Windows.Forms.DialogResult.Cancel)
			{
				return null;
			}
			else
			{
				// transfer form data table to the column manager data table values
				gridTable = (System.Data.DataTable)mie.DataSource;
				newRow = gridTable.NewRow();
				foreach (System.Data.DataColumn gde_dc in genEdit.GenEditControl.FormDataTable.Columns)
				{
					if (gridTable.Columns.IndexOf(gde_dc.ColumnName) == -1)
					{
						//just ignore it
					}
					else
					{
						if (gde_dc.ColumnName == "PROC")
						{
							newRow[gde_dc.ColumnName] = "A";
						}
						else if (gde_dc.ColumnName == "AGGPIINS")
						{
							newRow[gde_dc.ColumnName] = AGGPIINS;
						}
						else if (gde_dc.ColumnName == "AGGPLIEN")
						{
							newRow[gde_dc.ColumnName] = AGGPLIEN;
						}
						else if (gde_dc.ColumnName == "AGGPMREL")
						{
							Infragistics.Win.ValueList vl =
								(Infragistics.Win.ValueList)mie.UltraGrid.Rows.Band.
								Columns[gde_dc.ColumnName].ValueList;
							System.Windows.Forms.ComboBox cbo = (System.Windows.Forms.ComboBox)
								genEdit.GenEditControl.GetControl(gde_dc.ColumnName);
							System.Data.DataRowView vDR = (System.Data.DataRowView)cbo.SelectedItem;
							string val = vDR["IEN"].ToString();
							string txt = vDR["Column1"].ToString();

							// *** do not null check - coded values need value list update ***
							if (vl == null)
							{
								vl = new Infragistics.Win.ValueList();
								vl.ValueListItems.Add(val, txt);
							}
							else
							{
								if (vl.FindByDataValue(
									iCareUtilities.RowToValStr(genEdit.GenEditControl.FormDataTable.Rows[0], gde_dc.ColumnName)) == null)
								{
									vl.ValueListItems.Add(val, txt);
								}
							}

							newRow[gde_dc.ColumnName] = val;
						}
						else
						{
							if (genEdit.GenEditControl.FormDataTable.Rows[0][gde_dc.ColumnName].GetType() !=
								typeof(System.DBNull))
							{
								if (gde_dc.DataType == typeof(System.Int32))
									newRow[gde_dc.ColumnName] = iCareUtilities.RowToValInt(
										genEdit.GenEditControl.FormDataTable.Rows[0], gde_dc.ColumnName);
								else if (gde_dc.DataType == typeof(System.DateTime))
									newRow[gde_dc.ColumnName] = iCareUtilities.RowToValDT(
										genEdit.GenEditControl.FormDataTable.Rows[0], gde_dc.ColumnName);
								else
									newRow[gde_dc.ColumnName] = iCareUtilities.RowToValStr(
										genEdit.GenEditControl.FormDataTable.Rows[0], gde_dc.ColumnName);
							}
						}
					}
				}
				gridTable.Rows.Add(newRow);
				foreach (System.Data.DataColumn gde_dc in genEdit.GenEditControl.FormDataTable.Columns)
				{
					if (gridTable.Columns.IndexOf(gde_dc.ColumnName) == -1)
					{
						//just ignore it
					}
					else
					{
						foreach (System.Data.DataRow dr1 in genEdit.GenEditControl.FormDefTable.Rows)
						{
							if (iCareUtilities.RowToValStr(dr1, "CODE") == gde_dc.ColumnName)
							{
								System.Data.DataTable triggers = genEdit.GenEditControl.GetTriggerTable(dr1,
									ParentForm);
								if (triggers == null)
								{
									break;
								}
								else
								{
									ParentForm.GenEditControl.ProcessTriggers(triggers);
								}
								break;
							}
						}
					}
				}
				ParentForm.GenEditControl.IsCurrentRecordModified = true;
				ParentForm.GenEditControl.bsGenEdit.EndEdit();
				System.Data.DataRow drEdit = ((System.Data.DataRowView)(ParentForm.GenEditControl.bsGenEdit.Current)).Row;
				drEdit[mie.Name] = "Y";
				drEdit["MODIFIED"] = "Y";
				// enable apply button
				System.Windows.Forms.Control[] ctrls = ParentForm.GenEditControl.Controls.Find("ubtnApply", true);
				if (ctrls.Length == 1) ctrls[0].Enabled = true;
				return genEdit.GenEditControl.FormDataTable.Copy();
			}
		}

		private static System.Data.DataTable EditMultipleEntry(TelleRix.MultipleItemEditor mie, string strDFN, string AGGPIINS, string AGGPLIEN, string AGGPIIEN, string MBDFN)
		{
			DGenEditForm ParentForm = (DGenEditForm)mie.ParentForm;
			DGenEditForm genEdit = new DGenEditForm();

			genEdit.GenEditControl.Patient = ParentForm.GenEditControl.Patient;
			genEdit.Text = "Edit Member";
			genEdit.GenEditControl.FormEditMode = DGenEdit.FormEditModes.ReportParameterEntry;
			genEdit.GenEditControl.ExternalRPCText.FormType = "Policy Members";
			genEdit.GenEditControl.ExternalRPCText.FieldDefinitionCall =
				"AGG GET WINDOW DEFINITION^Member Edit^C";
			genEdit.GenEditControl.ExternalRPCText.SaveDataCall =
				"AGG UPDATE POLICY MEMBER^";

			// create a new data table to pass to the frmgenedit
			System.Data.DataTable newGenEditTable;
			System.Data.DataTable gridTable = (System.Data.DataTable)mie.DataSource;
			newGenEditTable = gridTable.Clone();
			System.Data.DataRow newRow;

			if (mie.UltraGrid.Selected.Rows.Count == 1)
			{
				for (int i = 0; i < mie.UltraGrid.Rows.Count; i++)
				{
					if (mie.UltraGrid.Rows[i].Selected)
					{
						newRow = newGenEditTable.NewRow();
						//need this to get unique IEN back for updating
						newRow["MBDFN"] = iCareUtilities.UGCToInt(mie.UltraGrid.Rows[i], "MBDFN");
						newRow["AGGPIIEN"] = iCareUtilities.UGCToInt(mie.UltraGrid.Rows[i], "AGGPIIEN");
						newRow["AGGPLMNM"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGPLMNM");
						newRow["AGGPMPCD"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGPMPCD");
						newRow["AGGPINUM"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGPINUM");
						newRow["AGGPMHRN"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGPMHRN");
						newRow["AGGPMREL"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGPMREL");
						if (iCareUtilities.UGCToDT(mie.UltraGrid.Rows[i], "AGGPHESD").ToString() != "1/1/0001 12:00:00 AM")
						{
							newRow["AGGPHESD"] = iCareUtilities.UGCToDT(mie.UltraGrid.Rows[i], "AGGPHESD");
						}
						if (iCareUtilities.UGCToDT(mie.UltraGrid.Rows[i], "AGGPHEED").ToString() != "1/1/0001 12:00:00 AM")
						{
							newRow["AGGPHEED"] = iCareUtilities.UGCToDT(mie.UltraGrid.Rows[i], "AGGPHEED");
						}
						newRow["AGGPLIEN"] = iCareUtilities.UGCToInt(mie.UltraGrid.Rows[i], "AGGPLIEN");
						newRow["AGGPIINS"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGPIINS");
						newRow["PROC"] = "E";
						newRow["AGGPICOV"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGPICOV");
						newRow["AGGPIHLN"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGPIHLN");
						newRow["AGGPMPCP"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGPMPCP");
						newRow["AGGPICCF"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGPICCF");
						if (iCareUtilities.UGCToDT(mie.UltraGrid.Rows[i], "AGGPICRD").ToString() != "1/1/0001 12:00:00 AM")
						{
							newRow["AGGPICRD"] = iCareUtilities.UGCToDT(mie.UltraGrid.Rows[i], "AGGPICRD");
						}
						newRow["AGGPMNUM"] = iCareUtilities.UGCToStr(mie.UltraGrid.Rows[i], "AGGPMNUM");
						newGenEditTable.Rows.Add(newRow);
						newGenEditTable.AcceptChanges();
						newGenEditTable.Columns.Add("AGGPLHIN");
						newGenEditTable.AcceptChanges();
						newRow = newGenEditTable.Rows[0];
						newRow["AGGPLHIN"] = iCareUtilities.RowToValStr(newGenEditTable.Rows[0], "AGGPLIEN");
						break;
					}
				}
			}
			genEdit.GenEditControl.FormDataTable = newGenEditTable;
			DPrivateInsuranceMemberEdit layoutControl = new DPrivateInsuranceMemberEdit(true);
			genEdit.GenEditControl.LayoutControl = layoutControl;
			genEdit.GenEditControl.InitializeForm();
			genEdit.Text = genEdit.GenEditControl.ExternalRPCText.FormType;

			// update the caption of the edit screen
			genEdit.GenEditControl.EditGroupBox.Text = "Edit";
			System.Windows.Forms.DialogResult dr = genEdit.ShowDialog(ParentForm);

			if (dr == System.Windows.Forms.DialogResult.Cancel)
			{
				return null;
			}
			else
			{
				// transfer form data table to the column manager data table values
				newRow = null;
				if (mie.UltraGrid.Selected.Rows.Count == 1)
				{
					for (int i = 0; i < mie.UltraGrid.Rows.Count; i++)
					{
						if (mie.UltraGrid.Rows[i].Selected)
						{
							newRow = ((System.Data.DataRowView)mie.UltraGrid.Rows[i].ListObject).Row;
							break;
						}
					}
				}
				foreach (System.Data.DataColumn gde_dc in genEdit.GenEditControl.FormDataTable.Columns)
				{
					if (gridTable.Columns.IndexOf(gde_dc.ColumnName) == -1)
					{
						//just ignore it
					}
					else if (gde_dc.ColumnName == "AGGPMREL") //needs to be done separately
					{
						Infragistics.Win.ValueList vl =
							(Infragistics.Win.ValueList)mie.UltraGrid.Rows.Band.
							Columns[gde_dc.ColumnName].ValueList;
						System.Windows.Forms.ComboBox cbo = (System.Windows.Forms.ComboBox)
							genEdit.GenEditControl.GetControl(gde_dc.ColumnName);
						System.Data.DataRowView vDR = (System.Data.DataRowView)cbo.SelectedItem;
						if (vDR == null) { newRow[gde_dc.ColumnName] = ""; continue; } // a field left empty
						string val = vDR["IEN"].ToString();
						string txt = vDR["Column1"].ToString();

						// *** do not null check - coded values need value list update ***
						if (vl == null)
						{
							vl = new Infragistics.Win.ValueList();
							vl.ValueListItems.Add(val, txt);
						}
						else
						{
							if (vl.FindByDataValue(
								iCareUtilities.RowToValStr(genEdit.GenEditControl.FormDataTable.Rows[0], gde_dc.ColumnName)) == null)
							{
								vl.ValueListItems.Add(val, txt);
							}
						}

						newRow[gde_dc.ColumnName] = val;
					}
					else if (gde_dc.ColumnName == "AGGPLHIN")
					{
						//just set it
						newRow["AGGPLIEN"] = iCareUtilities.RowToValStr(genEdit.GenEditControl.FormDataTable.Rows[0],
							gde_dc.ColumnName);
					}
					else
					{
						if (genEdit.GenEditControl.FormDataTable.Rows[0][gde_dc.ColumnName].GetType() !=
							typeof(System.DBNull))
						{
							if (gde_dc.DataType == typeof(System.Int32))
								newRow[gde_dc.ColumnName] = iCareUtilities.RowToValInt(
									genEdit.GenEditControl.FormDataTable.Rows[0], gde_dc.ColumnName);
							else if (gde_dc.DataType == typeof(System.DateTime))
								newRow[gde_dc.ColumnName] = iCareUtilities.RowToValDT(
									genEdit.GenEditControl.FormDataTable.Rows[0], gde_dc.ColumnName);
							else
								newRow[gde_dc.ColumnName] = iCareUtilities.RowToValStr(
									genEdit.GenEditControl.FormDataTable.Rows[0], gde_dc.ColumnName);

						}
						else
						{
							switch (gde_dc.ColumnName)
							{
								case "AGGPIIEN": break;
								default:
									if (gde_dc.DataType == typeof(System.Int32))
									{
										gde_dc.AllowDBNull = true;
										newRow[gde_dc.ColumnName] = System.DBNull.Value;
									}
									else if (gde_dc.DataType == typeof(System.DateTime))
									{
										gde_dc.AllowDBNull = true;
										newRow[gde_dc.ColumnName] = System.DBNull.Value;
									}
									else
										newRow[gde_dc.ColumnName] = "";
									break;
							}
						}
					}
				}
				foreach (System.Data.DataColumn gde_dc in genEdit.GenEditControl.FormDataTable.Columns)
				{
					if (gridTable.Columns.IndexOf(gde_dc.ColumnName) == -1)
					{
						//just ignore it
					}
					else
					{
						foreach (System.Data.DataRow dr1 in genEdit.GenEditControl.FormDefTable.Rows)
						{
							if (iCareUtilities.RowToValStr(dr1, "CODE") == gde_dc.ColumnName)
							{
								//Process any triggers for the changed element
								System.Data.DataTable triggers = genEdit.GenEditControl.GetTriggerTable(dr1,
									ParentForm);
								if (triggers == null)
								{
									break;
								}
								else
								{
									ParentForm.GenEditControl.ProcessTriggers(triggers);
								}
								break;
							}
						}
					}
				}
				ParentForm.GenEditControl.IsCurrentRecordModified = true;
				ParentForm.GenEditControl.bsGenEdit.EndEdit();
				System.Data.DataRow drEdit = ((System.Data.DataRowView)(ParentForm.GenEditControl.bsGenEdit.Current)).Row;
				drEdit[mie.Name] = "Y";
				drEdit["MODIFIED"] = "Y";
				// enable apply button
				System.Windows.Forms.Control[] ctrls = ParentForm.GenEditControl.Controls.Find("ubtnApply", true);
				if (ctrls.Length == 1) ctrls[0].Enabled = true;
				return genEdit.GenEditControl.FormDataTable.Copy();
			}
		}

	}
}

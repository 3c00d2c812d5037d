 using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinToolbars;

namespace GalvoZa.PatientReg {
    public partial class DTribalMembershipEdit : UserControl {
        private UltraDataSource ultraDataSource1;
        private UltraLabel lblOTHTRIB;
        private UltraLabel lblAGGPTBLQ;
        private UltraLabel lblAGGPTTRI;
        private UltraLabel lblAGGPTTRQ;
        private UltraLabel lblAGGPTTEN;
        private UltraLabel lblAGGPTELG;
        private ComboBox AGGPTCLB;
        private ComboBox AGGPTELG;
        private TextBox AGGPTTEN;
        private TextBox AGGPTBLQ;
        private TextBox AGGPTTRQ;
        private ComboBox AGGPTTRI;
        private TelleRix.MultipleItemEditor OTHTRIB;
        private UltraGroupBox ultraGroupBox1;
        public Label AGGDFN;
        private Label lblAGGPTCLB;
        private string _sDFN;
        private PatientRegDocumentManager _oDocMgr;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Tribe");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            TelleRix.ExternalRPCText externalRPCText1 = new TelleRix.ExternalRPCText();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.lblOTHTRIB = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTBLQ = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTTRI = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTTRQ = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTTEN = new Infragistics.Win.Misc.UltraLabel();
            this.lblAGGPTELG = new Infragistics.Win.Misc.UltraLabel();
            this.AGGPTCLB = new System.Windows.Forms.ComboBox();
            this.AGGPTELG = new System.Windows.Forms.ComboBox();
            this.AGGPTTEN = new System.Windows.Forms.TextBox();
            this.AGGPTBLQ = new System.Windows.Forms.TextBox();
            this.AGGPTTRQ = new System.Windows.Forms.TextBox();
            this.AGGPTTRI = new System.Windows.Forms.ComboBox();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblAGGPTCLB = new System.Windows.Forms.Label();
            this.AGGDFN = new System.Windows.Forms.Label();
            this.OTHTRIB = new TelleRix.MultipleItemEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1});
            this.ultraDataSource1.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Tribe",
                        "Tribe 1"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Tribe",
                        "Tribe 2"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Tribe",
                        "Tribe 3"})});
            // 
            // lblOTHTRIB
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.lblOTHTRIB.Appearance = appearance1;
            this.lblOTHTRIB.Location = new System.Drawing.Point(10, 102);
            this.lblOTHTRIB.Name = "lblOTHTRIB";
            this.lblOTHTRIB.Size = new System.Drawing.Size(175, 15);
            this.lblOTHTRIB.TabIndex = 4;
            this.lblOTHTRIB.Text = "Other Tribe:";
            // 
            // lblAGGPTBLQ
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTBLQ.Appearance = appearance2;
            this.lblAGGPTBLQ.Location = new System.Drawing.Point(545, 9);
            this.lblAGGPTBLQ.Name = "lblAGGPTBLQ";
            this.lblAGGPTBLQ.Size = new System.Drawing.Size(175, 15);
            this.lblAGGPTBLQ.TabIndex = 10;
            this.lblAGGPTBLQ.Text = "Indian Blood Quantum:";
            // 
            // lblAGGPTTRI
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTTRI.Appearance = appearance3;
            this.lblAGGPTTRI.Location = new System.Drawing.Point(10, 59);
            this.lblAGGPTTRI.Name = "lblAGGPTTRI";
            this.lblAGGPTTRI.Size = new System.Drawing.Size(126, 15);
            this.lblAGGPTTRI.TabIndex = 28;
            this.lblAGGPTTRI.Text = "Tribe of Membership:";
            // 
            // lblAGGPTTRQ
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTTRQ.Appearance = appearance4;
            this.lblAGGPTTRQ.Location = new System.Drawing.Point(345, 59);
            this.lblAGGPTTRQ.Name = "lblAGGPTTRQ";
            this.lblAGGPTTRQ.Size = new System.Drawing.Size(110, 15);
            this.lblAGGPTTRQ.TabIndex = 30;
            this.lblAGGPTTRQ.Text = "Tribe Quantum:";
            // 
            // lblAGGPTTEN
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTTEN.Appearance = appearance5;
            this.lblAGGPTTEN.Location = new System.Drawing.Point(545, 59);
            this.lblAGGPTTEN.Name = "lblAGGPTTEN";
            this.lblAGGPTTEN.Size = new System.Drawing.Size(149, 15);
            this.lblAGGPTTEN.TabIndex = 33;
            this.lblAGGPTTEN.Text = "Tribal Enrollment Number:";
            // 
            // lblAGGPTELG
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTELG.Appearance = appearance6;
            this.lblAGGPTELG.Location = new System.Drawing.Point(345, 9);
            this.lblAGGPTELG.Name = "lblAGGPTELG";
            this.lblAGGPTELG.Size = new System.Drawing.Size(175, 15);
            this.lblAGGPTELG.TabIndex = 35;
            this.lblAGGPTELG.Text = "Eligibility Status:";
            // 
            // AGGPTCLB
            // 
            this.AGGPTCLB.FormattingEnabled = true;
            this.AGGPTCLB.Location = new System.Drawing.Point(10, 25);
            this.AGGPTCLB.Name = "AGGPTCLB";
            this.AGGPTCLB.Size = new System.Drawing.Size(324, 21);
            this.AGGPTCLB.TabIndex = 1;
            // 
            // AGGPTELG
            // 
            this.AGGPTELG.FormattingEnabled = true;
            this.AGGPTELG.Location = new System.Drawing.Point(345, 24);
            this.AGGPTELG.Name = "AGGPTELG";
            this.AGGPTELG.Size = new System.Drawing.Size(190, 21);
            this.AGGPTELG.TabIndex = 2;
            // 
            // AGGPTTEN
            // 
            this.AGGPTTEN.Location = new System.Drawing.Point(545, 75);
            this.AGGPTTEN.Name = "AGGPTTEN";
            this.AGGPTTEN.Size = new System.Drawing.Size(167, 20);
            this.AGGPTTEN.TabIndex = 6;
            // 
            // AGGPTBLQ
            // 
            this.AGGPTBLQ.Location = new System.Drawing.Point(545, 26);
            this.AGGPTBLQ.Name = "AGGPTBLQ";
            this.AGGPTBLQ.Size = new System.Drawing.Size(167, 20);
            this.AGGPTBLQ.TabIndex = 3;
            // 
            // AGGPTTRQ
            // 
            this.AGGPTTRQ.Location = new System.Drawing.Point(345, 74);
            this.AGGPTTRQ.Name = "AGGPTTRQ";
            this.AGGPTTRQ.Size = new System.Drawing.Size(175, 20);
            this.AGGPTTRQ.TabIndex = 5;
            // 
            // AGGPTTRI
            // 
            this.AGGPTTRI.FormattingEnabled = true;
            this.AGGPTTRI.Location = new System.Drawing.Point(10, 75);
            this.AGGPTTRI.Name = "AGGPTTRI";
            this.AGGPTTRI.Size = new System.Drawing.Size(324, 21);
            this.AGGPTTRI.TabIndex = 4;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lblAGGPTCLB);
            this.ultraGroupBox1.Controls.Add(this.AGGDFN);
            this.ultraGroupBox1.Controls.Add(this.OTHTRIB);
            this.ultraGroupBox1.Controls.Add(this.AGGPTTRI);
            this.ultraGroupBox1.Controls.Add(this.AGGPTTRQ);
            this.ultraGroupBox1.Controls.Add(this.AGGPTBLQ);
            this.ultraGroupBox1.Controls.Add(this.AGGPTTEN);
            this.ultraGroupBox1.Controls.Add(this.AGGPTELG);
            this.ultraGroupBox1.Controls.Add(this.AGGPTCLB);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPTELG);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPTTEN);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPTTRQ);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPTTRI);
            this.ultraGroupBox1.Controls.Add(this.lblAGGPTBLQ);
            this.ultraGroupBox1.Controls.Add(this.lblOTHTRIB);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(774, 241);
            this.ultraGroupBox1.TabIndex = 4;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // lblAGGPTCLB
            // 
            this.lblAGGPTCLB.BackColor = System.Drawing.Color.Transparent;
            this.lblAGGPTCLB.Location = new System.Drawing.Point(10, 9);
            this.lblAGGPTCLB.Name = "lblAGGPTCLB";
            this.lblAGGPTCLB.Size = new System.Drawing.Size(163, 15);
            this.lblAGGPTCLB.TabIndex = 53;
            this.lblAGGPTCLB.Text = "Classification/Beneficiary:";
            // 
            // AGGDFN
            // 
            this.AGGDFN.AutoSize = true;
            this.AGGDFN.Location = new System.Drawing.Point(385, 222);
            this.AGGDFN.Name = "AGGDFN";
            this.AGGDFN.Size = new System.Drawing.Size(35, 13);
            this.AGGDFN.TabIndex = 52;
            this.AGGDFN.Text = "label1";
            this.AGGDFN.Visible = false;
            // 
            // OTHTRIB
            // 
            this.OTHTRIB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.OTHTRIB.AutoScroll = true;
            this.OTHTRIB.AutoSize = true;
            this.OTHTRIB.DataSource = null;
            this.OTHTRIB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OTHTRIB.DropDownEditorButton = null;
            externalRPCText1.DeleteDataCall = "";
            externalRPCText1.FieldDefinitionCall = "";
            externalRPCText1.FieldDefinitionFilter = "";
            externalRPCText1.FormType = "";
            externalRPCText1.LoadDatatoEditCall = "";
            externalRPCText1.SaveDataCall = "";
            this.OTHTRIB.ExternalRPCText = externalRPCText1;
            this.OTHTRIB.Location = new System.Drawing.Point(10, 116);
            this.OTHTRIB.Name = "OTHTRIB";
            this.OTHTRIB.ReadOnly = false;
            this.OTHTRIB.ShowOKCancel = false;
            this.OTHTRIB.Size = new System.Drawing.Size(410, 119);
            this.OTHTRIB.SubDefDataTable = null;
            this.OTHTRIB.TabIndex = 7;
            this.OTHTRIB.UltraTextEditor = null;
            this.OTHTRIB.Leave += new System.EventHandler(this.MIE_Leave);
            this.OTHTRIB.Enter += new System.EventHandler(this.MIE_GotFocus);
            // 
            // DTribalMembershipEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "DTribalMembershipEdit";
            this.Size = new System.Drawing.Size(774, 241);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private void MIE_Leave(object sender, EventArgs e) {
            ((TelleRix.MultipleItemEditor)sender).UltraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((TelleRix.MultipleItemEditor)sender).BorderStyle = System.Windows.Forms.BorderStyle.None;
            ((TelleRix.MultipleItemEditor)sender).UltraGrid.DisplayLayout.Appearance.BackColor = Color.White;
        }

        private void MIE_GotFocus(object sender, EventArgs e) {
            ((TelleRix.MultipleItemEditor)sender).UltraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            ((TelleRix.MultipleItemEditor)sender).BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            ((TelleRix.MultipleItemEditor)sender).UltraGrid.DisplayLayout.Appearance.BackColor = System.Drawing.Color.SteelBlue;
        }

        private void UltraGrid_CellChange(object sender, CellEventArgs e) {
            double newcol1width = OTHTRIB.Width / 1.3;
            int newwidth = (int)newcol1width;
            OTHTRIB.UltraGrid.Rows[0].Cells[0].Band.Columns[0].Width = newwidth;
        }

        private System.ComponentModel.IContainer components = null;

        public DTribalMembershipEdit() {
            InitializeComponent();
            this.initGrid();
        }

        private void initGrid() {
            // The editor's own Add and Delete would act on the grid a second time.
            this.OTHTRIB.UltraToolBarManager.ToolClick -= new ToolClickEventHandler(this.OTHTRIB.utbmMain_ToolClick);
            this.OTHTRIB.UltraToolBarManager.ToolClick += new ToolClickEventHandler(this.UltraToolBarManager_ToolClick);
            this.OTHTRIB.UltraGrid.CellChange += new CellEventHandler(this.UltraGrid_CellChange);
        }

        #region Fields and Properties
       public string sDFN { get { return _sDFN; }
            set { _sDFN = value; }
        }

      public PatientRegDocumentManager DocManager {
          get { return _oDocMgr; }
          set { _oDocMgr = value; }
      }
        #endregion
    #region Events
            private void UltraToolBarManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e) {
                switch (e.Tool.Key) {
                    case "Add":
                        TelleRix.MultipleItemEditor _oMIE =
                             (TelleRix.MultipleItemEditor)e.Tool.ToolbarsManager.DockWithinContainer;
                        {
                            string ien = this.sDFN;
                            DGenEditForm frm = new DGenEditForm();
                            DGenEditForm parent = (DGenEditForm)_oMIE.ParentForm;

                            frm.Text = "Other Tribe";
                            frm.GenEditControl.Patient = ((DGenEditForm)this.ParentForm).GenEditControl.Patient;
                            // formOptions             
                            frm.GenEditControl.FormEditMode = DGenEdit.FormEditModes.ReportParameterEntry;

                            // must put this beforbe calling the InitializeForm method...
                            frm.GenEditControl.ExternalRPCText.FormType = "Eligibility";
                            frm.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Eligibility^C";
                            frm.GenEditControl.ExternalRPCText.FieldDefinitionFilter = "VFILE_NAME='Other Tribe'";
                            frm.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE A MULTIPLE RECORD^Other Tribe^A^{DFN}^^";

                            string Param = "AGG BUILD WINDOW MULTIPLE^Other Tribe^43^" + ien;
                            DataTable dt = this.DocManager.RPMSDataTable(Param, "Tribes");
                            dt.Clear();
                            dt.AcceptChanges();

                            // The UserControl is the meat of the Dialog where data is acquired.
                            DOtherTribeAdd DTMCtrl = new DOtherTribeAdd(ien);
                            frm.GenEditControl.LayoutControl = DTMCtrl;
                            frm.GenEditControl.FormDataTable = dt;
                            frm.GenEditControl.InitializeForm();
                            frm.GenEditControl.BeforeSaveClick += OtherTribeAdd_BeforeSaveClick;

                            // Slight modification to the EditGroupBox
                            ((Infragistics.Win.Misc.UltraGroupBox)frm.GenEditControl.EditGroupBox).Text = "Add";
                            DialogResult result = frm.ShowDialog(parent);
                            if (result == DialogResult.Cancel)
                                return;
                            // Copy the values from Dialog to DataTableSource
                            DataTable orderTable = (DataTable)_oMIE.DataSource;
                            DataRow orderRow = orderTable.NewRow();
                            foreach (DataColumn dc in frm.GenEditControl.FormDataTable.Columns) {
                                if (orderTable.Columns.IndexOf(dc.ColumnName) == -1)
                                    continue;
                                if (frm.GenEditControl.FormDataTable.Rows[0][dc.ColumnName].GetType() != typeof(System.DBNull)) {
                                    if (dc.DataType == typeof(int))
                                        orderRow[dc.ColumnName] = iCareUtilities.RowToValInt(frm.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                                    else if (dc.DataType == typeof(DateTime))
                                        orderRow[dc.ColumnName] = iCareUtilities.RowToValDT(frm.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                                    else
                                        orderRow[dc.ColumnName] = iCareUtilities.RowToValStr(frm.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                                }

                            }

                            orderTable.Rows.Add(orderRow);

                            foreach (DataColumn dc in frm.GenEditControl.FormDataTable.Columns) {
                                if (orderTable.Columns.IndexOf(dc.ColumnName) == -1)
                                    continue;
                                foreach (DataRow re in frm.GenEditControl.FormDefTable.Rows) {
                                    if (iCareUtilities.RowToValStr(re, "CODE") == dc.ColumnName) {
                                        DataTable cDt = frm.GenEditControl.GetTriggerTable(re, parent);
                                        if (cDt == null)
                                            break;
                                        parent.GenEditControl.ProcessTriggers(cDt);
                                        break;
                                    }
                                }
                            }
                            parent.GenEditControl.IsCurrentRecordModified = true;
                            parent.GenEditControl.bsGenEdit.EndEdit();

                            frm.GenEditControl.OnMultiItem_Validating(_oMIE, new CancelEventArgs());
                            DataTable iTrigger = parent.GenEditControl.GetTriggerTable((DataRow)_oMIE.Tag);

                            if (iTrigger != null) {
                                parent.GenEditControl.ProcessTriggers(iTrigger);
                            }
                            // turn on MODIFIED flag

                            DataRow dr = ((DataRowView)parent.GenEditControl.bsGenEdit.Current).Row;
                            dr[_oMIE.Name] = "Y";
                            dr["MODIFIED"] = "Y";

                            Control[] cl = parent.GenEditControl.Controls.Find("ubtnApply", true);
                            if (cl.Length == 1) cl[0].Enabled = true;

                        }





                        break;
                    case "Edit":
                        _oMIE = (TelleRix.MultipleItemEditor)e.Tool.ToolbarsManager.DockWithinContainer;

                        // test if any items are current.
                        if (_oMIE.UltraGrid.ActiveRow == null)
                            break;
                        // test if exactly one item is highlighted
                        if (_oMIE.UltraGrid.Selected.Rows.Count != 1) {
                            MessageBox.Show("Please select only one row at a time to edit.");
                            break;
                        }

                        {
                            string ien = this.sDFN;
                            string Param = "AGG BUILD WINDOW MULTIPLE^Other Tribe^43^" + ien;
                            DGenEditForm frm = new DGenEditForm();
                            DGenEditForm parent = (DGenEditForm)_oMIE.ParentForm;
                            UltraGridRow aRow = _oMIE.UltraGrid.ActiveRow;
                            frm.Text = "Other Tribe";
                            frm.GenEditControl.Patient = ((DGenEditForm)this.ParentForm).GenEditControl.Patient;
                            // formOptions             
                            frm.GenEditControl.FormEditMode = DGenEdit.FormEditModes.ReportParameterEntry;

                            // must put this beforbe calling the InitializeForm method...
                            frm.GenEditControl.ExternalRPCText.FormType = "Eligibility";
                            frm.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Eligibility^C";
                            frm.GenEditControl.ExternalRPCText.FieldDefinitionFilter = "VFILE_NAME='Other Tribe'";
                            frm.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE A MULTIPLE RECORD^Other Tribe^E^{DFN}^^";

                            DataTable orderTable = (DataTable)_oMIE.DataSource; //original table
                            DataRow orderRow = null;

                            DataTable orderTable2 = orderTable.Clone();  //edit data table
                            if (_oMIE.UltraGrid.Selected.Rows.Count == 1) {
                                for (int i = 0; i < _oMIE.UltraGrid.Rows.Count; i++) {
                                    if (_oMIE.UltraGrid.Rows[i].Selected == true) {
                                        orderRow = orderTable2.NewRow();
                                        orderRow["AGGOTTRI"] = iCareUtilities.UGCToStr(_oMIE.UltraGrid.Rows[i], "AGGOTTRI");
                                        orderRow["AGGOTTRQ"] = iCareUtilities.UGCToStr(_oMIE.UltraGrid.Rows[i], "AGGOTTRQ");
                                        orderRow["MIEN"] = iCareUtilities.UGCToInt(_oMIE.UltraGrid.Rows[i], "MIEN");
                                        orderTable2.Rows.Add(orderRow);
                                        orderTable2.AcceptChanges();
                                        break;
                                    }
                                }
                            }

                            frm.GenEditControl.FormDataTable = orderTable2.DefaultView.ToTable();

                            DOtherTribeAdd DTMCtrl = new DOtherTribeAdd(ien);
                            frm.GenEditControl.LayoutControl = DTMCtrl;
                            frm.GenEditControl.InitializeForm();
                            frm.GenEditControl.BeforeSaveClick += OtherTribeEdit_BeforeSaveClick;

                            // Slight modification to the EditGroupBox
                            ((Infragistics.Win.Misc.UltraGroupBox)frm.GenEditControl.EditGroupBox).Text = "Edit";
                            DialogResult result = frm.ShowDialog(parent);
                            if (result == DialogResult.Cancel)
                                return;
                            // Copy the values from Dialog to DataTableSource
                            orderTable = (DataTable)_oMIE.DataSource; //original table
                            if (_oMIE.UltraGrid.Selected.Rows.Count == 1) {
                                for (int i = 0; i < _oMIE.UltraGrid.Rows.Count; i++) {
                                    if (_oMIE.UltraGrid.Rows[i].Selected == true) {
                                        orderRow = ((DataRowView)_oMIE.UltraGrid.Rows[i].ListObject).Row;
                                        break;
                                    }
                                }
                            }
                            foreach (DataColumn dc in frm.GenEditControl.FormDataTable.Columns) {
                                if (orderTable.Columns.IndexOf(dc.ColumnName) == -1)
                                    continue;

                                if (dc.ColumnName == "AGGOTTRI") { //special handling for Other Tribe, add any new item to multiple drop down value list
                                    ValueList vl = (ValueList)_oMIE.UltraGrid.Rows.Band.Columns[dc.ColumnName].ValueList;

                                    ComboBox cb = (ComboBox)frm.GenEditControl.GetControl(dc.ColumnName);
                                    DataRowView drv = (DataRowView)cb.SelectedItem;
                                    string id = drv["IEN"].ToString();
                                    string name = drv["Column1"].ToString();
                                    if (vl == null) {
                                        vl = new ValueList();
                                        vl.ValueListItems.Add(id, name);
                                    }
                                    else {
                                        if (vl.FindByDataValue(iCareUtilities.RowToValStr(frm.GenEditControl.FormDataTable.Rows[0], dc.ColumnName)) == null) {
                                            vl.ValueListItems.Add(id, name);
                                        }
                                    }
                                    orderRow[dc.ColumnName] = id;
                                }
                                else {
                                    if (frm.GenEditControl.FormDataTable.Rows[0][dc.ColumnName].GetType() != typeof(System.DBNull)) {
                                        if (dc.DataType == typeof(int))
                                            orderRow[dc.ColumnName] = iCareUtilities.RowToValInt(frm.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                                        else if (dc.DataType == typeof(DateTime))
                                            orderRow[dc.ColumnName] = iCareUtilities.RowToValDT(frm.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                                        else
                                            orderRow[dc.ColumnName] = iCareUtilities.RowToValStr(frm.GenEditControl.FormDataTable.Rows[0], dc.ColumnName);
                                    }
                                    else { //no value parameter passed in
                                        // null out values
                                        if (dc.DataType == typeof(int)) {
                                            dc.AllowDBNull = true;
                                            orderRow[dc.ColumnName] = System.DBNull.Value;
                                        }
                                        else if (dc.DataType == typeof(DateTime)) {
                                            dc.AllowDBNull = true;
                                            orderRow[dc.ColumnName] = System.DBNull.Value;
                                        }
                                        else
                                            orderRow[dc.ColumnName] = "";
                                    }
                                }
                            }
                            foreach (DataColumn dc in frm.GenEditControl.FormDataTable.Columns) {
                                if (orderTable.Columns.IndexOf(dc.ColumnName) == -1)
                                    continue;
                                foreach (DataRow re in frm.GenEditControl.FormDefTable.Rows) {
                                    if (iCareUtilities.RowToValStr(re, "CODE") == dc.ColumnName) {
                                        DataTable cDt = frm.GenEditControl.GetTriggerTable(re, parent);
                                        if (cDt == null)
                                            break;
                                        parent.GenEditControl.ProcessTriggers(cDt);
                                        break;
                                    }
                                }
                            }
                            parent.GenEditControl.IsCurrentRecordModified = true;
                            parent.GenEditControl.bsGenEdit.EndEdit();

                            frm.GenEditControl.OnMultiItem_Validating(_oMIE, new CancelEventArgs());
                            DataTable iTrigger = parent.GenEditControl.GetTriggerTable((DataRow)_oMIE.Tag);

                            if (iTrigger != null) {
                                parent.GenEditControl.ProcessTriggers(iTrigger);
                            }
                            // turn on MODIFIED flag

                            DataRow dr = ((DataRowView)parent.GenEditControl.bsGenEdit.Current).Row;
                            dr[_oMIE.Name] = "Y";
                            dr["MODIFIED"] = "Y";

                            Control[] cl = parent.GenEditControl.Controls.Find("ubtnApply", true);
                            if (cl.Length == 1) cl[0].Enabled = true;

                        }
                        break;

                    case "Delete":
                        {
                           _oMIE = (TelleRix.MultipleItemEditor)e.Tool.ToolbarsManager.DockWithinContainer;
                            // test if any items are current.
                            if (_oMIE.UltraGrid.ActiveRow == null)
                                break;
                            // test if exactly one item is highlighted
                            if (_oMIE.UltraGrid.Selected.Rows.Count != 1) {
                                MessageBox.Show("Please select only one row at a time to delete.");
                                break;
                            }
                            if (this.OTHTRIB.UltraGrid.ActiveRow != null) {
                                this.OTHTRIB.UltraGrid.ActiveRow.Delete();

                                DGenEditForm parent = (DGenEditForm)_oMIE.ParentForm;
                                DataTable iTrigger = parent.GenEditControl.GetTriggerTable((DataRow)_oMIE.Tag);
                                if (iTrigger == null)
                                    return;
                                parent.GenEditControl.ProcessTriggers(iTrigger);
                            }
                        }
                        break;
                    case "Spacer":
                        break;
                    case "OK":
                        break;
                    case "Cancel":
                        break;
                }
            }

        private static void OtherTribeEdit_BeforeSaveClick(object sender, CancelEventArgs e) {
            DGenEdit ge = (DGenEdit)sender;
            DGenEditForm f = (DGenEditForm)ge.ParentForm;
            DGenEditForm parent = (DGenEditForm)f.Owner;
            string rpc = string.Empty;

            Control ctrl = parent.GenEditControl.GetControl("AGGPTTRI"); //Tribe of Membership
            if (ctrl == null) return;
            if (!(ctrl.GetType() == typeof(ComboBox))) return;
            ComboBox cbTom = (ComboBox)ctrl;
            string tomIEN = parent.GenEditControl.GetControlValue(cbTom);

            ctrl = parent.GenEditControl.GetControl("AGGPTTRQ"); //Tribe Quatum
            if (ctrl == null) return;
            if (!(ctrl.GetType() == typeof(TextBox))) return;
            TextBox tbTom = (TextBox)ctrl;
            string tomPer = parent.GenEditControl.GetControlValue(tbTom);

            ctrl = parent.GenEditControl.GetControl("AGGPTBLQ"); //Blood Quantum
            if (ctrl == null) return;
            if (!(ctrl.GetType() == typeof(TextBox))) return;
            TextBox tbBlq = (TextBox)ctrl;
            string blq = parent.GenEditControl.GetControlValue(tbBlq);

            ctrl = parent.GenEditControl.GetControl("OTHTRIB"); //Other Tribe
            if (ctrl == null) return;
            if (!(ctrl.GetType() == typeof(TelleRix.MultipleItemEditor))) return;
            TelleRix.MultipleItemEditor mieOthTrib = (TelleRix.MultipleItemEditor)ctrl;
            string triIEN = parent.GenEditControl.GetMIESelectedValues(mieOthTrib, false);

            ctrl = f.GenEditControl.GetControl("AGGOTTRI"); //Other Tribe IEN 9000208.5:68
            if (ctrl == null) return;
            if (!(ctrl.GetType() == typeof(ComboBox))) return;
            ComboBox cbOthTrib = (ComboBox)ctrl;
            string othTribIEN = f.GenEditControl.GetControlValue(cbOthTrib);

            ctrl = f.GenEditControl.GetControl("AGGOTTRQ"); //Other Tribe Quatum
            if (ctrl == null) return;
            if (!(ctrl.GetType() == typeof(TextBox))) return;
            TextBox othTribPer = (TextBox)ctrl;
            string othPer = f.GenEditControl.GetControlValue(othTribPer);

            ctrl = parent.GenEditControl.GetControl("AGGPTCLB"); //Classification/Beneficiary
            if (ctrl == null) return;
            if (!(ctrl.GetType() == typeof(ComboBox))) return;
            ComboBox cbElg = (ComboBox)ctrl;
            string elgIEN = parent.GenEditControl.GetControlValue(cbElg);



            //******Validate the quantum******

            rpc = "AGG QUANTUM VALIDATION^" + othTribIEN + "^" + othPer + "^" + tomIEN + "^" + tomPer + "^" + blq + "^" + elgIEN + "^" + triIEN;

            DataTable dt = PatientRegDocumentManager.Current.RPMSDataTable(rpc, "tmp_ValidateResult");

            if (dt.Rows.Count > 0) {
                DataRow dr = dt.Rows[0];

                if (iCareUtilities.RowToValStr(dr, "RESULT") != "1") {
                    MessageBox.Show("Quantum Entry Error.\n\n" + iCareUtilities.RowToValStr(dr, "ERROR"), string.Empty, MessageBoxButtons.OK);
                    e.Cancel = true;
                }
                else {
                    e.Cancel = false;
                }
            }

        }

            private static void OtherTribeAdd_BeforeSaveClick(object sender, CancelEventArgs e) {
                DGenEdit ge = (DGenEdit)sender;
            DGenEditForm f = (DGenEditForm)ge.ParentForm;
            DGenEditForm parent = (DGenEditForm)f.Owner;
            string rpc = string.Empty;

            Control ctrl = parent.GenEditControl.GetControl("AGGPTTRI"); //Tribe of Membership
            if (ctrl == null) return;
            if (!(ctrl.GetType() == typeof(ComboBox))) return;
            ComboBox cbTom = (ComboBox)ctrl;
            string tomIEN = parent.GenEditControl.GetControlValue(cbTom);

            ctrl = parent.GenEditControl.GetControl("AGGPTTRQ"); //Tribe Quatum
            if (ctrl == null) return;
            if (!(ctrl.GetType() == typeof(TextBox))) return;
            TextBox tbTom = (TextBox)ctrl;
            string tomPer = parent.GenEditControl.GetControlValue(tbTom);

            ctrl = parent.GenEditControl.GetControl("AGGPTBLQ"); //Blood Quantum
            if (ctrl == null) return;
            if (!(ctrl.GetType() == typeof(TextBox))) return;
            TextBox tbBlq = (TextBox)ctrl;
            string blq = parent.GenEditControl.GetControlValue(tbBlq);

            ctrl = parent.GenEditControl.GetControl("OTHTRIB"); //Other Tribe
            if(ctrl == null) return;
            if(!(ctrl.GetType() == typeof(TelleRix.MultipleItemEditor))) return;
            TelleRix.MultipleItemEditor mieOthTrib = (TelleRix.MultipleItemEditor)ctrl;
            string triIEN = parent.GenEditControl.GetMIESelectedValues(mieOthTrib, true);
            
            ctrl = f.GenEditControl.GetControl("AGGOTTRI"); //Other Tribe IEN 9000208.5:68
            if (ctrl == null) return;
            if (!(ctrl.GetType() == typeof(ComboBox))) return;
            ComboBox cbOthTrib = (ComboBox)ctrl;
            string othTribIEN = f.GenEditControl.GetControlValue(cbOthTrib);

            ctrl = f.GenEditControl.GetControl("AGGOTTRQ"); //Other Tribe Quatum
            if (ctrl == null) return;
            if (!(ctrl.GetType() == typeof(TextBox))) return;
            TextBox othTribPer = (TextBox)ctrl;
            string othPer = f.GenEditControl.GetControlValue(othTribPer);

            ctrl = parent.GenEditControl.GetControl("AGGPTCLB"); //Classification/Beneficiary
            if (ctrl == null) return;
            if (!(ctrl.GetType() == typeof(ComboBox))) return;
            ComboBox cbElg = (ComboBox)ctrl;
            string elgIEN = parent.GenEditControl.GetControlValue(cbElg);

            //******Validate the quantum******

            rpc = "AGG QUANTUM VALIDATION^" + othTribIEN + "^" + othPer + "^" + tomIEN + "^" + tomPer + "^" + blq + "^" + elgIEN + "^" + triIEN;
                
            DataTable dt = PatientRegDocumentManager.Current.RPMSDataTable(rpc, "tmp_ValidateResult");
            
            if(dt.Rows.Count > 0){
                DataRow dr = dt.Rows[0];

                if (iCareUtilities.RowToValStr(dr,"RESULT") != "1") {
                    MessageBox.Show("Quantum Entry Error.\n\n" + iCareUtilities.RowToValStr(dr,"ERROR"), string.Empty, MessageBoxButtons.OK);
                    e.Cancel = true;
                } else {
                    e.Cancel = false;
                }
            }

        }
        #endregion

    }
}

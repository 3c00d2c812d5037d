using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using GalvoZa.PatientReg;

namespace GalvoZa.PatientReg
{
    partial class DPatientRegDocuments
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Data.DataSet m_dsPatientView = new System.Data.DataSet();
        private string m_strSetFocusOn = string.Empty;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            nonFlickerPanel1 = new TelleRix.NonFlickerPanel();
            AGGRHIDT = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            AGGPTMRS = new System.Windows.Forms.Label();
            AGGPTRSI = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            AGGPTAKN = new Infragistics.Win.Misc.UltraLabel();
            AGGPTACK = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            AGGPTNPP = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            AGGPTNPD = new Infragistics.Win.Misc.UltraLabel();

            ulShortCutKey = new Infragistics.Win.Misc.UltraLabel();
            ubtnEdit = new Infragistics.Win.Misc.UltraButton();

            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox2)).BeginInit();
            ultraGroupBox2.SuspendLayout();
            nonFlickerPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox2
            // 
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            appearance1.BackColor = Color.White;
            appearance1.BackColor2 = SystemColors.GradientInactiveCaption;
            this.ultraGroupBox2.Appearance = appearance1;
            this.ultraGroupBox2.Controls.Add(nonFlickerPanel1);
            this.ultraGroupBox2.Controls.Add(ulShortCutKey);
            this.ultraGroupBox2.Controls.Add(ubtnEdit);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            appearance5.BackColor = SystemColors.GradientActiveCaption;
            appearance5.BackColor2 = SystemColors.GradientInactiveCaption;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop50;
            this.ultraGroupBox2.HeaderAppearance = appearance5;
            this.ultraGroupBox2.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSolid;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(831, 137);
            this.ultraGroupBox2.TabIndex = 4;
            this.ultraGroupBox2.Text = "Documents";
            this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;

            // 
            // nonFlickerPanel1
            // 
            this.nonFlickerPanel1.AutoScroll = true;
            this.nonFlickerPanel1.Controls.Add(AGGRHIDT);
            this.nonFlickerPanel1.Controls.Add(ultraLabel3);
            this.nonFlickerPanel1.Controls.Add(AGGPTMRS);
            this.nonFlickerPanel1.Controls.Add(AGGPTRSI);
            this.nonFlickerPanel1.Controls.Add(ultraLabel8);
            this.nonFlickerPanel1.Controls.Add(ultraLabel1);
            this.nonFlickerPanel1.Controls.Add(AGGPTAKN);
            this.nonFlickerPanel1.Controls.Add(AGGPTACK);
            this.nonFlickerPanel1.Controls.Add(ultraLabel15);
            this.nonFlickerPanel1.Controls.Add(ultraLabel16);
            this.nonFlickerPanel1.Controls.Add(ultraLabel17);
            this.nonFlickerPanel1.Controls.Add(AGGPTNPP);
            this.nonFlickerPanel1.Controls.Add(ultraLabel19);
            this.nonFlickerPanel1.Controls.Add(AGGPTNPD);
            this.nonFlickerPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nonFlickerPanel1.Location = new System.Drawing.Point(2, 18);
            this.nonFlickerPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.nonFlickerPanel1.Name = "nonFlickerPanel1";
            this.nonFlickerPanel1.Size = new System.Drawing.Size(827, 117);
            this.nonFlickerPanel1.TabIndex = 46;

            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            appearance7.BackColor = Color.Transparent;
            AGGRHIDT.Appearance = appearance7;
            AGGRHIDT.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            AGGRHIDT.Location = new Point(500, 75);
            AGGRHIDT.Name = "AGGRHIDT";
            AGGRHIDT.Size = new Size(187, 14);
            AGGRHIDT.TabIndex = 60;

            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            appearance8.BackColor = Color.Transparent;
            appearance8.TextHAlignAsString = "Right";
            ultraLabel3.Appearance = appearance8;
            ultraLabel3.Location = new Point(382, 75);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Size = new Size(112, 13);
            ultraLabel3.TabIndex = 59;
            ultraLabel3.Text = "RHI Date:";
            AGGPTMRS.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            AGGPTMRS.Location = new Point(168, 94);
            AGGPTMRS.Name = "AGGPTMRS";
            AGGPTMRS.Size = new Size(182, 13);
            AGGPTMRS.TabIndex = 58;

            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            appearance9.BackColor = Color.Transparent;
            this.AGGPTRSI.Appearance = appearance9;
            this.AGGPTRSI.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTRSI.Location = new Point(168, 75);
            this.AGGPTRSI.Name = "AGGPTRSI";
            this.AGGPTRSI.Size = new Size(218, 13);
            this.AGGPTRSI.TabIndex = 57;
            this.AGGPTRSI.WrapText = false;

            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            appearance10.BackColor = Color.Transparent;
            appearance10.TextHAlignAsString = "Right";
            ultraLabel8.Appearance = appearance10;
            ultraLabel8.Location = new Point(5, 94);
            ultraLabel8.Name = "ultraLabel8";
            ultraLabel8.Size = new Size(157, 13);
            ultraLabel8.TabIndex = 56;
            ultraLabel8.Text = "Status of Medical Record:";
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            appearance11.BackColor = Color.Transparent;
            appearance11.TextHAlignAsString = "Right";
            ultraLabel1.Appearance = appearance11;
            ultraLabel1.Location = new Point(5, 27);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new Size(157, 13);
            ultraLabel1.TabIndex = 55;
            ultraLabel1.Text = "Acknowledgement Signed:";
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            appearance12.BackColor = Color.Transparent;
            AGGPTAKN.Appearance = appearance12;
            AGGPTAKN.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            AGGPTAKN.Location = new Point(500, 26);
            AGGPTAKN.Name = "AGGPTAKN";
            AGGPTAKN.Size = new Size(310, 39);
            AGGPTAKN.TabIndex = 54;

            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            appearance13.BackColor = Color.Transparent;
            AGGPTACK.Appearance = appearance13;
            AGGPTACK.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            AGGPTACK.Location = new Point(168, 27);
            AGGPTACK.Name = "AGGPTACK";
            AGGPTACK.Size = new Size(154, 14);
            AGGPTACK.TabIndex = 52;

            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            appearance14.BackColor = Color.Transparent;
            appearance14.TextHAlignAsString = "Right";
            ultraLabel15.Appearance = appearance14;
            ultraLabel15.Location = new Point(382, 7);
            ultraLabel15.Name = "ultraLabel15";
            ultraLabel15.Size = new Size(112, 13);
            ultraLabel15.TabIndex = 51;
            ultraLabel15.Text = "Date:";
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            appearance15.BackColor = Color.Transparent;
            appearance15.TextHAlignAsString = "Right";
            ultraLabel16.Appearance = appearance15;
            ultraLabel16.Location = new Point(5, 75);
            ultraLabel16.Name = "ultraLabel16";
            ultraLabel16.Size = new Size(157, 13);
            ultraLabel16.TabIndex = 50;
            ultraLabel16.Text = "Restricted Health Information:";
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            appearance16.BackColor = Color.Transparent;
            appearance16.TextHAlignAsString = "Right";
            ultraLabel17.Appearance = appearance16;
            ultraLabel17.Location = new Point(382, 26);
            ultraLabel17.Name = "ultraLabel17";
            ultraLabel17.Size = new Size(112, 13);
            ultraLabel17.TabIndex = 49;
            ultraLabel17.Text = "Reason Not Signed:";
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            appearance17.BackColor = Color.Transparent;
            AGGPTNPP.Appearance = appearance17;
            AGGPTNPP.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            AGGPTNPP.Location = new Point(168, 7);
            AGGPTNPP.Name = "AGGPTNPP";
            AGGPTNPP.Size = new Size(218, 14);
            AGGPTNPP.TabIndex = 48;

            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            appearance18.BackColor = Color.Transparent;
            appearance18.TextHAlignAsString = "Right";
            ultraLabel19.Appearance = appearance18;
            ultraLabel19.Location = new Point(5, 7);
            ultraLabel19.Name = "ultraLabel19";
            ultraLabel19.Size = new Size(157, 13);
            ultraLabel19.TabIndex = 47;
            ultraLabel19.Text = "Notice of Privacy Practices:";
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            appearance19.BackColor = Color.Transparent;
            AGGPTNPD.Appearance = appearance19;
            AGGPTNPD.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            AGGPTNPD.Location = new Point(500, 7);
            AGGPTNPD.Name = "AGGPTNPD";
            AGGPTNPD.Size = new Size(187, 14);
            AGGPTNPD.TabIndex = 53;

            // ulShortCutKey
            // 
            this.ulShortCutKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.TextHAlignAsString = "Right";
            this.ulShortCutKey.Appearance = appearance24;
            this.ulShortCutKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulShortCutKey.Location = new System.Drawing.Point(632, 2);
            this.ulShortCutKey.Name = "ulShortCutKey";
            this.ulShortCutKey.Size = new System.Drawing.Size(111, 14);
            this.ulShortCutKey.TabIndex = 45;
            this.ulShortCutKey.Text = "Shortcut Key: Alt + U";
            // 
            // ubtnEdit
            // 
            this.ubtnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            appearance54.BackColor = System.Drawing.Color.Transparent;
            this.ubtnEdit.Appearance = appearance54;
            this.ubtnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ubtnEdit.Location = new System.Drawing.Point(746, -1);
            this.ubtnEdit.Name = "ubtnEdit";
            this.ubtnEdit.Size = new System.Drawing.Size(76, 19);
            this.ubtnEdit.TabIndex = 1;
            this.ubtnEdit.Text = "Edit";
            this.ubtnEdit.Click += new System.EventHandler(this.ubtnEdit_Click);

            // 
            // DPatientRegDocuments
            //

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox2);
            this.Name = "DPatientRegDocuments";
            this.Size = new System.Drawing.Size(831, 137);

            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox2)).EndInit();
            ultraGroupBox2.ResumeLayout(false);
            nonFlickerPanel1.ResumeLayout(false);

            this.ResumeLayout(false);

        }

        public DPatientRegDocuments(PatientRegDocumentManager docMgr, PtDocument docPat, bool bInitForm)
        {
            InitializeComponent();

            this.DocManager = docMgr;
            this.Patient = docPat;


        }


        public string SetFocusOn
        {

            get { return m_strSetFocusOn; }
            set { m_strSetFocusOn = value; }
        }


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

        public void RefreshData()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                ultraLabel19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                ultraLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                ultraLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                ultraLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                string strPatientDFN = Convert.ToString(this.Patient.DFN);



                string strRPMSQuery = "AGG BUILD WINDOW DISPLAY^Documents^" + strPatientDFN;

                System.Data.DataTable dtResults = DocManager.RPMSDataTable(strRPMSQuery, "Patient");

                if (m_dsPatientView.Tables.IndexOf("Patient") != -1)
                {
                    m_dsPatientView.Tables.Remove("Patient");
                }

                m_dsPatientView.Tables.Add(dtResults);

                if (m_dsPatientView.Tables["Patient"].Rows.Count > 0)
                {

                    System.Data.DataRow drPatient = m_dsPatientView.Tables["Patient"].Rows[0];
                    AGGPTNPP.Text = string.Empty;
                    AGGPTACK.Text = string.Empty;
                    AGGPTAKN.Text = string.Empty;
                    AGGPTRSI.Text = string.Empty;
                    AGGPTMRS.Text = string.Empty;


                    string strAGGPTNPP = iCareUtilities.RowToValStr(drPatient, "AGGPTNPP");
                    if (!string.IsNullOrEmpty(strAGGPTNPP))
                    {

                        string[] words = strAGGPTNPP.Split((char)0x1c);

                        AGGPTNPP.Text = words[1];

                    }
                    string strAGGPTACK = iCareUtilities.RowToValStr(drPatient, "AGGPTACK");
                    if (!string.IsNullOrEmpty(strAGGPTACK))
                    {
                        string[] words = strAGGPTACK.Split((char)0x1c);
                        AGGPTACK.Text = words[1];
                        AGGPTAKN.Text = iCareUtilities.RowToValStr(drPatient, "AGGPTAKN"); ;
                    }

                    DateTime dtAGGPTNPD = iCareUtilities.RowToValDT(drPatient, "AGGPTNPD");
                    if (dtAGGPTNPD == DateTime.MinValue)
                    { AGGPTNPD.Text = string.Empty; }
                    else
                    {
                        AGGPTNPD.Text = dtAGGPTNPD.ToString(iCareUtilities.DateDispFormat());
                    }


                    string strAGGPTRSI = iCareUtilities.RowToValStr(drPatient, "AGGPTRSI");
                    if (!string.IsNullOrEmpty(strAGGPTRSI))
                    {

                        string[] words = strAGGPTRSI.Split((char)0x1c);

                        AGGPTRSI.Text = words[1];
                    }

                    DateTime dtAGGRHIDT = iCareUtilities.RowToValDT(drPatient, "AGGRHIDT");
                    if (dtAGGRHIDT == DateTime.MinValue)
                    { AGGRHIDT.Text = string.Empty; }
                    else
                    {
                        AGGRHIDT.Text = dtAGGRHIDT.ToString(iCareUtilities.DateDispFormat());
                    }

                    string strAGGPTMRS = iCareUtilities.RowToValStr(drPatient, "AGGPTMRS");
                    if (!string.IsNullOrEmpty(strAGGPTMRS))
                    {

                        string[] words = strAGGPTMRS.Split((char)0x1c);
                        AGGPTMRS.Text = words[1];
                    }



                }

	        }

            catch
            {


            }

            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }


        public void EditDocuments()
        {
            bool bLocked = PatientRegDocumentManager.Current.AttemptPatientLock(this.Patient.DFN.ToString());
            try
            {

                if (bLocked)
                {
                    DGenEditForm DocumentsEdit;
                    DocumentsEdit = new DGenEditForm();
                    DocumentsEdit.Text = "Document Information " + this.Patient.PatientName + " - " + this.Patient.HRN.ToString();

                    DocumentsEdit.GenEditControl.Patient = this.Patient;
                    DocumentsEdit.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
                    DocumentsEdit.GenEditControl.ExternalRPCText.FormType = "Documents";
                    DocumentsEdit.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Documents^C";
                    DocumentsEdit.GenEditControl.ExternalRPCText.LoadDatatoEditCall = "AGG BUILD WINDOW DISPLAY^Documents^" + this.Patient.DFN.ToString();
                    DocumentsEdit.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE DOCUMENTS^Documents^" + this.Patient.DFN.ToString();


                    if (SetFocusOn != String.Empty)
                    {
                        DocumentsEdit.GenEditControl.SetFocusOn = SetFocusOn;
                    }

                    DPatientRegDocumentsEdit Documentsedit = new DPatientRegDocumentsEdit();
                    DocumentsEdit.GenEditControl.LayoutControl = Documentsedit;


                    DocumentsEdit.GenEditControl.InitializeForm();

                    DocumentsEdit.Refresh();
                    DialogResult WhatHappened = DocumentsEdit.ShowDialog();

                    RefreshData();

                    DPatientViewControl PatientView= PatientRegDocumentManager.Current.GetPatientViewByDFN(this.Patient.DFN);
                    PatientView.RefreshErrors();
                    PatientView.RefreshDemographics();
                }
             }
            finally
            {
                if (bLocked)
                {
                    PatientRegDocumentManager.Current.AttemptPatientUnLock(this.Patient.DFN.ToString());
                }
            }

        }

        private void ubtnEdit_Click(object sender, EventArgs e)
        {
            EditDocuments();
        }



        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraButton ubtnEdit;
        private Infragistics.Win.Misc.UltraLabel ulShortCutKey;
        private TelleRix.NonFlickerPanel nonFlickerPanel1;
        private Infragistics.Win.Misc.UltraLabel AGGRHIDT;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private System.Windows.Forms.Label AGGPTMRS;
        private Infragistics.Win.Misc.UltraLabel AGGPTRSI;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel AGGPTAKN;
        private Infragistics.Win.Misc.UltraLabel AGGPTACK;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel AGGPTNPP;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel AGGPTNPD;
        private PatientRegDocumentManager m_DocManager;
        private PtDocument m_PtDocument;
 
      
    }
    }

/*
 * Shows a patient's personal details as read-only labels and opens a dialog to edit them. The
 * constructor only stores the document manager and the patient, so the labels stay blank until
 * RefreshPatientDetails runs. That method builds a server command from the patient's DFN and keeps
 * the returned table in m_dsPatientView. It then copies the first row's columns into the labels,
 * splitting the coded values and masking the SSN. The Edit button refreshes the panel, then takes
 * the patient lock and shows the edit dialog modally. Afterwards it refreshes this panel and the
 * matching patient view, and releases the lock in a finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using TelleRix;
namespace GalvoZa.PatientReg
{
    public class DPersonalDetails : UserControl
    {
        #region Vars and UI
        private Infragistics.Win.Misc.UltraGroupBox ugbFamilyDetail;
        private Infragistics.Win.Misc.UltraButton ubtnEdit;
        private Infragistics.Win.Misc.UltraLabel ulShortCutKey;
        private NonFlickerPanel nonFlickerPanel1;
        /// <summary>
        /// Each label named AGG... shows the row column of the same name in RefreshPatientDetails,
        /// and the ultraLabel fields beside them hold fixed captions.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel AGGPTRLG;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel AGGEMSTS;
        private Infragistics.Win.Misc.UltraLabel lblAge;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel AGGPTPBC;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel AGGPTEPL;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel AGGNOSSN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel AGGPTPBS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel AGGPTSEX;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel AGGPTDOB;
        private Infragistics.Win.Misc.UltraLabel AGGPTMAR;
        private Infragistics.Win.Misc.UltraLabel AGGPTHRN;
        private Infragistics.Win.Misc.UltraLabel AGGPTSSN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel lblPersonDetailName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private ToolTip ttpSSN;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds at most one table, named "Patient", which is replaced on every refresh.
        /// </summary>
        DataSet m_dsPatientView = new DataSet();
        private PatientRegDocumentManager m_DocManager;
        private PtDocument m_PtDocument;
        /// <summary>
        /// An empty string means no field was requested. EditPersonalDetail passes this on to the
        /// dialog only when it is not empty.
        /// </summary>
        string m_strSetFocusOn = string.Empty;
        /// <summary>
        /// Set on each refresh to "Patient Registration - " followed by the patient name, and also
        /// copied into this control's Text.
        /// </summary>
        string strDispName;

        /// <summary>
        /// Disposing components also releases ttpSSN, because the tooltip was created with this
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #endregion

        /// <summary>
        /// Builds a group box docked to fill the control. Inside it is a scrolling panel of
        /// caption/value pairs: each caption is right-aligned, and its bold value label sits to the
        /// right. The Edit button and shortcut label are anchored top-right, so they follow the
        /// right edge when the control is resized. This must run before any label is used.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            ugbFamilyDetail = new Infragistics.Win.Misc.UltraGroupBox();
            nonFlickerPanel1 = new TelleRix.NonFlickerPanel();
            AGGPTRLG = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            AGGEMSTS = new Infragistics.Win.Misc.UltraLabel();
            lblAge = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            AGGPTPBC = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            AGGPTEPL = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            AGGNOSSN = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            AGGPTPBS = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            AGGPTSEX = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            AGGPTDOB = new Infragistics.Win.Misc.UltraLabel();
            AGGPTMAR = new Infragistics.Win.Misc.UltraLabel();
            AGGPTHRN = new Infragistics.Win.Misc.UltraLabel();
            AGGPTSSN = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            lblPersonDetailName = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ulShortCutKey = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnEdit = new Infragistics.Win.Misc.UltraButton();
            this.ttpSSN = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ugbFamilyDetail)).BeginInit();
            this.ugbFamilyDetail.SuspendLayout();
            this.nonFlickerPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugbFamilyDetail
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ugbFamilyDetail.Appearance = appearance1;
            this.ugbFamilyDetail.Controls.Add(this.nonFlickerPanel1);
            this.ugbFamilyDetail.Controls.Add(this.ulShortCutKey);
            this.ugbFamilyDetail.Controls.Add(this.ubtnEdit);
            this.ugbFamilyDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbFamilyDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance22.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance22.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.ugbFamilyDetail.HeaderAppearance = appearance22;
            this.ugbFamilyDetail.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugbFamilyDetail.Location = new System.Drawing.Point(0, 0);
            this.ugbFamilyDetail.Name = "ugbFamilyDetail";
            this.ugbFamilyDetail.Size = new System.Drawing.Size(908, 149);
            this.ugbFamilyDetail.TabIndex = 2;
            this.ugbFamilyDetail.Text = "Personal Detail";
            this.ugbFamilyDetail.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            this.ugbFamilyDetail.WrapText = false;
            // 
            // nonFlickerPanel1
            // 
            this.nonFlickerPanel1.AutoScroll = true;
            this.nonFlickerPanel1.Controls.Add(this.AGGPTRLG);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel5);
            this.nonFlickerPanel1.Controls.Add(this.AGGEMSTS);
            this.nonFlickerPanel1.Controls.Add(this.lblAge);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel10);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTPBC);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel15);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTEPL);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel9);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel7);
            this.nonFlickerPanel1.Controls.Add(this.AGGNOSSN);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel2);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTPBS);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel16);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTSEX);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel22);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTDOB);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTMAR);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTHRN);
            this.nonFlickerPanel1.Controls.Add(this.AGGPTSSN);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel6);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel4);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel3);
            this.nonFlickerPanel1.Controls.Add(this.lblPersonDetailName);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel1);
            this.nonFlickerPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nonFlickerPanel1.Location = new System.Drawing.Point(2, 18);
            this.nonFlickerPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.nonFlickerPanel1.Name = "nonFlickerPanel1";
            this.nonFlickerPanel1.Size = new System.Drawing.Size(904, 129);
            this.nonFlickerPanel1.TabIndex = 43;
            // 
            // AGGPTRLG
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTRLG.Appearance = appearance23;
            this.AGGPTRLG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTRLG.Location = new System.Drawing.Point(459, 105);
            this.AGGPTRLG.Name = "AGGPTRLG";
            this.AGGPTRLG.Size = new System.Drawing.Size(256, 14);
            this.AGGPTRLG.TabIndex = 72;
            // 
            // ultraLabel5
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.TextHAlignAsString = "Right";
            this.ultraLabel5.Appearance = appearance24;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(312, 105);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel5.TabIndex = 71;
            this.ultraLabel5.Text = "Religious Preference:";
            // 
            // AGGEMSTS
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            appearance25.FontData.BoldAsString = "True";
            this.AGGEMSTS.Appearance = appearance25;
            this.AGGEMSTS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGEMSTS.Location = new System.Drawing.Point(459, 84);
            this.AGGEMSTS.Name = "AGGEMSTS";
            this.AGGEMSTS.Size = new System.Drawing.Size(256, 14);
            this.AGGEMSTS.TabIndex = 70;
            // 
            // lblAge
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            appearance26.FontData.BoldAsString = "True";
            this.lblAge.Appearance = appearance26;
            this.lblAge.AutoSize = true;
            this.lblAge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAge.Location = new System.Drawing.Point(101, 65);
            this.lblAge.Name = "lblAge";
            this.lblAge.Size = new System.Drawing.Size(0, 0);
            this.lblAge.TabIndex = 55;
            // 
            // ultraLabel10
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            appearance27.FontData.BoldAsString = "False";
            appearance27.TextHAlignAsString = "Right";
            this.ultraLabel10.Appearance = appearance27;
            this.ultraLabel10.Location = new System.Drawing.Point(340, 84);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(113, 14);
            this.ultraLabel10.TabIndex = 69;
            this.ultraLabel10.Text = "Employment Status:";
            // 
            // AGGPTPBC
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            appearance28.FontData.BoldAsString = "True";
            this.AGGPTPBC.Appearance = appearance28;
            this.AGGPTPBC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTPBC.Location = new System.Drawing.Point(460, 45);
            this.AGGPTPBC.Name = "AGGPTPBC";
            this.AGGPTPBC.Size = new System.Drawing.Size(255, 14);
            this.AGGPTPBC.TabIndex = 62;
            // 
            // ultraLabel15
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            appearance29.FontData.BoldAsString = "False";
            appearance29.TextHAlignAsString = "Right";
            this.ultraLabel15.Appearance = appearance29;
            this.ultraLabel15.Location = new System.Drawing.Point(308, 45);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(147, 14);
            this.ultraLabel15.TabIndex = 60;
            this.ultraLabel15.Text = "Place of Birth [City]:";
            // 
            // AGGPTEPL
            // 
            appearance30.BackColor = System.Drawing.Color.Transparent;
            appearance30.FontData.BoldAsString = "True";
            this.AGGPTEPL.Appearance = appearance30;
            this.AGGPTEPL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTEPL.Location = new System.Drawing.Point(101, 105);
            this.AGGPTEPL.Name = "AGGPTEPL";
            this.AGGPTEPL.Size = new System.Drawing.Size(139, 14);
            this.AGGPTEPL.TabIndex = 68;
            // 
            // ultraLabel9
            // 
            appearance31.BackColor = System.Drawing.Color.Transparent;
            appearance31.FontData.BoldAsString = "False";
            appearance31.TextHAlignAsString = "Right";
            this.ultraLabel9.Appearance = appearance31;
            this.ultraLabel9.Location = new System.Drawing.Point(36, 105);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(59, 14);
            this.ultraLabel9.TabIndex = 67;
            this.ultraLabel9.Text = "Employer:";
            // 
            // ultraLabel7
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            appearance32.FontData.BoldAsString = "False";
            appearance32.TextHAlignAsString = "Right";
            this.ultraLabel7.Appearance = appearance32;
            this.ultraLabel7.Location = new System.Drawing.Point(36, 5);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(59, 14);
            this.ultraLabel7.TabIndex = 66;
            this.ultraLabel7.Text = "HRN:";
            // 
            // AGGNOSSN
            // 
            appearance33.BackColor = System.Drawing.Color.Transparent;
            appearance33.FontData.BoldAsString = "True";
            this.AGGNOSSN.Appearance = appearance33;
            this.AGGNOSSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGNOSSN.Location = new System.Drawing.Point(460, 24);
            this.AGGNOSSN.Name = "AGGNOSSN";
            this.AGGNOSSN.Size = new System.Drawing.Size(255, 14);
            this.AGGNOSSN.TabIndex = 65;
            // 
            // ultraLabel2
            // 
            appearance34.BackColor = System.Drawing.Color.Transparent;
            appearance34.FontData.BoldAsString = "False";
            appearance34.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance34;
            this.ultraLabel2.Location = new System.Drawing.Point(340, 24);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(114, 14);
            this.ultraLabel2.TabIndex = 64;
            this.ultraLabel2.Text = "Reason for NO SSN:";
            // 
            // AGGPTPBS
            // 
            appearance35.BackColor = System.Drawing.Color.Transparent;
            appearance35.FontData.BoldAsString = "True";
            this.AGGPTPBS.Appearance = appearance35;
            this.AGGPTPBS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTPBS.Location = new System.Drawing.Point(460, 65);
            this.AGGPTPBS.Name = "AGGPTPBS";
            this.AGGPTPBS.Size = new System.Drawing.Size(255, 14);
            this.AGGPTPBS.TabIndex = 63;
            // 
            // ultraLabel16
            // 
            appearance36.BackColor = System.Drawing.Color.Transparent;
            appearance36.FontData.BoldAsString = "False";
            appearance36.TextHAlignAsString = "Right";
            this.ultraLabel16.Appearance = appearance36;
            this.ultraLabel16.Location = new System.Drawing.Point(332, 65);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(122, 14);
            this.ultraLabel16.TabIndex = 61;
            this.ultraLabel16.Text = "Place of Birth [State]:";
            // 
            // AGGPTSEX
            // 
            appearance37.BackColor = System.Drawing.Color.Transparent;
            appearance37.FontData.BoldAsString = "True";
            this.AGGPTSEX.Appearance = appearance37;
            this.AGGPTSEX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTSEX.Location = new System.Drawing.Point(101, 45);
            this.AGGPTSEX.Name = "AGGPTSEX";
            this.AGGPTSEX.Size = new System.Drawing.Size(187, 14);
            this.AGGPTSEX.TabIndex = 59;
            // 
            // ultraLabel22
            // 
            appearance38.BackColor = System.Drawing.Color.Transparent;
            appearance38.FontData.BoldAsString = "False";
            appearance38.TextHAlignAsString = "Right";
            this.ultraLabel22.Appearance = appearance38;
            this.ultraLabel22.Location = new System.Drawing.Point(12, 84);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel22.TabIndex = 56;
            this.ultraLabel22.Text = "Marital Status:";
            // 
            // AGGPTDOB
            // 
            appearance39.BackColor = System.Drawing.Color.Transparent;
            appearance39.FontData.BoldAsString = "True";
            this.AGGPTDOB.Appearance = appearance39;
            this.AGGPTDOB.AutoSize = true;
            this.AGGPTDOB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTDOB.Location = new System.Drawing.Point(101, 65);
            this.AGGPTDOB.Name = "AGGPTDOB";
            this.AGGPTDOB.Size = new System.Drawing.Size(0, 0);
            this.AGGPTDOB.TabIndex = 54;
            // 
            // AGGPTMAR
            // 
            appearance40.BackColor = System.Drawing.Color.Transparent;
            appearance40.FontData.BoldAsString = "True";
            this.AGGPTMAR.Appearance = appearance40;
            this.AGGPTMAR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTMAR.Location = new System.Drawing.Point(101, 84);
            this.AGGPTMAR.Name = "AGGPTMAR";
            this.AGGPTMAR.Size = new System.Drawing.Size(187, 14);
            this.AGGPTMAR.TabIndex = 58;
            // 
            // AGGPTHRN
            // 
            appearance41.BackColor = System.Drawing.Color.Transparent;
            appearance41.FontData.BoldAsString = "True";
            this.AGGPTHRN.Appearance = appearance41;
            this.AGGPTHRN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTHRN.Location = new System.Drawing.Point(101, 5);
            this.AGGPTHRN.Name = "AGGPTHRN";
            this.AGGPTHRN.Size = new System.Drawing.Size(100, 14);
            this.AGGPTHRN.TabIndex = 57;
            // 
            // AGGPTSSN
            // 
            appearance42.BackColor = System.Drawing.Color.Transparent;
            appearance42.FontData.BoldAsString = "True";
            this.AGGPTSSN.Appearance = appearance42;
            this.AGGPTSSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTSSN.Location = new System.Drawing.Point(460, 5);
            this.AGGPTSSN.Name = "AGGPTSSN";
            this.AGGPTSSN.Size = new System.Drawing.Size(273, 14);
            this.AGGPTSSN.TabIndex = 53;
            // 
            // ultraLabel6
            // 
            appearance43.BackColor = System.Drawing.Color.Transparent;
            appearance43.FontData.BoldAsString = "False";
            appearance43.TextHAlignAsString = "Right";
            this.ultraLabel6.Appearance = appearance43;
            this.ultraLabel6.Location = new System.Drawing.Point(23, 45);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(72, 14);
            this.ultraLabel6.TabIndex = 52;
            this.ultraLabel6.Text = "Sex:";
            // 
            // ultraLabel4
            // 
            appearance44.BackColor = System.Drawing.Color.Transparent;
            appearance44.FontData.BoldAsString = "False";
            appearance44.TextHAlignAsString = "Right";
            this.ultraLabel4.Appearance = appearance44;
            this.ultraLabel4.Location = new System.Drawing.Point(2, 65);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(93, 14);
            this.ultraLabel4.TabIndex = 51;
            this.ultraLabel4.Text = "Date of Birth:";
            // 
            // ultraLabel3
            // 
            appearance45.BackColor = System.Drawing.Color.Transparent;
            appearance45.FontData.BoldAsString = "False";
            appearance45.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance = appearance45;
            this.ultraLabel3.Location = new System.Drawing.Point(340, 5);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(114, 14);
            this.ultraLabel3.TabIndex = 50;
            this.ultraLabel3.Text = "Social Security #:";
            // 
            // lblPersonDetailName
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.FontData.BoldAsString = "True";
            this.lblPersonDetailName.Appearance = appearance2;
            this.lblPersonDetailName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPersonDetailName.Location = new System.Drawing.Point(101, 24);
            this.lblPersonDetailName.Name = "lblPersonDetailName";
            this.lblPersonDetailName.Size = new System.Drawing.Size(216, 14);
            this.lblPersonDetailName.TabIndex = 49;
            // 
            // ultraLabel1
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.FontData.BoldAsString = "False";
            appearance3.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.Location = new System.Drawing.Point(32, 24);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(63, 14);
            this.ultraLabel1.TabIndex = 48;
            this.ultraLabel1.Text = "Name:";
            // 
            // ulShortCutKey
            // 
            this.ulShortCutKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.TextHAlignAsString = "Right";
            this.ulShortCutKey.Appearance = appearance5;
            this.ulShortCutKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulShortCutKey.Location = new System.Drawing.Point(697, 2);
            this.ulShortCutKey.Name = "ulShortCutKey";
            this.ulShortCutKey.Size = new System.Drawing.Size(122, 14);
            this.ulShortCutKey.TabIndex = 42;
            this.ulShortCutKey.Text = "Shortcut Key: Alt + S";
            // 
            // ubtnEdit
            // 
            this.ubtnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.ubtnEdit.Appearance = appearance16;
            this.ubtnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ubtnEdit.Location = new System.Drawing.Point(823, -1);
            this.ubtnEdit.Name = "ubtnEdit";
            this.ubtnEdit.Size = new System.Drawing.Size(76, 19);
            this.ubtnEdit.TabIndex = 0;
            this.ubtnEdit.Text = "Edit";
            this.ubtnEdit.Click += new System.EventHandler(this.ubtnEdit_Click);
            // 
            // DPersonalDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugbFamilyDetail);
            this.Name = "DPersonalDetails";
            this.Size = new System.Drawing.Size(908, 149);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DPersonalDetails_Paint);
            this.Resize += new System.EventHandler(this.DPersonalDetails_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ugbFamilyDetail)).EndInit();
            this.ugbFamilyDetail.ResumeLayout(false);
            this.nonFlickerPanel1.ResumeLayout(false);
            this.nonFlickerPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private void DPersonalDetails_Resize(object sender, EventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // Shifts this control by the scroll offset relative to the group box.
            this.Left = this.ugbFamilyDetail.Left + e.NewValue;
        }

        private void DPersonalDetails_Paint(object sender, PaintEventArgs e)
        {

        }

        public DPersonalDetails(PatientRegDocumentManager docMgr,PtDocument docPat,bool bInitForm)
        {
            // Double-buffered user painting, set before the child controls are created.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
            InitializeComponent(); 
            // No data is loaded here. RefreshPatientDetails needs both Patient and DocManager set,
            // because it reads Patient.DFN and calls DocManager.
            DocManager = docMgr;
            Patient = docPat;
        }
        /// <summary>
        /// Used by RefreshPatientDetails to run the display query, and handed to the edit layout
        /// control in EditPersonalDetail.
        /// </summary>
        public PatientRegDocumentManager DocManager
        {
            get { return m_DocManager; }
            set { m_DocManager = value; }
        }

        /// <summary>
        /// Supplies the DFN for every server command in this control, plus the name and HRN shown
        /// in the edit dialog's title.
        /// </summary>
        public PtDocument Patient
        {
            get { return m_PtDocument; }
            set { m_PtDocument = value; }
        }

        /// <summary>
        /// Passed to the edit dialog so it can place focus on a named field. Leave it empty to keep
        /// the dialog's default focus.
        /// </summary>
        public string SetFocusOn
        {
            get { return m_strSetFocusOn; }
            set { m_strSetFocusOn = value; }
        }

        /// <summary>
        /// Fetches the "Personal Detail" window data for Patient.DFN from the server and fills
        /// every label. Any failure is reported in a message box and not rethrown. The wait cursor
        /// is restored in every case.
        /// </summary>
        public void RefreshPatientDetails()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The DFN goes after the last caret of the command. For DFN 123 the command is
                // "AGG BUILD WINDOW DISPLAY^Personal Detail^123", the same string that
                // EditPersonalDetail uses as its load call.
                string strDFN = Convert.ToString(Patient.DFN);
                string strCommand = "AGG BUILD WINDOW DISPLAY^Personal Detail^" + strDFN;

                // The code below looks the table up by the name "Patient", so the table returned
                // here must carry that name for Rows[0] to resolve.
                DataTable objTable = DocManager.RPMSDataTable(strCommand, "Patient");

                // A DataSet cannot hold two tables with the same name, so the previous "Patient"
                // table is removed before the fresh one is added. This lets the method run again
                // on every refresh.
                if (m_dsPatientView.Tables.IndexOf("Patient") != -1)
                {
                    m_dsPatientView.Tables.Remove("Patient");
                }
                m_dsPatientView.Tables.Add(objTable);

                // The display uses only the first row. An empty result throws, and the user sees
                // the error box with no fields changed.
                DataRow dr = m_dsPatientView.Tables["Patient"].Rows[0];

                this.strDispName = "Patient Registration - " + iCareUtilities.RowToValStr(dr, "PTNAME");
                this.Text = this.strDispName;
                lblPersonDetailName.Text = iCareUtilities.RowToValStr(dr, "PTNAME");
                // HRN and birth city are shown exactly as returned, with no splitting.
                AGGPTHRN.Text = iCareUtilities.RowToValStr(dr, "AGGPTHRN");
                AGGPTPBC.Text = iCareUtilities.RowToValStr(dr, "AGGPTPBC");

                // Birth state is a coded field. For a value "A<sep>B", Split gives ["A", "B"] and
                // the label shows "B".
                string AGGPTPBS = iCareUtilities.RowToValStr(dr, "AGGPTPBS");
                string[] delimitStr;

                if (!string.IsNullOrEmpty(AGGPTPBS))
                {
                    // Coded fields come back as parts separated by the 0x1C character, and this
                    // one shows part [1]. A value with no separator makes delimitStr[1] throw, so
                    // the rest of the refresh is skipped.
                    delimitStr = AGGPTPBS.Split(new char[] { '\x001C' });
                    this.AGGPTPBS.Text = delimitStr[1].ToString();
                }
                else
                    this.AGGPTPBS.Text = "";

                // Employer uses the same coded format, and the label shows part [1].
                string AGGPTEPL = iCareUtilities.RowToValStr(dr, "AGGPTEPL");

                if (!string.IsNullOrEmpty(AGGPTEPL))
                {
                    delimitStr = AGGPTEPL.Split(new char[] { '\x001C' });
                    this.AGGPTEPL.Text = delimitStr[1];
                }
                else
                    this.AGGPTEPL.Text = "";

                
                string AGGPTSSN = iCareUtilities.RowToValStr(dr, "AGGPTSSN");
                // Only the last four characters are shown on the panel. Substring(5, 4) assumes
                // the value has at least nine characters; a shorter non-empty value throws, the
                // catch below shows an error box, and every field after this point keeps its
                // previous text.
                if (AGGPTSSN != "") this.AGGPTSSN.Text="XXX-XX-" + AGGPTSSN.Substring(5, 4);

                if (AGGPTSSN != "")
                {
                    // The tooltip shows the full dashed number only for users with SSN view
                    // rights. All other users see the same masked form that the label already
                    // shows.
                    if (iCareUtilities.CurrentUserHasSSNView())

                    {
                        // Builds a dashed form from the first nine characters. For "123456789" the
                        // tooltip shows "123-45-6789".
                        ttpSSN.SetToolTip(this.AGGPTSSN, AGGPTSSN.Substring(0, 3) + "-" + AGGPTSSN.Substring(3, 2) + "-" + AGGPTSSN.Substring(5, 4));

                    }
                    else
                    {
                        ttpSSN.SetToolTip(this.AGGPTSSN, "XXX-XX-" + AGGPTSSN.Substring(5, 4));

                    }
                    // The tooltip timings are set only when there is an SSN. AutoPopDelay of 32000
                    // ms keeps the number on screen long enough to read.
                    ttpSSN.AutoPopDelay = 32000;
                    ttpSSN.InitialDelay = 100;
                    ttpSSN.ReshowDelay = 100;
                }
                else
                {
                    this.AGGPTSSN.Text = "";
                }

                string AGGPTSEX = iCareUtilities.RowToValStr(dr, "AGGPTSEX");

                if (!string.IsNullOrEmpty(AGGPTSEX))
                {
                    delimitStr = AGGPTSEX.Split(new char[] { '\x001C' });
                    // Sex is the only coded field that displays part [0] rather than part [1].
                    this.AGGPTSEX.Text = delimitStr[0];
                }

                else
                    this.AGGPTSEX.Text = "";

                // Shown as returned, with no splitting.
                string AGGPTSSV = iCareUtilities.RowToValStr(dr, "AGGPTSSV");
                if (!string.IsNullOrEmpty(AGGPTSSV))
                {
                    // This runs after the masked SSN is set, so its value is appended to that
                    // text. When the SSN is empty, the label holds only this value after a leading
                    // space.
                    this.AGGPTSSN.Text = this.AGGPTSSN.Text + " " + AGGPTSSV;
                }

                string AGGPTMAR = iCareUtilities.RowToValStr(dr, "AGGPTMAR");

                if (!string.IsNullOrEmpty(AGGPTMAR))
                {
                    delimitStr = AGGPTMAR.Split(new char[] { '\x001C' });
                    this.AGGPTMAR.Text = delimitStr[1];
                }
                else
                    this.AGGPTMAR.Text = "";

                // The reason for having no SSN is coded, and the label shows part [1].
                string AGGNOSSN = iCareUtilities.RowToValStr(dr, "AGGNOSSN");
                if (!string.IsNullOrEmpty(AGGNOSSN))
                {
                    delimitStr = AGGNOSSN.Split(new char[] { '\x001C' });
                    this.AGGNOSSN.Text = delimitStr[1];
                }
                else
                {
                    this.AGGNOSSN.Text = "";
                }

                // The age is used as the returned text, with no parsing.
                string strAge = iCareUtilities.RowToValStr(dr, "AGGAGE");
                DateTime dtDOB = iCareUtilities.RowToValDT(dr, "AGGPTDOB");

                if (dtDOB == DateTime.MinValue)
                {
                    this.AGGPTDOB.Text = string.Empty;
                }
                else
                {
                    // The birth date is formatted with the application's date display format
                    // before the age is appended.
                    this.AGGPTDOB.Text = dtDOB.ToString(iCareUtilities.DateDispFormat());
                }
                // The age is always appended, even when no birth date is shown. A
                // DateTime.MinValue date is treated as no birth date, which leaves just two spaces
                // and the age.
                this.AGGPTDOB.Text = this.AGGPTDOB.Text + "  " + strAge;

                // Employment status and religious preference below both show part [1] of their
                // coded values.
                string AGGEMSTS = iCareUtilities.RowToValStr(dr, "AGGEMSTS");

                if (!string.IsNullOrEmpty(AGGEMSTS))
                {
                    delimitStr = AGGEMSTS.Split(new char[] { '\x001C' });
                    this.AGGEMSTS.Text = delimitStr[1];
                }
                else
                    this.AGGEMSTS.Text = "";

                string AGGPTRLG = iCareUtilities.RowToValStr(dr, "AGGPTRLG");

                if (!string.IsNullOrEmpty(AGGPTRLG))
                {
                    delimitStr = AGGPTRLG.Split(new char[] { '\x001C' });
                    this.AGGPTRLG.Text = delimitStr[1];
                }
                else
                    this.AGGPTRLG.Text = "";

            }
            catch (Exception ex)
            {
                // Fields set before the failing step keep their new text, and later fields keep
                // their previous text.
                System.Windows.Forms.MessageBox.Show("Personal Details " + ex.Message, "Error");
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// Edits only while the patient lock is held. If the lock is refused, nothing happens and
        /// no message is shown.
        /// </summary>
        public void EditPersonalDetail()
        {
            // The lock is attempted before the try block, so the finally block knows whether this
            // call must unlock. It goes through PatientRegDocumentManager.Current rather than the
            // DocManager property.
            bool LockAcquired = PatientRegDocumentManager.Current.AttemptPatientLock(this.Patient.DFN.ToString());
            try
            {
                if (LockAcquired)
                {
                    // The dialog talks to the server through three commands. The field definition
                    // uses the "^C" suffix, the load command is the one RefreshPatientDetails
                    // runs, and the save command targets the same DFN.
                    DGenEditForm dlg = new DGenEditForm();
                    dlg.Text = "Personal Detail for " + this.Patient.PatientName + " - " + this.Patient.HRN.ToString();
                    dlg.GenEditControl.Patient = this.Patient;
                    // Puts the dialog in single-record add/edit mode for this one patient.
                    dlg.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
                    dlg.GenEditControl.ExternalRPCText.FormType = "Personal Detail";
                    dlg.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Personal Detail^C";
                    dlg.GenEditControl.ExternalRPCText.LoadDatatoEditCall = "AGG BUILD WINDOW DISPLAY^Personal Detail^" + this.Patient.DFN.ToString();
                    dlg.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE PATIENT^Personal Detail^" + this.Patient.DFN.ToString();

                    // An empty string means no field is requested, and the dialog keeps its own
                    // default focus.
                    if (this.SetFocusOn != string.Empty)
                    {
                        dlg.GenEditControl.SetFocusOn = this.SetFocusOn;
                    }

                    // The layout control gets the same patient and manager as this panel.
                    // InitializeForm is called only after every setting above is in place.
                    DPersonalDetailEdit objLayout = new DPersonalDetailEdit();
                    dlg.GenEditControl.LayoutControl = objLayout;
                    objLayout.Patient = Patient;
                    objLayout.DocManager = DocManager;
                    dlg.GenEditControl.InitializeForm();
                    DialogResult d = dlg.ShowDialog();
                    // The panel and the patient view are refreshed whatever the dialog result is,
                    // because the dialog may already have saved data.
                    this.RefreshPatientDetails();
                    // This assumes a patient view is open for this DFN. A null result would throw
                    // here, and the finally block still releases the lock.
                    DPatientViewControl v = PatientRegDocumentManager.Current.GetPatientViewByDFN(this.Patient.DFN);
                    // Refreshes both the error list and the demographics of the open patient view,
                    // so it matches what the dialog saved.
                    v.RefreshErrors();
                    v.RefreshDemographics();
                }
            }
            finally
            {
                // Unlock only when the lock was acquired here, so a lock held by someone else is
                // not released.
                if (LockAcquired)
                {
                    PatientRegDocumentManager.Current.AttemptPatientUnLock(this.Patient.DFN.ToString());
                }
            }
        }
        #region Event
        private void ubtnEdit_Click(object sender, EventArgs e)
        {
            // Refreshing first makes the panel show current server data before the edit dialog
            // opens.
            this.RefreshPatientDetails();
            // RefreshPatientDetails catches its own errors, so the edit still goes ahead after a
            // refresh error box has been closed.
            this.EditPersonalDetail();
        }
        #endregion

    }
}

namespace GalvoZa.PatientReg
{
    public partial class DPrivateInsuranceView
    {
        private Infragistics.Win.Misc.UltraGroupBox ugpPrivateInsurance;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraButton btnEdit;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugdInsurance;
        private Infragistics.Win.Misc.UltraLabel lblPolicyNumberData;
        private Infragistics.Win.Misc.UltraLabel lblSubscriberData;
        private Infragistics.Win.Misc.UltraLabel lblPolicyNumber;
        private Infragistics.Win.Misc.UltraLabel lblSubscriber;
        private Infragistics.Win.Misc.UltraLabel lblTitle;
        private Infragistics.Win.Misc.UltraLabel lblStatus;
        private Infragistics.Win.Misc.UltraLabel lblPhone;
        private Infragistics.Win.Misc.UltraLabel lblAddress;
        private Infragistics.Win.Misc.UltraLabel ulblInsurancePhone;
        private Infragistics.Win.Misc.UltraLabel ulbInsuranceAddress;
        private Infragistics.Win.Misc.UltraLabel lblCityStateZip;
        private Infragistics.Win.Misc.UltraButton btnPolicyMembers;
        private TelleRix.NonFlickerPanel nfpInfoDisplay;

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
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MBDFN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPIIEN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPLMNM", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPMPCD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPINUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPMHRN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPMREL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPHESD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPHEED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPLIEN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPIINS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PROC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPICOV");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPIHLN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPMPCP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPICCF");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPICRD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AGGPMNUM");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.ugpPrivateInsurance = new Infragistics.Win.Misc.UltraGroupBox();
            this.nfpInfoDisplay = new TelleRix.NonFlickerPanel();
            this.lblSubscriber = new Infragistics.Win.Misc.UltraLabel();
            this.lblCityStateZip = new Infragistics.Win.Misc.UltraLabel();
            this.lblPolicyNumber = new Infragistics.Win.Misc.UltraLabel();
            this.lblPhone = new Infragistics.Win.Misc.UltraLabel();
            this.lblSubscriberData = new Infragistics.Win.Misc.UltraLabel();
            this.lblAddress = new Infragistics.Win.Misc.UltraLabel();
            this.lblPolicyNumberData = new Infragistics.Win.Misc.UltraLabel();
            this.ulblInsurancePhone = new Infragistics.Win.Misc.UltraLabel();
            this.ulbInsuranceAddress = new Infragistics.Win.Misc.UltraLabel();
            this.ugdInsurance = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnPolicyMembers = new Infragistics.Win.Misc.UltraButton();
            this.lblStatus = new Infragistics.Win.Misc.UltraLabel();
            this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
            this.btnEdit = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ugpPrivateInsurance)).BeginInit();
            this.ugpPrivateInsurance.SuspendLayout();
            this.nfpInfoDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugdInsurance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugpPrivateInsurance
            // 
            this.ugpPrivateInsurance.Controls.Add(this.nfpInfoDisplay);
            this.ugpPrivateInsurance.Controls.Add(this.ugdInsurance);
            this.ugpPrivateInsurance.Controls.Add(this.ultraGroupBox3);
            this.ugpPrivateInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugpPrivateInsurance.Location = new System.Drawing.Point(0, 0);
            this.ugpPrivateInsurance.Margin = new System.Windows.Forms.Padding(4);
            this.ugpPrivateInsurance.Name = "ugpPrivateInsurance";
            this.ugpPrivateInsurance.Size = new System.Drawing.Size(1000, 185);
            this.ugpPrivateInsurance.TabIndex = 108;
            this.ugpPrivateInsurance.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // nfpInfoDisplay
            //
            this.nfpInfoDisplay.AutoScroll = true;
            this.nfpInfoDisplay.Controls.Add(this.lblSubscriber);
            this.nfpInfoDisplay.Controls.Add(this.lblCityStateZip);
            this.nfpInfoDisplay.Controls.Add(this.lblPolicyNumber);
            this.nfpInfoDisplay.Controls.Add(this.lblPhone);
            this.nfpInfoDisplay.Controls.Add(this.lblSubscriberData);
            this.nfpInfoDisplay.Controls.Add(this.lblAddress);
            this.nfpInfoDisplay.Controls.Add(this.lblPolicyNumberData);
            this.nfpInfoDisplay.Controls.Add(this.ulblInsurancePhone);
            this.nfpInfoDisplay.Controls.Add(this.ulbInsuranceAddress);
            this.nfpInfoDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nfpInfoDisplay.Location = new System.Drawing.Point(2, 37);
            this.nfpInfoDisplay.Margin = new System.Windows.Forms.Padding(4);
            this.nfpInfoDisplay.Name = "nfpInfoDisplay";
            this.nfpInfoDisplay.Size = new System.Drawing.Size(596, 146);
            this.nfpInfoDisplay.TabIndex = 125;
            // 
            // lblSubscriber
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.lblSubscriber.Appearance = appearance1;
            this.lblSubscriber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSubscriber.Location = new System.Drawing.Point(8, 7);
            this.lblSubscriber.Margin = new System.Windows.Forms.Padding(4);
            this.lblSubscriber.Name = "lblSubscriber";
            this.lblSubscriber.Size = new System.Drawing.Size(92, 18);
            this.lblSubscriber.TabIndex = 116;
            this.lblSubscriber.Text = "Subscriber";
            // 
            // lblCityStateZip
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.lblCityStateZip.Appearance = appearance10;
            this.lblCityStateZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCityStateZip.Location = new System.Drawing.Point(160, 85);
            this.lblCityStateZip.Margin = new System.Windows.Forms.Padding(4);
            this.lblCityStateZip.Name = "lblCityStateZip";
            this.lblCityStateZip.Size = new System.Drawing.Size(315, 18);
            this.lblCityStateZip.TabIndex = 124;
            // 
            // lblPolicyNumber
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            this.lblPolicyNumber.Appearance = appearance20;
            this.lblPolicyNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPolicyNumber.Location = new System.Drawing.Point(8, 33);
            this.lblPolicyNumber.Margin = new System.Windows.Forms.Padding(4);
            this.lblPolicyNumber.Name = "lblPolicyNumber";
            this.lblPolicyNumber.Size = new System.Drawing.Size(92, 18);
            this.lblPolicyNumber.TabIndex = 118;
            this.lblPolicyNumber.Text = "Policy No.";
            // 
            // lblPhone
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            this.lblPhone.Appearance = appearance21;
            this.lblPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhone.Location = new System.Drawing.Point(161, 110);
            this.lblPhone.Margin = new System.Windows.Forms.Padding(4);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(313, 18);
            this.lblPhone.TabIndex = 123;
            // 
            // lblSubscriberData
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            this.lblSubscriberData.Appearance = appearance29;
            this.lblSubscriberData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubscriberData.Location = new System.Drawing.Point(108, 7);
            this.lblSubscriberData.Margin = new System.Windows.Forms.Padding(4);
            this.lblSubscriberData.Name = "lblSubscriberData";
            this.lblSubscriberData.Size = new System.Drawing.Size(295, 18);
            this.lblSubscriberData.TabIndex = 117;
            // 
            // lblAddress
            // 
            appearance30.BackColor = System.Drawing.Color.Transparent;
            this.lblAddress.Appearance = appearance30;
            this.lblAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(161, 59);
            this.lblAddress.Margin = new System.Windows.Forms.Padding(4);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(313, 18);
            this.lblAddress.TabIndex = 122;
            // 
            // lblPolicyNumberData
            // 
            appearance37.BackColor = System.Drawing.Color.Transparent;
            this.lblPolicyNumberData.Appearance = appearance37;
            this.lblPolicyNumberData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPolicyNumberData.Location = new System.Drawing.Point(108, 33);
            this.lblPolicyNumberData.Margin = new System.Windows.Forms.Padding(4);
            this.lblPolicyNumberData.Name = "lblPolicyNumberData";
            this.lblPolicyNumberData.Size = new System.Drawing.Size(120, 18);
            this.lblPolicyNumberData.TabIndex = 119;
            // 
            // ulblInsurancePhone
            // 
            appearance38.BackColor = System.Drawing.Color.Transparent;
            this.ulblInsurancePhone.Appearance = appearance38;
            this.ulblInsurancePhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ulblInsurancePhone.Location = new System.Drawing.Point(8, 110);
            this.ulblInsurancePhone.Margin = new System.Windows.Forms.Padding(4);
            this.ulblInsurancePhone.Name = "ulblInsurancePhone";
            this.ulblInsurancePhone.Size = new System.Drawing.Size(145, 18);
            this.ulblInsurancePhone.TabIndex = 121;
            this.ulblInsurancePhone.Text = "Insurance Phone";
            // 
            // ulbInsuranceAddress
            // 
            appearance39.BackColor = System.Drawing.Color.Transparent;
            this.ulbInsuranceAddress.Appearance = appearance39;
            this.ulbInsuranceAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ulbInsuranceAddress.Location = new System.Drawing.Point(8, 59);
            this.ulbInsuranceAddress.Margin = new System.Windows.Forms.Padding(4);
            this.ulbInsuranceAddress.Name = "ulbInsuranceAddress";
            this.ulbInsuranceAddress.Size = new System.Drawing.Size(145, 18);
            this.ulbInsuranceAddress.TabIndex = 120;
            this.ulbInsuranceAddress.Text = "Insurance Address";
            // 
            // ugdInsurance
            //
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugdInsurance.DisplayLayout.Appearance = appearance40;
            this.ugdInsurance.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 16;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.Caption = "Member";
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Width = 115;
            ultraGridColumn4.Header.VisiblePosition = 5;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.VisiblePosition = 7;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 8;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.VisiblePosition = 9;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.Caption = "Elig Begin";
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn8.Width = 91;
            ultraGridColumn9.Header.Caption = "Elig End";
            ultraGridColumn9.Header.VisiblePosition = 2;
            ultraGridColumn9.Width = 91;
            ultraGridColumn10.Header.VisiblePosition = 15;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.Width = 66;
            ultraGridColumn11.Header.Caption = "Insurer";
            ultraGridColumn11.Header.VisiblePosition = 4;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 154;
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 11;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.Caption = "Policy Holder";
            ultraGridColumn14.Header.VisiblePosition = 6;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.Width = 157;
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 12;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 59;
            ultraGridColumn17.Header.VisiblePosition = 13;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.Width = 63;
            ultraGridColumn18.Header.VisiblePosition = 17;
            ultraGridColumn18.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18});
            this.ugdInsurance.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugdInsurance.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugdInsurance.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdInsurance.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugdInsurance.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugdInsurance.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugdInsurance.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugdInsurance.DisplayLayout.MaxColScrollRegions = 1;
            this.ugdInsurance.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugdInsurance.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugdInsurance.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugdInsurance.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugdInsurance.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ugdInsurance.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugdInsurance.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugdInsurance.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugdInsurance.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugdInsurance.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugdInsurance.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugdInsurance.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugdInsurance.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance11.TextHAlignAsString = "Left";
            this.ugdInsurance.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.ugdInsurance.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugdInsurance.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.ugdInsurance.DisplayLayout.Override.RowAppearance = appearance12;
            this.ugdInsurance.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugdInsurance.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugdInsurance.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.ugdInsurance.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugdInsurance.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugdInsurance.Dock = System.Windows.Forms.DockStyle.Right;
            this.ugdInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugdInsurance.Location = new System.Drawing.Point(598, 37);
            this.ugdInsurance.Margin = new System.Windows.Forms.Padding(4);
            this.ugdInsurance.Name = "ugdInsurance";
            this.ugdInsurance.Size = new System.Drawing.Size(400, 146);
            this.ugdInsurance.TabIndex = 111;
            this.ugdInsurance.Text = "ultraGrid1";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.btnPolicyMembers);
            this.ultraGroupBox3.Controls.Add(this.lblStatus);
            this.ultraGroupBox3.Controls.Add(this.lblTitle);
            this.ultraGroupBox3.Controls.Add(this.btnEdit);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox3.Location = new System.Drawing.Point(2, 0);
            this.ultraGroupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(996, 37);
            this.ultraGroupBox3.TabIndex = 2;
            this.ultraGroupBox3.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            //
            // btnPolicyMembers
            //
            this.btnPolicyMembers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.btnPolicyMembers.Appearance = appearance14;
            this.btnPolicyMembers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPolicyMembers.Location = new System.Drawing.Point(806, 4);
            this.btnPolicyMembers.Margin = new System.Windows.Forms.Padding(4);
            this.btnPolicyMembers.Name = "btnPolicyMembers";
            this.btnPolicyMembers.Size = new System.Drawing.Size(183, 28);
            this.btnPolicyMembers.TabIndex = 111;
            this.btnPolicyMembers.Text = "Add/Edit Policy Members";
            this.btnPolicyMembers.Click += new System.EventHandler(this.btnPolicyMembers_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.TextHAlignAsString = "Right";
            this.lblStatus.Appearance = appearance16;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatus.Location = new System.Drawing.Point(562, 10);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(83, 18);
            this.lblStatus.TabIndex = 110;
            // 
            // lblTitle
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance = appearance18;
            this.lblTitle.Location = new System.Drawing.Point(9, 10);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(332, 18);
            this.lblTitle.TabIndex = 109;
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance19.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.Appearance = appearance19;
            this.btnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Location = new System.Drawing.Point(652, 4);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(149, 28);
            this.btnEdit.TabIndex = 10;
            this.btnEdit.Text = "Edit Policy Holder";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // DPrivateInsuranceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.ugpPrivateInsurance);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(0, 31);
            this.Name = "DPrivateInsuranceView";
            this.Size = new System.Drawing.Size(1000, 185);
            ((System.ComponentModel.ISupportInitialize)(this.ugpPrivateInsurance)).EndInit();
            this.ugpPrivateInsurance.ResumeLayout(false);
            this.nfpInfoDisplay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugdInsurance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

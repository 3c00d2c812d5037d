/*
 * Shows one kind of insurance record for a patient inside a group box that can be expanded and
 * collapsed. The constructor stores the document manager and the patient. It sets the header text
 * from the insurance type and the count passed in, then calls the one refresh method that matches
 * that type. Each refresh method loads a data table through the document manager, adds docked
 * child views for what it finds, and sets the inner panel's height from them. The constructor then
 * sizes the control and the group box from that panel height. The expand/collapse handler resizes
 * the control again later.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using TelleRix;

namespace GalvoZa.PatientReg
{
    public class DInsuranceGroupByType : UserControl
    {
        /// <summary>
        /// Backing field for RecordCount; only the property setter changes it, and the
        /// constructor's count argument is not stored here.
        /// </summary>
        private int m_RecordCount;

        private PatientRegDocumentManager m_DocManager;
        private PtDocument m_PtDocument;

        private NonFlickerUltraExpandableGroupBox uegbInsurance;
        private UltraExpandableGroupBoxPanel uegbpInsurance;

        /// <summary>
        /// Starts empty and changes only through the RIEN property; the refresh methods keep row
        /// keys in their own locals instead.
        /// </summary>
        private string m_RIEN = string.Empty;
        private IContainer components = null;

        /// <summary>
        /// DocManager and Patient must be assigned before the switch, because every refresh method
        /// reads both. An insurance type outside the three cases adds no views and keeps the
        /// designer header text.
        /// </summary>
        public DInsuranceGroupByType(PatientRegDocumentManager docMgr, PtDocument Patient, PatientRegDocumentManager.InsuranceType InsuranceType, int RecordCount)
        {
            // Double buffering with user painting limits flicker while child views are added and
            // resized.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();

            InitializeComponent();
            DocManager = docMgr;
            this.Patient = Patient;

            this.uegbInsurance.SuspendLayout();

            switch (InsuranceType)
            {
                case PatientRegDocumentManager.InsuranceType.MEDICAID:
                    this.uegbInsurance.Text = "Medicaid - Count: " + RecordCount;
                    RefreshMedicaidView();
                    break;
                case PatientRegDocumentManager.InsuranceType.MEDICARE:
                    this.uegbInsurance.Text = "Medicare - Count: " + RecordCount;
                    RefreshMedicareView();
                    break;
                case PatientRegDocumentManager.InsuranceType.PRIVATEINSURANCE:
                    this.uegbInsurance.Text = "Private Insurance - Count: " + RecordCount;
                    RefreshPrivateInsuranceView();
                    break;
            }

            // Both heights are the panel height plus 24; for example, three child views of 60
            // pixels give a 180-pixel panel and a 204-pixel control.
            this.Height = this.uegbpInsurance.Height + 24;
            this.uegbInsurance.Height = this.uegbpInsurance.Height + 24;
            this.uegbInsurance.ResumeLayout();
        }
        #region -- Properties --

        public PatientRegDocumentManager DocManager
        {
            get { return m_DocManager; }
            set
            {
                m_DocManager = value;
            }
        }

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

        public int RecordCount
        {
            get
            {
                return m_RecordCount;
            }
            set
            {
                m_RecordCount = value;
            }
        }

        public string RIEN
        {
            get { return m_RIEN; }
            set { m_RIEN = value; }
        }

        #endregion

        /// <summary>
        /// ExpandedStateChanging fires before the state flips, so Expanded still holds the old
        /// value. False means the box is about to expand, so the height comes from the panel's
        /// preferred size plus 24. Otherwise the box is about to collapse, and the control shrinks
        /// to 25, the MinimumSize height.
        /// </summary>
        private void uegbInsurance_ExpandedStateChanging(object sender, CancelEventArgs e)
        {
            if (uegbInsurance.Expanded == false)
            {
                this.uegbInsurance.SuspendLayout();
                this.Height = this.uegbInsurance.Panel.PreferredSize.Height + 24;
                this.uegbInsurance.ResumeLayout();
            }
            else
            {
                this.Height = 25;
            }
        }

        /// <summary>
        /// Sends a caret-separated request ending in the patient's DFN. Each returned row's RIEN
        /// builds one DMedicaidView, docked to the top, and the panel height becomes the sum of
        /// their heights. With zero rows nothing is added and the panel keeps its height.
        /// </summary>
        public void RefreshMedicaidView()
        {
            string Patient_DFN = Patient.DFN.ToString();
            string RPCParam = "OBVIVIA BUILD WINDOW MANY^Medicaid^B^" + Patient_DFN;
            DataTable result = DocManager.RPMSDataTable(RPCParam, "MedicaidView");
            string Medicaid_RIEN = "";

            int TotalHeight;
            if (result.Rows.Count > 0)
            {
                TotalHeight = 0;

                this.uegbpInsurance.SuspendLayout();
                for (int ctr = 0; ctr < result.Rows.Count; ctr++)
                {
                    DataRow row = result.Rows[ctr];
                    Medicaid_RIEN = iCareUtilities.RowToValStr(row, "RIEN");
                    DMedicaidView mdv = new DMedicaidView(DocManager, Patient, Medicaid_RIEN);
                    uegbpInsurance.Controls.Add(mdv);
                    mdv.Dock = DockStyle.Top;
                    TotalHeight = TotalHeight + mdv.Height;
                }
                uegbpInsurance.Height = TotalHeight;
                this.uegbpInsurance.ResumeLayout();
            }
        }

        /// <summary>
        /// Rows serve only as a presence check. One DMedicareView, which gets no row key, is added
        /// whenever at least one row returns.
        /// </summary>
        public void RefreshMedicareView()
        {
            string Patient_DFN = Patient.DFN.ToString();
            string RPCParam = "OBVIVIA BUILD WINDOW DISPLAY^Medicare^" + Patient_DFN;
            DataTable result = DocManager.RPMSDataTable(RPCParam, "MedicareView");
            
            if (result.Rows.Count > 0)
            {
                this.uegbpInsurance.SuspendLayout();
                DMedicareView mrv = new DMedicareView(DocManager, Patient);
                uegbpInsurance.Controls.Add(mrv);
                mrv.Dock = DockStyle.Top;
                uegbpInsurance.Height = mrv.Height;
                this.uegbpInsurance.ResumeLayout();
            }
        }

        /// <summary>
        /// Follows the Medicaid pattern, but each row's AGGPIIEN value keys a
        /// DPrivateInsuranceView.
        /// </summary>
        public void RefreshPrivateInsuranceView()
        {
            string Patient_DFN = Patient.DFN.ToString();
            string RPCParam = "OBVIVIA BUILD WINDOW MULTIPLE^Private Insurance^11^" + Patient_DFN;
            DataTable result = DocManager.RPMSDataTable(RPCParam, "PrivateInsuranceView");
            string PrivateInsurance_Company_IEN = "";

            int TotalHeight;
            if (result.Rows.Count > 0)
            {
                TotalHeight = 0;

                this.uegbpInsurance.SuspendLayout();
                for (int ctr = 0; ctr < result.Rows.Count; ctr++)
                {
                    DataRow row = result.Rows[ctr];
                    PrivateInsurance_Company_IEN = iCareUtilities.RowToValStr(row, "AGGPIIEN");
                    DPrivateInsuranceView pivv = new DPrivateInsuranceView(DocManager, Patient, PrivateInsurance_Company_IEN);
                    uegbpInsurance.Controls.Add(pivv);
                    pivv.Dock = DockStyle.Top;
                    TotalHeight = TotalHeight + pivv.Height;
                }
                uegbpInsurance.Height = TotalHeight;
                this.uegbpInsurance.ResumeLayout();
            }
        }

        #region -- Declare and Dispose --

        /// <summary>
        /// Designer components are released only when disposing is true; the base class still runs
        /// in both cases.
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
        #region -- Windows Form Designer-generated code --

        /// <summary>
        /// The group box fills the control, and the panel fills the group box, growing and
        /// shrinking with its content. The expand handler is wired here, before the constructor
        /// runs any refresh.
        /// </summary>
        private void InitializeComponent()
        {
            this.uegbInsurance = new TelleRix.NonFlickerUltraExpandableGroupBox();
            this.uegbpInsurance = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            ((System.ComponentModel.ISupportInitialize)(this.uegbInsurance)).BeginInit();
            this.uegbInsurance.SuspendLayout();
            this.SuspendLayout();
            // 
            // uegbInsurance
            // 
            this.uegbInsurance.Controls.Add(this.uegbpInsurance);
            this.uegbInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uegbInsurance.ExpandedSize = new System.Drawing.Size(759, 175);
            this.uegbInsurance.Location = new System.Drawing.Point(0, 0);
            this.uegbInsurance.Margin = new System.Windows.Forms.Padding(0);
            this.uegbInsurance.Name = "uegbInsurance";
            this.uegbInsurance.Size = new System.Drawing.Size(759, 175);
            this.uegbInsurance.TabIndex = 12;
            this.uegbInsurance.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            this.uegbInsurance.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.uegbInsurance_ExpandedStateChanging);
            // 
            // uegbpInsurance
            // 
            this.uegbpInsurance.AutoSize = true;
            this.uegbpInsurance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uegbpInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uegbpInsurance.Location = new System.Drawing.Point(2, 18);
            this.uegbpInsurance.Name = "uegbpInsurance";
            this.uegbpInsurance.Size = new System.Drawing.Size(755, 155);
            this.uegbpInsurance.TabIndex = 0;
            // 
            // DInsuranceGroupByType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.uegbInsurance);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(0, 25);
            this.Name = "DInsuranceGroupByType";
            this.Size = new System.Drawing.Size(759, 175);
            ((System.ComponentModel.ISupportInitialize)(this.uegbInsurance)).EndInit();
            this.uegbInsurance.ResumeLayout(false);
            this.uegbInsurance.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

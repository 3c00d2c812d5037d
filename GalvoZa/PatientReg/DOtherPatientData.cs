/*
 * A user control that shows one patient's "other data" in read-only labels spread over four
 * stacked group boxes, and opens an edit dialog for it. RefreshData asks DocManager for a one-row
 * table, keeps it in m_dsPatientView, and fills each label from its same-named column. Coded
 * columns show only the second part after splitting on character 28, and dates at
 * DateTime.MinValue show blank. The Edit button first refreshes the panel, then calls
 * EditOtherPatientData. That method takes a patient lock through
 * PatientRegDocumentManager.Current, runs a DGenEditForm set up with caret-delimited RPC strings,
 * refreshes this panel and the patient view, and releases the lock in finally. A Resize handler
 * switches the boxes between top docking and no docking.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using TelleRix;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// This read-only panel shows a patient's other data from one server call. Editing goes through
    /// a generic edit dialog while the patient record is locked.
    /// </summary>
    public class DOtherPatientData : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set by the constructor through DocManager. Only RefreshData's server call goes through
        /// it. Locking and the patient-view lookup use the static PatientRegDocumentManager.Current
        /// instead.
        /// </summary>
        PatientRegDocumentManager m_DocManager;
        /// <summary>
        /// The patient whose DFN is put into every RPC string and used as the lock key. PatientName
        /// and HRN are also read for the edit dialog title.
        /// </summary>
        PtDocument m_PtDocument;
        /// <summary>
        /// Top box, captioned "Other Patient Data". It holds the Edit button, the shortcut caption
        /// and the first label panel.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox ugbFamilyDetail;
        private Infragistics.Win.Misc.UltraButton ubtnEdit;
        /// <summary>
        /// Hidden label (Visible is false) inside ultraGroupBox3. RefreshData still fills it, and
        /// its raw column value is also appended to AGGTHINC's text.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel AGGHINP;
        /// <summary>
        /// Second box, holding the migrant-worker and homeless rows with their update dates. It has
        /// no caption text.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        /// <summary>
        /// Third box, holding the internet access, location and email rows.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        /// <summary>
        /// Bottom box, holding the household count and income. The hidden AGGHINP and ultraLabel20
        /// sit on it directly rather than on nonFlickerPanel4.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        /// <summary>
        /// "Income Period:" caption. It is hidden together with AGGHINP, whose value it captions.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ulShortCutKey;
        private NonFlickerPanel nonFlickerPanel1;
        /// <summary>
        /// Besides showing its value, this label's right edge is what OtherPatientData_Resize
        /// compares with the parent to decide the docking.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel AGGLGEPF;
        private Infragistics.Win.Misc.UltraLabel AGMETH;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel AGGINTRP;
        private Infragistics.Win.Misc.UltraLabel AGGLGPRF;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel AGGLGPRI;
        private Infragistics.Win.Misc.UltraLabel AGRACE;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel AGETH;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        /// <summary>
        /// One of three labels (with AGGINTW and AGGPTEML) filled with the raw column text, without
        /// splitting on character 28.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel AGGOLL;
        private NonFlickerPanel nonFlickerPanel2;
        private Infragistics.Win.Misc.UltraLabel AGGHMSDT;
        private Infragistics.Win.Misc.UltraLabel AGGHMTYP;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private Infragistics.Win.Misc.UltraLabel AGGMGTYP;
        private Infragistics.Win.Misc.UltraLabel AGGMSTDT;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel AGGHMSTS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel AGGMGSTS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private NonFlickerPanel nonFlickerPanel3;
        private Infragistics.Win.Misc.UltraLabel AGGPTEML;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel AGGINTW;
        private Infragistics.Win.Misc.UltraLabel AGGINTDT;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel AGGINTNT;
        private NonFlickerPanel nonFlickerPanel4;
        /// <summary>
        /// Shows the AGGTHINC column, optionally followed by "/" and the second part of AGGHINP. A
        /// value of "-1" shows blank.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel AGGTHINC;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel AGGTHNUM;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        /// <summary>
        /// Holds at most one table, named "Patient". RefreshData drops it and adds the new result
        /// on every call.
        /// </summary>
        private DataSet m_dsPatientView = new System.Data.DataSet();
        /// <summary>
        /// Defaults to empty, which EditOtherPatientData treats as "no field preselected".
        /// </summary>
        private string m_strSetFocusOn = String.Empty;
        /// <summary>
        /// Dispose disposes this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        #region Constructors and Destructors

		/// <summary>
		/// The constructor stores the manager and patient but loads nothing. RefreshData must be
		/// called before the labels show any values.
		/// </summary>
		public DOtherPatientData(PatientRegDocumentManager docMgr, PtDocument docPat, bool bInitForm)
		{            
            // //This call is required by the Windows Form Designer.
            InitializeComponent();

            // //Initialize the DocumentManager
            DocManager = docMgr;
			//Initialize the Document
			Patient = docPat;
		}

        #endregion Constructors and Destructors

        #region Properties

        /// <summary>
        /// RefreshData relies on this manager to run the display call. It must be set before
        /// RefreshData runs.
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
        /// Must be set before RefreshData or EditOtherPatientData. In RefreshData a null patient
        /// fails inside the try and is reported. In EditOtherPatientData the lock call reads
        /// Patient.DFN before the try, so a null patient throws to the caller.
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
        
        /// <summary>
        /// SetFocusOn names the field the edit dialog should focus first. It is only used by
        /// EditOtherPatientData.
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

        #endregion Properties

        #region Methods

        /// <summary>
        /// RefreshData re-reads the patient from the server and rewrites every label. It can be
        /// called repeatedly, because the cached table is replaced each time.
        /// </summary>
        public void RefreshData()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string strIEN = Convert.ToString(this.Patient.DFN);

                // RPC text is caret-delimited: the call name, the form name, then the patient DFN.
                // The same format is used for the load and save calls in the edit form.
                string strCall = "AGG BUILD WINDOW DISPLAY^Other Patient^" + strIEN;

                // The lookups below all use the name "Patient", the same name passed here. They
                // expect the returned table to carry that name.
                System.Data.DataTable dtPatientInfo = DocManager.RPMSDataTable(strCall, "Patient");

                // A DataSet cannot hold two tables with the same name; adding a second "Patient"
                // table throws DuplicateNameException. The previous result is therefore dropped
                // before the new one is added.
                if (m_dsPatientView.Tables.IndexOf("Patient") != -1)
                {
                    m_dsPatientView.Tables.Remove("Patient");
                }

                // Once added, the table is reached only through the DataSet by name, not through
                // dtPatientInfo.
                m_dsPatientView.Tables.Add(dtPatientInfo);

                // Only the first row is read. An empty result clears every label in the else
                // branch, so stale values from an earlier patient never stay on screen.
                if (m_dsPatientView.Tables["Patient"].Rows.Count > 0)
                {
                    // Any rows after the first are ignored.
                    System.Data.DataRow drPatient = m_dsPatientView.Tables["Patient"].Rows[0];

                    // //AGETH
                    this.AGETH.Text = "";
                    // Every coded label is cleared before it is read, so a field that is empty on
                    // the server shows blank rather than the previous value.
                    String sAGETH = iCareUtilities.RowToValStr(drPatient, "AGETH");
                    if (!String.IsNullOrEmpty(sAGETH))
                    {
                        // Each coded field comes back as parts joined by the ASCII 28 control
                        // character, and only the second part (index 1) is shown. A non-empty
                        // value with no separator throws IndexOutOfRangeException; the catch below
                        // reports it, and labels after that point keep the text they already had.
                        string[] sAGETHvalue = sAGETH.Split((char)28);
                        // Example: a value "A" + (char)28 + "B" splits into ["A", "B"] and the
                        // label shows "B". With three or more parts, everything after index 1 is
                        // dropped.
                        this.AGETH.Text = sAGETHvalue[1];
                    }

                    // //AGRACE
                    this.AGRACE.Text = "";
                    String sAGRACE = iCareUtilities.RowToValStr(drPatient, "AGRACE");
                    if (!String.IsNullOrEmpty(sAGRACE))
                    {
                        string[] sAGRACEvalue = sAGRACE.Split((char)28);
                        // Same split rule as AGETH. The label was cleared just above, so an empty
                        // column leaves it blank.
                        this.AGRACE.Text = sAGRACEvalue[1];
                    }
                    // //AGGINTNT
                    this.AGGINTNT.Text = "";
                    String sAGGINTNT = iCareUtilities.RowToValStr(drPatient, "AGGINTNT");
                    // This test differs in form from the IsNullOrEmpty checks on the other fields.
                    // For any non-null string the result is the same.
                    if (sAGGINTNT.ToString() != String.Empty)
                    {
                        string[] sAGGINTNTvalue = sAGGINTNT.Split((char)28);
                        // Internet access in ultraGroupBox2, using the same second-part rule.
                        this.AGGINTNT.Text = sAGGINTNTvalue[1];
                    }

                    // //AGGINTRP
                    this.AGGINTRP.Text = "";
                    String sAGGINTRP = iCareUtilities.RowToValStr(drPatient, "AGGINTRP");
                    if (!String.IsNullOrEmpty(sAGGINTRP))
                    {
                        string[] sAGGINTRPvalue = sAGGINTRP.Split((char)28);
                        // Interpreter-required value, using the same second-part rule.
                        this.AGGINTRP.Text = sAGGINTRPvalue[1];
                    }

                    // //AGGHINP
                    this.AGGHINP.Text = "";
                    String sAGGHINP = iCareUtilities.RowToValStr(drPatient, "AGGHINP");
                    if (!String.IsNullOrEmpty(sAGGHINP))
                    {
                        string[] sAGGHINPvalue = sAGGHINP.Split((char)28);
                        // Fills the hidden label. sAGGHINP itself is kept in scope for the
                        // household income line further down.
                        this.AGGHINP.Text = sAGGHINPvalue[1];
                    }

                    // //Date
                    DateTime dtDtValue;
                    // DateTime.MinValue is treated as "no date" and shown blank. Any other value
                    // is formatted with the application's date display format.
                    dtDtValue = iCareUtilities.RowToValDT(drPatient, "AGGHMSDT");
                    if (dtDtValue == DateTime.MinValue)
                    {
                        this.AGGHMSDT.Text = string.Empty;
                    }
                    else
                    {
                        this.AGGHMSDT.Text = dtDtValue.ToString(iCareUtilities.DateDispFormat());
                    }
                    // //Date
                    dtDtValue = iCareUtilities.RowToValDT(drPatient, "AGGINTDT");
                    // Same MinValue rule as AGGHMSDT, applied to the internet-access update date
                    // in ultraGroupBox2.
                    if (dtDtValue == DateTime.MinValue)
                    {
                        this.AGGINTDT.Text = string.Empty;
                    }
                    else
                    {
                        this.AGGINTDT.Text = dtDtValue.ToString(iCareUtilities.DateDispFormat());
                    }
                    // //AGGHMSTS
                    this.AGGHMSTS.Text = "";
                    String sAGGHMSTS = iCareUtilities.RowToValStr(drPatient, "AGGHMSTS");
                    if (!String.IsNullOrEmpty(sAGGHMSTS))
                    {
                        string[] sAGGHMSTSvalue = sAGGHMSTS.Split((char)28);
                        // Homeless status, using the same second-part rule as the fields above.
                        this.AGGHMSTS.Text = sAGGHMSTSvalue[1];
                    }

                    // //AGGHMTYP
                    this.AGGHMTYP.Text = "";
                    String sAGGHMTYP = iCareUtilities.RowToValStr(drPatient, "AGGHMTYP");
                    if (!String.IsNullOrEmpty(sAGGHMTYP))
                    {
                        string[] sAGGHMTYPvalue = sAGGHMTYP.Split((char)28);
                        // Homeless type, using the same second-part rule.
                        this.AGGHMTYP.Text = sAGGHMTYPvalue[1];
                    }
                    // //AGGMGSTS
                    this.AGGMGSTS.Text = "";
                    String sAGGMGSTS = iCareUtilities.RowToValStr(drPatient, "AGGMGSTS");
                    if (!String.IsNullOrEmpty(sAGGMGSTS))
                    {
                        string[] sAGGMGSTSvalue = sAGGMGSTS.Split((char)28);
                        // Migrant worker status, using the same second-part rule.
                        this.AGGMGSTS.Text = sAGGMGSTSvalue[1];
                    }

                    // //AGGMGTYP
                    this.AGGMGTYP.Text = "";
                    String sAGGMGTYP = iCareUtilities.RowToValStr(drPatient, "AGGMGTYP");

                    if (!String.IsNullOrEmpty(sAGGMGTYP))
                    {
                        string[] sAGGMGTYPvalue = sAGGMGTYP.Split((char)28);
                        // Migrant worker type, using the same second-part rule.
                        this.AGGMGTYP.Text = sAGGMGTYPvalue[1];
                    }
                    
                    // //Date
                    dtDtValue = iCareUtilities.RowToValDT(drPatient, "AGGMSTDT");
                    // Same MinValue rule again, here for the migrant-worker update date.
                    if (dtDtValue == DateTime.MinValue)
                    {
                        this.AGGMSTDT.Text = string.Empty;
                    }
                    else
                    {
                        this.AGGMSTDT.Text = dtDtValue.ToString(iCareUtilities.DateDispFormat());
                    }
                    // //AGGLGPRI
                    this.AGGLGPRI.Text = "";
                    String sAGGLGPRI = iCareUtilities.RowToValStr(drPatient, "AGGLGPRI");
                    if (!String.IsNullOrEmpty(sAGGLGPRI))
                    {
                        string[] sAGGLGPRIvalue = sAGGLGPRI.Split((char)28);
                        // Primary language, using the same second-part rule.
                        this.AGGLGPRI.Text = sAGGLGPRIvalue[1];
                    }

                    // //AGMETH
                    this.AGMETH.Text = "";
                    String sAGMETH = iCareUtilities.RowToValStr(drPatient, "AGMETH");
                    if (!String.IsNullOrEmpty(sAGMETH))
                    {
                        string[] sAGMETHvalue = sAGMETH.Split((char)28);
                        // Method of collection, using the same second-part rule.
                        this.AGMETH.Text = sAGMETHvalue[1];
                    }
                    // //AGGLGPRF
                    this.AGGLGPRF.Text = "";
                    String sAGGLGPRF = iCareUtilities.RowToValStr(drPatient, "AGGLGPRF");
                    if (!String.IsNullOrEmpty(sAGGLGPRF))
                    {
                        string[] sAGGLGPRFvalue = sAGGLGPRF.Split((char)28);
                        // Preferred language, using the same second-part rule.
                        this.AGGLGPRF.Text = sAGGLGPRFvalue[1];
                    }

                    // //AGGLGEPF
                    this.AGGLGEPF.Text = "";
                    String sAGGLGEPF = iCareUtilities.RowToValStr(drPatient, "AGGLGEPF");
                    if (!String.IsNullOrEmpty(sAGGLGEPF))
                    {
                        string[] sAGGLGEPFvalue = sAGGLGEPF.Split((char)28);
                        // English proficiency. This is the label whose right edge drives the
                        // Resize docking check.
                        this.AGGLGEPF.Text = sAGGLGEPFvalue[1];
                    }
                    // //AGGTHINC
                    if (iCareUtilities.RowToValStr(drPatient, "AGGTHINC").ToString() == "-1")
                    {
                        // Only the exact string "-1" is blanked. Other values, including empty,
                        // are shown as they are.
                        this.AGGTHINC.Text = "";
                    }
                    else
                    {
                        // The column is read a second time here rather than reusing the value from
                        // the "-1" test.
                        this.AGGTHINC.Text = iCareUtilities.RowToValStr(drPatient, "AGGTHINC");
                        // This reuses sAGGHINP, which was read above for its own hidden label, so
                        // the AGGHINP block must stay before this one. Example: AGGTHINC "25000"
                        // and AGGHINP second part "X" display as "25000/X". With an empty AGGHINP
                        // only "25000" is shown.
                        if (!String.IsNullOrEmpty(sAGGHINP))
                        {
                            string[] sAGGHINPvalue = sAGGHINP.Split((char)28);
                            this.AGGTHINC.Text += "/" + sAGGHINPvalue[1];
                        }
                    }

                    // //AGGTHNUM
                    if (iCareUtilities.RowToValStr(drPatient, "AGGTHNUM").ToString() == "-1")
                    {
                        // Same "-1" rule as household income, without anything appended.
                        this.AGGTHNUM.Text = "";
                    }
                    else
                    {
                        this.AGGTHNUM.Text = iCareUtilities.RowToValStr(drPatient, "AGGTHNUM");
                    }
                    // //AGGOLL
                    this.AGGOLL.Text = iCareUtilities.RowToValStr(drPatient, "AGGOLL");

                    // //AGGINTW
                    this.AGGINTW.Text = iCareUtilities.RowToValStr(drPatient, "AGGINTW");

                    // //AGGPTEML
                    this.AGGPTEML.Text = iCareUtilities.RowToValStr(drPatient, "AGGPTEML");
                }
                else
                {
                    // //AGETH
                    this.AGETH.Text = "";
                    // //AGRACE
                    this.AGRACE.Text = "";
                    // //AGGINTNT
                    this.AGGINTNT.Text = "";
                    // //AGGINTRP
                    this.AGGINTRP.Text = "";
                    // //AGGHINP
                    this.AGGHINP.Text = "";
                    // //AGGHMSDT
                    this.AGGHMSDT.Text = string.Empty;
                    // //AGGINTDT
                    this.AGGINTDT.Text = string.Empty;
                    // //AGGHMSTS
                    this.AGGHMSTS.Text = "";
                    // //AGGHMTYP
                    this.AGGHMTYP.Text = "";
                    // //AGGMGSTS
                    this.AGGMGSTS.Text = "";
                    // //AGGMGTYP
                    this.AGGMGTYP.Text = "";
                    // //AGGMSTDT
                    this.AGGMSTDT.Text = string.Empty;
                    // //AGGLGPRI
                    this.AGGLGPRI.Text = "";
                    // //AGMETH
                    this.AGMETH.Text = "";
                    // //AGGLGPRF
                    this.AGGLGPRF.Text = "";
                    // //AGGLGEPF
                    this.AGGLGEPF.Text = "";
                    // //AGGTHINC
                    this.AGGTHINC.Text = "";
                    // //AGGTHNUM
                    this.AGGTHNUM.Text = "";
                    // //AGGOLL
                    this.AGGOLL.Text = "";
                    // //AGGINTW
                    this.AGGINTW.Text = "";
                    // //AGGPTEML
                    this.AGGPTEML.Text = "";
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so callers always get control
                // back.
                MessageBox.Show("Other Patient Data Refresh Data :" + ex.Message, "ERROR");
            }
            finally
            {
                // The wait cursor is reset in finally, so it is restored even when loading fails.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// EditOtherPatientData opens the edit dialog under a patient lock and refreshes this panel
        /// and the patient view afterwards.
        /// </summary>
        public void EditOtherPatientData()
        {
            // The lock is taken before the try block. The finally releases it only when it was
            // obtained. If the lock is refused, nothing is shown and no dialog opens.
            bool bPatientLocks = PatientRegDocumentManager.Current.AttemptPatientLock(Patient.DFN.ToString());
            try
            {
                // A refused lock skips the whole body, so the user gets no dialog and no message
                // from this method.
                if (bPatientLocks)
                {
                    // A fresh dialog is built on every call, so settings from an earlier edit
                    // never carry over.
                    DGenEditForm dGenEditForm = new DGenEditForm();                    
                    // Example: patient name "N" with HRN 12 gives the title "Other Patient Data N
                    // - 12".
                    dGenEditForm.Text = "Other Patient Data " + Patient.PatientName + " - " + Patient.HRN.ToString();
                    dGenEditForm.GenEditControl.Patient = this.Patient;
                    // The dialog edits the single record for this patient rather than a list.
                    dGenEditForm.GenEditControl.FormEditMode = DGenEdit.FormEditModes.SingleRecordAddEdit;
                    dGenEditForm.GenEditControl.ExternalRPCText.FormType = "Other Patient";
                    // The form name "Other Patient" here matches the FormType above and the
                    // display and save calls below.
                    dGenEditForm.GenEditControl.ExternalRPCText.FieldDefinitionCall = "AGG GET WINDOW DEFINITION^Other Patient^C";
                    // The field definition call returns definitions that are filtered to this file
                    // number before the form is built.
                    dGenEditForm.GenEditControl.ExternalRPCText.FieldDefinitionFilter = @"VFILE_NUMBER= '9000001'";
                    // This is the same display call RefreshData sends, so the dialog starts from
                    // the same server data the panel shows.
                    dGenEditForm.GenEditControl.ExternalRPCText.LoadDatatoEditCall = "AGG BUILD WINDOW DISPLAY^Other Patient^" + Patient.DFN.ToString();
                    // Same caret layout as the display call: call name, form name, DFN.
                    dGenEditForm.GenEditControl.ExternalRPCText.SaveDataCall = "AGG UPDATE PATIENT^Other Patient^"  + Patient.DFN.ToString();                    
                    // An empty SetFocusOn means no field is preselected; only a non-empty value is
                    // passed on to the edit control.
                    if (SetFocusOn != String.Empty)
                    {
                        // Passed through unchanged. The dialog decides what to do with the name.
                        dGenEditForm.GenEditControl.SetFocusOn = SetFocusOn;
                    }

                    DOtherPatientDataEdit dtnfEdit = new DOtherPatientDataEdit();

                    // The layout control must be in place before InitializeForm builds the form on
                    // it.
                    dGenEditForm.GenEditControl.LayoutControl = dtnfEdit;
                    // Order matters here: the layout control is assigned, the form is initialized,
                    // and only then are the OTHLNG and AGGWEBF editors looked up and adjusted. If
                    // a lookup or cast fails, the catch reports it and the finally still releases
                    // the lock.
                    dGenEditForm.GenEditControl.InitializeForm();

                    // The cast assumes the OTHLNG field was built as a MultipleItemEditor. Any
                    // other type throws InvalidCastException, which the catch below reports.
                    TelleRix.MultipleItemEditor mieOTHLNG = 
                        (MultipleItemEditor)dGenEditForm.GenEditControl.GetControl("OTHLNG");
                    // Edit is hidden and Delete shown, so language rows can be added or removed
                    // but not edited in place. Column 0 is disabled so it cannot be typed into.
                    mieOTHLNG.UltraToolBarManager.Tools["Edit"].SharedProps.Visible = false;
                    mieOTHLNG.UltraToolBarManager.Tools["Delete"].SharedProps.Visible = true;
                    // The caption is hidden and, on the next line, the column headers too, so only
                    // the rows show.
                    mieOTHLNG.UltraGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
                    mieOTHLNG.UltraGrid.Rows.Band.ColHeadersVisible = false;
                    mieOTHLNG.UltraGrid.Rows.Band.Columns[0].CellActivation = Activation.Disabled;

                    // Same lookup-and-cast pattern as OTHLNG, this time for the AGGWEBF field.
                    TelleRix.MultipleItemEditor mieAGGWEBF =
                        (MultipleItemEditor)dGenEditForm.GenEditControl.GetControl("AGGWEBF");
                    mieAGGWEBF.UltraToolBarManager.Tools["Edit"].SharedProps.Visible = false;
                    mieAGGWEBF.UltraToolBarManager.Tools["Delete"].SharedProps.Visible = true;
                    // The web-field editor also hides its own OK and Cancel, unlike the language
                    // editor.
                    mieAGGWEBF.UltraToolBarManager.Tools["OK"].SharedProps.Visible = false;
                    mieAGGWEBF.UltraToolBarManager.Tools["Cancel"].SharedProps.Visible = false;
                    mieAGGWEBF.UltraGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
                    // These lines set the same grid options as for OTHLNG (first column disabled,
                    // headers hidden), just in another order.
                    mieAGGWEBF.UltraGrid.Rows.Band.Columns[0].CellActivation = Activation.Disabled;
                    mieAGGWEBF.UltraGrid.Rows.Band.ColHeadersVisible = false;

                    // The dialog result is not checked. The panel and the patient view are
                    // refreshed whether the user saved or cancelled, and all of this happens while
                    // the lock is still held.
                    DialogResult dResult = dGenEditForm.ShowDialog();
                    // RefreshData reports its own errors and does not throw. The patient-view
                    // refresh below therefore still runs if reloading this panel fails.
                    this.RefreshData();

                    // //Refresh MyPatients
                    DPatientViewControl dPatientView = PatientRegDocumentManager.Current.GetPatientViewByDFN(this.Patient.DFN);
                    // If no view is found for the DFN, the next line throws and the catch reports
                    // it. The finally still unlocks.
                    dPatientView.RefreshErrors();
                    // Errors are refreshed before demographics. Both run after the dialog has
                    // closed.
                    dPatientView.RefreshDemographics();
                }
            }
            catch (Exception ex)
            {
                // Failures from the dialog setup, the dialog itself or the view refresh all end up
                // here as a message box.
                System.Windows.Forms.MessageBox.Show("Edit Other Patient Data " + ex.Message);
            }
            finally
            {
                // Testing the same flag that gated the body means a lock this call never obtained
                // is never released.
                if (bPatientLocks)
                {
                    PatientRegDocumentManager.Current.AttemptPatientUnLock(Patient.DFN.ToString());
                }
            }
        }

        /// <summary>
        /// Wired to ubtnEdit.Click in InitializeComponent.
        /// </summary>
        private void ubtnEdit_Click(object sender, System.EventArgs e)
        {
            // The panel is refreshed before editing so it shows current server data. The edit form
            // loads its own copy through LoadDatatoEditCall.
            this.RefreshData();
            // Runs after RefreshData has returned, and RefreshData never throws, so editing starts
            // even if the refresh showed an error.
            this.EditOtherPatientData();
        }

        /// <summary>
        /// Handles the resize event and adapts the docking of the group boxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OtherPatientData_Resize(object sender, System.EventArgs e)
        {
            // The empty catch swallows any layout error, so resizing never shows a message or
            // throws.
            try
            {
                if (this.ugbFamilyDetail != null)
                {
                    // While the control has no container there is nothing to compare against, and
                    // docking is left as it is.
                    if (this.Parent != null)
                    {                        
                        // //To fix the issue of background boxes overlapping each other in a scenario where the border width is not valid
                        if (this.AGGLGEPF.Right > this.Parent.Right)
                        {
                            // Example: AGGLGEPF sits at x 151 with width 187, so Right is 338. If
                            // the parent's Right is under 338, all four boxes stop docking and
                            // keep their current bounds.
                            this.ugbFamilyDetail.Dock = System.Windows.Forms.DockStyle.None;
                            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.None;
                            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.None;
                            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.None;
                        }
                        else
                        {
                            // The boxes are added in InitializeComponent from ultraGroupBox3 to
                            // ugbFamilyDetail. With Top docking this stacks ugbFamilyDetail at the
                            // top, then boxes 1, 2 and 3, matching their designer locations 0,
                            // 137, 241 and 304.
                            this.ugbFamilyDetail.Dock = System.Windows.Forms.DockStyle.Top;
                            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
                            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
                            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
                        }                                                                        
                    }
                }
            }
            catch
            {
            }
        }
        #endregion Methods

        #region System Generated
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call runs in both cases, so the control's own handle and child controls are
            // released.
            base.Dispose(disposing);
        }
        
        #region InitializeComponent
        /// <summary>
        /// Designer-built layout. Value labels use a bold font and start empty, and caption labels
        /// use a regular font and are right-aligned. The box heights 137 + 104 + 63 + 44 = 348 fit
        /// the control's height of 351. Resize is attached after Size is set, so the initial sizing
        /// does not run OtherPatientData_Resize.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            this.ugbFamilyDetail = new Infragistics.Win.Misc.UltraGroupBox();
            this.nonFlickerPanel1 = new TelleRix.NonFlickerPanel();
            this.AGGLGEPF = new Infragistics.Win.Misc.UltraLabel();
            this.AGMETH = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGINTRP = new Infragistics.Win.Misc.UltraLabel();
            this.AGGLGPRF = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGLGPRI = new Infragistics.Win.Misc.UltraLabel();
            this.AGRACE = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.AGETH = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGOLL = new Infragistics.Win.Misc.UltraLabel();
            this.ulShortCutKey = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnEdit = new Infragistics.Win.Misc.UltraButton();
            this.AGGHINP = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.nonFlickerPanel2 = new TelleRix.NonFlickerPanel();
            this.AGGHMSDT = new Infragistics.Win.Misc.UltraLabel();
            this.AGGHMTYP = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGMGTYP = new Infragistics.Win.Misc.UltraLabel();
            this.AGGMSTDT = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGHMSTS = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGMGSTS = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.nonFlickerPanel3 = new TelleRix.NonFlickerPanel();
            this.AGGPTEML = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGINTW = new Infragistics.Win.Misc.UltraLabel();
            this.AGGINTDT = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGINTNT = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.nonFlickerPanel4 = new TelleRix.NonFlickerPanel();
            this.AGGTHINC = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.AGGTHNUM = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ugbFamilyDetail)).BeginInit();
            this.ugbFamilyDetail.SuspendLayout();
            this.nonFlickerPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.nonFlickerPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.nonFlickerPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            this.nonFlickerPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugbFamilyDetail
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.DiagonalRight;
            this.ugbFamilyDetail.Appearance = appearance1;
            this.ugbFamilyDetail.Controls.Add(this.nonFlickerPanel1);
            this.ugbFamilyDetail.Controls.Add(this.ulShortCutKey);
            this.ugbFamilyDetail.Controls.Add(this.ubtnEdit);
            this.ugbFamilyDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbFamilyDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance5.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance5.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ugbFamilyDetail.HeaderAppearance = appearance5;
            this.ugbFamilyDetail.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ugbFamilyDetail.Location = new System.Drawing.Point(0, 0);
            this.ugbFamilyDetail.Name = "ugbFamilyDetail";
            this.ugbFamilyDetail.Size = new System.Drawing.Size(880, 137);
            this.ugbFamilyDetail.TabIndex = 3;
            this.ugbFamilyDetail.Text = "Other Patient Data";
            this.ugbFamilyDetail.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // nonFlickerPanel1
            // 
            this.nonFlickerPanel1.AutoScroll = true;
            this.nonFlickerPanel1.Controls.Add(this.AGGLGEPF);
            this.nonFlickerPanel1.Controls.Add(this.AGMETH);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel19);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel16);
            this.nonFlickerPanel1.Controls.Add(this.AGGINTRP);
            this.nonFlickerPanel1.Controls.Add(this.AGGLGPRF);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel14);
            this.nonFlickerPanel1.Controls.Add(this.AGGLGPRI);
            this.nonFlickerPanel1.Controls.Add(this.AGRACE);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel6);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel5);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel4);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel3);
            this.nonFlickerPanel1.Controls.Add(this.AGETH);
            this.nonFlickerPanel1.Controls.Add(this.ultraLabel1);
            this.nonFlickerPanel1.Controls.Add(this.AGGOLL);
            this.nonFlickerPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nonFlickerPanel1.Location = new System.Drawing.Point(2, 18);
            this.nonFlickerPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.nonFlickerPanel1.Name = "nonFlickerPanel1";
            this.nonFlickerPanel1.Size = new System.Drawing.Size(876, 117);
            this.nonFlickerPanel1.TabIndex = 46;
            // 
            // AGGLGEPF
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            this.AGGLGEPF.Appearance = appearance25;
            this.AGGLGEPF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGLGEPF.Location = new System.Drawing.Point(151, 85);
            this.AGGLGEPF.Name = "AGGLGEPF";
            this.AGGLGEPF.Size = new System.Drawing.Size(187, 14);
            this.AGGLGEPF.TabIndex = 49;
            // 
            // AGMETH
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.AGMETH.Appearance = appearance6;
            this.AGMETH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGMETH.Location = new System.Drawing.Point(510, 5);
            this.AGMETH.Name = "AGMETH";
            this.AGMETH.Size = new System.Drawing.Size(280, 14);
            this.AGMETH.TabIndex = 48;
            // 
            // ultraLabel19
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.TextHAlignAsString = "Right";
            this.ultraLabel19.Appearance = appearance7;
            this.ultraLabel19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel19.Location = new System.Drawing.Point(363, 5);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel19.TabIndex = 47;
            this.ultraLabel19.Text = "Method of Collection:";
            // 
            // ultraLabel16
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.TextHAlignAsString = "Right";
            this.ultraLabel16.Appearance = appearance8;
            this.ultraLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel16.Location = new System.Drawing.Point(34, 85);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(112, 14);
            this.ultraLabel16.TabIndex = 46;
            this.ultraLabel16.Text = "English Proficiency:";
            // 
            // AGGINTRP
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.AGGINTRP.Appearance = appearance9;
            this.AGGINTRP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGINTRP.Location = new System.Drawing.Point(151, 65);
            this.AGGINTRP.Name = "AGGINTRP";
            this.AGGINTRP.Size = new System.Drawing.Size(206, 14);
            this.AGGINTRP.TabIndex = 45;
            // 
            // AGGLGPRF
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.AGGLGPRF.Appearance = appearance10;
            this.AGGLGPRF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGLGPRF.Location = new System.Drawing.Point(510, 45);
            this.AGGLGPRF.Name = "AGGLGPRF";
            this.AGGLGPRF.Size = new System.Drawing.Size(222, 14);
            this.AGGLGPRF.TabIndex = 44;
            // 
            // ultraLabel14
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.TextHAlignAsString = "Right";
            this.ultraLabel14.Appearance = appearance11;
            this.ultraLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel14.Location = new System.Drawing.Point(6, 65);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel14.TabIndex = 43;
            this.ultraLabel14.Text = "Interpreter required:";
            // 
            // AGGLGPRI
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.AGGLGPRI.Appearance = appearance12;
            this.AGGLGPRI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGLGPRI.Location = new System.Drawing.Point(151, 45);
            this.AGGLGPRI.Name = "AGGLGPRI";
            this.AGGLGPRI.Size = new System.Drawing.Size(187, 14);
            this.AGGLGPRI.TabIndex = 41;
            // 
            // AGRACE
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.AGRACE.Appearance = appearance13;
            this.AGRACE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGRACE.Location = new System.Drawing.Point(151, 25);
            this.AGRACE.Name = "AGRACE";
            this.AGRACE.Size = new System.Drawing.Size(187, 14);
            this.AGRACE.TabIndex = 40;
            // 
            // ultraLabel6
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.TextHAlignAsString = "Right";
            this.ultraLabel6.Appearance = appearance14;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(363, 45);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel6.TabIndex = 39;
            this.ultraLabel6.Text = "Preferred Language:";
            // 
            // ultraLabel5
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.TextHAlignAsString = "Right";
            this.ultraLabel5.Appearance = appearance15;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(363, 65);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel5.TabIndex = 38;
            this.ultraLabel5.Text = "Other Languages:";
            // 
            // ultraLabel4
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.TextHAlignAsString = "Right";
            this.ultraLabel4.Appearance = appearance16;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(4, 45);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel4.TabIndex = 37;
            this.ultraLabel4.Text = "Primary Language:";
            // 
            // ultraLabel3
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance = appearance17;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(73, 25);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(72, 14);
            this.ultraLabel3.TabIndex = 36;
            this.ultraLabel3.Text = "Race:";
            // 
            // AGETH
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.AGETH.Appearance = appearance18;
            this.AGETH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGETH.Location = new System.Drawing.Point(151, 5);
            this.AGETH.Name = "AGETH";
            this.AGETH.Size = new System.Drawing.Size(187, 14);
            this.AGETH.TabIndex = 35;
            // 
            // ultraLabel1
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance19;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(4, 5);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel1.TabIndex = 34;
            this.ultraLabel1.Text = "Ethnicity:";
            // 
            // AGGOLL
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            this.AGGOLL.Appearance = appearance20;
            this.AGGOLL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGOLL.Location = new System.Drawing.Point(510, 65);
            this.AGGOLL.Name = "AGGOLL";
            this.AGGOLL.Size = new System.Drawing.Size(300, 14);
            this.AGGOLL.TabIndex = 42;
            // 
            // ulShortCutKey
            // 
            this.ulShortCutKey.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            appearance21.BackColor = System.Drawing.Color.Transparent;
            appearance21.TextHAlignAsString = "Right";
            this.ulShortCutKey.Appearance = appearance21;
            this.ulShortCutKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulShortCutKey.Location = new System.Drawing.Point(667, 2);
            this.ulShortCutKey.Name = "ulShortCutKey";
            this.ulShortCutKey.Size = new System.Drawing.Size(122, 14);
            this.ulShortCutKey.TabIndex = 45;
            this.ulShortCutKey.Text = "Shortcut Key: Alt + O";
            // 
            // ubtnEdit
            // 
            this.ubtnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            appearance22.BackColor = System.Drawing.Color.Transparent;
            this.ubtnEdit.Appearance = appearance22;
            this.ubtnEdit.Location = new System.Drawing.Point(795, -1);
            this.ubtnEdit.Name = "ubtnEdit";
            this.ubtnEdit.Size = new System.Drawing.Size(76, 19);
            this.ubtnEdit.TabIndex = 0;
            this.ubtnEdit.Text = "Edit";
            this.ubtnEdit.Click += new System.EventHandler(this.ubtnEdit_Click);
            // 
            // AGGHINP
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.TextHAlignAsString = "Right";
            this.AGGHINP.Appearance = appearance24;
            this.AGGHINP.Location = new System.Drawing.Point(509, 26);
            this.AGGHINP.Name = "AGGHINP";
            this.AGGHINP.Size = new System.Drawing.Size(133, 14);
            this.AGGHINP.TabIndex = 40;
            this.AGGHINP.Visible = false;
            // 
            // ultraGroupBox1
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.DiagonalRight;
            this.ultraGroupBox1.Appearance = appearance2;
            this.ultraGroupBox1.Controls.Add(this.nonFlickerPanel2);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance3.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance3.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGroupBox1.HeaderAppearance = appearance3;
            this.ultraGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 137);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(880, 104);
            this.ultraGroupBox1.TabIndex = 4;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // nonFlickerPanel2
            // 
            this.nonFlickerPanel2.AutoScroll = true;
            this.nonFlickerPanel2.Controls.Add(this.AGGHMSDT);
            this.nonFlickerPanel2.Controls.Add(this.AGGHMTYP);
            this.nonFlickerPanel2.Controls.Add(this.ultraLabel26);
            this.nonFlickerPanel2.Controls.Add(this.AGGMGTYP);
            this.nonFlickerPanel2.Controls.Add(this.AGGMSTDT);
            this.nonFlickerPanel2.Controls.Add(this.ultraLabel24);
            this.nonFlickerPanel2.Controls.Add(this.ultraLabel13);
            this.nonFlickerPanel2.Controls.Add(this.AGGHMSTS);
            this.nonFlickerPanel2.Controls.Add(this.ultraLabel12);
            this.nonFlickerPanel2.Controls.Add(this.ultraLabel8);
            this.nonFlickerPanel2.Controls.Add(this.AGGMGSTS);
            this.nonFlickerPanel2.Controls.Add(this.ultraLabel11);
            this.nonFlickerPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nonFlickerPanel2.Location = new System.Drawing.Point(2, 0);
            this.nonFlickerPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.nonFlickerPanel2.Name = "nonFlickerPanel2";
            this.nonFlickerPanel2.Size = new System.Drawing.Size(876, 102);
            this.nonFlickerPanel2.TabIndex = 0;
            // 
            // AGGHMSDT
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            this.AGGHMSDT.Appearance = appearance26;
            this.AGGHMSDT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGHMSDT.Location = new System.Drawing.Point(153, 65);
            this.AGGHMSDT.Name = "AGGHMSDT";
            this.AGGHMSDT.Size = new System.Drawing.Size(93, 14);
            this.AGGHMSDT.TabIndex = 59;
            // 
            // AGGHMTYP
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            this.AGGHMTYP.Appearance = appearance27;
            this.AGGHMTYP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGHMTYP.Location = new System.Drawing.Point(510, 47);
            this.AGGHMTYP.Name = "AGGHMTYP";
            this.AGGHMTYP.Size = new System.Drawing.Size(207, 14);
            this.AGGHMTYP.TabIndex = 60;
            // 
            // ultraLabel26
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            appearance28.TextHAlignAsString = "Right";
            this.ultraLabel26.Appearance = appearance28;
            this.ultraLabel26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel26.Location = new System.Drawing.Point(70, 65);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(76, 14);
            this.ultraLabel26.TabIndex = 57;
            this.ultraLabel26.Text = "Last Update:";
            // 
            // AGGMGTYP
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            this.AGGMGTYP.Appearance = appearance29;
            this.AGGMGTYP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGMGTYP.Location = new System.Drawing.Point(510, 8);
            this.AGGMGTYP.Name = "AGGMGTYP";
            this.AGGMGTYP.Size = new System.Drawing.Size(222, 14);
            this.AGGMGTYP.TabIndex = 61;
            // 
            // AGGMSTDT
            // 
            appearance30.BackColor = System.Drawing.Color.Transparent;
            this.AGGMSTDT.Appearance = appearance30;
            this.AGGMSTDT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGMSTDT.Location = new System.Drawing.Point(153, 28);
            this.AGGMSTDT.Name = "AGGMSTDT";
            this.AGGMSTDT.Size = new System.Drawing.Size(157, 14);
            this.AGGMSTDT.TabIndex = 58;
            // 
            // ultraLabel24
            // 
            appearance31.BackColor = System.Drawing.Color.Transparent;
            appearance31.TextHAlignAsString = "Right";
            this.ultraLabel24.Appearance = appearance31;
            this.ultraLabel24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel24.Location = new System.Drawing.Point(70, 28);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(76, 14);
            this.ultraLabel24.TabIndex = 56;
            this.ultraLabel24.Text = "Last Update:";
            // 
            // ultraLabel13
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            appearance32.TextHAlignAsString = "Right";
            this.ultraLabel13.Appearance = appearance32;
            this.ultraLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel13.Location = new System.Drawing.Point(363, 47);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel13.TabIndex = 55;
            this.ultraLabel13.Text = "Homeless Type:";
            // 
            // AGGHMSTS
            // 
            appearance33.BackColor = System.Drawing.Color.Transparent;
            this.AGGHMSTS.Appearance = appearance33;
            this.AGGHMSTS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGHMSTS.Location = new System.Drawing.Point(153, 47);
            this.AGGHMSTS.Name = "AGGHMSTS";
            this.AGGHMSTS.Size = new System.Drawing.Size(93, 14);
            this.AGGHMSTS.TabIndex = 53;
            // 
            // ultraLabel12
            // 
            appearance34.BackColor = System.Drawing.Color.Transparent;
            appearance34.TextHAlignAsString = "Right";
            this.ultraLabel12.Appearance = appearance34;
            this.ultraLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel12.Location = new System.Drawing.Point(22, 47);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(125, 14);
            this.ultraLabel12.TabIndex = 51;
            this.ultraLabel12.Text = "Homeless:";
            // 
            // ultraLabel8
            // 
            appearance35.BackColor = System.Drawing.Color.Transparent;
            appearance35.TextHAlignAsString = "Right";
            this.ultraLabel8.Appearance = appearance35;
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(363, 8);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel8.TabIndex = 54;
            this.ultraLabel8.Text = "Migrant Worker Type:";
            // 
            // AGGMGSTS
            // 
            appearance36.BackColor = System.Drawing.Color.Transparent;
            this.AGGMGSTS.Appearance = appearance36;
            this.AGGMGSTS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGMGSTS.Location = new System.Drawing.Point(153, 8);
            this.AGGMGSTS.Name = "AGGMGSTS";
            this.AGGMGSTS.Size = new System.Drawing.Size(204, 14);
            this.AGGMGSTS.TabIndex = 52;
            // 
            // ultraLabel11
            // 
            appearance37.BackColor = System.Drawing.Color.Transparent;
            appearance37.TextHAlignAsString = "Right";
            this.ultraLabel11.Appearance = appearance37;
            this.ultraLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel11.Location = new System.Drawing.Point(6, 8);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel11.TabIndex = 50;
            this.ultraLabel11.Text = "Migrant Worker:";
            // 
            // ultraGroupBox2
            // 
            appearance38.BackColor = System.Drawing.Color.White;
            appearance38.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.DiagonalRight;
            this.ultraGroupBox2.Appearance = appearance38;
            this.ultraGroupBox2.Controls.Add(this.nonFlickerPanel3);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance39.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance39.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGroupBox2.HeaderAppearance = appearance39;
            this.ultraGroupBox2.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 241);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(880, 63);
            this.ultraGroupBox2.TabIndex = 5;
            this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // nonFlickerPanel3
            // 
            this.nonFlickerPanel3.AutoScroll = true;
            this.nonFlickerPanel3.Controls.Add(this.AGGPTEML);
            this.nonFlickerPanel3.Controls.Add(this.ultraLabel2);
            this.nonFlickerPanel3.Controls.Add(this.AGGINTW);
            this.nonFlickerPanel3.Controls.Add(this.AGGINTDT);
            this.nonFlickerPanel3.Controls.Add(this.ultraLabel7);
            this.nonFlickerPanel3.Controls.Add(this.ultraLabel9);
            this.nonFlickerPanel3.Controls.Add(this.ultraLabel17);
            this.nonFlickerPanel3.Controls.Add(this.AGGINTNT);
            this.nonFlickerPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nonFlickerPanel3.Location = new System.Drawing.Point(2, 0);
            this.nonFlickerPanel3.Margin = new System.Windows.Forms.Padding(2);
            this.nonFlickerPanel3.Name = "nonFlickerPanel3";
            this.nonFlickerPanel3.Size = new System.Drawing.Size(876, 61);
            this.nonFlickerPanel3.TabIndex = 0;
            // 
            // AGGPTEML
            // 
            appearance40.BackColor = System.Drawing.Color.Transparent;
            this.AGGPTEML.Appearance = appearance40;
            this.AGGPTEML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGPTEML.Location = new System.Drawing.Point(509, 25);
            this.AGGPTEML.Name = "AGGPTEML";
            this.AGGPTEML.Size = new System.Drawing.Size(335, 14);
            this.AGGPTEML.TabIndex = 58;
            // 
            // ultraLabel2
            // 
            appearance41.BackColor = System.Drawing.Color.Transparent;
            appearance41.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance41;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(410, 25);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(93, 14);
            this.ultraLabel2.TabIndex = 57;
            this.ultraLabel2.Text = "Email Address:";
            // 
            // AGGINTW
            // 
            appearance42.BackColor = System.Drawing.Color.Transparent;
            this.AGGINTW.Appearance = appearance42;
            this.AGGINTW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGINTW.Location = new System.Drawing.Point(509, 8);
            this.AGGINTW.Name = "AGGINTW";
            this.AGGINTW.Size = new System.Drawing.Size(245, 14);
            this.AGGINTW.TabIndex = 54;
            // 
            // AGGINTDT
            // 
            appearance43.BackColor = System.Drawing.Color.Transparent;
            this.AGGINTDT.Appearance = appearance43;
            this.AGGINTDT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGINTDT.Location = new System.Drawing.Point(152, 25);
            this.AGGINTDT.Name = "AGGINTDT";
            this.AGGINTDT.Size = new System.Drawing.Size(93, 14);
            this.AGGINTDT.TabIndex = 56;
            // 
            // ultraLabel7
            // 
            appearance44.BackColor = System.Drawing.Color.Transparent;
            appearance44.TextHAlignAsString = "Right";
            this.ultraLabel7.Appearance = appearance44;
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(70, 25);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(76, 14);
            this.ultraLabel7.TabIndex = 55;
            this.ultraLabel7.Text = "Last Update:";
            // 
            // ultraLabel9
            // 
            appearance45.BackColor = System.Drawing.Color.Transparent;
            appearance45.TextHAlignAsString = "Right";
            this.ultraLabel9.Appearance = appearance45;
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(410, 8);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(93, 14);
            this.ultraLabel9.TabIndex = 53;
            this.ultraLabel9.Text = "Where:";
            // 
            // ultraLabel17
            // 
            appearance46.BackColor = System.Drawing.Color.Transparent;
            appearance46.TextHAlignAsString = "Right";
            this.ultraLabel17.Appearance = appearance46;
            this.ultraLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel17.Location = new System.Drawing.Point(5, 8);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel17.TabIndex = 51;
            this.ultraLabel17.Text = "Internet Access:";
            // 
            // AGGINTNT
            // 
            appearance47.BackColor = System.Drawing.Color.Transparent;
            this.AGGINTNT.Appearance = appearance47;
            this.AGGINTNT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGINTNT.Location = new System.Drawing.Point(152, 9);
            this.AGGINTNT.Name = "AGGINTNT";
            this.AGGINTNT.Size = new System.Drawing.Size(157, 14);
            this.AGGINTNT.TabIndex = 52;
            // 
            // ultraGroupBox3
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.DiagonalRight;
            this.ultraGroupBox3.Appearance = appearance4;
            this.ultraGroupBox3.Controls.Add(this.nonFlickerPanel4);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel20);
            this.ultraGroupBox3.Controls.Add(this.AGGHINP);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance48.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance48.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGroupBox3.HeaderAppearance = appearance48;
            this.ultraGroupBox3.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 304);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(880, 44);
            this.ultraGroupBox3.TabIndex = 6;
            this.ultraGroupBox3.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // nonFlickerPanel4
            // 
            this.nonFlickerPanel4.AutoScroll = true;
            this.nonFlickerPanel4.Controls.Add(this.AGGTHINC);
            this.nonFlickerPanel4.Controls.Add(this.ultraLabel18);
            this.nonFlickerPanel4.Controls.Add(this.AGGTHNUM);
            this.nonFlickerPanel4.Controls.Add(this.ultraLabel15);
            this.nonFlickerPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nonFlickerPanel4.Location = new System.Drawing.Point(2, 0);
            this.nonFlickerPanel4.Margin = new System.Windows.Forms.Padding(2);
            this.nonFlickerPanel4.Name = "nonFlickerPanel4";
            this.nonFlickerPanel4.Size = new System.Drawing.Size(876, 42);
            this.nonFlickerPanel4.TabIndex = 43;
            // 
            // AGGTHINC
            // 
            appearance49.BackColor = System.Drawing.Color.Transparent;
            this.AGGTHINC.Appearance = appearance49;
            this.AGGTHINC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGTHINC.Location = new System.Drawing.Point(508, 11);
            this.AGGTHINC.Name = "AGGTHINC";
            this.AGGTHINC.Size = new System.Drawing.Size(245, 14);
            this.AGGTHINC.TabIndex = 45;
            // 
            // ultraLabel18
            // 
            appearance50.BackColor = System.Drawing.Color.Transparent;
            appearance50.TextHAlignAsString = "Right";
            this.ultraLabel18.Appearance = appearance50;
            this.ultraLabel18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel18.Location = new System.Drawing.Point(362, 11);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel18.TabIndex = 44;
            this.ultraLabel18.Text = "Total Household Income:";
            // 
            // AGGTHNUM
            // 
            appearance51.BackColor = System.Drawing.Color.Transparent;
            this.AGGTHNUM.Appearance = appearance51;
            this.AGGTHNUM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGGTHNUM.Location = new System.Drawing.Point(152, 11);
            this.AGGTHNUM.Name = "AGGTHNUM";
            this.AGGTHNUM.Size = new System.Drawing.Size(83, 14);
            this.AGGTHNUM.TabIndex = 43;
            // 
            // ultraLabel15
            // 
            appearance52.BackColor = System.Drawing.Color.Transparent;
            appearance52.TextHAlignAsString = "Right";
            this.ultraLabel15.Appearance = appearance52;
            this.ultraLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel15.Location = new System.Drawing.Point(21, 11);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(124, 14);
            this.ultraLabel15.TabIndex = 42;
            this.ultraLabel15.Text = "Number in Household:";
            // 
            // ultraLabel20
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            appearance23.TextHAlignAsString = "Right";
            this.ultraLabel20.Appearance = appearance23;
            this.ultraLabel20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel20.Location = new System.Drawing.Point(362, 26);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(141, 14);
            this.ultraLabel20.TabIndex = 42;
            this.ultraLabel20.Text = "Income Period:";
            this.ultraLabel20.Visible = false;
            // 
            // DOtherPatientData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox3);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ugbFamilyDetail);
            this.Name = "DOtherPatientData";
            this.Size = new System.Drawing.Size(880, 351);
            this.Resize += new System.EventHandler(this.OtherPatientData_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ugbFamilyDetail)).EndInit();
            this.ugbFamilyDetail.ResumeLayout(false);
            this.nonFlickerPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.nonFlickerPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.nonFlickerPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.nonFlickerPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion InitializeComponent
        #endregion System Generated
    }
}

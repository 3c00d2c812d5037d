using System;
using System.Data;
using System.Windows.Forms;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// Patient search for the insurance forms: the patient search dialog in single-select mode,
    /// giving the DFN and the name of the patient chosen.
    /// </summary>
    public class DPrivateInsurancePatientScan : DSelectPatient
    {
        private int m_iNameDFN = 0;
        private string m_strPatientName = string.Empty;

        public DPrivateInsurancePatientScan()
            : base(true)
        {
        }

        /// <summary>The DFN of the patient chosen; 0 when none.</summary>
        public int DFN
        {
            get { return (DFNs.Count > 0 ? Convert.ToInt32(DFNs[0]) : 0); }
        }

        /// <summary>The name (LAST,FIRST) of the patient chosen, read from the server once.</summary>
        public string PatientName
        {
            get
            {
                if (DFN != 0 && DFN != m_iNameDFN)
                {
                    DataTable dt = PatientRegDocumentManager.Current.RPMSDataTable("AGG BUILD WINDOW DISPLAY^Personal Detail^" + DFN.ToString(), "PatientScanName");
                    m_strPatientName = (dt.Rows.Count > 0 ? iCareUtilities.RowToValStr(dt.Rows[0], "PTNAME") : string.Empty);
                    m_iNameDFN = DFN;
                }
                return (DFN == 0 ? string.Empty : m_strPatientName);
            }
        }
    }
}

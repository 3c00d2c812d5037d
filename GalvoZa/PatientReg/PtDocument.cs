/*
 * Holds one patient's demographic fields and fills them from two server lookups keyed by the
 * patient number. Load sends a caret-separated request for personal details and copies the first
 * returned row into name, age, birth date, gender and HRN. It then requests death information and
 * sets DOD only when that request returns a row. The string overload parses its argument and calls
 * the integer overload. Birth, death and removal dates stay at 1 January of year 1 until set.
 */
using System;
using System.Data;

namespace GalvoZa.PatientReg
{
	/// <summary>
	/// Holds the properties of a patient and loads them from the server.
	/// </summary>
	public class PtDocument
	{
		private int m_iDFN = 0;
		private string m_strStatusFlag;
		private int  m_iRemovedBy;
		private DateTime m_DTRemoved = new DateTime(1, 1, 1);
		private int m_iAddedBy;
		private DateTime m_DTAdded;
		private DateTime m_DTInitialLoad;
		private string m_strPatientName;
		private DateTime m_DTBirth = new DateTime(1, 1, 1);
		private DateTime m_DTDeath = new DateTime(1, 1, 1);
		private string m_strHRN;
		private string m_strGender;
		private string m_strAge;
		private string m_strDPCP;
		private string m_strCommunity;

		public PtDocument(int iDFN)
		{
			DFN = iDFN;
		}

		public override string ToString() 
		{
			// Unset name and HRN are null and concatenate as empty, so a fresh object gives "-".
			return HRN + "-" + PatientName;
		}



		public int DFN
		{
			get {return m_iDFN;}
			set { m_iDFN = value; }
		}

		public string StatusFlag
		{
			get {return m_strStatusFlag;}
			set { m_strStatusFlag = value; }
		}

		public int RemovedBy
		{
			get {return m_iRemovedBy;}
			set { m_iRemovedBy = value; }
		}

		public DateTime DTRemoved
		{
			get {return m_DTRemoved;}
			set { m_DTRemoved = value; }
		}

		public int AddedBy
		{
			get {return m_iAddedBy;}
			set { m_iAddedBy = value; }
		}
	
		public DateTime DTAdded
		{
			get {return m_DTAdded;}
			set { m_DTAdded = value; }
		}

		public DateTime DTInitialLoad
		
		{
			get {return m_DTInitialLoad;}
			set { m_DTInitialLoad = value; }
		}

		public string PatientName
		{
			get {return m_strPatientName;}
			set { m_strPatientName = value; }
		}

		public DateTime DOB
		{
			get {return m_DTBirth;}
			set { m_DTBirth = value; }
		}

		public DateTime DOD
		{
			get {return m_DTDeath;}
			set { m_DTDeath = value; }
		}

		public string HRN
		{
			get {return m_strHRN;}
			set { m_strHRN = value; }
		}

		public string Gender
		{
			get {return m_strGender;}
			set { m_strGender = value; }
		}

		public string Age
		{
			get {return m_strAge;}
			set { m_strAge = value; }
		}

		public string DPCP
		{
			get {return m_strDPCP;}
			set { m_strDPCP = value; }
		}

		public string CommunityName
		{
			get {return m_strCommunity;}
			set { m_strCommunity = value; }
		}


		public void Load (int intDFN)
		{
			string strLookUp = "OBVIVIA BUILD WINDOW DISPLAY^Personal Detail^" + intDFN.ToString();
			DataTable dtPD = PatientRegDocumentManager.Current.RPMSDataTable(strLookUp, "Patient");

			// The personal-detail table must have at least one row; an empty table makes Rows[0]
			// throw.
			DataRow drPty = dtPD.Rows[0];
			PatientName = iCareUtilities.RowToValStr(drPty, "PTNAME");
			// DFN is replaced by the loaded number, whatever the constructor received.
			DFN = intDFN;
			Age = iCareUtilities.RowToValStr(drPty, "AGGAGE");
			DOB	= iCareUtilities.RowToValDT(drPty, "AGGPTDOB");
			string strGender = iCareUtilities.RowToValStr(drPty, "AGGPTSEX");
			string[] strSplit;
			// Only the text before the first (char)28 is kept: "F" + (char)28 + "x" gives "F", and
			// a value without that character is kept whole.
			strSplit = strGender.Split(new Char[] {(Char)28});
			Gender = strSplit[0];
			HRN	= iCareUtilities.RowToValStr(drPty, "AGGPTHRN");

			string strDeath = "OBVIVIA BUILD WINDOW DISPLAY^Death Info^" + intDFN.ToString();
			DataTable dtDoD = PatientRegDocumentManager.Current.RPMSDataTable(strDeath, "DoD");
			// With no death row, DOD keeps its earlier value, which is year 1 on a fresh object.
			if(dtDoD.Rows.Count > 0)
			{
				DataRow drDoD = dtDoD.Rows[0];
				DateTime dtDeath = iCareUtilities.RowToValDT(drDoD, "AGGPTDOD");
				dtPD.Dispose();
				DOD = dtDeath;
				dtPD.Dispose();
			
			}


		}

		public void Load(string strDFN)
		{
			int iDFN;

			// If parsing fails, iDFN stays 0, so a non-numeric string loads patient number 0.
			int.TryParse(strDFN, out iDFN);
			Load(iDFN);
		}
	}
}

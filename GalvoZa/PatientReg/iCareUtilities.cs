using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// Shared helpers of the program: reading values from data rows and grid rows, the display
    /// formats, the cached global tables of the server, the session log, the signed-in user's
    /// security keys, the sensitive-record warning, grid set-up and the help menu items.
    /// </summary>
    public static class iCareUtilities
    {
        /// <summary>Piece separator of server commands and parameter lists.</summary>
        public const char RPMSDelimiter = '^';

        /// <summary>
        /// Stands for a line feed inside text sent to the server, where a line feed would end the
        /// command.
        /// </summary>
        public const char LinefeedCharacter = '\x1E';

        // Separates the internal and the external part of a coded value ("IEN<FS>NAME"), and the
        // NAME=value pairs of a parameter string.
        private const char FS = '\x1C';
        // Separates the items of a multiple value inside one NAME=value pair.
        private const char GS = '\x1D';

        // Help files looked for in the program's folder.
        private const string ICareHelpFile = "iCare_Population_Management_GUI.chm";

        private static readonly object m_LogLock = new object();

        #region Row and cell values

        /// <summary>The column's value as text; "" when the column is missing or the value is null.</summary>
        public static string RowToValStr(DataRow dr, string strColumn)
        {
            return ToStr(RowValue(dr, strColumn));
        }

        /// <summary>The column's value as a whole number; 0 when missing, null or not a number.</summary>
        public static int RowToValInt(DataRow dr, string strColumn)
        {
            return ToInt(RowValue(dr, strColumn));
        }

        /// <summary>The column's value as a date; DateTime.MinValue when missing, null or not a date.</summary>
        public static DateTime RowToValDT(DataRow dr, string strColumn)
        {
            return ToDT(RowValue(dr, strColumn));
        }

        /// <summary>The cell's value as text; "" when the grid has no such column or the value is null.</summary>
        public static string UGCToStr(UltraGridRow ugr, string strColumn)
        {
            return ToStr(CellValue(ugr, strColumn));
        }

        /// <summary>The cell's value as a whole number; 0 when missing, null or not a number.</summary>
        public static int UGCToInt(UltraGridRow ugr, string strColumn)
        {
            return ToInt(CellValue(ugr, strColumn));
        }

        /// <summary>The cell's value as a date; DateTime.MinValue when missing, null or not a date.</summary>
        public static DateTime UGCToDT(UltraGridRow ugr, string strColumn)
        {
            return ToDT(CellValue(ugr, strColumn));
        }

        private static object RowValue(DataRow dr, string strColumn)
        {
            if (dr == null || strColumn == null || !dr.Table.Columns.Contains(strColumn))
                return null;
            // The current values of a deleted row cannot be read; its original values can.
            if (dr.RowState == DataRowState.Deleted)
                return dr[strColumn, DataRowVersion.Original];
            return dr[strColumn];
        }

        private static object CellValue(UltraGridRow ugr, string strColumn)
        {
            if (ugr == null || strColumn == null || !ugr.Band.Columns.Exists(strColumn))
                return null;
            return ugr.Cells[strColumn].Value;
        }

        private static string ToStr(object o)
        {
            if (o == null || o is DBNull)
                return "";
            return o.ToString();
        }

        private static int ToInt(object o)
        {
            if (o == null || o is DBNull)
                return 0;
            if (o is int)
                return (int)o;
            if (!(o is string) && o is IConvertible)
                return Convert.ToInt32(o, CultureInfo.InvariantCulture);
            int i;
            if (int.TryParse(o.ToString().Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
                return i;
            return 0;
        }

        private static DateTime ToDT(object o)
        {
            if (o == null || o is DBNull)
                return DateTime.MinValue;
            if (o is DateTime)
                return (DateTime)o;
            string s = o.ToString().Trim();
            DateTime dt;
            if (DateTime.TryParseExact(s, new string[] { DateDispFormat(), DateTimeDispFormat() }, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out dt)
                || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out dt))
                return dt;
            return DateTime.MinValue;
        }

        /// <summary>True when the text is a number (the same rule as Double.Parse).</summary>
        public static bool IsNumeric(string strValue)
        {
            double d;
            return double.TryParse(strValue, out d);
        }

        /// <summary>The NAME=value pairs of a server parameter string ("PROV=1&lt;FS&gt;VISITS=2").</summary>
        public static string[] ParseRPCstring(string strParams)
        {
            return (strParams ?? "").Split(FS);
        }

        /// <summary>The items of a multiple value ("5&lt;GS&gt;9").</summary>
        public static string[] ParseRPCmultiple(string strValue)
        {
            return (strValue ?? "").Split(GS);
        }

        #endregion

        #region Formats and dates

        /// <summary>Date format of the program's screens and of the dates it sends to the server.</summary>
        public static string DateDispFormat()
        {
            return "MMM dd, yyyy";
        }

        /// <summary>Date and time format of the program's screens and of the date-times it sends.</summary>
        public static string DateTimeDispFormat()
        {
            return "MMM dd, yyyy HH:mm";
        }

        /// <summary>Format of counts shown to the user.</summary>
        public static string IntegerDispFormat()
        {
            return "#,##0";
        }

        /// <summary>
        /// Today at noon. The server stand-in runs in this process, on this machine's clock, so
        /// its date is the local date.
        /// </summary>
        public static DateTime GetServerDateNoon()
        {
            return DateTime.Today.AddHours(12);
        }

        #endregion

        #region Server tables

        /// <summary>
        /// A global table of the server ("Version Info", "AG Version Info", "Users", ...), named
        /// after it. It is fetched once per sign-in and kept in the document manager's
        /// GlobalDataSet; bRefresh fetches it again. Callers that change it work on a Copy().
        /// </summary>
        public static DataTable RPMSGetGlobalTable(string strTableName, bool bRefresh)
        {
            PatientRegDocumentManager docMgr = PatientRegDocumentManager.Current;
            if (bRefresh && docMgr.GlobalDataSet.Tables.Contains(strTableName))
                docMgr.GlobalDataSet.Tables.Remove(strTableName);

            DataTable dt = docMgr.RPMSDataTable("AGG GET GLOBAL TABLE^" + strTableName, strTableName, true);
            // Rows are looked up by IEN (Rows.Find), so an IEN column is the key.
            if (dt.PrimaryKey.Length == 0 && dt.Columns.Contains("IEN"))
                dt.PrimaryKey = new DataColumn[] { dt.Columns["IEN"] };
            return dt;
        }

        #endregion

        #region Session log

        /// <summary>Adds a time-stamped line to the session log (PatientRegDocumentManager.DebugLogText).</summary>
        public static void UpdateDebugLogText(string strText)
        {
            PatientRegDocumentManager docMgr = PatientRegDocumentManager.Current;
            if (docMgr == null)
                return;
            lock (m_LogLock)
            {
                docMgr.DebugLogText = docMgr.DebugLogText + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)
                    + "  " + strText + Environment.NewLine;
            }
        }

        /// <summary>Shows the session log in a text window.</summary>
        public static void DisplayDebugLogText()
        {
            PatientRegDocumentManager docMgr = PatientRegDocumentManager.Current;
            string strLog = docMgr == null ? "" : docMgr.DebugLogText;
            using (DTextView dtv = new DTextView("RPMS Patient Registration - Patient Registration Application Log", strLog, false))
            {
                dtv.ShowDialog();
            }
        }

        #endregion

        #region Security keys and sensitive records

        /// <summary>True when the signed-in user holds the package manager key (BQIZMGR).</summary>
        public static bool CurrentUserHasPackageManagerKey()
        {
            return CurrentUserHasKey("BQIZMGR");
        }

        /// <summary>True when the signed-in user holds the key that shows full SSNs (AGGZSSN).</summary>
        public static bool CurrentUserHasSSNView()
        {
            return CurrentUserHasKey("AGGZSSN");
        }

        /// <summary>
        /// Asks the server for the user's roles (one row, a Y column per security key) each time,
        /// so a key given or taken in User Access counts at once.
        /// </summary>
        private static bool CurrentUserHasKey(string strKey)
        {
            PatientRegDocumentManager docMgr = PatientRegDocumentManager.Current;
            DataTable dt = docMgr.RPMSDataTable("BQI GET USER ROLES^" + docMgr.RemoteSession.User.Duz, "UserKeys");
            return dt.Rows.Count > 0 && RowToValStr(dt.Rows[0], strKey) == "Y";
        }

        /// <summary>
        /// Warns before a sensitive (restricted) record opens. Returns true when the record is not
        /// sensitive or the user chooses to go on. The name and HRN, when given, head the warning.
        /// </summary>
        public static bool SensitivePatientCheck(int intDFN, string strPatientName, string strHRN)
        {
            DataTable dt = PatientRegDocumentManager.Current.RPMSDataTable("AGG BUILD WINDOW DISPLAY^Documents^" + intDFN.ToString(), "SensitiveCheck");
            if (dt.Rows.Count == 0)
                return true;
            // AGGPTRSI is "Y<FS>RESTRICTED" for a restricted record.
            if (RowToValStr(dt.Rows[0], "AGGPTRSI").Split(FS)[0] != "Y")
                return true;

            string strWho = (strPatientName + " " + strHRN).Trim();
            string strMsg = "***WARNING***  RESTRICTED RECORD\n\n"
                + (strWho.Length > 0 ? strWho + "\n\n" : "")
                + "This patient is defined a sensitive patient in the RPMS sensitive patient module.\n\n"
                + "Do you want to continue processing this patient record?";
            bool bGoOn = MessageBox.Show(strMsg, "RPMS Patient Registration - Sensitive Patient", MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            UpdateDebugLogText("Sensitive record warning for DFN " + intDFN.ToString() + ": " + (bGoOn ? "continued" : "declined"));
            return bGoOn;
        }

        #endregion

        #region Grids

        /// <summary>Shows the grid's date and date-time columns in the program's formats.</summary>
        public static void SetUGDisplayFormats(UltraGrid ugd)
        {
            foreach (UltraGridBand band in ugd.DisplayLayout.Bands)
            {
                foreach (UltraGridColumn ugc in band.Columns)
                {
                    if (ugc.DataType == typeof(DateTime))
                        ugc.Format = ugc.Key.Contains("DATETIME") ? DateTimeDispFormat() : DateDispFormat();
                }
            }
        }

        /// <summary>Selected rows show in the highlight colours while the grid has the focus.</summary>
        public static void ugd_Enter_Common(UltraGrid ugd)
        {
            ugd.DisplayLayout.Override.SelectedRowAppearance.BackColor = SystemColors.Highlight;
            ugd.DisplayLayout.Override.SelectedRowAppearance.ForeColor = SystemColors.HighlightText;
        }

        /// <summary>Selected rows show in muted colours once the grid has lost the focus.</summary>
        public static void ugd_Leave_Common(UltraGrid ugd)
        {
            ugd.DisplayLayout.Override.SelectedRowAppearance.BackColor = SystemColors.InactiveCaption;
            ugd.DisplayLayout.Override.SelectedRowAppearance.ForeColor = SystemColors.InactiveCaptionText;
        }

        /// <summary>The height that shows the header and every visible row of the grid.</summary>
        public static int CalcTotalGridDisplayHeight(UltraGrid ugd)
        {
            int iRowHeight = ugd.Font.Height + 7;
            return iRowHeight * (ugd.Rows.VisibleRowCount + 1) + 2;
        }

        /// <summary>
        /// Table-lookup columns (lists and lookups) of a multiple-item grid: the loaded values come as
        /// "IEN&lt;FS&gt;NAME"; each pair goes into the column's value list and the row keeps the IEN.
        /// </summary>
        public static void ConvertLookupColumns(UltraGrid ugd, DataTable dtSubDef)
        {
            foreach (DataRow drSubDef in dtSubDef.Rows)
            {
                string strCode = RowToValStr(drSubDef, "CODE");
                if (RowToValStr(drSubDef, "CODE_TYPE") != "T" || !ugd.Rows.Band.Columns.Exists(strCode))
                    continue;

                UltraGridColumn ugc = ugd.Rows.Band.Columns[strCode];
                ValueList vl = ugc.ValueList as ValueList;
                if (vl == null)
                {
                    vl = new ValueList();
                    ugc.ValueList = vl;
                }
                foreach (UltraGridRow ugr in ugd.Rows)
                {
                    string[] strParts = UGCToStr(ugr, strCode).Split(FS);
                    if (strParts.Length < 2)
                        continue;
                    if (vl.FindByDataValue(strParts[0]) == null)
                        vl.ValueListItems.Add(strParts[0], strParts[1]);
                    SetListValue(ugr, strCode, strParts[0]);
                }
            }
        }

        /// <summary>
        /// Turns the column's "internal&lt;FS&gt;external" cell values into a drop-down (an
        /// UltraDropDown over a DataView of VALUE and DISPLAY) so the rows keep the internal value
        /// and show the external one. A second call adds the values of new rows to the same list.
        /// </summary>
        public static void ConvertCellValuestoColValueListItems(UltraGridColumn ugc)
        {
            UltraDropDown udd = ugc.ValueList as UltraDropDown;
            DataView dv = udd == null ? null : udd.DataSource as DataView;
            if (dv == null)
            {
                DataTable dtItems = new DataTable(ugc.Key);
                dtItems.Columns.Add("VALUE", typeof(string));
                dtItems.Columns.Add("DISPLAY", typeof(string));
                dv = new DataView(dtItems, "", "DISPLAY", DataViewRowState.CurrentRows);
                udd = new UltraDropDown();
                udd.ValueMember = "VALUE";
                udd.DisplayMember = "DISPLAY";
                udd.DataSource = dv;
            }

            foreach (UltraGridRow ugr in ugc.Band.Layout.Grid.Rows)
            {
                string strValue = UGCToStr(ugr, ugc.Key);
                if (strValue.Length == 0)
                    continue;
                string[] strParts = strValue.Split(FS);
                if (dv.Table.Select("VALUE = '" + strParts[0].Replace("'", "''") + "'").Length == 0)
                    dv.Table.Rows.Add(strParts[0], strParts.Length > 1 ? strParts[1] : strParts[0]);
                if (strParts.Length > 1)
                    SetListValue(ugr, ugc.Key, strParts[0]);
            }
            ugc.ValueList = udd;
        }

        // Writes the value into the bound row itself, so no grid edit events are raised.
        private static void SetListValue(UltraGridRow ugr, string strColumn, string strValue)
        {
            DataRowView drv = ugr.ListObject as DataRowView;
            if (drv != null)
                drv.Row[strColumn] = strValue;
            else
                ugr.Cells[strColumn].Value = strValue;
        }

        /// <summary>Shows how many rows the grid shows, and of how many, in the status bar.</summary>
        public static void UpdateStatusBarRowCounts(UltraGrid ugd, UltraStatusBar usts)
        {
            int iShown = ugd.Rows.VisibleRowCount;
            int iTotal = ugd.Rows.Count;
            usts.Text = "Rows: " + iShown.ToString(IntegerDispFormat())
                + (iShown != iTotal ? " of " + iTotal.ToString(IntegerDispFormat()) : "");
        }

        #endregion

        #region Help

        public static void DisplayGPRAHelp()
        {
            ShowHelpFile(ICareHelpFile, "National Measures Glossary");
        }

        public static void DisplayDxTagHelp()
        {
            ShowHelpFile(ICareHelpFile, "Diagnostic Tag Glossary");
        }

        public static void DisplayRemindersHelp()
        {
            ShowHelpFile(ICareHelpFile, "Reminders Glossary");
        }

        public static void DisplayMyMeasuresHelp()
        {
            ShowHelpFile(ICareHelpFile, "My Measures Glossary");
        }

        /// <summary>Opens the help file at the keyword, or says that the file is not installed.</summary>
        private static void ShowHelpFile(string strFile, string strKeyword)
        {
            string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strFile);
            if (File.Exists(strPath))
                Help.ShowHelp(Form.ActiveForm, strPath, HelpNavigator.KeywordIndex, strKeyword);
            else
                MessageBox.Show("The help file " + strFile + " is not installed in " + AppDomain.CurrentDomain.BaseDirectory + ".",
                    "RPMS Patient Registration - " + strKeyword, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion
    }
}

using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace GalvoZa.PatientReg{

public sealed class ultraGridUtilities{
	public static string UGCToStr(Infragistics.Win.UltraWinGrid.UltraGridRow row, string strColumnName){
		// Any exception, including a null row or a null cell value, is swallowed and yields empty
		// text, so callers cannot tell missing data from errors.
		try{
			//==== try...catch... catches cases where no values are in a particular column
			object Value;
			//Check to see if passed column exists, if so pass off to get cell value or pass off exception
			if (row.Band.Columns.Exists(strColumnName)) Value = row.GetCellValue(row.Band.Columns[strColumnName]);
			else {
				// An unknown column shows a message box to the user on every call, so calling this
				// in a loop over rows can raise many dialogs.
				MessageBox.Show("Invalid Column Name Referenced: " + strColumnName);
				return string.Empty;
			}

			//Check to see if this object is the base DBNull value, if so, return and empty string
			if (Value.GetType() == typeof(System.DBNull)) return string.Empty;

			//Else, convert object to string using toString() method
			string strTemp = Value.ToString();

			//Check to see if the string returned was NULL, since Value is a refenence to a class and not
			//	a struct, this value could be null.
			return (strTemp == null ? string.Empty : strTemp);

		}
		//Catch the exception and RETURN an empty string since a error occured when getting specified cell value.
		catch {	return string.Empty; }
	}

	//Date format string values for display, and for excel printing

	//Short date format time
	public static string DateDispFormat(){return "MMM dd, yyyy";}
	//Long date and time format
	public static string DateTimeDispFormat(){return "MMM dd, yyyy hh:mm tt";}

	//Short date format
	public static string DateDispFormatExcel(){return "MMM dd, yyyy";}
	//Long date and Time format
	public static string DateTimeDispFormatExcel(){return "MMM dd, yyyy hh:mm AM/PM";}

	//Method to return header labels for columns whose display
	//	is to be blank, such as when flag is displayed as an image, but checkbox would be 'defined'.
	public static string MapBlankColHdr(string strColKey){
		// The match is case-sensitive and exact; any key not listed comes back unchanged as its
		// own header label.
		switch (strColKey){
			case "FLAG_INDICATOR": return "Flag Ind.";
			// Both flag columns share the same label, so two such columns in one grid will show
			// identical headers.
			case "FLAGS": return "Flag Ind.";
			case "MANUAL_FLAG": return "Manually Added";
			case "SHARE_ACCESS": return "Share Indicator";
			case "STATUS": return "Status";
			default: return strColKey;
		}
	}


}
}

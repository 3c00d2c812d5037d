using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using GalvoZa.PatientReg;
using System.Data.SqlClient;


namespace GalvoZa.PatientReg
{
    public partial class DPatientRegDocuments : System.Windows.Forms.UserControl
    {
      
    }
}

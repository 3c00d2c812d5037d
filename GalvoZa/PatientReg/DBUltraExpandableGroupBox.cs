using System.Windows.Forms;

namespace GalvoZa.PatientReg
{
    /// <summary>
    /// A double-buffered expandable group box: DGenEdit puts each group of generated fields in
    /// one, and knows its own boxes by this exact type.
    /// </summary>
    public class DBUltraExpandableGroupBox : Infragistics.Win.Misc.UltraExpandableGroupBox
    {
        public DBUltraExpandableGroupBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();
        }
    }
}

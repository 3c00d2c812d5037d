using System.Windows.Forms;

namespace TelleRix
{
    /// <summary>
    /// An expandable group box that paints double-buffered, so it does not flicker while its
    /// contents are rebuilt or resized.
    /// </summary>
    public class NonFlickerUltraExpandableGroupBox : Infragistics.Win.Misc.UltraExpandableGroupBox
    {
        public NonFlickerUltraExpandableGroupBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();
        }
    }
}

using System.Windows.Forms;

namespace TelleRix
{
    /// <summary>
    /// A group box that paints double-buffered, so it does not flicker while its contents are
    /// rebuilt or resized.
    /// </summary>
    public class NonFlickerUltraGroupBox : Infragistics.Win.Misc.UltraGroupBox
    {
        public NonFlickerUltraGroupBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();
        }
    }
}

using System.Windows.Forms;

namespace TelleRix
{
    /// <summary>
    /// A panel that paints double-buffered, so it does not flicker while its contents are rebuilt
    /// or resized.
    /// </summary>
    public class NonFlickerUltraPanel : Infragistics.Win.Misc.UltraPanel
    {
        public NonFlickerUltraPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();
        }
    }
}

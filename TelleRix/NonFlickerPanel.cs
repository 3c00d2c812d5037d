using System.Windows.Forms;

namespace TelleRix
{
    /// <summary>
    /// A panel that paints double-buffered, so it does not flicker while its contents are rebuilt
    /// or resized.
    /// </summary>
    public class NonFlickerPanel : System.Windows.Forms.Panel
    {
        public NonFlickerPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();
        }

        // Mono sizes an AutoScroll panel's scroll range before it docks the children, from where
        // they stood before: a second pass measures them where the first one put them.
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (AutoScroll) base.OnLayout(levent);
        }
    }
}

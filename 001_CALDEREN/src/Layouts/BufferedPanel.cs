/*
 * Panel that paints itself through an off-screen buffer and repaints fully on every resize, so
 * redrawing its contents does not flicker.
 */
using System.Windows.Forms;

namespace CALDEREN.Layouts
{
    public class BufferedPanel : Panel
    {
        public BufferedPanel() : base()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }
    }
}

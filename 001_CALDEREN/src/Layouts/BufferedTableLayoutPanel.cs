/*
 * Table layout panel with the same double-buffered, user-painted styles as the buffered panel,
 * plus a component container that is released with it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CALDEREN.Layouts
{
    public class BufferedTableLayoutPanel : TableLayoutPanel
    {
        private IContainer components = null;

        public BufferedTableLayoutPanel() : base()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }

        /// <summary>
        /// The container is disposed only on an explicit dispose and only if it exists; the base
        /// panel is released in either case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}

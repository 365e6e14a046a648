using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CALDEREN.Layouts
{
    /// <summary>
    /// Status LED with label control
    /// </summary>
    public class StatusLedWithLabel : Control
    {
        #region " Class state event "

        /// <summary>
        /// State event argument item class
        /// </summary>
        public class StateItem
        {

            /// <summary>
            /// Color to display if the state is current
            /// </summary>
            public Color stColor = Color.FromArgb(32, 32, 32);

            /// <summary>
            /// Text label to be shown next to the led
            /// </summary>
            public string stLabel = string.Empty;

            /// <summary>
            /// Value to trigger the state
            /// </summary>
            public int stValue = 0;

            /// <summary>
            /// Initialize the object
            /// </summary>
            /// <param name="_color">State color</param>
            /// <param name="_label">State label</param>
            /// <param name="_value">State value</param>
            public StateItem(Color _color, string _label, int _value)
            {
                stColor = _color;
                stLabel = _label;
                stValue = _value;
            }

        }

        #endregion

        #region " Fields "

        // Display parameters
        private int BorderWidth = 3;

        // State list
        private List<StateItem> listOfStates = new List<StateItem>();

        // Status value
        private int _statusValue = 0;

        #endregion

        #region " Properties "

        public void SetListOfStates(List<StateItem> _listOfStates)
        {
            listOfStates.Clear();
            // The list is copied item by item, so later changes to the caller's list are not seen.
            // If several states share a value, Find picks the first one.
            foreach (StateItem _statItem in _listOfStates)
            {
                listOfStates.Add(_statItem);
            }

            // Update the display
            Invalidate();
        }

        /// <summary>
        /// Gets or sets the current displayed state
        /// </summary>
        public int Value
        {
            get
            {
                return _statusValue;
            }

            // Any value is accepted. If no state matches it, only the background is painted.
            set
            {
                // Set the value
                _statusValue = value;

                // Update the display
                Invalidate();
            }
        }

        #endregion

        #region " Constructor "

        /// <summary>
        /// Initialize the instance of the object
        /// </summary>
        public StatusLedWithLabel()
        {
            // User control renderer
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;

            // Default size
            Size = new Size(100, 30);

            Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular);

            BackColor = Color.FromArgb(32, 32, 32);
        }

        #endregion

        #region " Internal methods "

        /// <summary>
        /// Draw the control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Pass the event to the base
            base.OnPaint(e);

            Graphics drawObj = e.Graphics;
            drawObj.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // Clear the control
            drawObj.Clear(Parent.BackColor);

            // Only if there is some state
            if (listOfStates.Count > 0)
            {
                // Display area
                Rectangle primaryRect = new Rectangle(0, 0, Width - 1, Height - 1);

                // Draw the outside area
                using (var _brush = new SolidBrush(BackColor)) drawObj.FillRectangle(_brush, primaryRect);

                // Find the corresponding state
                StateItem foundItem = listOfStates.Find(f => f.stValue == _statusValue);

                if (foundItem != null)
                {
                    Rectangle workingRect = primaryRect;
                    workingRect.Inflate(-1, -1);

                    // Resetting the location to the top-left corner means the inflate above trims
                    // only the right and bottom edges.
                    workingRect.Location = new Point(primaryRect.X, primaryRect.Y);

                    // The LED is a square as tall as the working area, so the ellipse drawn in it
                    // is a circle.
                    Rectangle ledRect = new Rectangle(workingRect.X, workingRect.Y, workingRect.Height, workingRect.Height);
                    ledRect.Location = new Point(workingRect.X, workingRect.Y);

                    // Width of the LED rendering plus padding
                    float heightAndPadding = ledRect.Width + ledRect.Width * 0.3f;

                    // If the box is too narrow for the LED plus its padding, nothing after the
                    // background is drawn. For the default 100x30 size, the working area is 97x27,
                    // so the LED is 27 wide, the padding total is 35.1, and 61 pixels are left for
                    // the label.
                    if (workingRect.Width - heightAndPadding < 0)
                        return;

                    Rectangle labelRect = new Rectangle((int)(workingRect.X + heightAndPadding), workingRect.Y, (int)(workingRect.Width - heightAndPadding), workingRect.Height);
                    labelRect.Location = new Point((int)(workingRect.X + heightAndPadding), workingRect.Y);

                    // Shrink the working area
                    workingRect.Inflate(-3, -3);

                    // High light shadow
                    Color inversedColor = Color.FromArgb(BackColor.ToArgb() ^ 0xffffff);
                    // Alpha 70 over the inverted background colour gives a faint halo in the full
                    // LED square.
                    using (var _brush = new SolidBrush(Color.FromArgb(70, inversedColor))) drawObj.FillEllipse(_brush, ledRect);

                    // LED display rendering
                    ledRect.Inflate(-1 * BorderWidth, -1 * BorderWidth);
                    // The coloured LED is shrunk by BorderWidth on each side, so the halo shows as
                    // a ring around it (27 becomes 21).
                    using (var _brush = new SolidBrush(foundItem.stColor)) drawObj.FillEllipse(_brush, ledRect);

                    // Draw the label
                    StringFormat StrFormat = new StringFormat();
                    StrFormat.Alignment = StringAlignment.Near;
                    StrFormat.LineAlignment = StringAlignment.Center;
                    // The label is left-aligned, centred vertically, and kept inside the space to
                    // the right of the LED.
                    using (var _brush = new SolidBrush(ForeColor)) drawObj.DrawString(foundItem.stLabel, Font, _brush, labelRect, StrFormat);
                }
            }

        }

        #endregion
    }
}

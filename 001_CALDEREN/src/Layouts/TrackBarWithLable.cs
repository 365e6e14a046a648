/*
 * Draws a horizontal slider that maps a double Value within MinValue..MaxValue to the X position
 * of a tracker inside the bar, in a square or round style chosen by TrackBarStyle. The MinValue
 * and MaxValue setters recompute _absScale, the width of the range, and re-clamp Value.
 * CalcTrackerRectangle turns Value into the tracker rectangle on every paint. A press inside the
 * last painted tracker starts a drag: each mouse move converts the pointer X back into a clamped
 * value and raises Scroll, and release raises ValueChanged. Setting Value from code raises neither
 * event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;


using CALDEREN.Themes;


namespace CALDEREN.Layouts
{
    public class TrackBarWithLable : Control
    {
        /// <summary>
        /// Drawing Format of Text
        /// </summary>
        private StringFormat _SF = new StringFormat();

        /// <summary>
        /// True from a press inside the tracker until mouse up. It gates dragging and adds the
        /// darkened pressed overlays when painting.
        /// </summary>
        private bool MousePressed = false;
        /// <summary>
        /// The client area less one pixel each way. innerRect is that area inset by BorderWidth,
        /// e.g. (3,3,93,13) at the default 100x20 size.
        /// </summary>
        private Rectangle rect;
        private Rectangle innerRect;
        /// <summary>
        /// Tracker bounds from the last paint or from OnCreateControl; OnMouseDown hit-tests
        /// against it.
        /// </summary>
        private Rectangle rectTracker;
        /// <summary>
        /// Equals MaxValue - MinValue and is kept in step by the min and max setters; it is 0 when
        /// the two are equal.
        /// </summary>
        private double _absScale;
        private int iStartPosX;
        private Image _imageLeft = null;
        private Image _imageRight = null;

        /// <summary>
        /// Value is held within [MinValue, MaxValue] by SetTrackBarValue and by dragging. The
        /// constructor starts with -10, 10 and 0.
        /// </summary>
        private double _trackBarMinValue;
        private double _trackBarMaxValue;
        private double _trackBarValue;

        #region Public properties
        public Color BorderColor { get; set; }
        public Color TrackerColor { get; set; }
        public Color TrackerBorderColor { get; set; }
        public float Tick { get; set; }
        /// <summary>
        /// In the square style each label is drawn only when the matching image is null.
        /// </summary>
        public string TextLeft { get; set; }
        public string TextRight { get; set; }
        public int BorderWidth { get; set; }
        public Theme.E_Tacker_Style TrackBarStyle { get; set; }
        /// <summary>
        /// Any value is accepted without comparing it to MaxValue; _absScale is updated and the
        /// current Value is re-clamped.
        /// </summary>
        [Description("Real. Min Value")]
        public double MinValue
        {
            get { return _trackBarMinValue; }
            set
            {
                SetMinValue(value);
            }
        }
        [Description("Real. Max Value")]
        public double MaxValue
        {
            get
            {
                return _trackBarMaxValue;
            }
            set
            {
                SetMaxValue(value);
            }
        }

        [Description("Real. Value")]
        public double Value
        {
            get
            {
                return _trackBarValue;
            }
            set
            {
                SetTrackBarValue(value);
            }
        }

        /// <summary>
        /// Takes precedence over TextLeft. Only the square style draws it, as a square at the left
        /// end of the bar with pure white made transparent.
        /// </summary>
        [Description("Set to use a specific Image for the inside left")]
        [DefaultValue(null)]
        public Image ImageLeft
        {
            get
            {
                return _imageLeft;
            }
            set
            {
                if (value != null)
                {
                    _imageLeft = value;

                }
                else
                {
                    _imageLeft = null;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Takes precedence over TextRight and is drawn as a square at the right end of the bar, in
        /// the square style only.
        /// </summary>
        [Description("Set to use a specific Image for the inside left")]
        [DefaultValue(null)]
        public Image ImageRight
        {
            get
            {
                return _imageRight;
            }
            set
            {
                if (value != null)
                {
                    _imageRight = value;

                }
                else
                {
                    _imageRight = null;
                }
                Invalidate();
            }
        }

        #endregion

        public TrackBarWithLable()
            : base()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint
                 | ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;

            Size = new Size(100, 20);
            TrackBarStyle = Theme.E_Tacker_Style.e_square;
            Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular);
            BorderColor = Color.FromArgb(140, 140, 140);
            TrackerColor = Color.FromArgb(102, 102, 102);
            TrackerBorderColor = Color.FromArgb(140, 140, 140);
            BackColor = Color.FromArgb(56,56, 56);
            ForeColor = Color.FromArgb(0, 134, 205);


            BorderWidth = 3;

            // Recomputed after BorderWidth is set, because the Size assignment above ran while
            // BorderWidth was still 0.
            rect = new Rectangle(0, 0, Width - 1, Height - 1);
            innerRect = rect;
            innerRect.Inflate(-1 * BorderWidth, -1 * BorderWidth);
            innerRect.Location = new Point(rect.X + BorderWidth, rect.Y + BorderWidth);

            TextLeft = string.Empty;
            TextRight = string.Empty;

            _trackBarMinValue = -10.0;
            _trackBarMaxValue = 10.0;
            // Set directly to match the initial range -10..10 rather than through CalcScaleValue.
            _absScale = 20.0;
            Tick = 1.0f;
            _trackBarValue = 0;

            _SF.Alignment = StringAlignment.Center;
            _SF.LineAlignment = StringAlignment.Center;
        }

        #region Events
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Gives rectTracker a value so that a press before the first paint has a tracker to
            // hit-test.
            rectTracker = CalcTrackerRectangle();
        }
        /// <summary>
        /// Refreshes only rect and innerRect; rectTracker follows at the next paint.
        /// </summary>
        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            rect = new Rectangle(0, 0, Width - 1, Height - 1);
            innerRect = rect;
            innerRect.Inflate(-1 * BorderWidth, -1 * BorderWidth);
            innerRect.Location = new Point(rect.X + BorderWidth, rect.Y + BorderWidth);
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            if (TrackBarStyle == Theme.E_Tacker_Style.e_square)
            {
                OnPaintSqueare(e);
            }
            else
            {
                OnPaintRound(e);
            }
        }
        /// <summary>
        /// Draws a filled background, a band across the middle fifth of the height (at 19 px high,
        /// y 7 and height 3 after truncation) and an elliptical tracker. No border, images or
        /// labels are drawn. While a drag is active, alpha-30 black overlays darken the band and
        /// the tracker.
        /// </summary>
        private void OnPaintRound(System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.Clear(Parent.BackColor);

            using (var _brush = new SolidBrush(BackColor)) g.FillRectangle(_brush, rect);


            Rectangle rectHollow = new Rectangle(rect.X, (int)(rect.Y + (rect.Height * 0.4)), rect.Width, (int)(rect.Height * 0.2));
            using (var _brush = new SolidBrush(TrackerColor)) g.FillRectangle(_brush, rectHollow);
            // Invert
            if (MousePressed)
            {
                Rectangle rc = rectHollow;
                rc.Inflate(-1 * BorderWidth, -1 * BorderWidth);
                using (var _brush = new SolidBrush(Color.FromArgb(30, Color.Black))) g.FillRectangle(_brush, rc);
            }

            rectTracker = CalcTrackerRectangle();

            using (var _brush = new SolidBrush(TrackerColor)) g.FillEllipse(_brush, rectTracker);

            // Invert
            if (MousePressed)
            {
                Rectangle rc = rectTracker;
                rc.Inflate(-1 * BorderWidth, -1 * BorderWidth);
                using (var _brush = new SolidBrush(Color.FromArgb(30, Color.Black))) g.FillEllipse(_brush, rc);
            }
        }
        /// <summary>
        /// Draws the background and border, an optional pressed overlay, then the left and right
        /// image or label, and finally the tracker square with a vertical centre line and its own
        /// pressed overlay.
        /// </summary>
        private void OnPaintSqueare(System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.Clear(Parent.BackColor);

            using (var _brush = new SolidBrush(BackColor)) g.FillRectangle(_brush, rect);
            using (var _pen = new Pen(BorderColor, BorderWidth)) g.DrawRectangle(_pen, rect);

            // Invert
            if (MousePressed)
            {
                Rectangle rc = innerRect;
                rc.Inflate(-1 * BorderWidth, -1 * BorderWidth);
                using (var _brush = new SolidBrush(Color.FromArgb(30, Color.Black))) g.FillRectangle(_brush, rc);
                using (var _pen = new Pen(Color.FromArgb(30, Color.Black), BorderWidth)) g.DrawRectangle(_pen, rc);
            }

            if (_imageLeft != null)
            {
                // Drawn from a copy, so MakeTransparent does not alter the assigned image; the
                // copy is disposed after drawing.
                Bitmap img = new Bitmap(_imageLeft);
                Rectangle rectInner = innerRect;
                rectInner.Inflate(-1 * BorderWidth, -1 * BorderWidth);

                // The square target is the inset inner area narrowed to its own height.
                rectInner.Width = rectInner.Height;
                img.MakeTransparent(Color.FromArgb(255, 255, 255));
                Rectangle rectImage = new Rectangle(0, 0, img.Width,img.Height);
                g.DrawImage(img, rectInner, rectImage, GraphicsUnit.Pixel);

                img.Dispose();
            }
            else if (!string.IsNullOrEmpty(TextLeft))
            {
                Rectangle rectText = innerRect;
                // Both labels share _SF, so its Alignment is set before each draw: Near for the
                // left text and Far for the right. The last value set stays in place for later
                // draws.
                _SF.Alignment = StringAlignment.Near;
                using (var _brush = new SolidBrush(ForeColor)) g.DrawString(TextLeft, Font, _brush, rectText, _SF);
            }

            if (_imageRight != null)
            {
                Bitmap img = new Bitmap(_imageRight);
                Rectangle rectInner = innerRect;
                rectInner.Inflate(-1 * BorderWidth, -1 * BorderWidth);

                rectInner.Width = rectInner.Height;
                // Moves the square to the right end of the inner area.
                rectInner.X = innerRect.X + innerRect.Width - innerRect.Height;
                img.MakeTransparent(Color.FromArgb(255, 255, 255));
                Rectangle rectImage = new Rectangle(0, 0, img.Width, img.Height);
                g.DrawImage(img, rectInner, rectImage, GraphicsUnit.Pixel);

                img.Dispose();
            }
            else if (!string.IsNullOrEmpty(TextRight))
            {
                Rectangle rectText = innerRect;
                rectText.Inflate(-1 * BorderWidth, -1 * BorderWidth);
                _SF.Alignment = StringAlignment.Far;
                using (var _brush = new SolidBrush(ForeColor)) g.DrawString(TextRight, Font, _brush, rectText, _SF);
            }

            rectTracker = CalcTrackerRectangle();

            using (var _brush = new SolidBrush(TrackerColor)) g.FillRectangle(_brush, rectTracker);
            using (var _pen = new Pen(TrackerBorderColor, BorderWidth)) g.DrawRectangle(_pen, rectTracker);
            // The centre line is shortened by 3*BorderWidth at each end of the tracker.
            int iCenter = rectTracker.X + rectTracker.Width / 2;
            using (var _pen = new Pen(TrackerBorderColor, BorderWidth)) g.DrawLine(_pen, new Point(iCenter, rectTracker.Top + 3 * BorderWidth),
                                                                new Point(iCenter, rectTracker.Bottom - 3 * BorderWidth));
            // Invert
            if (MousePressed)
            {
                Rectangle rc = rectTracker;
                using (var _brush = new SolidBrush(Color.FromArgb(30, Color.Black))) g.FillRectangle(_brush, rc);
                using (var _pen = new Pen(Color.FromArgb(30, Color.Black), BorderWidth)) g.DrawRectangle(_pen, rc);
            }
        }
        #endregion

        #region Helper methods

        /// <summary>
        /// The tracker is a square of the inner height, inset by BorderWidth. Its X runs from
        /// innerRect.X + BorderWidth across iMinPosX pixels in proportion to (Value - MinValue) /
        /// _absScale. At the default 100x20 the tracker is 7x7 and iMinPosX = 93 - 7 - 6 = 80, so
        /// Value 0 in -10..10 gives X = 6 + 80*0.5 = 46. When _absScale is 0 the offset is skipped
        /// and the tracker stays at the left.
        /// </summary>
        private Rectangle CalcTrackerRectangle()
        {
            Rectangle retRect = innerRect;
            retRect.Width = retRect.Height;
            retRect.Inflate(-1 * BorderWidth, -1 * BorderWidth);

            int iMinPosX = innerRect.Width - retRect.Width - 2 * BorderWidth;
            int iPosX = innerRect.X + BorderWidth;

            if (_absScale != 0)
                iPosX += (int)(iMinPosX * ((_trackBarValue - _trackBarMinValue) / (_absScale)));

            int iPosY = innerRect.Y + BorderWidth;

            retRect.Location = new Point(iPosX, iPosY);

            return retRect;
        }

        /// <summary>
        /// Checks MaxValue first, then MinValue; e.g. 15 in -10..10 becomes 10. No event is raised.
        /// </summary>
        private void SetTrackBarValue(double value)
        {
            if (value > _trackBarMaxValue)
                _trackBarValue = _trackBarMaxValue;
            else if (value < _trackBarMinValue)
                _trackBarValue = _trackBarMinValue;
            else
                _trackBarValue = value;

            Invalidate();
        }

        /// <summary>
        /// Re-clamping after _absScale is updated moves Value into the new range; e.g. raising
        /// MinValue to 2 turns a Value of 0 into 2. SetMaxValue follows the same steps for the
        /// upper bound.
        /// </summary>
        private void SetMinValue(double value)
        {
            _trackBarMinValue = value;
            _absScale = CalcScaleValue();
            SetTrackBarValue(_trackBarValue);

            Invalidate();
        }
        private void SetMaxValue(double value)
        {
            _trackBarMaxValue = value;
            _absScale = CalcScaleValue();
            SetTrackBarValue(_trackBarValue);

            Invalidate();
        }

        /// <summary>
        /// Every branch yields MaxValue - MinValue. For example, -10..10 gives 10 + 10 = 20,
        /// -10..-2 gives 10 - 2 = 8, and 2..5 gives 3.
        /// </summary>
        private double CalcScaleValue()
        {
            double rVal = 0.0;

            if (_trackBarMinValue < 0)
            {
                if (_trackBarMaxValue < 0)
                {
                    rVal = (Math.Abs((float)_trackBarMinValue) - Math.Abs((float)_trackBarMaxValue));
                }
                else
                {
                    rVal = _trackBarMaxValue + (Math.Abs((float)_trackBarMinValue));
                }
            }
            else
            {
                rVal = _trackBarMaxValue - _trackBarMinValue;
            }
    

            return rVal;
        }

        /// <summary>
        /// Uses strict comparisons, so a point on any edge of the rectangle counts as outside.
        /// </summary>
        private static bool IsPointInRect(Point pt, Rectangle rect)
        {
            if (pt.X > rect.Left & pt.X < rect.Right & pt.Y > rect.Top & pt.Y < rect.Bottom) return true;
            else return false;
        }


        /// <summary>
        /// Handlers take no arguments and read Value themselves.
        /// </summary>
        public delegate void EventValueChanged();
        public event EventValueChanged ValueChanged;
        public event EventValueChanged Scroll;
        private void OnValueChanged()
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged();
            }
        }

        private void OnScroll()
        {
            if (this.Scroll != null)
            {
                this.Scroll();
            }
        }

        /// <summary>
        /// A drag starts only when the control is enabled and the press lands strictly inside
        /// rectTracker; a press elsewhere on the bar changes nothing.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (Enabled)
            {
                if (IsPointInRect(e.Location, rectTracker))
                {
                    iStartPosX = e.X;
                    MousePressed = true;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// ValueChanged fires once per completed drag, even if the value did not move.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (MousePressed)
            {
                MousePressed = false;
                Invalidate();

                OnValueChanged();
            }
        }

        /// <summary>
        /// Maps the pointer to a fraction as (e.X - trackerWidth/2) / (innerRect.Width -
        /// innerRect.X - trackerWidth), where trackerWidth/2 uses integer division. At the default
        /// size, e.X = 50 gives 47 / 83 ≈ 0.566, so Value becomes 20 * 0.566 - 10 ≈ 1.33. The
        /// result is clamped to the range, and Scroll fires on every move while pressed.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (Enabled)
            {
                if (MousePressed)
                {
                    float fScale = (float)(e.X - rectTracker.Width / 2) / (float)(innerRect.Width - innerRect.X - rectTracker.Width);

                    double rVal =( (_absScale * fScale) + _trackBarMinValue);
                    if (rVal < _trackBarMinValue)
                        _trackBarValue = _trackBarMinValue;
                    else if (rVal > _trackBarMaxValue)
                        _trackBarValue = _trackBarMaxValue;
                    else
                        _trackBarValue = rVal;

                    Invalidate();

                    OnScroll();
                }
            }
        }

        #endregion
    }
}

/*
 * Draws a horizontal range selector with two triangular markers, a low one pointing right and a
 * high one pointing left, that the user drags to pick a sub-range between MinValue and MaxValue.
 * Both values live in Tracker objects, and SetTrackBarValue clamps every new value so that low
 * stays no greater than high, low no smaller than MinValue and high no greater than MaxValue.
 * Painting turns each value into a marker square through CalcTrackerRectangleLow/High and stores
 * it. OnMouseDown hit-tests against those stored squares, so they match the last paint. Dragging
 * maps the cursor back to a value and raises a scroll event on each move, and releasing raises the
 * matching value-changed event once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALDEREN.Layouts
{
    public class TrackBarTwoTrackerWithLable : Control
    {
        #region "--- members ---"
        /// <summary>
        /// Per-marker state, shared by the painting code, which writes rectTracker from Value, and
        /// the mouse handlers, which read rectTracker and toggle MousePressed.
        /// </summary>
        public class Tracker
        {
            /// <summary>
            /// Square where this marker was last placed, in client coordinates; refreshed only in
            /// OnCreateControl and on each paint.
            /// </summary>
            public Rectangle rectTracker;
            /// <summary>
            /// Set by OnMouseDown on one marker only and cleared by OnMouseUp; while set, the
            /// marker and the inner area get a dark overlay and mouse moves drag this marker.
            /// </summary>
            public bool MousePressed = false;
            public Color TrackerColor { get; set; }
            public Color TrackerBorderColor { get; set; }
            /// <summary>
            /// Stored in the same units as MinValue and MaxValue, not in pixels.
            /// </summary>
            public double Value { get; set; }
        }
        /// <summary>
        /// Handlers get no arguments and read ValueLow or ValueHigh to learn the new value.
        /// </summary>
        public delegate void EventValueChanged();
        /// <summary>
        /// With the default 100x20 size and BorderWidth 3, rect is (0,0,99,19) and innerRect is
        /// (3,3,93,13); both are rebuilt only in the constructor and in OnSizeChanged.
        /// </summary>
        Rectangle rect, innerRect;
        Tracker rectTrackerLow = new Tracker();
        Tracker rectTrackerHigh = new Tracker();
        /// <summary>
        /// Shared by both text labels: LineAlignment is centred once in the constructor, while
        /// Alignment is overwritten before each label is drawn.
        /// </summary>
        StringFormat _SF = new StringFormat();
        /// <summary>
        /// Cursor X at the moment a marker was grabbed.
        /// </summary>
        int iStartPosX;
        float _trackBarMinValue;
        float _trackBarMaxValue;
        /// <summary>
        /// Width of the value range, MaxValue minus MinValue; it divides in the value-to-pixel maps
        /// and multiplies in the pixel-to-value maps in OnMouseMove.
        /// </summary>
        float _absScale;
        Image _imageLeft = null;
        Image _imageRight = null;
        #endregion
        #region "--- Dev. Properties ---"
        /// <summary>
        /// The ValueChanged events fire only from OnMouseUp after a drag and the Scroll events from
        /// each OnMouseMove during one; setting ValueLow, ValueHigh, MinValue or MaxValue in code
        /// raises none of them.
        /// </summary>
        public event EventValueChanged LowValueChanged;
        public event EventValueChanged HighValueChanged;
        public event EventValueChanged LowScroll;
        public event EventValueChanged HighScroll;
        #endregion
        #region "--- Designer Props ---"
        public Color BorderColor { get; set; }
        public float Tick { get; set; }
        public string TextLeft { get; set; }
        public string TextRight { get; set; }
        public int BorderWidth { get; set; }
        /// <summary>
        /// Both styles paint the same way, since OnPaintRound forwards to OnPaintSqueare.
        /// </summary>
        public Themes.Theme.E_Tacker_Style TrackBarStyle { get; set; }
        #endregion
        #region "--- Dev. Props ---"
        [Description("Tracker color Low")]
        public Color TrackerColorLow
        {
            get { return rectTrackerLow.TrackerColor; }
            set { rectTrackerLow.TrackerColor = value; }
        }
        [Description("Tracker color High")]
        public Color TrackerColorHigh
        {
            get { return rectTrackerHigh.TrackerColor; }
            set { rectTrackerHigh.TrackerColor = value; }
        }
        [Description("Tracker border color Low")]
        public Color TrackerBorderColorLow
        {
            get { return rectTrackerLow.TrackerBorderColor; }
            set { rectTrackerLow.TrackerBorderColor = value; }
        }
        [Description("Tracker color High")]
        public Color TrackerBorderColorHigh
        {
            get { return rectTrackerHigh.TrackerBorderColor; }
            set { rectTrackerHigh.TrackerBorderColor = value; }
        }
        /// <summary>
        /// Changing a bound recomputes _absScale and re-clamps both marker values before
        /// repainting.
        /// </summary>
        [Description("Real. Min Value")]
        public float MinValue
        {
            get { return _trackBarMinValue; }
            set { SetMinValue(value); }
        }
        [Description("Real. Max Value")]
        public float MaxValue
        {
            get { return _trackBarMaxValue; }
            set { SetMaxValue(value); }
        }
        /// <summary>
        /// Goes through SetTrackBarValue, so the stored value may differ from the one assigned, for
        /// example 12 with ValueHigh at 5 is stored as 5.
        /// </summary>
        [Description("Real. Value Low")]
        public double ValueLow
        {
            get { return rectTrackerLow.Value; }
            set { SetTrackBarValue(value, true); }
        }
        [Description("Real. Value High")]
        public double ValueHigh
        {
            get { return rectTrackerHigh.Value; }
            set { SetTrackBarValue(value, false); }
        }

        /// <summary>
        /// When set, this image is drawn at the left end instead of TextLeft; the setter repaints
        /// at once.
        /// </summary>
        [Description("Set to use a specific Image for the inside left"), DefaultValue(null)]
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
        /// When set, this image is drawn at the right end instead of TextRight.
        /// </summary>
        [Description("Set to use a specific Image for the inside left"), DefaultValue(null)]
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
        #region "--- Lifecycle ---"
        /// <summary>
        /// Sets up defaults: range -10..10, markers at -5 and 5, three-pixel borders.
        /// </summary>
        public TrackBarTwoTrackerWithLable()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;
            Size = new Size(100, 20);
            TrackBarStyle = Themes.Theme.E_Tacker_Style.e_square;
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, FontStyle.Regular);
            BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            rectTrackerLow.TrackerColor = System.Drawing.Color.FromArgb(102, 102, 200);
            rectTrackerHigh.TrackerColor = System.Drawing.Color.FromArgb(102, 200, 102);
            rectTrackerLow.TrackerBorderColor = System.Drawing.Color.FromArgb(140, 140, 240);
            rectTrackerHigh.TrackerBorderColor = System.Drawing.Color.FromArgb(140, 240, 140);
            BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            ForeColor = System.Drawing.Color.FromArgb(0, 134, 205);
            BorderWidth = 3;
            // innerRect depends on BorderWidth, so it is built after BorderWidth is assigned.
            rect = new Rectangle(0, 0, Width - 1, Height - 1);
            innerRect = rect;
            innerRect.Inflate(-1 * BorderWidth, -1 * BorderWidth);
            innerRect.Location = new Point(rect.X + BorderWidth, rect.Y + BorderWidth);
            TextLeft = string.Empty;
            TextRight = string.Empty;
            _trackBarMinValue = -10;
            _trackBarMaxValue = 10;
            // The fields are set directly, bypassing SetMinValue/SetMaxValue, so _absScale must be
            // given the matching span, 10 - (-10) = 20.
            _absScale = 20;
            Tick = 1;
            // ValueLow is clamped against the high marker, which is still 0 at this point; -5
            // passes, but a positive value here would be stored as 0, so the order of these two
            // lines matters.
            ValueLow = -5;
            ValueHigh = 5;
            _SF.Alignment = StringAlignment.Center;
            _SF.LineAlignment = StringAlignment.Center;
        }
        /// <summary>
        /// Computes the marker squares before the first paint so a click that comes first still
        /// finds them.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            rectTrackerLow.rectTracker = CalcTrackerRectangleLow();
            rectTrackerHigh.rectTracker = CalcTrackerRectangleHigh();
        }
        #endregion
        #region "--- events ---"
        /// <summary>
        /// Rebuilds the frame rectangles for the new size; the ResizeRedraw style then repaints,
        /// and that paint moves the markers.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            rect = new Rectangle(0, 0, Width - 1, Height - 1);
            innerRect = rect;
            innerRect.Inflate(-1 * BorderWidth, -1 * BorderWidth);
            innerRect.Location = new Point(rect.X + BorderWidth, rect.Y + BorderWidth);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (TrackBarStyle == Themes.Theme.E_Tacker_Style.e_square)
            {
                OnPaintSqueare(e);
            }
            else
            {
                OnPaintRound(e);
            }
        }
        void OnPaintRound(PaintEventArgs e)
        {
            OnPaintSqueare(e);
        }
        /// <summary>
        /// Paints in layers: parent-coloured clear, filled and bordered frame, a drag overlay, left
        /// and right image or text, then the low and high markers. Parent.BackColor is read here,
        /// so the control must have a parent when it paints.
        /// </summary>
        void OnPaintSqueare(PaintEventArgs e)
        {
            Graphics g;
            g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.Clear(Parent.BackColor);
            using (var _brush = new SolidBrush(BackColor)) g.FillRectangle(_brush, rect);
            using (var _pen = new Pen(BorderColor, BorderWidth)) g.DrawRectangle(_pen, rect);
            // While either marker is held, a translucent black overlay inset one more BorderWidth
            // inside innerRect darkens the track.
            if (rectTrackerLow.MousePressed || rectTrackerHigh.MousePressed)
            {
                var rect1 = innerRect;
                rect1.Inflate(-1 * BorderWidth, -1 * BorderWidth);
                using (var _brush = new SolidBrush(Color.FromArgb(30, Color.Black))) g.FillRectangle(_brush, rect1);
                using (var _pen = new Pen(Color.FromArgb(30, Color.Black), BorderWidth)) g.DrawRectangle(_pen, rect1);
            }
            if (_imageLeft != null)
            {
                // Works on a copy, so MakeTransparent turns white pixels clear without changing
                // the caller's image; the copy is disposed after drawing.
                Bitmap bit = new Bitmap(_imageLeft);
                var destRect = innerRect;
                destRect.Inflate(-1 * BorderWidth, -1 * BorderWidth);
                // Forms a square as tall as the marker squares; with defaults innerRect shrinks to
                // (6,6,87,7) and the image lands in (6,6,7,7).
                destRect.Width = destRect.Height;
                bit.MakeTransparent(Color.FromArgb(255, 255, 255));
                Rectangle sourceRect = new Rectangle(0, 0, bit.Width, bit.Height);
                g.DrawImage(bit, destRect, sourceRect, GraphicsUnit.Pixel);
                bit.Dispose();
            }
            else if (!string.IsNullOrEmpty(TextLeft))
            {
                var rect1 = innerRect;
                // The shared StringFormat is set to Near here and Far for the right label, so each
                // label must set it before drawing.
                _SF.Alignment = StringAlignment.Near;
                using (var _brush = new SolidBrush(ForeColor)) g.DrawString(TextLeft, Font, _brush, rect1, _SF);
            }
            if (_imageRight != null)
            {
                Bitmap bit = new Bitmap(_imageRight);
                var destRect = innerRect;
                destRect.Inflate(-1 * BorderWidth, -1 * BorderWidth);
                destRect.Width = destRect.Height;
                // Right-aligned so the square ends near innerRect's right edge; with defaults X =
                // 3 + 93 - 13 = 83.
                destRect.X = (innerRect.X + innerRect.Width) - innerRect.Height;
                bit.MakeTransparent(Color.FromArgb(255, 255, 255));
                Rectangle sourceRect = new Rectangle(0, 0, bit.Width, bit.Height);
                g.DrawImage(bit, destRect, sourceRect, GraphicsUnit.Pixel);
                bit.Dispose();
            }
            else if (!string.IsNullOrEmpty(TextRight))
            {
                var rect1 = innerRect;
                rect1.Inflate(-1 * BorderWidth, -1 * BorderWidth);
                _SF.Alignment = StringAlignment.Far;
                using (var _brush = new SolidBrush(ForeColor)) g.DrawString(TextRight, Font, _brush, rect1, _SF);
            }
            Point[] pt1f = new Point[3];
            // Recomputed on every paint from the current values, so the square later used for hit
            // testing is the one drawn.
            rectTrackerLow.rectTracker = CalcTrackerRectangleLow();
            // Low marker: apex at the middle of the right edge, base on the left edge, so it
            // points right toward the high marker.
            pt1f[0] = new Point(rectTrackerLow.rectTracker.X + rectTrackerLow.rectTracker.Width, rectTrackerLow.rectTracker.Y + (rectTrackerLow.rectTracker.Height / 2));
            pt1f[1] = new Point(rectTrackerLow.rectTracker.X, rectTrackerLow.rectTracker.Y);
            pt1f[2] = new Point(rectTrackerLow.rectTracker.X, rectTrackerLow.rectTracker.Y + rectTrackerLow.rectTracker.Height);
            using (var _brush = new SolidBrush(rectTrackerLow.TrackerColor)) g.FillPolygon(_brush, pt1f);
            using (var _pen = new Pen(rectTrackerLow.TrackerBorderColor, BorderWidth)) g.DrawPolygon(_pen, pt1f);
            if (rectTrackerLow.MousePressed)
            {
                using (var _brush = new SolidBrush(Color.FromArgb(30, Color.Black))) g.FillPolygon(_brush, pt1f);
                using (var _pen = new Pen(Color.FromArgb(30, Color.Black), BorderWidth)) g.DrawPolygon(_pen, pt1f);
            }
            rectTrackerHigh.rectTracker = CalcTrackerRectangleHigh();
            // High marker is the mirror image, apex on the left, base on the right; the point
            // array is reused.
            pt1f[0] = new Point(rectTrackerHigh.rectTracker.X, rectTrackerHigh.rectTracker.Y + (rectTrackerHigh.rectTracker.Height / 2));
            pt1f[1] = new Point(rectTrackerHigh.rectTracker.X + rectTrackerHigh.rectTracker.Width, rectTrackerHigh.rectTracker.Y);
            pt1f[2] = new Point(rectTrackerHigh.rectTracker.X + rectTrackerHigh.rectTracker.Width, rectTrackerHigh.rectTracker.Y + rectTrackerHigh.rectTracker.Height);
            using (var _brush = new SolidBrush(rectTrackerHigh.TrackerColor)) g.FillPolygon(_brush, pt1f);
            using (var _pen = new Pen(rectTrackerHigh.TrackerBorderColor, BorderWidth)) g.DrawPolygon(_pen, pt1f);
            if (rectTrackerHigh.MousePressed)
            {
                using (var _brush = new SolidBrush(Color.FromArgb(30, Color.Black))) g.FillPolygon(_brush, pt1f);
                using (var _pen = new Pen(Color.FromArgb(30, Color.Black), BorderWidth)) g.DrawPolygon(_pen, pt1f);
            }
        }
        #endregion
        #region "--- privates ---"
        /// <summary>
        /// Maps ValueLow to a square. Defaults: temp becomes (3,3,13,13) then (6,6,7,7); length =
        /// 93 - 14 - 12 = 67; posX = 6 + (int)(67 * 5 / 20) = 6 + 16 = 22. When _absScale is 0 the
        /// marker stays at the start.
        /// </summary>
        Rectangle CalcTrackerRectangleLow()
        {
            Rectangle temp = innerRect;
            temp.Width = temp.Height;
            temp.Inflate(-1 * BorderWidth, -1 * BorderWidth);
            // Pixel travel shared by both markers: inner width less two marker squares and four
            // border widths.
            int length = innerRect.Width - 2 * temp.Width - (4 * BorderWidth);
            int posX = innerRect.X + BorderWidth;
            if (_absScale != 0) posX += (int)((length * (ValueLow - _trackBarMinValue)) / _absScale);
            int posY = innerRect.Y + BorderWidth;
            temp.Location = new Point(posX, posY);
            return temp;
        }
        /// <summary>
        /// Same mapping as the low marker, but the start is shifted right by 2*BorderWidth plus a
        /// marker width (19 instead of 6 with defaults), so markers at equal values sit side by
        /// side; ValueHigh 5 gives 19 + 50 = 69.
        /// </summary>
        Rectangle CalcTrackerRectangleHigh()
        {
            Rectangle temp = innerRect;
            temp.Width = temp.Height;
            temp.Inflate(-1 * BorderWidth, -1 * BorderWidth);
            int length = innerRect.Width - 2 * temp.Width - (4 * BorderWidth);
            int posX = innerRect.X + (3 * BorderWidth) + temp.Width;
            if (_absScale != 0) posX += (int)((length * (ValueHigh - _trackBarMinValue)) / _absScale);
            int posY = innerRect.Y + BorderWidth;
            temp.Location = new Point(posX, posY);
            return temp;
        }
        /// <summary>
        /// Checks the other marker before the range bound, so if the two conflict the other marker
        /// wins: setting low to 12 with high at 5 yields 5, and setting low to -15 with min -10
        /// yields -10. Always repaints.
        /// </summary>
        void SetTrackBarValue(double value, bool bLow)
        {
            if (bLow)
            {
                if (value > rectTrackerHigh.Value)
                    rectTrackerLow.Value = rectTrackerHigh.Value;
                else if (value < _trackBarMinValue)
                    rectTrackerLow.Value = _trackBarMinValue;
                else
                    rectTrackerLow.Value = value;
            }
            else
            {
                if (value < rectTrackerLow.Value)
                    rectTrackerHigh.Value = rectTrackerLow.Value;
                else if (value > _trackBarMaxValue)
                    rectTrackerHigh.Value = _trackBarMaxValue;
                else
                    rectTrackerHigh.Value = value;
            }
            Invalidate();
        }
        /// <summary>
        /// Re-clamps low first, then high against the new low. Raising MinValue to 6 with markers
        /// at -5 and 5: low becomes 6, then high, being below low, becomes 6 too.
        /// </summary>
        void SetMinValue(float value)
        {
            _trackBarMinValue = value;
            _absScale = CalcScaleValue();
            SetTrackBarValue(rectTrackerLow.Value, true);
            SetTrackBarValue(rectTrackerHigh.Value, false);
            Invalidate();
        }
        /// <summary>
        /// Mirror of SetMinValue: high first, then low. Lowering MaxValue to -8 with markers at -5
        /// and 5: high becomes -8, then low, being above high, becomes -8.
        /// </summary>
        void SetMaxValue(float value)
        {
            _trackBarMaxValue = value;
            _absScale = CalcScaleValue();
            SetTrackBarValue(rectTrackerHigh.Value, false);
            SetTrackBarValue(rectTrackerLow.Value, true);
            Invalidate();
        }
        /// <summary>
        /// Each branch works out to max - min: min -10, max -2 gives 10 - 2 = 8; min -10, max 10
        /// gives 20; min 2, max 7 gives 5. Equal bounds give 0, which freezes marker positions and
        /// makes dragging yield MinValue.
        /// </summary>
        float CalcScaleValue()
        {
            float scale = 0;
            if (_trackBarMinValue < 0)
            {
                if (_trackBarMaxValue < 0)
                {
                    scale = Math.Abs(_trackBarMinValue) - Math.Abs(_trackBarMaxValue);
                }
                else
                {
                    scale = (_trackBarMaxValue + Math.Abs(_trackBarMinValue));
                }
            }
            else
            {
                scale = _trackBarMaxValue - _trackBarMinValue;
            }
            return scale;
        }
        /// <summary>
        /// Uses strict comparisons, so a press on the square's outer edge pixels does not grab the
        /// marker.
        /// </summary>
        static bool IsPointInRect(Point pt, Rectangle rect)
        {
            if (pt.X > rect.Left & pt.X < rect.Right & pt.Y > rect.Top & pt.Y < rect.Bottom)
                return true;
            else
                return false;
        }
        private void OnHighValueChanged()
        {
            if (HighValueChanged != null)
            {
                HighValueChanged();
            }
        }
        void OnLowValueChanged()
        {
            if (LowValueChanged != null)
            {
                LowValueChanged();
            }
        }
        void OnLowScroll()
        {
            if (LowScroll != null)
            {
                LowScroll();
            }
        }
        void OnHighScroll()
        {
            if (HighScroll != null)
            {
                HighScroll();
            }
        }
        #endregion
        #region "--- mouse ---"
        /// <summary>
        /// The low marker is tested first, so where the two squares overlap the low one is grabbed.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (Enabled)
            {
                if (IsPointInRect(e.Location, rectTrackerLow.rectTracker))
                {
                    iStartPosX = e.X;
                    rectTrackerLow.MousePressed = true;
                    Invalidate();
                }
                else if (IsPointInRect(e.Location, rectTrackerHigh.rectTracker))
                {
                    iStartPosX = e.X;
                    rectTrackerHigh.MousePressed = true;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Runs even when disabled; releases whichever marker is held and raises its ValueChanged
        /// event once, whether or not the value moved.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (rectTrackerLow.MousePressed)
            {
                rectTrackerLow.MousePressed = false;
                Invalidate();
                OnLowValueChanged();
            }
            else if (rectTrackerHigh.MousePressed)
            {
                rectTrackerHigh.MousePressed = false;
                Invalidate();
                OnHighValueChanged();
            }
        }
        /// <summary>
        /// Each move while a marker is held sets a new clamped value and raises the matching Scroll
        /// event, even if clamping leaves the value unchanged.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (Enabled)
            {
                if (rectTrackerLow.MousePressed)
                {
                    // Maps the cursor, taken as the marker centre, to a value (the inverse of
                    // CalcTrackerRectangleLow). Defaults with e.X = 50: iLength 50 - 3 - 6 = 41,
                    // travel 67, value 20*41/67 - 10, about 2.24. Positions beyond the track give
                    // values outside the range, which SetTrackBarValue clamps.
                    int iLength = e.X - rectTrackerLow.rectTracker.Width / 2 - (innerRect.X + BorderWidth);
                    float ratio = (float)(iLength) / (innerRect.Width - 2 * rectTrackerLow.rectTracker.Width - (4 * BorderWidth));
                    float newValue = _absScale * ratio + _trackBarMinValue;
                    SetTrackBarValue(newValue, true);
                    OnLowScroll();
                }
                else if (rectTrackerHigh.MousePressed)
                {
                    // Inverse of CalcTrackerRectangleHigh with its shifted start. Defaults with
                    // e.X = 50: iLength 50 - 3 - 19 = 28, ratio 28/67, value 20*28/67 - 10, about
                    // -1.64.
                    int iLength = e.X - rectTrackerHigh.rectTracker.Width / 2 - (innerRect.X + (3 * BorderWidth) + rectTrackerHigh.rectTracker.Width);
                    float ratio = (float)(iLength) / (innerRect.Width - 2 * rectTrackerHigh.rectTracker.Width - (4 * BorderWidth));
                    float newValue = _absScale * ratio + _trackBarMinValue;
                    SetTrackBarValue(newValue, false);
                    OnHighScroll();
                }
            }
        }
        #endregion
    }
}

/*
 * Draws and drives an owner-painted on/off switch in one of two styles, square or rounded. The
 * layout fields rect, TogglePosX_OFF and TogglePosX_ON are recomputed whenever the size or the
 * style changes. The paint methods place the sliding toggler at ToggleAnim.Value while
 * Animator.IsWork is true, and at the rest position for Checked otherwise. A mouse press calls
 * SwitchToggle, which starts an Animation from the toggler's current X toward the opposite rest
 * position and then flips Checked. Setting Checked directly snaps ToggleAnim.Value to the rest
 * position without animating.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using CALDEREN.Themes;

namespace CALDEREN.Layouts
{
    public class ToggleSwitch : Control
    {
        /// <summary>
        /// Drawing Format of TextOn and TextOff
        /// </summary>
        private StringFormat _SF = new StringFormat();

        #region Private variables
        /// <summary>
        /// Outer bounds, one pixel smaller than the control in width and height; for the default
        /// 40x15 size this is (0,0,39,14).
        /// </summary>
        private Rectangle rect;
        /// <summary>
        /// Rest X positions of the toggler in the checked and unchecked states. The paint methods
        /// add BorderWidth to them, and SetCheckedValue copies them into ToggleAnim.Value.
        /// </summary>
        private int TogglePosX_ON;
        private int TogglePosX_OFF;
        /// <summary>
        /// Its Value is the toggler's X during a move. SwitchToggle replaces the instance on every
        /// click, and several methods test it for null because setters run in the constructor
        /// before it is created.
        /// </summary>
        private Animation ToggleAnim;
        private bool _checked;
        private Color _borderColor;
        /// <summary>
        /// Font for the label drawn on the toggler itself, at 90% of Font.Size, so 9 px becomes 8.1
        /// px. ForeColorSelected is ForeColor at alpha 50 of 255 and is used for the faded label
        /// beside the toggler.
        /// </summary>
        private Font FontSelected;
        private Color ForeColorSelected;
        protected Image _buttonImageOn = null;
        protected Image _buttonImageOff = null;
        #endregion

        /// <summary>
        /// Selects both the paint method and the formula used for the two rest positions.
        /// </summary>
        public enum E_Toggler_Style
        {
            e_square = 0,
            e_round = 1,
        }

        #region Public properties
        public Color BackColorON { get; set; }
        public Color TogglerColor { get; set; }
        public string TextOn { get; set; }
        public string TextOff { get; set; }
        public int BorderWidth { get; set; }
        /// <summary>
        /// When set, only the square style draws it, at the left end of the inner area: fully
        /// opaque when unchecked and at 20% opacity when checked.
        /// </summary>
        [Description("Set to use a specific Image for the toggler ON state ")]
        [DefaultValue(null)]
        public Image ImageOn
        {
            get
            {
                return _buttonImageOn;
            }
            set
            {
                if (value != null)
                {
                    _buttonImageOn = value;

                }
                else
                {
                    _buttonImageOn = null;
                }
                Invalidate();
            }
        }
        /// <summary>
        /// Drawn at the ON rest position, fully opaque when checked and at 20% when unchecked. In
        /// the square style, setting either image suppresses both text labels.
        /// </summary>
        [Description("Set to use a specific Image for toggler OFF state")]
        [DefaultValue(null)]
        public Image ImageOff
        {
            get
            {
                return _buttonImageOff;
            }
            set
            {
                if (value != null)
                {
                    _buttonImageOff = value;
                    
                }
                else
                {
                    _buttonImageOff = null;
                }
                Invalidate();
            }
        }
        private E_Toggler_Style _togglerStyle;
        /// <summary>
        /// Recomputes the rest positions from the current size and BorderWidth. Square: OFF =
        /// BorderWidth and ON = half the width, e.g. 3 and 39/2 = 19 at 40x15. Round: OFF =
        /// 2*BorderWidth and ON = width - height - 2*BorderWidth, e.g. 6 and 39 - 14 - 6 = 19.
        /// </summary>
        public E_Toggler_Style TogglerStyle
        {
            get { return _togglerStyle; }
            set
            {
                _togglerStyle = value;
                rect = new Rectangle(0, 0, Width - 1, Height - 1);
                if (_togglerStyle == E_Toggler_Style.e_square)
                {
                    TogglePosX_OFF = rect.X + BorderWidth;
                    TogglePosX_ON = rect.X + (rect.Width / 2);
                }
                else
                {
                    TogglePosX_OFF = rect.X + (2 * BorderWidth);
                    TogglePosX_ON = rect.X + rect.Width - rect.Height - (2 * BorderWidth);
                }
                SetCheckedValue();
            }
        }
        /// <summary>
        /// Setting this does not animate. SetCheckedValue moves ToggleAnim.Value straight to the
        /// matching rest position and repaints.
        /// </summary>
        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                SetCheckedValue();
            }
        }
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }
        #endregion

        public ToggleSwitch()
            : base()
        {
            // User painting with optimized double buffering lets each paint clear and redraw the
            // whole surface. ResizeRedraw repaints after every resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint
                 | ControlStyles.OptimizedDoubleBuffer, true);

            DoubleBuffered = true;

            Size = new Size(40, 15);
            Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Pixel);

            TogglerStyle = E_Toggler_Style.e_square;
            BackColor = Color.FromArgb(56, 56, 56);
            BorderColor = Color.FromArgb(140, 140, 140);
            BackColorON = Color.Green;
            TogglerColor = Color.FromArgb(102, 102, 102);
            ForeColor = Color.White;
            BorderWidth = 3;

            // Recomputed here because the TogglerStyle setter above ran while BorderWidth was
            // still 0. With 40x15 and BorderWidth 3 this gives OFF = 3 and ON = 39 - 14 - 3 = 22.
            rect = new Rectangle(0, 0, Width - 1, Height - 1);
            TogglePosX_OFF = rect.X + BorderWidth;
            TogglePosX_ON = rect.Width - rect.Height - BorderWidth;

            // Created only at this point, so SetCheckedValue calls made earlier in the constructor
            // only repaint.
            ToggleAnim = new Animation();
            _SF.Alignment = StringAlignment.Center;
            _SF.LineAlignment = StringAlignment.Center;

            // Derived from the current Font. OnCreateControl and OnFontChanged build it again from
            // whatever Font is current then.
            FontSelected = new Font("Microsoft Sans Serif", (Font.Size * .9f), FontStyle.Regular, GraphicsUnit.Pixel);
            ForeColorSelected = Color.FromArgb(50, ForeColor);
        }

        #region Events
        /// <summary>
        /// Snaps the toggler to the rest position for the current Checked value. It also rebuilds
        /// the derived font and the faded colour from the Font and ForeColor in effect when the
        /// control is created.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            ToggleAnim.Value = Checked ? TogglePosX_ON : TogglePosX_OFF;
            FontSelected = new Font("Microsoft Sans Serif", (Font.Size * .9f), FontStyle.Regular, GraphicsUnit.Pixel);
            ForeColorSelected = Color.FromArgb(50, ForeColor);
        }
        /// <summary>
        /// Only FontSelected follows a font change; ForeColorSelected keeps its previous value.
        /// </summary>
        protected override void OnFontChanged(System.EventArgs e)
        {
            base.OnFontChanged(e);
            FontSelected = new Font("Microsoft Sans Serif", (Font.Size * .9f), FontStyle.Regular, GraphicsUnit.Pixel);
        }
        /// <summary>
        /// Recomputes rect and the style-specific rest positions with the same formulas as the
        /// TogglerStyle setter, then snaps the toggler. For example, the square style at 60x20
        /// gives OFF = 3 and ON = 59/2 = 29.
        /// </summary>
        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            rect = new Rectangle(0, 0, Width - 1, Height - 1);
            TogglePosX_OFF = rect.X + BorderWidth;
            TogglePosX_ON = rect.X + (rect.Width/2);

            if (TogglerStyle == E_Toggler_Style.e_square)
            {
                TogglePosX_OFF = rect.X + BorderWidth;
                TogglePosX_ON = rect.X + (rect.Width / 2);
            }
            else
            {
                TogglePosX_OFF = rect.X + (2*BorderWidth);
                TogglePosX_ON = rect.X + rect.Width - rect.Height - (2*BorderWidth);
            }

            if (ToggleAnim != null)
                ToggleAnim.Value = Checked ? TogglePosX_ON : TogglePosX_OFF;
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            if (TogglerStyle == E_Toggler_Style.e_square)
            {
                OnPaintSqueare(e);
            }
            else
            {
                OnPaintRound(e);
            }
        }
        /// <summary>
        /// Draws a pill-shaped body: a rectangle between the centres of two circles of diameter
        /// Height, then a border made of a left half-arc, top and bottom lines and a right
        /// half-arc. The inner area is filled as an ellipse in BackColorON or BackColor. The
        /// toggler is a circle of diameter rectToggler.Height, and only the faded label is drawn;
        /// images are not used in this style.
        /// </summary>
        private void OnPaintRound(System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.Clear(Parent.BackColor);

            // Inset by BorderWidth on every side; at 40x15 with BorderWidth 3 this is (3,3,33,8).
            Rectangle innerRect = rect;
            innerRect.Inflate(-1 * BorderWidth, -1 * BorderWidth);
            innerRect.Location = new Point(rect.X + BorderWidth, rect.Y + BorderWidth);

            Rectangle rectToggler = new Rectangle(((int)ToggleAnim.Value) + BorderWidth, innerRect.Y + BorderWidth, innerRect.Width / 2 - 2 * BorderWidth, innerRect.Height - 2 * BorderWidth);

            int nRadius = (rect.Height/2);

            using (var _brush = new SolidBrush(BackColor)) g.FillRectangle(_brush, rect.X+ nRadius, rect.Y, rect.Width - rect.Height, rect.Height);
            using (var _brush = new SolidBrush(BackColor)) g.FillEllipse(_brush,rect.X,rect.Y,rect.Height,rect.Height);
            using (var _brush = new SolidBrush(BackColor)) g.FillEllipse(_brush, rect.X + rect.Width - rect.Height, rect.Y, rect.Height, rect.Height);

            Rectangle rectRound1 = new Rectangle(rect.X, rect.Y, rect.Height, rect.Height);
            using (var _pen = new Pen(BorderColor, BorderWidth)) g.DrawArc(_pen, rectRound1,90,180);
            using (var _pen = new Pen(BorderColor, BorderWidth)) g.DrawLine(_pen,rect.X+ nRadius, rect.Y, rect.X + rect.Width- nRadius, rect.Y);

            Rectangle rectRound2 = new Rectangle(rect.X+rect.Width - rect.Height, rect.Y, rect.Height, rect.Height);
            using (var _pen = new Pen(BorderColor, BorderWidth)) g.DrawLine(_pen, rect.X + rect.Width- nRadius, rect.Y+rect.Height, rect.X + nRadius, rect.Y + rect.Height);
            using (var _pen = new Pen(BorderColor, BorderWidth)) g.DrawArc(_pen, rectRound2, -90, 180);


            // Width is what the inner area leaves beside the toggler; its X is chosen below by
            // Checked.
            Rectangle rectText = new Rectangle(0, innerRect.Y + BorderWidth, innerRect.Width - rectToggler.Width - 4 * BorderWidth,
                                                rectToggler.Height);
            if (Checked)
            {
                // When Animator.IsWork is false, the toggler is pinned to the rest position for
                // the current state, overriding the animated value.
                if (!Animator.IsWork)
                {
                    rectToggler.Location = new Point(TogglePosX_ON + BorderWidth, innerRect.Y + BorderWidth);
                }

                using (var _brush = new SolidBrush(BackColorON)) g.FillEllipse(_brush, innerRect);
                rectText.Location = new Point(innerRect.X + BorderWidth, innerRect.Y + BorderWidth);
            }
            else
            {
                if (!Animator.IsWork)
                {
                    rectToggler.Location = new Point(TogglePosX_OFF + BorderWidth, innerRect.Y + BorderWidth);
                }

                using (var _brush = new SolidBrush(BackColor)) g.FillEllipse(_brush, innerRect);
                rectText.Location = new Point(innerRect.X + 3 * BorderWidth + rectToggler.Width, innerRect.Y + BorderWidth);
            }

            using (var _brush = new SolidBrush(TogglerColor)) g.FillEllipse(_brush, rectToggler.X, rectToggler.Y, rectToggler.Height, rectToggler.Height);
            using (var _pen = new Pen(BorderColor, BorderWidth)) g.DrawEllipse(_pen, rectToggler.X, rectToggler.Y, rectToggler.Height, rectToggler.Height);

            // Checked draws TextOff and unchecked draws TextOn, both in the faded
            // ForeColorSelected.
            if (Checked)
            {
                using (var _brush = new SolidBrush(ForeColorSelected)) g.DrawString(TextOff, Font, _brush, rectText, _SF);
            }
            else
            {
                using (var _brush = new SolidBrush(ForeColorSelected)) g.DrawString(TextOn, Font, _brush, rectText, _SF);
            }
        }
        /// <summary>
        /// Draws the square style: a bordered body, an inner fill in BackColorON or BackColor, and
        /// a bordered toggler. It then draws either the two indicator images or two labels, one
        /// faded beside the toggler and one on it.
        /// </summary>
        private void OnPaintSqueare(System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.Clear(Parent.BackColor);

            Rectangle innerRect = rect;
            innerRect.Inflate(-1 * BorderWidth, -1 * BorderWidth);
            innerRect.Location = new Point(rect.X + BorderWidth, rect.Y + BorderWidth);

            // X comes from the animated value plus BorderWidth. The size is half the inner width
            // less 2*BorderWidth by the inner height less 2*BorderWidth, which is 16 - 6 = 10 by 8
            // - 6 = 2 at the default size.
            Rectangle rectToggler = new Rectangle(((int)ToggleAnim.Value) + BorderWidth, innerRect.Y + BorderWidth, innerRect.Width / 2 - 2 * BorderWidth, innerRect.Height - 2 * BorderWidth);
            using (var _brush = new SolidBrush(BackColor)) g.FillRectangle(_brush, rect);
            using (var _pen = new Pen(BorderColor, BorderWidth)) g.DrawRectangle(_pen, rect);

            // At the default size the width is 33 - 10 - 12 = 11. When checked it starts at 3 + 3
            // = 6; when unchecked it starts past the toggler, at 3 + 9 + 10 = 22.
            Rectangle rectText = new Rectangle(0, innerRect.Y + BorderWidth, innerRect.Width - rectToggler.Width - 4 * BorderWidth,
                                                rectToggler.Height);
            if (Checked)
            {
                if (!Animator.IsWork)
                {
                    rectToggler.Location = new Point(TogglePosX_ON + BorderWidth, innerRect.Y + BorderWidth);
                }

                using (var _brush = new SolidBrush(BackColorON)) g.FillRectangle(_brush, innerRect);
                rectText.Location = new Point(innerRect.X + BorderWidth, innerRect.Y + BorderWidth);
            }
            else
            {
                if (!Animator.IsWork)
                {
                    rectToggler.Location = new Point(TogglePosX_OFF + BorderWidth, innerRect.Y + BorderWidth);
                }

                using (var _brush = new SolidBrush(BackColor)) g.FillRectangle(_brush, innerRect);
                rectText.Location = new Point(innerRect.X + 3 * BorderWidth + rectToggler.Width, innerRect.Y + BorderWidth);
            }

            using (var _brush = new SolidBrush(TogglerColor)) g.FillRectangle(_brush, rectToggler);
            using (var _pen = new Pen(BorderColor, BorderWidth)) g.DrawRectangle(_pen, rectToggler);


            // Set when either image is drawn, so any image replaces both text labels.
            bool bDrawText = false;

            if (_buttonImageOn != null)
            {
                float opacity = Checked ? 0.2f : 1.0f;

                // SetImgOpacity returns a new bitmap, which is disposed right after drawing.
                Bitmap imgIndicator = SetImgOpacity(_buttonImageOn, opacity);

                Rectangle rectImage = new Rectangle(0, 0, imgIndicator.Width, imgIndicator.Height);

                // A toggler-sized box inset by BorderWidth and moved to the left end of the inner
                // area, whatever the toggler's current position.
                Rectangle rectIndicator = rectToggler;
                rectIndicator.Inflate(-1 * BorderWidth, -1 * BorderWidth);
                rectIndicator.Location = new Point(innerRect.X + BorderWidth, innerRect.Y + BorderWidth);

                g.DrawImage(imgIndicator, rectIndicator, rectImage, GraphicsUnit.Pixel);
                bDrawText = true;

                imgIndicator.Dispose();
            }


            if (_buttonImageOff != null)
            {
                float opacity = Checked ? 1.0f : 0.2f;

                Bitmap imgIndicator = SetImgOpacity(_buttonImageOff, opacity);

                Rectangle rectImage = new Rectangle(0, 0, imgIndicator.Width, imgIndicator.Height);

                Rectangle rectIndicator = rectToggler;
                rectIndicator.Inflate(-1 * BorderWidth, -1 * BorderWidth);
                // Placed at the ON rest position instead of the left end.
                rectIndicator.Location = new Point(TogglePosX_ON + BorderWidth, innerRect.Y + BorderWidth);

                g.DrawImage(imgIndicator, rectIndicator, rectImage, GraphicsUnit.Pixel);
                bDrawText = true;

                imgIndicator.Dispose();
            }


            if (!bDrawText)
            {
                // The label beside the toggler is faded, while the label on the toggler uses
                // FontSelected in full ForeColor. Checked puts TextOn on the toggler; unchecked
                // puts TextOff on it.
                if (Checked)
                {
                    using (var _brush = new SolidBrush(ForeColorSelected)) g.DrawString(TextOff, Font, _brush, rectText, _SF);
                    using (var _brush = new SolidBrush(ForeColor)) g.DrawString(TextOn, FontSelected, _brush, rectToggler, _SF);
                }
                else
                {
                    using (var _brush = new SolidBrush(ForeColorSelected)) g.DrawString(TextOn, Font, _brush, rectText, _SF);
                    using (var _brush = new SolidBrush(ForeColor)) g.DrawString(TextOff, FontSelected, _brush, rectToggler, _SF);
                }
            }
        }

        /// <summary>
        /// Copies the image into a new bitmap of the same size through an identity ColorMatrix
        /// whose Matrix33, the alpha factor, is imgOpac. For example, 0.2 turns a pixel with alpha
        /// 255 into alpha 51. The caller owns the returned bitmap and must dispose it.
        /// </summary>
        public Bitmap SetImgOpacity(Image imgPic, float imgOpac)
        {
            Bitmap bmpPic = new Bitmap(imgPic.Width, imgPic.Height);
            Graphics gfxPic = Graphics.FromImage(bmpPic);
            ColorMatrix cmxPic = new ColorMatrix();
            cmxPic.Matrix33 = imgOpac;
            ImageAttributes iaPic = new ImageAttributes();
            iaPic.SetColorMatrix(cmxPic, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            gfxPic.DrawImage(imgPic, new Rectangle(0, 0, bmpPic.Width, bmpPic.Height), 0, 0, imgPic.Width, imgPic.Height, GraphicsUnit.Pixel, iaPic);
            gfxPic.Dispose();
            return bmpPic;
        }

        /// <summary>
        /// Any mouse button pressed anywhere on the control toggles it; there is no hit test.
        /// </summary>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            SwitchToggle();
        }
        /// <summary>
        /// Recomputes rect and the rest positions with its own formula, then snaps the toggler. For
        /// 40x15 this gives OFF = 3 and ON = 39 - 14 + 3 = 28.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            rect = new Rectangle(0, 0, Width - 1, Height - 1);
            TogglePosX_OFF = rect.X + BorderWidth;
            TogglePosX_ON = rect.Width - rect.Height + BorderWidth;
            SetCheckedValue();
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// The new Animation starts at the current ToggleAnim.Value and targets the rest position
        /// opposite the current state, so it has to be built before Checked flips. Its name is
        /// built from Handle, which differs between controls, and Invalidate is passed as its
        /// callback. Flipping Checked then runs SetCheckedValue against the new instance before the
        /// request is made with StepDivider 8.
        /// </summary>
        private void SwitchToggle()
        {
            if (Checked)
            {
                ToggleAnim = new Animation("Toggle_" + Handle.ToString(), Invalidate, ToggleAnim.Value, TogglePosX_OFF);
            }
            else
            {
                ToggleAnim = new Animation("Toggle_" + Handle.ToString(), Invalidate, ToggleAnim.Value, TogglePosX_ON);
            }

            Checked = !Checked;

            if (!Animator.IsWork)
            {
                Invalidate();
            }

            ToggleAnim.StepDivider = 8;
            Animator.Request(ToggleAnim,true);
        }
        /// <summary>
        /// Snaps rather than animates. The null check covers calls made from setters before the
        /// constructor creates ToggleAnim.
        /// </summary>
        private void SetCheckedValue()
        {
            if (ToggleAnim != null) 
                ToggleAnim.Value = Checked ? TogglePosX_ON : TogglePosX_OFF;

            Invalidate();
        }
        /// <summary>
        /// Builds a closed path from four quarter arcs of diameter RoundSize, starting at the
        /// top-left corner and going clockwise. The returned GraphicsPath is disposable and belongs
        /// to the caller.
        /// </summary>
        private GraphicsPath RoundedRectangle(Rectangle rect, int RoundSize)
        {
            GraphicsPath GP = new GraphicsPath();
            GP.AddArc(rect.X, rect.Y, RoundSize, RoundSize, 180, 90);
            GP.AddArc(rect.X + rect.Width - RoundSize, rect.Y, RoundSize, RoundSize, 270, 90);
            GP.AddArc(rect.X + rect.Width - RoundSize, rect.Y + rect.Height - RoundSize, RoundSize, RoundSize, 0, 90);
            GP.AddArc(rect.X, rect.Y + rect.Height - RoundSize, RoundSize, RoundSize, 90, 90);
            GP.CloseFigure();
            return GP;
        }
        #endregion

    }
}

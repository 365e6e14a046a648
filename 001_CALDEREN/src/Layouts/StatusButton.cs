/*
 * Paints a status panel: a bordered box with a round indicator at the top left, StatusText beside
 * it in StatusColor, and Text in ForeColor across the lower half. All geometry is computed anew in
 * each OnPaint from the current size and BorderWidth, and the colour and text setters repaint.
 * Text is laid out with _SF, which the two alignment properties read and change in place.
 * StatusText always uses a fresh top-left format.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CALDEREN.Layouts
{
    public class StatusButton : Control
    {
        private Color _borderColor;
        private Color _statusColor;
        private string _statusText;
        /// <summary>
        /// Holds Text apart from the base control text; the override below reads and writes only
        /// this field.
        /// </summary>
        private string _Text;
        //Сохраняем
        private StringFormat _SF = new StringFormat();
        #region Prop

        /// <summary>
        /// Set the preference LineAlignment (vertical) for the button
        /// </summary>
        [System.ComponentModel.Description("Set the preference LineAlignment (vertical) for the button")]
        public StringAlignment TextAligmentVertical
        {
            get
            {
                // The alignment properties edit _SF in place, so the change shows on the next
                // paint of Text.
                return _SF.LineAlignment;
            }
            set
            {
                _SF.LineAlignment = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Set the preference Alignment (horisontal) for the button
        /// </summary>
        [System.ComponentModel.Description("Set the preference Alignment (horisontal) for the button")]
        public StringAlignment TextAligmentHorisontal
        {
            get
            {
                return _SF.Alignment;
            }
            set
            {
                _SF.Alignment = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Set boarder color
        /// </summary>
        [System.ComponentModel.Description("Set boarder color")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Read on each paint for the border pen width and for the inset of the inner layout.
        /// </summary>
        public int BorderWidth { get; set; }

        /// <summary>
        /// Set status color
        /// </summary>
        [System.ComponentModel.Description("Set boarder color")]
        public Color StatusColor
        {
            get { return _statusColor; }
            set
            {
                _statusColor = value;
                Invalidate();
            }
        }

        public string StatusText
        {
            get { return _statusText; }
            set
            {
                _statusText = value;
                Invalidate();
            }
        }

        public override string Text
        {
            // Never null: Mono's X11 driver cannot create the window of a control whose text is
            // null (the designer sets it null), and the control is then disposed.
            get { return _Text ?? string.Empty; }
            set
            {
                _Text = value;
                Invalidate();
            }
        }

        #endregion

        public StatusButton()
        {
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.SupportsTransparentBackColor |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;
            Size = new Size(100, 30);
            BackColor = Color.FromArgb(32, 32, 32);
            // The border starts in the background colour, so it only shows once BorderColor is
            // set.
            _borderColor = BackColor;
            _statusColor = Color.White;
            ForeColor = Color.White;
            BorderWidth = 3;
            _SF.Alignment = StringAlignment.Center;
            _SF.LineAlignment = StringAlignment.Center;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.Clear(Parent.BackColor);
            //Draw boarder
            Rectangle rectButton = new Rectangle(0, 0, Width - 1, Height - 1);
            // The area inside the border: at 100×30 with BorderWidth 3, rectButton is 99×29 and
            // rectBar is (3, 3, 93, 23).
            Rectangle rectBar = new Rectangle(rectButton.X + BorderWidth, rectButton.Y + BorderWidth,
                                            rectButton.Width - 2 * BorderWidth, rectButton.Height - 2 * BorderWidth);
            using (var _brush = new SolidBrush(BackColor)) g.FillRectangle(_brush, rectButton);
            using (var _pen = new Pen(_borderColor, BorderWidth)) g.DrawRectangle(_pen, rectButton);
            //Calc nearest
            int nearest = Math.Min((int)((float)rectBar.Width * 0.25f), rectBar.Height / 2);
            int offset = rectBar.Height / 4 - nearest / 2;
            Rectangle rectEllipse = new Rectangle(rectBar.X + offset, rectBar.Y + offset, nearest, nearest);
            using (var _brush = new SolidBrush(_statusColor)) g.FillEllipse(_brush, rectEllipse);
            //Draw 1st text
            Rectangle rectUpText = new Rectangle(rectBar.X + rectEllipse.Width + offset * 2, rectBar.Y + nearest / 2,
                                                 rectBar.Width - nearest - offset * 2, rectBar.Height / 2);
            // StatusText is laid out top-left in (14, 8, 82, 11) for that example, no matter how
            // the alignment properties are set.
            StringFormat SF = new StringFormat();
            SF.Alignment = StringAlignment.Near;
            SF.LineAlignment = StringAlignment.Near;
            using (var _brush = new SolidBrush(_statusColor)) g.DrawString(StatusText, Font, _brush, rectUpText, SF);
            //Draw 2nd text
            Rectangle rectDownText = new Rectangle(offset, rectBar.Y + rectBar.Height / 2, rectBar.Width - offset, rectBar.Height / 2);
            // Text fills the lower half, (0, 14, 93, 11) in the example, centered both ways unless
            // the alignment properties changed _SF.
            using (var _brush = new SolidBrush(ForeColor)) g.DrawString(Text, Font, _brush, rectDownText, _SF);
        }
    }

}

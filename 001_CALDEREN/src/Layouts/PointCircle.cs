/*
 * Draws a filled, bordered circle with its Text centered inside, sized to the control's smaller
 * side and anchored top-left.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CALDEREN.Layouts
{
    public class PointCircle : Control
    {
        Color _borderColor;

        [Description("Set boarder color")]
        public Color BorderColor
        {
            get { return _borderColor; }
            // Only BorderColor repaints on change; a new BorderWidth shows at the next paint.
            set { _borderColor = value;Invalidate(); }
        }

        public int BorderWidth { get; set; }



        StringFormat _SF = new StringFormat();

        public PointCircle()
        {
            DoubleBuffered = true;
            BackColor = Color.FromArgb(32, 32, 32);
            // The border starts in the fill color, so no ring shows until BorderColor changes.
            BorderColor = BackColor;
            ForeColor = Color.White;
            BorderWidth = 3;
            _SF.Alignment = StringAlignment.Center;
            _SF.LineAlignment = StringAlignment.Center;

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.Clear(Parent.BackColor);
            // A 60×40 control gives a 39×39 square at the origin, which puts the ellipse's right
            // and bottom edges on the last pixel.
            int rectSize = ClientRectangle.Width > ClientRectangle.Height ? ClientRectangle.Height : ClientRectangle.Width;
            Rectangle rect = new Rectangle(0, 0, rectSize - 1, rectSize - 1);

            using (var _brush = new SolidBrush(BackColor)) g.FillEllipse(_brush, rect);
            using (var _pen = new Pen(_borderColor, BorderWidth)) g.DrawEllipse(_pen, rect);

            Rectangle rectText = rect;
            // Shrinks the text area by the border width on every side.
            rectText.Inflate(-BorderWidth, -BorderWidth);

            using (var _brush = new SolidBrush(ForeColor)) g.DrawString(Text, Font, _brush, rectText, _SF);
        }

    }
}

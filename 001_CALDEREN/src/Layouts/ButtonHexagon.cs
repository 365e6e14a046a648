/*
 * Draws a button as a six-sided polygon with vertical left and right edges and one vertex at the
 * top centre and one at the bottom centre. OnPaint builds the outer polygon for fill and border,
 * and an inner polygon inset by BorderWidth for the hover and press tints. The band between the
 * vertical edges holds the image and the text. The slanted edges are placed from the rectangle
 * width alone, through hexagonSizeConst. A partial polygon that sweeps in from the left serves the
 * curtain animation, and a circle growing from the click point serves the ripple.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CALDEREN.Layouts
{
    public class ButtonHexagon : ButtonWithLable
    {
        /// <summary>
        /// Ratio of the band height (the vertical edges) to the width: width 100 gives a band 57.7
        /// high, with 21.1 above and below it.
        /// </summary>
        public const float hexagonSizeConst = 0.57735056f;

        /// <summary>
        /// Vertices run clockwise on screen from the upper left. The bottom points hang from
        /// rect.Bottom, so a non-square rectangle only changes the length of the vertical edges.
        /// Example: rect (0,0,100,100) gives (0,21), (50,0), (100,21), (100,78), (50,100), (0,78);
        /// the casts truncate 21.13 and 78.87.
        /// </summary>
        private Point[] CalcHexagon(Rectangle rect)
        {
            int width = rect.Width;              // Seitenlänge
            float hexagonHeight = width * hexagonSizeConst;      // Höhe des Hexagons
            float topPadding = (width - hexagonHeight) / 2;      // Abstand oben und unten
            float halfWidth = width / 2f;              // Halbe Breite
            Point a1 = new Point(rect.Left, (int)(rect.Top + topPadding));         // Oben links
            Point a2 = new Point((int)(rect.Left + halfWidth), rect.Top);          // Oben Mitte
            Point a3 = new Point(rect.Left + width, (int)(rect.Top + topPadding));     // Oben rechts
            Point a4 = new Point(rect.Left + width, (int)(rect.Bottom - topPadding));  // Unten rechts
            Point a5 = new Point((int)(rect.Left + halfWidth), rect.Bottom);         // Unten Mitte
            Point a6 = new Point(rect.Left, (int)(rect.Bottom - topPadding));       // Unten links

            // Punkte in die richtige Reihenfolge bringen (wie im Paint-Event)
            Point[] points = { a1, a2, a3, a4, a5, a6 };

            return points;
        }

        /// <summary>
        /// The right side of the overlay sits at Left plus CurtainButtonAnimValue, and a1 and a6
        /// stay fixed on the left edge. Up to half the width, the upper and lower moving points
        /// each coincide, so the shape has four corners. At the full width the points equal those
        /// of CalcHexagon.
        /// </summary>
        private Point[] CalcCurtainHexagon(Rectangle rect, float CurtainButtonAnimValue)
        {
            int width = rect.Width;

            float hexagonHeight = width * hexagonSizeConst;
            float topPadding = (width - hexagonHeight) / 2;
            float halfWidth = width / 2f;
            // e is the largest distance the moving points rise above the band or sink below it;
            // with width 100 it is about 12.2.
            float e = topPadding * 0.57735f;


            Point a1 = new Point(rect.Left, (int)(rect.Top + topPadding)); // Links oben (immer fest)
            Point a2, a3, a4, a5;
            Point a6 = new Point(rect.Left, (int)(rect.Bottom - topPadding)); // Links unten (immer fest)

            if (CurtainButtonAnimValue <= halfWidth)
            {
                float adjusted = CurtainButtonAnimValue;
                // dy grows linearly from 0 at the left edge to e at half the width. Example with
                // rect (0,0,100,100) and value 25: dy is 6.1, so a2 = a3 = (25,15) and a4 = a5 =
                // (25,84).
                float dy = e * adjusted / halfWidth;

                a2 = new Point((int)(rect.Left + CurtainButtonAnimValue), (int)(rect.Top + topPadding - dy));
                a3 = a2; // ✅ Punkt verschmilzt mit a2
                a4 = new Point((int)(rect.Left + CurtainButtonAnimValue), (int)(rect.Bottom - topPadding + dy));
                a5 = a4; // ✅ Punkt verschmilzt mit a4
            }
            else
            {
                // Past the midpoint, the distance left to the right edge drives dy, so the moving
                // points fall back to the band corners as the value reaches the width. Value 75
                // gives adjusted 25, dy 6.1 and a3 = (75,15).
                float adjusted = rect.Width - CurtainButtonAnimValue;
                float dy = e * adjusted / halfWidth;

                a2 = new Point((int)(rect.Left + halfWidth), rect.Top);
                a3 = new Point((int)(rect.Left + rect.Width - adjusted), (int)(rect.Top + topPadding - dy));
                a4 = new Point((int)(rect.Left + rect.Width - adjusted), (int)(rect.Bottom - topPadding + dy));
                a5 = new Point((int)(rect.Left + halfWidth), rect.Bottom);
            }

            Point[] points = { a1, a2, a3, a4, a5, a6 };
            return points;
        }


        /// <summary>
        /// Returns the band between the vertical edges at full width; width 100 gives (Left,
        /// Top+21, 100, 57).
        /// </summary>
        private Rectangle CalcRectInside(Rectangle rect)
        {
            // Breite des Rechtecks
            int width = rect.Width;

            // Höhe des Hexagons basierend auf der Seitenlänge
            float hexagonHeight = width * hexagonSizeConst; // Höhe des Hexagons

            // Abstand oben und unten basierend auf der Hexagon-Höhe
            float topPadding = (width - hexagonHeight) / 2; // Abstand von oben und unten

            // Erstelle das Rechteck: Breit, aber mit der Höhe des Hexagons
            Rectangle RectInside = new Rectangle(
                rect.Left, // X-Position bleibt gleich
                (int)(rect.Top + topPadding), // Y-Position wird verschoben, sodass es im Hexagon liegt
                width, // Breite bleibt gleich
                (int)hexagonHeight // Höhe angepasst an die Hexagon-Höhe
            );

            return RectInside;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // Clearing with the parent's colour first makes the corners outside the polygon match
            // the surroundings.
            graphics.Clear(Parent.BackColor);

            Rectangle RectOutside = new Rectangle(0, 0, Width - 1, Height - 1);
            // Inset by BorderWidth on every side, so the hover and press tints sit inside the
            // border stroke.
            Rectangle RectInnra = new Rectangle(RectOutside.X + BorderWidth, RectOutside.Y + BorderWidth, RectOutside.Width - (2 * BorderWidth), RectOutside.Height - (2 * BorderWidth));

            Point[] OuterPoints = CalcHexagon(RectOutside);
            Rectangle RectImage = CalcRectInside(RectOutside);
            Point[] HexInnra = CalcHexagon(RectInnra);
            Rectangle RectText = RectImage;

            // Both animation flags are reset on each paint, so the overlay choice below goes to
            // the static hover and press tints.
            AnimationCurtainEnabled = false;
            AnimationRippleEnabled = false;

            //draw border
            using (var _brush = new SolidBrush(BackColor)) graphics.FillPolygon(_brush, OuterPoints);
            using (var _pen = new Pen(_borderColor, BorderWidth)) graphics.DrawPolygon(_pen, OuterPoints);

            //draw Image
            if (_buttonImage != null)
            {
                Bitmap image = new Bitmap(_buttonImage);
                Rectangle srcRect = new Rectangle(0, 0, image.Width, image.Height);
                Rectangle destRect;

                // When docked left or right, the image is about the band height on each side, less
                // the padding. The text area loses the image width: Inflate removes half from each
                // side and the shift moves it across. Example: band X 0, width 100, image 40 wide:
                // Inflate gives X 20, width 60; Left then spans 40..100 and Right spans 0..60.
                if (_imageDockStyle == DockStyle.Left)
                {
                    // Bild links: Breite angepasst, Textbereich rechts berechnen
                    destRect = new Rectangle(
                        RectImage.X + ImagePadding.Left,
                        RectImage.Y + ImagePadding.Top,
                        RectImage.Height - (ImagePadding.Left + ImagePadding.Right), RectImage.Height - (ImagePadding.Top + ImagePadding.Bottom));

                    // Textbereich rechts vom Bild
                    RectText.Inflate(-destRect.Width / 2, 0);  // Verkleinert die Breite des Textbereichs
                    RectText.X += destRect.Width / 2;     // Textbereich rechts anpassen
                }
                else if (_imageDockStyle == DockStyle.Right)
                {
                    // Bild rechts: Breite angepasst, Textbereich links berechnen
                    destRect = new Rectangle(
                        RectImage.X + RectImage.Width - ImagePadding.Right - RectImage.Height,
                        RectImage.Y + ImagePadding.Top,
                        RectImage.Height - (ImagePadding.Left + ImagePadding.Right), RectImage.Height - (ImagePadding.Top + ImagePadding.Bottom));

                    // Textbereich links vom Bild
                    RectText.Inflate(-destRect.Width / 2, 0);  // Verkleinert die Breite des Textbereichs
                    RectText.X -= destRect.Width / 2;    // Textbereich links anpassen
                }
                else
                {
                    // Bild in der Mitte: Bild zentriert
                    destRect = new Rectangle(
                        RectImage.X + ImagePadding.Left,
                        RectImage.Y + ImagePadding.Top,
                        RectImage.Width - (ImagePadding.Left + ImagePadding.Right), RectImage.Height - (ImagePadding.Top + ImagePadding.Bottom));
                }

                // With any other dock style, the image fills the padded band and the text keeps
                // the full band, so the text is drawn over the image.
                graphics.DrawImage(image, destRect, srcRect, GraphicsUnit.Pixel);
                image.Dispose();
            }
            

            if (!AnimationCurtainEnabled)
            {
                if (MouseEntered)
                {
                    using (var _pen = new Pen(Color.FromArgb(30, Color.White), BorderWidth)) graphics.DrawPolygon(_pen, HexInnra);

                    using (var _brush = new SolidBrush(Color.FromArgb(30, Color.White))) graphics.FillPolygon(_brush, HexInnra);
                }
            }
            else
            {
                // The animation value is cast to int, so the curtain edge moves in whole pixels.
                Point[] CurtainPoints = CalcCurtainHexagon(RectOutside, (int)CurtainButtonAnim.Value);

                using (var _pen = new Pen(Color.FromArgb(60, Color.White), BorderWidth)) graphics.DrawPolygon(_pen, CurtainPoints);

                using (var _brush = new SolidBrush(Color.FromArgb(60, Color.White))) graphics.FillPolygon(_brush, CurtainPoints);
            }
            if (!AnimationRippleEnabled)
            {
                if (MousePressed)
                {
                    // The press tint is drawn after the hover tint, so the two stack while the
                    // pointer is over the button and held down.
                    using (var _pen = new Pen(Color.FromArgb(50, Color.Black), BorderWidth)) graphics.DrawPolygon(_pen, HexInnra);

                    using (var _brush = new SolidBrush(Color.FromArgb(50, Color.Black))) graphics.FillPolygon(_brush, HexInnra);
                }
            }
            else
            {
                // The ripple is a circle centred on ClickLocation, with the animation value as its
                // diameter. It is drawn only while the value lies strictly between 0 and its
                // target; once it equals the target it is reset to 0.
                if (RippleButtonAnim.Value > 0f && RippleButtonAnim.Value < RippleButtonAnim.TargetValue)
                {
                    Rectangle RippleRect = new Rectangle(ClickLocation.X - (int)RippleButtonAnim.Value / 2, ClickLocation.Y - (int)RippleButtonAnim.Value / 2,
                        (int)RippleButtonAnim.Value, (int)RippleButtonAnim.Value);

                    using (var _pen = new Pen(Color.FromArgb(30, Color.Black), BorderWidth)) graphics.DrawEllipse(_pen, RippleRect);
                }
                else if (RippleButtonAnim.Value == RippleButtonAnim.TargetValue)
                {
                    RippleButtonAnim.Value = 0f;
                }
            }

            //draw text
            if (Font != null)
            {
                using (var _brush = new SolidBrush(ForeColor)) graphics.DrawString(Text, Font, _brush, RectText, _SF);
            }
            else //if no font selected use Microsoft Sans Serif 9pt
            {
                // The fallback size is in pixels, because GraphicsUnit.Pixel is passed.
                Font MSSS9pt = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Pixel);
                using (var _brush = new SolidBrush(ForeColor)) graphics.DrawString(Text, MSSS9pt, _brush, RectText, _SF);
            }

            // The disabled shade covers the whole outer rectangle, corners included, and is drawn
            // last, so it dims everything beneath it.
            if (!Enabled) using (var _brush = new SolidBrush(Color.FromArgb(98, Color.Black))) graphics.FillRectangle(_brush, RectOutside);
        }
    }
}

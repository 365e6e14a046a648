/*
 * A WinForms control that draws a gripper finger moving along a horizontal scale, with triangle
 * markers and labels for base, shift, teach and work positions, a hatched workpiece area and a
 * gradient force bar. SetMinMaxPosition, SetNewPDU and the ActualPosition setter only store
 * (clamped) values and invalidate. OnPaint rebuilds every layout rectangle from the current client
 * size, so constructor layout values only matter until the first paint. A positive direction puts
 * the workpiece right of teach and shifts markers right by the finger width; otherwise the
 * workpiece lies left of teach. With the preposition flag the bar splits at shift into speed and
 * force parts.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CALDEREN.Constants;
using CALDEREN.Themes;

namespace CALDEREN.Layouts
{
    public class GripFingerPositon : Control
    {
        #region paint help
        //draw rects
        Rectangle rectFinger, rectWorkPiecePosition, rectForceSpeed, rectArrows, 
                   rectBaseWorkText, rectShiftTeachText;
        /// <summary>
        /// Client area inset horizontally; every x position on the scale is measured from its X.
        /// </summary>
        Rectangle rectDrawClient;
        /// <summary>
        /// Recomputed in OnPaint as 15 % of the inset width and 50 % of the client height.
        /// </summary>
        int iFingerWidth, iFingerHeight;
        //colors
        public Color FingerColor { get; set; }
        public Color WorkPieceColor { get; set; }
        public Color ForceBarColor { get; set; }
        public Color SpeedBarColor { get; set; }
        public Color ForeColorBaseText { get; set; }
        public Color ForeColorWorkText { get; set; }
        public Color ForeColorTeachText { get; set; }
        public Color ForeColorShiftText { get; set; }
        #endregion
        public int BorderWidth { get; set; }
        #region  position values
        /// <summary>
        /// Scale bounds; SetMinMaxPosition keeps _MaxPosition &gt;= _MinPosition.
        /// </summary>
        long _ActualPosition, _MinPosition, _MaxPosition;
        /// <summary>
        /// Marker positions in the same units as ActualPosition, scaled against the min/max range
        /// at paint time.
        /// </summary>
        long _BasePosition, _ShiftPosition, _TeachPosition, _WorkPosition;
        /// <summary>
        /// Only its sign matters: &gt; 0 selects the right-hand layout, zero or negative the
        /// left-hand one.
        /// </summary>
        int _Direction;
        public long ActualPosition
        {
            get
            {
                return _ActualPosition;
            }
            set
            {
                // Repaints only while visible; a hidden control uses the stored value when it is
                // next painted.
                SetNewPositionValue(value);
            }
        }
            
        #endregion

        /// <summary>
        /// _Preposition splits the bar at shift into speed and force; _isAdvanced adds the base,
        /// shift and work markers and labels, while teach is always drawn.
        /// </summary>
        bool _Preposition, _isAdvanced;

        public GripFingerPositon()
        {
            // UserPaint with double buffering lets OnPaint redraw everything into a buffer, and
            // ResizeRedraw repaints on every resize so the proportional layout follows the new
            // size.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;

            Size = new Size(100, 40);
            Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);

            BorderWidth = 1;

            FingerColor = Theme.secondary; 
            WorkPieceColor = Theme.primary;
            ForceBarColor = LayoutConstants.clrTurquoise; 
            SpeedBarColor = LayoutConstants.clrPaytonGreen;

            ForeColorBaseText = LayoutConstants.clrWhite;
            ForeColorWorkText = LayoutConstants.clrWhite;
            ForeColorTeachText = LayoutConstants.clrOK;
            ForeColorShiftText = LayoutConstants.clrOrange;

            ForeColor = Color.White;

            rectFinger = new Rectangle(1, 1, 10, 50);
            rectWorkPiecePosition = new Rectangle(80, 1, 20, 50);
            rectForceSpeed = new Rectangle(1, 60, 100, 10);
            rectArrows = new Rectangle(1, 70, 100, 10);
            rectShiftTeachText = new Rectangle(1, 80, 100, 10);
            rectBaseWorkText = new Rectangle(1, 90, 100, 10);

            // Computed from the default 100×40 size with a fixed inset, e.g. width 86 and finger
            // 12×21; OnPaint recomputes these with a 5 % inset.
            rectDrawClient = ClientRectangle;
            rectDrawClient.Inflate(-7,1);

            iFingerWidth = (int)(rectDrawClient.Width * 0.15F);
            iFingerHeight = (int)(rectDrawClient.Height * 0.5F);

            _BaseText = "base";
            _ShiftText = "shift";
            _TeachText = "teach";
            _WorkText = "work";
            _ForceText = "force";
            _SpeedText = "speed";

            // Defaults: scale 0..65000 with markers at 0, 60, 80 and 100, so all four sit near the
            // left end until SetNewPDU runs.
            _ActualPosition = 0;
            _BasePosition = 0;
            _ShiftPosition = 60;
            _TeachPosition = 80;
            _WorkPosition = 100;
            _Direction = 1;
            _Preposition = false;

            _MinPosition = 0;
            _MaxPosition = 65000;

            _isAdvanced = true;

            Text = "step ";

            // Near starts text at the given point, and Center centers it vertically on that
            // point's y.
            _SF.Alignment = StringAlignment.Near;
            _SF.LineAlignment = StringAlignment.Center;
        }
        /// <summary>
        /// A max below min is raised to min, e.g. (100, 50) stores 100..100; a zero span makes
        /// OnPaint use a scale of 1 pixel per unit. Unlike the other setters, this one invalidates
        /// even while hidden.
        /// </summary>
        public void SetMinMaxPosition(long min, long max, bool isAdvanced)
        {
            _MinPosition = min;
            _MaxPosition = max > min ? max : min;
            _isAdvanced = isAdvanced;
            Invalidate();
        }

        private void SetNewPositionValue(long value)
        { 
            _ActualPosition = value;
            if (Visible) Invalidate();
        }
        /// <summary>
        /// Replaces all markers and the direction together; omitting prepos clears the speed/force
        /// split.
        /// </summary>
        public void SetNewPDU( 
            long baseP, long shiftP, long teachP, long workP, 
            int direction, bool prepos = false)
        {
            _BasePosition = baseP;
            _ShiftPosition = shiftP;
            _TeachPosition = teachP;
            _WorkPosition = workP;
            _Direction = direction;
            _Preposition = prepos;
            if (Visible) Invalidate();

        }



        //help paints
        #region text properties
        StringFormat _SF = new StringFormat();
        string _BaseText;
        string _ShiftText;
        string _TeachText;
        string _WorkText;
        string _ForceText;
        string _SpeedText;

        #endregion
        #region  paint functions
        /// <summary>
        /// Upward-pointing triangle with its apex at Top, as wide as it is tall; e.g. Top (50,65)
        /// and height 10 give base corners (55,75) and (45,75).
        /// </summary>
        private GraphicsPath GetTriangle(Point Top, int trHeight)
        {
            GraphicsPath p = new GraphicsPath();

            p.StartFigure();
            Point e = new Point(Top.X + trHeight / 2, Top.Y + trHeight);
            Point f = new Point(Top.X - trHeight / 2, Top.Y + trHeight);
            p.AddLine(Top, e);
            p.AddLine(e, f);
            p.CloseFigure();

            return p;
        }
        private GraphicsPath GetFinger(Point actPos, int fingWidth, int fingHeight)
        {
            GraphicsPath p = new GraphicsPath();

            p.StartFigure();

            // This holds half the width: the top edge runs only halfway across before CloseFigure
            // adds a slanted line back to the start.
            int fingWidthX2 = fingWidth / 2;
            // Positive direction puts the full-height edge on the right and the 30 % edge on the
            // left; e.g. actPos (100,21), width 30, height 20 gives (100,15), (100,21), (130,21),
            // (130,1), (115,1).
            if (_Direction > 0)
            {
                Point e = new Point(actPos.X + fingWidth, actPos.Y - fingHeight);
                Point f = new Point(actPos.X, actPos.Y - (int)(fingHeight * 0.3F));
                Point g = new Point(f.X, actPos.Y);
                Point h = new Point(actPos.X + fingWidth, actPos.Y);
                p.AddLine(f, g);
                p.AddLine(g, h);
                p.AddLine(h, e);
                p.AddLine(e, new Point(e.X - fingWidthX2, e.Y));
            }
            else
            {
                // Mirrored: the full-height edge is on the left at actPos.X and the short edge is
                // on the right.
                Point e = new Point(actPos.X + fingWidth, actPos.Y - (int)(fingHeight * 0.3F));
                Point f = new Point(e.X, actPos.Y);
                Point g = new Point(actPos.X, actPos.Y);
                Point h = new Point(actPos.X, actPos.Y - fingHeight);
                p.AddLine(e, f);
                p.AddLine(f, g);
                p.AddLine(g, h);
                p.AddLine(h, new Point(h.X + fingWidthX2, h.Y));
            }


            p.CloseFigure();

            return p;


        }


        /// <summary>
        /// Recomputes the whole layout from the current size, then draws back to front: workpiece,
        /// bars and their labels, triangles, finger, then marker labels.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);


            //values for text positions
            int textSeperator = (int)Font.Size;
            // For a 9 pt font the separator is 9 and the offset is (int)(4.05 + 0.5) = 4, which
            // pushes the vertically centered text down into its row.
            int textOffsetY = (int)(Font.Size * 0.45F + 0.5);


            #region calculate rect parameters
            rectDrawClient = ClientRectangle;
            // Trims 5 % from each side; e.g. 200 px wide gives X = 10 and width 180.
            rectDrawClient.Inflate((int)(-ClientRectangle.Width * 0.05F), 0);

            int workWidth = rectDrawClient.Width;
            // Rows are 10 % of the height, placed at 55 % (bars), 65 % (triangles), 75 %
            // (shift/teach labels) and 85 % (base/work labels).
            int heightY = (int)(rectDrawClient.Height * 0.1F);
            iFingerWidth = (int)(workWidth * 0.15F);

            iFingerHeight = (int)(rectDrawClient.Height * 0.5F);

            rectArrows = new Rectangle(rectDrawClient.X, (int)(rectDrawClient.Height * 0.65F), workWidth, heightY);

            Point baseP, workP, teachP, shiftP;
            float minmaxDiff = _MaxPosition - _MinPosition;
            // Pixels per position unit across 85 % of the width; the other 15 % is the finger. For
            // example, 180 px over 0..65000 gives 153 / 65000 ≈ 0.00235. Positions are scaled
            // relative to _MinPosition.
            float percent = minmaxDiff > 0 ? (workWidth*0.85F) / (_MaxPosition - _MinPosition) : 1;

            int teachPworkWidth;

            // Markers start after the finger width, so a marker at the same value as
            // ActualPosition lines up with the finger's right edge; e.g. width 180, finger 27,
            // range 0..65000, shift 30000 gives 10 + 27 + (int)(30000 × 0.00235) = 107.
            if (_Direction > 0)
            {
                workP = new Point(rectDrawClient.X + iFingerWidth + (int)((_WorkPosition - _MinPosition) * percent), rectArrows.Top);
                baseP = new Point(rectDrawClient.X + iFingerWidth + (int)((_BasePosition - _MinPosition) * percent), rectArrows.Top);
                teachP = new Point(rectDrawClient.X + iFingerWidth + (int)((_TeachPosition - _MinPosition) * percent), rectArrows.Top);
                shiftP = new Point(rectDrawClient.X + iFingerWidth + (int)((_ShiftPosition - _MinPosition) * percent), rectArrows.Top);

                // The workpiece runs from teach to the right edge of the draw area; it is two rows
                // tall here and one row tall in the other branch.
                teachPworkWidth = rectDrawClient.X + workWidth - teachP.X;
                rectWorkPiecePosition = new Rectangle(teachP.X, rectDrawClient.Y, teachPworkWidth, heightY * 2);

            }
            else
            {
                // No finger offset here, so markers line up with the finger's left edge.
                workP = new Point(rectDrawClient.X + (int)((_WorkPosition - _MinPosition) * percent), rectArrows.Top);
                baseP = new Point(rectDrawClient.X + (int)((_BasePosition - _MinPosition) * percent), rectArrows.Top);
                teachP = new Point(rectDrawClient.X + (int)((_TeachPosition - _MinPosition) * percent), rectArrows.Top);
                shiftP = new Point(rectDrawClient.X + (int)((_ShiftPosition - _MinPosition) * percent), rectArrows.Top);


                teachPworkWidth = teachP.X - rectDrawClient.X;
                // The workpiece spans from the left edge of the draw area up to teach.
                rectWorkPiecePosition = new Rectangle(rectDrawClient.X, rectDrawClient.Y, teachPworkWidth, heightY);
            }

            if (_Preposition)
            {
                if (_Direction>0)
                {
                    // With preposition, the force bar covers shift to the right edge in the
                    // positive layout.
                    rectForceSpeed = new Rectangle(shiftP.X, (int)(rectDrawClient.Height * 0.55F), workWidth + rectDrawClient.X - shiftP.X+1, heightY);
                }
                else
                {
                    // In the other layout the bar starts at the left edge and is sized from
                    // shiftP.X.
                    rectForceSpeed = new Rectangle(rectDrawClient.X, (int)(rectDrawClient.Height * 0.55F), rectDrawClient.X +shiftP.X , heightY);
                }
            }
            else
            {
                // Without preposition, one force bar spans the whole inset width.
                rectForceSpeed = new Rectangle(rectDrawClient.X, (int)(rectDrawClient.Height * 0.55F), workWidth, heightY); 
            }

            rectShiftTeachText = new Rectangle(rectDrawClient.X, (int)(rectDrawClient.Height * 0.75F), workWidth, heightY);
            rectBaseWorkText = new Rectangle(rectDrawClient.X, (int)(rectDrawClient.Height * 0.85F), workWidth, heightY);



            #endregion

            //drawing
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;

            // Paints with the parent's BackColor rather than the control's own, so a Parent is
            // required here and for the brushes below.
            g.Clear(Parent.BackColor);



            // Diagonal hatch in WorkPieceColor over the parent color; the fill is drawn after the
            // outline.
            HatchBrush hb = new HatchBrush(HatchStyle.LightUpwardDiagonal, WorkPieceColor, Parent.BackColor);
            using (var _pen = new Pen(WorkPieceColor)) g.DrawRectangle(_pen, rectWorkPiecePosition);
            using (hb) g.FillRectangle(hb, rectWorkPiecePosition);
            //fill bars

            if (_Direction > 0)
            {
                // Fades from the background to ForceBarColor toward the right, so the bar is
                // strongest on the workpiece side; the else branch mirrors it.
                LinearGradientBrush lgb = new LinearGradientBrush(
                    new Point(rectForceSpeed.X-1, rectForceSpeed.Y),
                    new Point(rectForceSpeed.X+rectForceSpeed.Width, rectForceSpeed.Y),
                    Parent.BackColor, ForceBarColor);

                using (lgb) g.FillRectangle(lgb, rectForceSpeed);
            }
            else
            {
                LinearGradientBrush lgb = new LinearGradientBrush(
                    new Point(rectForceSpeed.X + rectForceSpeed.Width, rectForceSpeed.Y),
                    new Point(rectForceSpeed.X, rectForceSpeed.Y),
                    Parent.BackColor, ForceBarColor);
                using (lgb) g.FillRectangle(lgb, rectForceSpeed);
            }

            
        

            // The label sits at 80 % of the bar's right-edge x coordinate, not 80 % along the bar:
            // X 10 and width 180 give x = 152. It is drawn in the background color over the
            // colored end.
            Point bP = _Direction > 0 ? new Point((int)((rectForceSpeed.X + rectForceSpeed.Width) * 0.8F), rectForceSpeed.Y + textOffsetY) :
                new Point(rectDrawClient.X, rectForceSpeed.Y + textOffsetY);
            using (var _brush = new SolidBrush(Parent.BackColor)) g.DrawString(_ForceText, Font, _brush, bP, _SF);

            //draw speed
            if (_Preposition)
            {
                Rectangle rectSpeed;

                if (_Direction > 0)
                {
                    // Speed runs from x = 1 to shift, fading in toward shift, and force continues
                    // from shift.
                    rectSpeed = new Rectangle(1, (int)(rectDrawClient.Height * 0.55F), shiftP.X, heightY);
                    LinearGradientBrush lgb = new LinearGradientBrush(
                    new Point(rectSpeed.X-1, rectSpeed.Y),
                    new Point(rectSpeed.X + rectSpeed.Width, rectSpeed.Y),
                    Parent.BackColor, SpeedBarColor);

                    using (lgb) g.FillRectangle(lgb, rectSpeed);

                }
                else
                {
                    // Mirrored: speed runs from shift to the right and is strongest at shift.
                    rectSpeed = new Rectangle(shiftP.X, (int)(rectDrawClient.Height * 0.55F), workWidth - shiftP.X, heightY);
                    LinearGradientBrush lgb = new LinearGradientBrush(
                    new Point(rectSpeed.X, rectSpeed.Y),
                    new Point(rectSpeed.X + rectSpeed.Width+1, rectSpeed.Y),
                        SpeedBarColor, Parent.BackColor);

                    using (lgb) g.FillRectangle(lgb, rectSpeed);
                }
                
                               
                // The speed label goes at 65 % of the bar's right-edge x, or at its left edge in
                // the mirrored layout.
                Point sP = _Direction > 0 ? new Point((int)((rectSpeed.X + rectSpeed.Width) * 0.65F), rectSpeed.Y + textOffsetY) :
                    new Point(rectSpeed.X, rectSpeed.Y + textOffsetY);
                using (var _brush = new SolidBrush(Parent.BackColor)) g.DrawString(_SpeedText, Font, _brush, sP, _SF);

            }
         

            //frame triangles

            if (_isAdvanced)
            {
                // Each triangle has its apex on the arrow row's top and is one row tall.
                using (var _brush = new SolidBrush(ForeColorBaseText)) using (var _path = GetTriangle(baseP, rectArrows.Height)) g.FillPath(_brush, _path);
                using (var _brush = new SolidBrush(ForeColorShiftText)) using (var _path = GetTriangle(shiftP, rectArrows.Height)) g.FillPath(_brush, _path);
                using (var _brush = new SolidBrush(ForeColorWorkText)) using (var _path = GetTriangle(workP, rectArrows.Height)) g.FillPath(_brush, _path);


            }
            // Teach is drawn in both modes.
            using (var _brush = new SolidBrush(ForeColorTeachText)) using (var _path = GetTriangle(teachP, rectArrows.Height)) g.FillPath(_brush, _path);




            //finger with position

            Point actPos = new Point((int)(rectDrawClient.X + (_ActualPosition - _MinPosition) * percent), rectFinger.Top + iFingerHeight);
            // actPos scales ActualPosition like the markers but without the finger offset; its y
            // is rectFinger.Top + iFingerHeight, so the finger's bottom sits at 21 for a 40 px
            // tall control.
            using (var _brush = new SolidBrush(FingerColor)) using (var _path = GetFinger(actPos, iFingerWidth, iFingerHeight)) g.FillPath(_brush, _path);

            //text
            if (_isAdvanced)
            {
                // Labels start one font size left of their marker (work two), with shift and teach
                // on the upper text row and base and work on the lower.
                using (var _brush = new SolidBrush(ForeColorShiftText)) g.DrawString(_ShiftText, Font, _brush, new Point(shiftP.X  - textSeperator, rectShiftTeachText.Y + textOffsetY), _SF);
                using (var _brush = new SolidBrush(ForeColorBaseText)) g.DrawString(_BaseText, Font, _brush, new Point(baseP.X - textSeperator, rectBaseWorkText.Y + textOffsetY), _SF);
                using (var _brush = new SolidBrush(ForeColorWorkText)) g.DrawString(_WorkText, Font, _brush, new Point(workP.X - 2*textSeperator, rectBaseWorkText.Y + textOffsetY), _SF);
            }
            using (var _brush = new SolidBrush(ForeColorTeachText)) g.DrawString(_TeachText, Font, _brush, new Point(teachP.X - textSeperator, rectShiftTeachText.Y + textOffsetY), _SF);

        }
        #endregion

    }
}

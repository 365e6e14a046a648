/*
 * Draws a stepped progress bar. The top half is filled from the left in proportion to Value out of
 * MaxValue, and the bottom half shows one label per step, Text followed by the step number, in
 * ForeColor up to Value and in ForeColorStepOff after it. Setting Value runs SetStepValue, which
 * clamps it and asks Animator to move the fill from its current width to the new one. While the
 * animator runs, OnPaint takes the fill width from the animation; otherwise it uses step width ×
 * Value.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CALDEREN.Layouts
{
    public class ProgressBarSteps : Control
    {
        private Rectangle rectBar;
        private Rectangle rectText;
        private int BarHeight;
        private const int BorderWidth = 3;
        private Animation ProgressAnim;
        private int _progressValue;
        private StringFormat _SF = new StringFormat();

        public int Value
        {
            get { return _progressValue; }
            set
            {
                SetStepValue(value);
            }
        }

        public int MaxValue { get; set; }

        public Color ProgressBarColor { get; set; }

        public Color ForeColorStepOff { get; set; }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        public ProgressBarSteps()
        {
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.SupportsTransparentBackColor |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;
            Size = new Size(100, 40);
            Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            BackColor = Color.White;            
            ProgressBarColor = Color.FromArgb(0, 134, 205);
            ForeColorStepOff = Color.Gray;
            ForeColor = Color.White;
            // Each row takes half the height: 40 gives a bar row at y 1 and a label row at y 20,
            // each 20 pixels high.
            BarHeight = (int)((float)Height * 0.5f);
            rectBar = new Rectangle(1, 1, Width, BarHeight);
            rectText = new Rectangle(1, BarHeight, Width, BarHeight) ;
            MaxValue = 10;
            // Set on the field rather than through Value, so no animation is started before
            // ProgressAnim exists.
            _progressValue = 3;
            Text = "step ";
            ProgressAnim = new Animation();

            _SF.Alignment = StringAlignment.Near;
            _SF.LineAlignment = StringAlignment.Center;            
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            float _widthStep = (float)Width / MaxValue;
            // Starting fill for the animation: Width 100, MaxValue 10 and Value 3 give 10 × 3 +
            // 0.5 = 30.5, which OnPaint truncates to 30.
            ProgressAnim.Value = _widthStep * Value + 0.5f;
        }

        // Срабатывает при изменении размеров контрола
        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            //Points offset
            BarHeight = (int)((float)Height * 0.5f);
            rectBar = new Rectangle(1, 1, Width, BarHeight);
            rectText = new Rectangle(1, BarHeight, Width, BarHeight);
            // The constructor assigns Size while MaxValue is still 0 and ProgressAnim is still
            // null, so this check also keeps that early call away from the animation.
            if (MaxValue > 0)
            {
                float _widthStep = (float)Width / MaxValue;
                ProgressAnim.Value = _widthStep * Value + 0.5f;
            }
        }

        // Рисуем шкалу шагов        
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.Clear(Parent.BackColor);

            using (var _pen = new Pen(BackColor)) g.DrawRectangle(_pen, rectBar);
            using (var _brush = new SolidBrush(BackColor)) g.FillRectangle(_brush, rectBar);
            //Calc step width
            int _step = rectBar.Width / MaxValue;
            Rectangle _progressRect = new Rectangle(1, 1, (int)ProgressAnim.Value, BarHeight);
            if (!Animator.IsWork)
                _progressRect.Width = _step * _progressValue;
            using (var _pen = new Pen(ProgressBarColor)) g.DrawRectangle(_pen, _progressRect);
            using (var _brush = new SolidBrush(ProgressBarColor)) g.FillRectangle(_brush, _progressRect);
            //rect on text area
            Rectangle rect = new Rectangle(1, rectText.Y, _step, BarHeight);
            //Draw text
            for (int i = 1; i <= MaxValue; i++)
            {
                if (i <= _progressValue)
                    using (var _brush = new SolidBrush(ForeColor)) g.DrawString(Text + i.ToString(), Font, _brush, rect, _SF);
                else
                    using (var _brush = new SolidBrush(ForeColorStepOff)) g.DrawString(Text + i.ToString(), Font, _brush, rect, _SF);
                // After label i is drawn, the box moves to i × step, so label 1 starts at x 1,
                // label 2 at x 10 and label 3 at x 20.
                rect.Location = new Point(i * _step, rectText.Y); 
            }
        }

        public void SetStepValue(int _value)
        {
            // Only values above MaxValue are clamped; every other value, negatives included, is
            // stored as given.
            if (_value > MaxValue)
                _progressValue = MaxValue;
            else
                _progressValue = _value;

            int _Step = rectBar.Width / MaxValue;

            // Keyed by the window handle so each bar has its own entry; it runs from the old
            // animation's Value to the new fill width and repaints through base.Invalidate.
            ProgressAnim = new Animation("ProgressStep_" + Handle.ToString(), new Animation.ControlMethod(base.Invalidate), ProgressAnim.Value, (float)(_Step * _progressValue));
            if (!Animator.IsWork)
            {
                Invalidate();
            }
            ProgressAnim.StepDivider = 6;
            Animator.Request(ProgressAnim, true);
        }
    }
}

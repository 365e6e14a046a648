/*
 * A custom-painted label. OnPaint fills the control with BackColor, draws a BorderWidth-thick
 * frame in BorderColor when that width is above zero, and then draws the text inside the frame
 * with the alignments stored in _SF. The text lives in its own field, starting as "Text", and each
 * setter that changes the look calls Invalidate.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace CALDEREN.Layouts
{
	public class LabelWithFrame : Control
	{
		#region Declarations

		StringFormat _SF = new StringFormat();

		#endregion

		#region Properties

		public Color BorderColor { get; set; }

		public int BorderWidth { get; set; }

		[Description("Set the preference LineAlignment (vertical) for the button")]
		public StringAlignment TextAligmentVertical
		{
			get { return _SF.LineAlignment; }
			set
			{
				_SF.LineAlignment = value;
				Invalidate();
			}
		}

		[Description("Set the preference Alignment (horisontal) for the button")]
		public StringAlignment TextAligmentHorisontal
		{
			get { return _SF.Alignment; }
			set
			{
				_SF.Alignment = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Backing field for Text; OnPaint reads it instead of base.Text.
		/// </summary>
		string _text;
		[Description("Text")]
		public override string Text
		{
			get { return _text; }
			set
			{
				_text = value;
				Invalidate();
			}
		}


		#endregion

		public LabelWithFrame()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			DoubleBuffered = true;

			Size = new Size(100, 20);
			Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
			BorderColor = Color.FromArgb(140, 140, 140);
			BackColor = Color.FromArgb(56, 56, 56);
			ForeColor = Color.White;
			BorderWidth = 3;			

			_SF.Alignment = StringAlignment.Center;
			_SF.LineAlignment = StringAlignment.Center;

			_text = "Text";
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Mono still paints a label just taken out of its table (the summary tables rebuild).
			if (Parent == null) return;
			var _g = e.Graphics;

			_g.SmoothingMode = SmoothingMode.HighQuality;
			_g.Clear(Parent.BackColor);

			var _mainRectangle = new Rectangle(0, 0, Width - 1, Height - 1);

			using (var _brush = new SolidBrush(BackColor)) _g.FillRectangle(_brush, _mainRectangle);
			// A BorderWidth of zero or less skips the frame entirely.
			if (BorderWidth > 0) using (var _pen = new Pen(BorderColor, BorderWidth)) _g.DrawRectangle(_pen, _mainRectangle);

			var _rect = _mainRectangle;
			// The text area shrinks by BorderWidth on every side: the default 100x20 size with
			// width 3 gives (3,3,93,13).
			_rect.Inflate(-1*BorderWidth, -1 * BorderWidth);
			using (var _brush = new SolidBrush(ForeColor)) _g.DrawString(_text, Font, _brush, _rect, _SF);


		}
	}
}

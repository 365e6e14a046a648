/*
 * A custom-painted Button that draws a filled, bordered rectangle, an optional image, a hover
 * overlay, a press overlay and aligned text, all inside OnPaint. Mouse handlers set the
 * MouseEntered and MousePressed flags. When AnimationCurtainEnabled or AnimationRippleEnabled is
 * on, they replace the curtain or ripple Animation and pass it to Animator.Request with Invalidate
 * as its callback. OnPaint then reads each animation's Value to size its overlay. Each property
 * setter that changes the look calls Invalidate so the next paint shows the change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace CALDEREN.Layouts
{
	public class ButtonWithLable : Button
	{
		#region Declarations

		/// <summary>
		/// _SF is the only store for both text alignments: the alignment properties read and write
		/// it directly, and OnPaint passes it to DrawString.
		/// </summary>
		protected StringFormat _SF = new StringFormat();

		private Padding _imagePadding;
		protected Image _buttonImage = null;
		protected DockStyle _imageDockStyle = DockStyle.Fill;
		protected Color _borderColor;

		protected bool MouseEntered = false;
		protected bool MousePressed = false;
		/// <summary>
		/// Both animations start as default Animation objects so OnPaint can read their Value
		/// before any mouse event; the action methods later swap in new instances.
		/// </summary>
		protected Animation CurtainButtonAnim = new Animation();
		protected Animation RippleButtonAnim = new Animation();
		/// <summary>
		/// Point of the last mouse down in client coordinates; the ripple circle is centred on it.
		/// </summary>
		protected Point ClickLocation = new Point();

		#endregion

		#region Properties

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

		[Description("Set to use a specific Image for the button"), DefaultValue(null)]
		public Image Image
		{
			get { return _buttonImage; }
			set
			{
				if (value != null)
				{
					_buttonImage = value;
				}
				else
				{
					_buttonImage = null;
				}
				Invalidate();
			}
		}

		[Description("Set to use a Docking Style Image for the button"), DefaultValue(DockStyle.Fill)]
		public DockStyle ImageDockStyle
		{
			get { return _imageDockStyle; }
			set
			{
				_imageDockStyle = value;
				Invalidate();
			}
		}

		public Padding ImagePadding
		{
			get { return _imagePadding; }
			set
			{
				_imagePadding = value;
				Invalidate();
			}
		}

		public bool AnimationRippleEnabled { get; set; }

		public bool AnimationCurtainEnabled { get; set; }

		[Description("Set boarder color")]
		public Color BorderColor
		{
			get { return _borderColor; }
			// Goes through SetBorderColor, so assigning the colour already in use skips the
			// repaint.
			set { SetBorderColor(value); }
		}

		public int BorderWidth { get; set; }

		#endregion

		public ButtonWithLable()
		{
			// UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer makes OnPaint the
			// drawing path, and ResizeRedraw repaints on every size change.
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			DoubleBuffered = true;
			Size = new Size(100, 30);
			BackColor = Color.FromArgb(32, 32, 32);
			// The border starts equal to BackColor, so it is not visible against the fill until
			// BorderColor is set to something else.
			BorderColor = BackColor;
			ForeColor = Color.White;
			BorderWidth = 3;
			ImagePadding = new Padding(5);
			AnimationRippleEnabled = false;
			AnimationCurtainEnabled = false;
			_SF.Alignment = StringAlignment.Center;
			_SF.LineAlignment = StringAlignment.Center;
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
		}

		protected void SetBorderColor(Color clrValue)
		{
			if (_borderColor != clrValue)
			{
				_borderColor = clrValue;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Mono still paints a button removed from its parent (MessageBoxDialog's Cancel).
			if (Parent == null) return;
			var _g = e.Graphics;

			_g.SmoothingMode = SmoothingMode.HighQuality;
			// Clears to the parent's colour so pixels outside the drawn rectangles match the
			// container.
			_g.Clear(Parent.BackColor);

			// Width - 1 and Height - 1 keep the right and bottom border lines inside the client
			// area.
			var _mainRectangle = new Rectangle(0, 0, Width - 1, Height - 1);
			// Inner area inset by BorderWidth on every side. With the default 100x30 size and
			// BorderWidth 3, the main rectangle is (0,0,99,29) and this one is (3,3,93,23). Image
			// placement and the hover and press fills all use it.
			var _secondRectangle = new Rectangle(_mainRectangle.X + BorderWidth, _mainRectangle.Y + BorderWidth, _mainRectangle.Width - 2 * BorderWidth, _mainRectangle.Height - 2 * BorderWidth);
			// Text bounds start as the inner area and are narrowed below only when the image is
			// docked left or right.
			var _labelWithImageBounds = _secondRectangle;

			using (var _brush = new SolidBrush(BackColor)) _g.FillRectangle(_brush, _mainRectangle);

			using (var _pen = new Pen(_borderColor, BorderWidth)) _g.DrawRectangle(_pen, _mainRectangle);

			//image
			if (_buttonImage != null)
			{
				// The image is copied into a temporary Bitmap, which is disposed right after
				// drawing.
				var _bmpTemp = new Bitmap(_buttonImage);
				var _rectImageOrg = new Rectangle(0, 0, _bmpTemp.Width, _bmpTemp.Height);

				Rectangle _rectImageDest;
				if (_imageDockStyle == DockStyle.Left)
				{
					// For a left dock the image width comes from the inner height minus padding.
					// With the defaults above and ImagePadding 5, the image goes to (8,8,13,13).
					// The text box then shrinks by 13/2 = 6 on each side to X 9, width 81, and
					// shifts right by 6 to X 15, so the text clears the image.
					_rectImageDest = new Rectangle(_secondRectangle.X + ImagePadding.Left, _secondRectangle.Y + ImagePadding.Top, _secondRectangle.Height - (ImagePadding.Left + ImagePadding.Right), _secondRectangle.Height - (ImagePadding.Top + ImagePadding.Bottom));
					_labelWithImageBounds.Inflate(-_rectImageDest.Width / 2, 0);
					_labelWithImageBounds.X += _rectImageDest.Width / 2;
				}
				else if (_imageDockStyle == DockStyle.Right)
				{
					// A right dock mirrors the left case. X is the inner right edge minus the
					// right padding minus the inner height, which gives X 68 for the defaults. The
					// text box ends up at X 3 with width 81.
					_rectImageDest = new Rectangle(_secondRectangle.X + _secondRectangle.Width - ImagePadding.Right - _secondRectangle.Height, _secondRectangle.Y + ImagePadding.Top, _secondRectangle.Height - (ImagePadding.Left + ImagePadding.Right), _secondRectangle.Height - (ImagePadding.Top + ImagePadding.Bottom));
					_labelWithImageBounds.Inflate(-_rectImageDest.Width / 2, 0);
					_labelWithImageBounds.X -= _rectImageDest.Width / 2;
				}
				else
				{
					// Any other dock style, including Fill, stretches the image over the padded
					// inner area and leaves the text bounds unchanged, so the text is drawn on top
					// of the image.
					_rectImageDest = new Rectangle(_secondRectangle.X + ImagePadding.Left, _secondRectangle.Y + ImagePadding.Top, _secondRectangle.Width - (ImagePadding.Left + ImagePadding.Right), _secondRectangle.Height - (ImagePadding.Top + ImagePadding.Bottom));
				}

				_g.DrawImage(_bmpTemp, _rectImageDest, _rectImageOrg, GraphicsUnit.Pixel);
				_bmpTemp.Dispose();
			}

			//mouse entered fill
			if (AnimationCurtainEnabled == false)
			{
				if (MouseEntered == true)
				{
					using (var _pen = new Pen(Color.FromArgb(30, Color.White), BorderWidth)) _g.DrawRectangle(_pen, _secondRectangle);
					using (var _brush = new SolidBrush(Color.FromArgb(30, Color.White))) _g.FillRectangle(_brush, _secondRectangle);
				}
			}
			else
			{
				// The curtain overlay grows from the left edge. Its width is the animation's
				// current Value, which ButtonCurtainAction targets at Width - 1 on enter and 0 on
				// leave.
				Rectangle animationRectangle = new Rectangle(0, 0, (int)CurtainButtonAnim.Value, Height - 1);
				using (var _pen = new Pen(Color.FromArgb(60, Color.White), BorderWidth)) _g.DrawRectangle(_pen, animationRectangle);
				using (var _brush = new SolidBrush(Color.FromArgb(60, Color.White))) _g.FillRectangle(_brush, animationRectangle);
			}

			//mouse click fill
			if (AnimationRippleEnabled == false)
			{
				if (MousePressed == true)
				{
					var rectFill = _secondRectangle;
					rectFill.Inflate(-3, -3);
					using (var _pen = new Pen(Color.FromArgb(50, Color.Black), BorderWidth)) _g.DrawRectangle(_pen, rectFill);
					using (var _brush = new SolidBrush(Color.FromArgb(50, Color.Black))) _g.FillRectangle(_brush, rectFill);
				}
			}
			else
			{
				// The ripple is a circle centred on ClickLocation whose diameter equals the
				// animation Value.
				Rectangle animationRectangle = new Rectangle(ClickLocation.X - (int)RippleButtonAnim.Value / 2, ClickLocation.Y - (int)RippleButtonAnim.Value / 2, (int)RippleButtonAnim.Value, (int)RippleButtonAnim.Value);
				// The circle is drawn only while the ripple is in progress. Once Value reaches
				// TargetValue, the paint resets it to 0 so the finished circle does not stay on
				// screen.
				if (RippleButtonAnim.Value > 0 && RippleButtonAnim.Value < RippleButtonAnim.TargetValue)
				{
					using (var _pen = new Pen(Color.FromArgb(30, Color.Black), BorderWidth)) _g.DrawEllipse(_pen, animationRectangle);
					using (var _brush = new SolidBrush(Color.FromArgb(30, Color.Black))) _g.FillEllipse(_brush, animationRectangle);
				}
				else if (RippleButtonAnim.Value == RippleButtonAnim.TargetValue)
				{
					RippleButtonAnim.Value = 0;
				}
			}

			//text
			if (Font != null)
			{
				// Text is laid out in the possibly narrowed bounds using the alignments held in
				// _SF.
				using (var _brush = new SolidBrush(ForeColor)) _g.DrawString(Text, Font, _brush, _labelWithImageBounds, _SF);
			}
			else
			{
				var _fDef = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Pixel);
				using (var _brush = new SolidBrush(ForeColor)) _g.DrawString(Text, _fDef, _brush, _labelWithImageBounds, _SF);
			}

			//diable button
			if (!Enabled) using (var _brush = new SolidBrush(Color.FromArgb(98, Color.Black))) _g.FillRectangle(_brush, _mainRectangle);
		}

		private void ButtonRippleAction()
		{
			if (AnimationRippleEnabled == false)
			{
				Invalidate();
				return;
			}
			// Each press builds a fresh ripple running from 0 to twice the width, named with the
			// window handle. With ripples off, a press only repaints.
			RippleButtonAnim = new Animation("ButtonRipple_" + Handle.ToString(), Invalidate, 0, Width * 2);
			RippleButtonAnim.StepDivider = 8;
			Animator.Request(RippleButtonAnim, true);
		}

		private void ButtonCurtainAction()
		{
			if (AnimationCurtainEnabled == false)
			{
				Invalidate();
				return;
			}
			if (MouseEntered == true)
			{
				// The new curtain starts from the current Value, so entering or leaving in the
				// middle of an animation continues from where the overlay is instead of jumping.
				CurtainButtonAnim = new Animation("ButtonCurtain_" + Handle.ToString(), Invalidate, CurtainButtonAnim.Value, Width - 1);
			}
			else
			{
				CurtainButtonAnim = new Animation("ButtonCurtain_" + Handle.ToString(), Invalidate, CurtainButtonAnim.Value, 0);
			}
			CurtainButtonAnim.StepDivider = 8;
			Animator.Request(CurtainButtonAnim, true);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			MouseEntered = true;
			ButtonCurtainAction();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			MouseEntered = false;
			ButtonCurtainAction();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			MousePressed = true;
			// A press jumps the curtain straight to its target value.
			CurtainButtonAnim.Value = CurtainButtonAnim.TargetValue;
			ClickLocation = e.Location;
			ButtonRippleAction();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			MousePressed = false;
			// The release repaints here only when both animations are off; otherwise the released
			// state appears at the next repaint.
			if (AnimationCurtainEnabled == false && AnimationRippleEnabled == false)
			{
				Invalidate();
			}
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				base.Text = value;
				// Repaints so the custom-drawn text picks up the new value.
				Invalidate();
			}
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
		}
	}
}

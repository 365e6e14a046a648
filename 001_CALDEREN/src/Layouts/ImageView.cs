/*
 * A custom-painted vertical list in which each LstItem gets one row of height ItemsHeight, with an
 * optional image on the left and its text beside it. OnPaint measures all texts, resizes the
 * control to fit the rows and the widest text, and then draws the rows plus a hover or animated
 * overlay. Mouse move tracks the hovered row in FocusedItem and MouseItemRect. Mouse up maps the y
 * position to a row, stores it as the selected item and raises onImageViewItemSelected, while
 * leaving the control raises onImageViewListOutOfFocus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CALDEREN.Layouts
{
	public class ImageView : Control
	{
		public delegate void EventImageViewItemSelected();
		/// <summary>
		/// Raised with no arguments after a click selects an item; handlers read SelectedItem to
		/// find out which one.
		/// </summary>
		public event EventImageViewItemSelected onImageViewItemSelected;
		public event EventImageViewItemSelected onImageViewListOutOfFocus;

		#region Declarations

		/// <summary>
		/// Horizontal gap in pixels between the image column and the text; the computed control
		/// width counts it twice.
		/// </summary>
		int textOffset = 10;

		StringFormat _SF = new StringFormat();

		Animation CurtainButtonAnim = new Animation();
		Animation RippleButtonAnim = new Animation();

		bool MouseEntered = false;
		bool MousePressed = false;
		Point ClickLocation = new Point();
		/// <summary>
		/// Highlight rectangle for the hovered row, set in OnMouseMove; the constructor starts it
		/// as the whole control.
		/// </summary>
		Rectangle MouseItemRect;

		/// <summary>
		/// Row index under the mouse, or -1 when the pointer is outside, so OnMouseMove can repaint
		/// only when the row changes.
		/// </summary>
		int FocusedItem = -1;
		public class LstItem
        {
			/// <summary>
			/// This is the value RemoveItem searches for, not the list position. It is set by the
			/// caller or by EditItem.
			/// </summary>
			public int index;
			public Image image;
			public string Text;
			public object Tag;
        }
		LstItem _selectedItem;
		List<LstItem> lstItems = new List<LstItem>();

		#endregion

		#region Properties
		public Color BorderColor { get; set; }

		public int BorderWidth { get; set; }

		public int ItemsHeight { get; set; }

		public Size ImageSize { get; set; }
		public int ItemBorderWidth { get; set; }

		public bool AnimationRippleEnabled { get; set; }

		public bool AnimationCurtainEnabled { get; set; }

        public LstItem SelectedItem
        {
			get { return _selectedItem; }
			set
            {
            }
        }

		public int ItemsCounter
        {
			get { return lstItems.Count; }
			set
			{
            }
        }

		#endregion

		public ImageView()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			DoubleBuffered = true;

			Size = new Size(100, 30);
			BackColor = Color.FromArgb(32, 32, 32);
			BorderColor = Color.White;
			ForeColor = Color.White;
			BorderWidth = 1;
			textOffset = 10;
			// Row height is four times the font size, so a 9-point font gives 36-pixel rows.
			ItemsHeight = (int)(Font.Size * 4.0f);
			ImageSize = new Size(32, 20);
			ItemBorderWidth = 0;

			// Placeholder with index -1, so SelectedItem is not null before the first selection.
			_selectedItem = new LstItem();
			_selectedItem.index = -1;
			MouseItemRect = new Rectangle(0, 0, Width - 1, Height - 1);
			AnimationRippleEnabled = false;
			AnimationCurtainEnabled = false;
			FocusedItem = -1;

			_SF.Alignment = StringAlignment.Near;
			_SF.LineAlignment = StringAlignment.Center;
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
		}

		public void AddItem(LstItem _item)
		{
			lstItems.Add(_item);
			Invalidate();
		}

		public void EditItem(int index, Bitmap img, string text)
		{
			// Only the upper bound is checked. The edit also overwrites the item's index field
			// with its list position.
			if (index <= lstItems.Count - 1)
			{
				lstItems[index].image = img;
				lstItems[index].index = index;
				lstItems[index].Text = text;
				Invalidate();
			}
		}

		/// <summary>
		/// Returns null when index is past the end of the list.
		/// </summary>
		public LstItem GetItem(int index)
		{
			if (index <= lstItems.Count - 1)
				return lstItems[index];
			else
				return null;
		}

		/// <summary>
		/// Removes the first item whose index field equals the argument, not the item at that list
		/// position. If nothing matches, the list is unchanged but the control still repaints.
		/// </summary>
		public void RemoveItem(int index)
        {
			int _iToRemove = -1;
			for (int i = 0; i < lstItems.Count; i++)
			{
				if (lstItems[i].index == index)
				{
					_iToRemove = i;
					break;
				}
			}
			if (_iToRemove > -1) lstItems.RemoveAt(_iToRemove);
			Invalidate();
        }

		/// <summary>
		/// Sets the selection by list position without repainting or raising
		/// onImageViewItemSelected.
		/// </summary>
		public void SelectItem(int index)
        {
			if (index < lstItems.Count)
				_selectedItem = lstItems[index];
        }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var _g = e.Graphics;

			_g.SmoothingMode = SmoothingMode.HighQuality;
			_g.Clear(Parent.BackColor);

			int _maxWidth = 0;
			// measure string
			foreach (LstItem itm in lstItems)
			{
				// Measures each text with the control's Font on this Graphics and keeps the
				// widest, rounded to the nearest pixel.
				SizeF size = new SizeF();
				size = e.Graphics.MeasureString(itm.Text, Font);
				double width = size.Width;
				if (_maxWidth < width)
					_maxWidth = (int)(width + 0.5);
			}

			// The control resizes itself to its contents on every paint. With 3 items of height
			// 36, image width 32, textOffset 10, BorderWidth 1 and a widest text of 60, it becomes
			// 114 by 108. An empty list gives a height of 0.
			Height = lstItems.Count * ItemsHeight;
			Width = ImageSize.Width + 2 * textOffset + 2 * BorderWidth + _maxWidth;

			var _mainRect = new Rectangle(0, 0, Width - 1, Height - 1);

			using (var _brush = new SolidBrush(BackColor)) _g.FillRectangle(_brush, _mainRect);
			using (var _pen = new Pen(BorderColor, BorderWidth)) _g.DrawRectangle(_pen, _mainRect);


			// Rows start 2 pixels down and images 2 pixels in; text starts after the image width
			// plus textOffset.
			int _currentRow = 2;
			int _currentRowOffsetIcon = 2;
			int _currentRowOffsetText = _currentRowOffsetIcon + ImageSize.Width + textOffset;
			for (int i = 0; i < lstItems.Count; i++)
			{
				//item border if needed
				if (ItemBorderWidth > 0)
                {
					var itemBounds = new Rectangle(0, 0, Width - 1, ItemsHeight);
					using (var _pen = new Pen(BorderColor, BorderWidth)) _g.DrawRectangle(_pen, itemBounds);
                }

				//draw image
				if (lstItems[i].image != null)
				{
					var _bmpTemp = new Bitmap(lstItems[i].image);
					// The image is centred vertically in its row: for a row top of 2, row height
					// 36 and image height 20, the top is 2 + 18 - 10 = 10.
					var _decalY = _currentRow + ItemsHeight / 2.0f - ImageSize.Height / 2.0f;
					var _rectImageDest = new Rectangle(_currentRowOffsetIcon, (int)_decalY, ImageSize.Width - BorderWidth, ImageSize.Height - 2 * BorderWidth);
					var _rectImageOrg = new Rectangle(0, 0, _bmpTemp.Width, _bmpTemp.Height);
					_g.DrawImage(_bmpTemp, _rectImageDest, _rectImageOrg, GraphicsUnit.Pixel);
					_bmpTemp.Dispose();

				}

				//draw text				
				var _decalYText = _currentRow + ItemsHeight / 2.0f - Font.Height / 2.0f;
				// The text box is one font height tall, centred in the row the same way as the
				// image, and as wide as the widest text plus textOffset.
				var _rect = new Rectangle(_currentRowOffsetText, (int)_decalYText, _maxWidth + textOffset, Font.Height);
				using (var _brush = new SolidBrush(ForeColor)) _g.DrawString(lstItems[i].Text, Font, _brush, _rect, _SF);

				_currentRow += ItemsHeight;
			}

			// Both overlay rectangles come from the current animation values: the curtain grows
			// from the left edge, and the ripple is a circle of diameter Value centred on
			// ClickLocation.
			var _animationRectangle = new Rectangle(0, 0, (int)CurtainButtonAnim.Value, Height - 1);
			var _rippleAnimationRectangle = new Rectangle(ClickLocation.X - (int)RippleButtonAnim.Value / 2, ClickLocation.Y - (int)RippleButtonAnim.Value / 2, (int)RippleButtonAnim.Value, (int)RippleButtonAnim.Value);
			//mouse entered fill
			if (AnimationCurtainEnabled == false)
			{
				if (MouseEntered == true)
				{
					// Without the curtain animation, the hover highlight covers only the row in
					// MouseItemRect.
					using (var _pen = new Pen(Color.FromArgb(30, Color.White), BorderWidth)) _g.DrawRectangle(_pen, MouseItemRect);
					using (var _brush = new SolidBrush(Color.FromArgb(30, Color.White))) _g.FillRectangle(_brush, MouseItemRect);
				}
			}
			else
			{
				
					using (var _pen = new Pen(Color.FromArgb(60, Color.White), BorderWidth)) _g.DrawRectangle(_pen, _animationRectangle);
					using (var _brush = new SolidBrush(Color.FromArgb(60, Color.White))) _g.FillRectangle(_brush, _animationRectangle);
			}

			//mouse click fill
			if (AnimationRippleEnabled == false)
			{
				if (MousePressed == true)
				{
					var rectFill = MouseItemRect;
					rectFill.Inflate(-3, -3);
					using (var _pen = new Pen(Color.FromArgb(50, Color.Black), BorderWidth)) _g.DrawRectangle(_pen, rectFill);
					using (var _brush = new SolidBrush(Color.FromArgb(50, Color.Black))) _g.FillRectangle(_brush, rectFill);
				}
			}
			else
			{
				// The ripple is drawn only mid-animation; reaching TargetValue resets Value to 0
				// so the circle disappears.
				if (RippleButtonAnim.Value > 0 && RippleButtonAnim.Value < RippleButtonAnim.TargetValue)
				{
					using (var _pen = new Pen(Color.FromArgb(30, Color.Black), BorderWidth)) _g.DrawEllipse(_pen, _rippleAnimationRectangle);
					using (var _brush = new SolidBrush(Color.FromArgb(30, Color.Black))) _g.FillEllipse(_brush, _rippleAnimationRectangle);
				}
				else if (RippleButtonAnim.Value == RippleButtonAnim.TargetValue)
				{
					RippleButtonAnim.Value = 0;
				}
			}

		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			// The base handler runs, raising VisibleChanged, only when the control becomes visible
			// and is not disposing; hiding skips it.
			if (this.Visible == true && Disposing == false)
			{
				base.OnVisibleChanged(e);
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// Only releases strictly inside the border area select an item.
			var _a = new Rectangle(0, 0,  Width - 1, Height - 1);
			if (e.Location.X > _a.Left && e.Location.X < _a.Right && e.Location.Y > _a.Top && e.Location.Y < _a.Bottom)
			{
				// The row under the pointer is y divided by ItemsHeight; with 36-pixel rows, y 80
				// picks row 2.
				int _howMuchtoTheLeft = e.Location.Y / ItemsHeight;
				_selectedItem = lstItems[_howMuchtoTheLeft];
				// MousePressed is cleared only for releases inside this area.
				MousePressed = false;
				if (onImageViewItemSelected != null) 
					onImageViewItemSelected();
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (MouseEntered)
			{
				// Uses the same row mapping as OnMouseUp: y 80 with 36-pixel rows gives row 2,
				// whose highlight starts at y 72.
				int _howMuchtoTheLeft = e.Y / ItemsHeight;
				int _previousY = _howMuchtoTheLeft * ItemsHeight;

				// Repaints only when the hovered row changes, not on every move.
				if (FocusedItem != _howMuchtoTheLeft)
                {
					MouseItemRect = new Rectangle(0, _previousY, Width - 1, ItemsHeight - 1);
					FocusedItem = _howMuchtoTheLeft;
					Invalidate();
				}
			}
		}

		private void ImageItemRippleAction()
		{
			if (AnimationRippleEnabled == false)
			{
				Invalidate();
				return;
			}
			// Each press creates a new ripple from 0 to twice the width, named with the window
			// handle and passed to Animator.Request with Invalidate as its callback.
			RippleButtonAnim = new Animation("ImageItemRipple_" + Handle.ToString(), Invalidate, 0, Width*2);
			RippleButtonAnim.StepDivider = 14;
			Animator.Request(RippleButtonAnim, true);
		}

		private void ImageItemCurtainAction()
		{
			if (AnimationCurtainEnabled == false)
			{
				Invalidate();
				return;
			}
			if (MouseEntered == true)
			{
				// The curtain restarts from its current Value and heads for the right edge on
				// enter or 0 on leave, so reversing midway continues from where it is.
				CurtainButtonAnim = new Animation("ImageItemCurtain_" + Handle.ToString(), Invalidate, CurtainButtonAnim.Value, Width - 1);
			}
			else
			{
				CurtainButtonAnim = new Animation("ImageItemCurtain_" + Handle.ToString(), Invalidate, CurtainButtonAnim.Value, 0);
			}
			CurtainButtonAnim.StepDivider = 8;
			Animator.Request(CurtainButtonAnim, true);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			MouseEntered = true;
			ImageItemCurtainAction();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			MouseEntered = false;
			// Resetting FocusedItem makes the next hover repaint even if the pointer comes back to
			// the same row.
			FocusedItem = -1;
			ImageItemCurtainAction();
			if (onImageViewListOutOfFocus != null)
				onImageViewListOutOfFocus();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			MousePressed = true;
			// A press jumps the curtain to its target value.
			CurtainButtonAnim.Value = CurtainButtonAnim.TargetValue;
			ClickLocation = e.Location;
			ImageItemRippleAction();
		}
	}
}

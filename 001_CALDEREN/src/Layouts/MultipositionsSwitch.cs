/*
 * Draws a segmented switch: a bordered box whose inner strip is split into equal slots, one per
 * string in lstItems, with a toggler block over the selected slot and each string centered in its
 * slot. CalcTogglerRect derives innenRect and the toggler size from rect, and SetCheckedValue
 * places the toggler. OnPaint and OnMouseDown use the same slot formula, innenRect.X + BorderWidth
 * + (togglerRect.Width + BorderWidth) × index, so clicks line up with what is drawn. A click calls
 * SwitchToggle, which changes the index and passes the move to Animator with Invalidate as the
 * control method.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CALDEREN.Layouts
{
    public class MultipositionsSwitch : Control
    {
        /// <summary>
        /// Width and height are one less than the control's, so the border drawn by DrawRectangle,
        /// which covers one extra pixel to the right and below, stays inside the client area.
        /// </summary>
        private Rectangle rect;//Область всего контрола
        /// <summary>
        /// Its size comes from CalcTogglerRect and its location from SetCheckedValue or OnPaint;
        /// togglerRect.Width plus BorderWidth is the slot pitch used for drawing, labels and
        /// hit-testing.
        /// </summary>
        private Rectangle togglerRect;//Область ползунка
        private Rectangle innenRect;//Область рабочей группы        
        private Animation MultipositionsSwitchAnim;
        //---------
        private bool _checked;
        private Color _borderColor;        
        private Font FontSelected;//Уменьшенный шрифт для выбранной вкладки
        private Color ForeColorSelected;//Цвет текста невыбранных вкладок
        /// <summary>
        /// Контейнет для хранения списка строк
        /// </summary>
        private List<string> lstItems = new List<string>();
        /// <summary>
        /// Индекс выбраной строки
        /// </summary>
        private int _selectedItemIndex = -1;
        private StringFormat _SF = new StringFormat();

        #region SET/GET
        public string SelectedItem
        {
            get
            {
                // A selection of -1, or any index outside the list, yields string.Empty.
                if (_selectedItemIndex > -1 && _selectedItemIndex < lstItems.Count)
                    return lstItems[_selectedItemIndex];

                return string.Empty;
            }
            set
            {
            }
        }

        public int SelectedIndex
        {
            get { return _selectedItemIndex; }
            set
            {
                // Goes through SelectItem, so out-of-range values, -1 included, are ignored and
                // the old selection stays; only ClearItems resets it to -1.
                SelectItem(value);
            }
        }

        public int ItemsCount
        {
            get { return lstItems.Count; }
            set { }
        }
        #endregion

        public void AddItem(string _item)
        {
            // The slot count changed, so the toggler width is recomputed: a 193-pixel strip with
            // BorderWidth 3 gives 61-pixel slots for 3 items and 45 for 4. The toggler snaps to
            // its new slot on the next paint.
            lstItems.Add(_item);
            CalcTogglerRect();
            Invalidate();
        }

        public void EditItem(int index, string text)
        {
            // An index past the last item is ignored without error; the count does not change, so
            // the geometry is kept.
            if (lstItems.Count - 1 >= index)
            {
                lstItems[index] = text;
                Invalidate();
            }
        }

        public void ClearItems()
        {
            lstItems.Clear();
            // The old index would point past the empty list. CalcTogglerRect leaves togglerRect as
            // it was when there are no items.
            _selectedItemIndex = -1;
            CalcTogglerRect();
            Invalidate();
        }

        private void SelectItem(int value)
        {
            if (lstItems.Count > 0)
            {
                if (value > -1 && value < lstItems.Count)
                {
                    _selectedItemIndex = value;
                    SetCheckedValue();
                }
            }
        }

        // Цвет блока при включённом переключателе
        public Color BackColorON { get; set; }
        // Цвет ползунка
        public Color TogglerColor { get; set; }
        // Ширина рамки
        public int BorderWidth { get; set; }

        // Get/Set положения пкреключетеля
        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                SetCheckedValue();
            }
        }

        // Get/Set цвета рамки
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        // Конструктор
        public MultipositionsSwitch()
        {
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.SupportsTransparentBackColor |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;
            // Assigning Size raises OnSizeChanged, which reaches SetCheckedValue before the
            // animation below exists; that is why SetCheckedValue checks for null.
            Size = new Size(40, 15);
            Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Pixel);
            BackColor = Color.FromArgb(56, 56, 56);
            BorderColor = Color.FromArgb(140, 140, 140);
            BackColorON = Color.Green;
            TogglerColor = Color.FromArgb(102, 102, 102);
            ForeColor = Color.White;
            BorderWidth = 3;
            // The geometry computed during the Size assignment used BorderWidth 0, because
            // BorderWidth is only set afterwards; OnCreateControl recomputes it with the final
            // values.
            rect = new Rectangle(0, 0, Width - 1, Height - 1);
            MultipositionsSwitchAnim = new Animation();

            _SF.Alignment = StringAlignment.Center;
            _SF.LineAlignment = StringAlignment.Center;            

            //Задаём уменьшенный для выбранной вкладки шрифт
            FontSelected = new Font("Microsoft Sans Serif", Font.Size * 0.9f, FontStyle.Regular, GraphicsUnit.Pixel);
            //Устанавливаем цвет клкчений для невыбранных вкладкок
            ForeColorSelected = Color.FromArgb(50, ForeColor);
        }

        protected override void OnFontChanged(System.EventArgs e)
        {
            base.OnFontChanged(e);
            FontSelected = new Font("Microsoft Sans Serif", Font.Size * 0.9f, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        // Вычисляем размер ползунка
        private void CalcTogglerRect()
        {
            //1-Calc togglerRect
            innenRect = rect;
            // A negative inflate shrinks every side by BorderWidth: rect 199×29 with BorderWidth 3
            // gives a 193×23 innenRect at (3, 3).
            innenRect.Inflate(-1 * BorderWidth, -1 * BorderWidth);
            innenRect.Location = new Point(rect.X + BorderWidth, rect.Y + BorderWidth);
            if (lstItems.Count > 0)
            {
                // Integer division: 193 / 3 - 3 = 61 wide and 23 - 6 = 17 high. The BorderWidth
                // taken from each slot is the gap between neighbours. Location stays (0, 0) until
                // the toggler is placed.
                int w = innenRect.Width / lstItems.Count - BorderWidth;
                int h = innenRect.Height - BorderWidth * 2;
                togglerRect = new Rectangle(0, 0, w, h);
            }
        }

        //rerender
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            CalcTogglerRect();
            SetCheckedValue();

            //Задаём уменьшенный для выбранной вкладки шрифт
            FontSelected = new Font("Microsoft Sans Serif", Font.Size * 0.9f, FontStyle.Regular, GraphicsUnit.Pixel);
            //Устанавливаем цвет клкчений для невыбранных вкладкок
            ForeColorSelected = Color.FromArgb(50, ForeColor);
        }

        // Срабатывает при изменении размеров контрола
        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            // Calc rectangles            
            rect = new Rectangle(0, 0, Width - 1, Height - 1);
            CalcTogglerRect();
            // Set toggler position
            SetCheckedValue();
        }

        // Рисуем переключатель        
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.Clear(Parent.BackColor);
            //Draw border
            using (var _brush = new SolidBrush(BackColor)) g.FillRectangle(_brush, rect);
            using (var _pen = new Pen(BorderColor, (float)BorderWidth)) g.DrawRectangle(_pen, rect);

            // Draw toggler
            if (!Animator.IsWork)
            {
                // With no animation running, the toggler snaps to its slot. For index -1 the
                // formula lands one pitch left of the first slot, e.g. 6 - 64 = -58, so the
                // toggler sits left of the strip.
                int x = innenRect.Location.X + BorderWidth + (togglerRect.Width + BorderWidth) * _selectedItemIndex;
                togglerRect.Location = new Point(x, innenRect.Location.Y + BorderWidth);
            }

            // Strip first, then the toggler on top of it, then the toggler outline with
            // BorderWidth / 2 in integer division, e.g. 3 / 2 = 1 pixel.
            using (var _brush = new SolidBrush(BackColorON)) g.FillRectangle(_brush, innenRect);
            using (var _brush = new SolidBrush(TogglerColor)) g.FillRectangle(_brush, togglerRect);
            using (var _pen = new Pen(BorderColor, (float)(BorderWidth / 2))) g.DrawRectangle(_pen, togglerRect);

            //Рисуем подписи элементов
            Rectangle r = togglerRect;
            // The label box is the toggler inset by BorderWidth on each side. The loop only moves
            // its X to each slot start, so every label shares the toggler row and width.
            r.Inflate(-1 * BorderWidth, -1 * BorderWidth);
            for (int i = 0; i < lstItems.Count; i++)
            {
                int x = innenRect.Location.X + BorderWidth + (togglerRect.Width + BorderWidth) * i;
                r.Location = new Point(x, r.Y);
                if (i == _selectedItemIndex)
                {
                    //Выбранные символы рисуем уменьшенным шрифтом
                    using (var _brush = new SolidBrush(ForeColor)) g.DrawString(lstItems[i], FontSelected, _brush, r, _SF);
                }
                else
                {
                    //Для не выбранных элементов делаем прозрачнее
                    using (var _brush = new SolidBrush(ForeColorSelected)) g.DrawString(lstItems[i], Font, _brush, r, _SF);
                }
            }
        }

        // Срабатывает при клике на контрол
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Clicks do nothing until an item has been selected, so the first selection must come
            // from SelectedIndex.
            if (_selectedItemIndex > -1 && lstItems.Count > 0)
            {
                if (rect.Contains(e.Location))
                {
                    int _offset = innenRect.Location.X + BorderWidth;
                    // A click on the current toggler is ignored. Left of the first slot the
                    // numerator is negative, but integer division truncates toward zero: X 2 gives
                    // (2 - 6) / 64 = 0, so the border still picks item 0. Past the last slot the
                    // index reaches the count and is dropped.
                    if (!togglerRect.Contains(e.Location))
                    {
                        // Example: X 140 with toggler width 61 and BorderWidth 3 gives
                        // (140 - 6) / 64 = 2.
                        int i = (e.Location.X - _offset) / (togglerRect.Width + BorderWidth);
                        if (i < lstItems.Count)
                            SwitchToggle(i);
                    }
                }
            }
        }
        // Изменение размеров
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            rect = new Rectangle(0, 0, Width - 1, Height - 1);
            SetCheckedValue();
        }
        // Меняем положение ползунка
        private void SwitchToggle(int index)
        {
            // Choosing the current item again starts no animation.
            if (index != _selectedItemIndex)
            {
                _selectedItemIndex = index;
                SetCheckedValue();
                // Keyed by the window handle, so each switch gets its own entry; reading Handle
                // creates the window if there is none yet. It runs from the previous animation's
                // Value to togglerRect.X, which SetCheckedValue has just moved to the new slot.
                MultipositionsSwitchAnim = new Animation("MultipositionsSwitchAnim_" + Handle.ToString(), new Animation.ControlMethod(Invalidate), MultipositionsSwitchAnim.Value, (float)togglerRect.Location.X);
                if (!Animator.IsWork)
                {
                    Invalidate();
                }
                MultipositionsSwitchAnim.StepDivider = 8;
                Animator.Request(MultipositionsSwitchAnim, true);
            }
        }
        // Правим позы ползунка
        private void SetCheckedValue()
        {
            if (MultipositionsSwitchAnim != null)
            {
                // Same slot formula as OnPaint: index 2, 61-pixel slots, BorderWidth 3 and
                // innenRect X 3 give 3 + 3 + 64 × 2 = 134. Value is kept in step so that the next
                // SwitchToggle starts from here.
                int x = innenRect.Location.X + BorderWidth + (togglerRect.Width + BorderWidth) * _selectedItemIndex;
                togglerRect.Location = new Point(x, innenRect.Location.Y + BorderWidth);
                MultipositionsSwitchAnim.Value = togglerRect.Location.X;
            }
            Invalidate();
        }
        // Рисуем скруглённый прямоугольник
        private GraphicsPath RoundedRectangle(Rectangle rect, int RoundSize)
        {
            // Four quarter arcs, clockwise from the top-left, each in a RoundSize square, so
            // RoundSize is the corner diameter; the path joins them with straight edges.
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(rect.X, rect.Y, RoundSize, RoundSize, 180, 90);
            gp.AddArc(rect.X + rect.Width - RoundSize, rect.Y, RoundSize, RoundSize, 270, 90);
            gp.AddArc(rect.X + rect.Width - RoundSize, rect.Y + rect.Height - RoundSize, RoundSize, RoundSize, 0, 90);
            gp.AddArc(rect.X, rect.Y + rect.Height - RoundSize, RoundSize, RoundSize, 90, 90);
            gp.CloseFigure();
            return gp;
        }
    }

}

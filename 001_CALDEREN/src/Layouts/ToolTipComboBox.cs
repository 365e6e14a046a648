/*
 * Combo box that draws its own items. While the list is open, it shows a tooltip with the full
 * text of a highlighted item that is wider than its row. OnDrawItem decides this on each item
 * redraw. lastHoverIndex keeps the tooltip from being shown again for the same item, and closing
 * the list hides the tooltip and resets that index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALDEREN.Layouts
{
    public class ToolTipComboBox : ComboBox
    {
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        public bool TooltipVisible
        {
            get { return bTooltipVisible; }
            set { bTooltipVisible = value; }
        }

        private ToolTip tip = new ToolTip();
        /// <summary>
        /// -1 means no tooltip is currently tied to any item.
        /// </summary>
        private int lastHoverIndex = -1;
        private bool bTooltipVisible = true;

        public ToolTipComboBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;

            tip.AutoPopDelay = 5000;    // wie lange Tooltip angezeigt wird
            tip.InitialDelay = 500;     // Verzögerung vor dem Anzeigen
            tip.ReshowDelay = 100;      // wie schnell bei Hover neu angezeigt wird
            tip.ShowAlways = true;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();

            // Index is -1 when there is no item to draw, such as the closed box with nothing
            // selected, so only the background is painted.
            if (e.Index < 0) return; // Schutz vor -1
            string text = this.GetItemText(this.Items[e.Index]);

            using (Brush brush = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(text, e.Font, brush, e.Bounds);
            }

            e.DrawFocusRectangle();

            // Tooltip nur anzeigen, wenn aktiv
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && this.DroppedDown && bTooltipVisible)
            {
                // Text that fits its row hides any tooltip left over from an earlier item.
                if (TextRenderer.MeasureText(text, e.Font).Width > e.Bounds.Width)
                {
                    if (lastHoverIndex != e.Index)
                    {
                        lastHoverIndex = e.Index;
                        ShowTooltipNearMouse(text);
                    }
                }
                else
                {
                    tip.Hide(this);
                    lastHoverIndex = -1;
                }
            }
        }

        /// <summary>
        /// Placed 15 pixels right of and below the pointer, in the combo box's client coordinates.
        /// </summary>
        private void ShowTooltipNearMouse(string text)
        {
            // Mausposition relativ zur ComboBox
            var mousePos = this.PointToClient(Control.MousePosition);

            // 15 Pixel rechts unterhalb vom Mauszeiger
            tip.Show(text, this, mousePos.X + 15, mousePos.Y + 15);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            tip.Hide(this);
            lastHoverIndex = -1;
        }
    }
}

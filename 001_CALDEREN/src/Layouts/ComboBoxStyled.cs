/*
 * Wraps a drop-down list in a UserControl so it can carry a coloured frame: the list fills the
 * area inside the padding, and the control's own background, showing in the padding, is the frame.
 * BorderColor and BorderSize set that background and padding, the list properties pass straight to
 * the inner ComboBox, and the inner list's selection and hover events are raised again from this
 * control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALDEREN.Layouts
{
    /// <summary>
    /// A combo box in a frame: the control's padding, BorderSize wide, shows BorderColor around
    /// the list box, which uses ListBackColor and ListTextColor. OnSelectedIndexChanged passes on
    /// the list's SelectedIndexChanged.
    /// </summary>
    [DefaultEvent("OnSelectedIndexChanged")]
    public class ComboBoxStyled : UserControl
    {
        private ComboBox cmbList = new ComboBox();
        private Color borderColor = Color.FromArgb(140, 140, 140);
        /// <summary>
        /// Padding on every side: 1 gives a one-pixel ring, and BorderSize 3 leaves the list 6
        /// pixels narrower and shorter than the control.
        /// </summary>
        private int borderSize = 1;

        public event EventHandler OnSelectedIndexChanged;

        public ComboBoxStyled()
        {
            cmbList.Dock = DockStyle.Fill;
            cmbList.FlatStyle = FlatStyle.Flat;
            cmbList.DropDownStyle = ComboBoxStyle.DropDownList;
            // Re-raised with this control as sender, so handlers see the ComboBoxStyled and not
            // the inner list.
            cmbList.SelectedIndexChanged += (s, e) => { if (OnSelectedIndexChanged != null) OnSelectedIndexChanged(this, e); };
            cmbList.MouseHover += (s, e) => OnMouseHover(e);
            Controls.Add(cmbList);
            base.BackColor = borderColor;
            Padding = new Padding(borderSize);
        }

        public Color BorderColor
        {
            get { return borderColor; }
            // Written to base.BackColor, so the frame colour and the control background are one
            // value.
            set { borderColor = value; base.BackColor = value; }
        }

        public int BorderSize
        {
            get { return borderSize; }
            set { borderSize = value; Padding = new Padding(value); }
        }

        /// <summary>
        /// Colour of the drop-down arrow; the arrow is the list box's own.
        /// </summary>
        public Color IconColor { get; set; }

        public Color ListBackColor
        {
            get { return cmbList.BackColor; }
            set { cmbList.BackColor = value; }
        }

        public Color ListTextColor
        {
            get { return cmbList.ForeColor; }
            set { cmbList.ForeColor = value; }
        }

        public string Texts
        {
            get { return cmbList.Text; }
            set { cmbList.Text = value; }
        }

        public ComboBoxStyle DropDownStyle
        {
            get { return cmbList.DropDownStyle; }
            set { cmbList.DropDownStyle = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ComboBox.ObjectCollection Items
        {
            get { return cmbList.Items; }
        }

        [Browsable(false)]
        public int SelectedIndex
        {
            // Setting -1 clears the selection, and an index outside Items throws. A change raises
            // SelectedIndexChanged, and so OnSelectedIndexChanged.
            get { return cmbList.SelectedIndex; }
            set { cmbList.SelectedIndex = value; }
        }

        [Browsable(false)]
        public object SelectedItem
        {
            get { return cmbList.SelectedItem; }
            set { cmbList.SelectedItem = value; }
        }
    }
}

using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Constants;
using CALDEREN.Enums;

namespace CALDEREN.Utility
{
    /// <summary>
    /// Fonts, table layouts and forms helpers the screens share.
    /// </summary>
    public class ControlsUtilityFunktions
    {
        /// <summary>
        /// Item of a combo box: shows text, carries a numeric value and a free tag.
        /// </summary>
        public class ComboItem
        {
            public string text;
            public int value;
            public object tag;

            public ComboItem(string text, int value, object tag)
            {
                this.text = text;
                this.value = value;
                this.tag = tag;
            }

            public override string ToString()
            {
                return text;
            }
        }

        /// <summary>
        /// The program font at size * scale points; a size of 0 or less gives the smallest font.
        /// </summary>
        public static Font CreateNewFont(float size, float scale = 1f, FontStyle style = FontStyle.Regular)
        {
            float emSize = size * scale;
            if (emSize <= 0 || float.IsNaN(emSize) || float.IsInfinity(emSize))
                emSize = 1f;
            return new Font("Microsoft Sans Serif", emSize, style);
        }

        public static float GetFontSize(Label label, string text)
        {
            return GetFontSize(label, text, 0, 6f, 72f);
        }

        /// <summary>
        /// The largest size between min and max at which text fits into the label less padding
        /// on each side, in the label's font family and style.
        /// </summary>
        public static float GetFontSize(Label label, string text, int padding, float min, float max)
        {
            if (label == null || string.IsNullOrEmpty(text))
                return min;
            Size area = new Size(label.ClientSize.Width - 2 * padding, label.ClientSize.Height - 2 * padding);
            float size = max;
            while (size > min)
            {
                using (Font font = new Font(label.Font.FontFamily, size, label.Font.Style))
                {
                    Size needed = TextRenderer.MeasureText(text, font);
                    if (needed.Width <= area.Width && needed.Height <= area.Height)
                        break;
                }
                size -= 0.5f;
            }
            return Math.Max(size, min);
        }

        /// <summary>
        /// Ends every process of that name, this one too.
        /// </summary>
        public static void TerminateProcess(string processName)
        {
            int ownId = Process.GetCurrentProcess().Id;
            Process[] processes = Process.GetProcessesByName(processName);
            Array.Sort(processes, (a, b) => (a.Id == ownId).CompareTo(b.Id == ownId));
            foreach (Process process in processes)
            {
                try
                {
                    process.Kill();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("TerminateProcess " + processName + ": " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Puts the control into a new column at the right end, in the given row; all columns
        /// share the width equally.
        /// </summary>
        public static void AddControlToColumn(TableLayoutPanel table, Control control, int row)
        {
            int column = (table.Controls.Count == 0) ? 0 : table.ColumnCount;
            table.ColumnCount = column + 1;
            if (table.RowCount <= row)
                table.RowCount = row + 1;
            table.ColumnStyles.Clear();
            for (int i = 0; i < table.ColumnCount; i++)
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / table.ColumnCount));
            table.Controls.Add(control, column, row);
        }

        /// <summary>
        /// Border colour of a work-piece slot from its E_WP_STATE.
        /// </summary>
        public static Color GetBoarderColorFromState(sbyte state)
        {
            switch ((E_WP_STATE)state)
            {
                case E_WP_STATE.free: return LayoutConstants.clrStandart;
                case E_WP_STATE.writen: return LayoutConstants.clrOK;
                case E_WP_STATE.writen_other: return LayoutConstants.clrWarning;
                default: return LayoutConstants.clrWrong;
            }
        }

        /// <summary>
        /// Closes the forms the given form owns.
        /// </summary>
        public static void CloseAllChildForms(Form parent)
        {
            foreach (Form child in parent.OwnedForms)
                child.Close();
        }

        public void RemoveAndDestroyControlFromTablelayoutPanel(TableLayoutPanel table, int column, int row)
        {
            Control control = table.GetControlFromPosition(column, row);
            if (control != null)
            {
                table.Controls.Remove(control);
                control.Dispose();
            }
        }
    }
}

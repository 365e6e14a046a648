/*
 * A TabControl whose tab headers are hidden, so pages are chosen from code: WndProc answers
 * TCM_ADJUSTRECT itself outside design mode, and under Mono the constructor shrinks the headers
 * instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALDEREN.Layouts
{
    public class TabPageWithoutIndex : TabControl
    {
        public TabPageWithoutIndex()
        {
            BackColor = Color.FromArgb(56, 56, 56);
            // Mono's TabControl never sends TCM_ADJUSTRECT (see WndProc): shrink the headers instead.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Appearance = TabAppearance.FlatButtons;
                // Zero width with height 1 and fixed sizing leaves each header one pixel tall.
                ItemSize = new Size(0, 1);
                SizeMode = TabSizeMode.Fixed;
            }
        }
        //Скрываем заливку цветом (не работает)
        [Browsable(false)]
        public override Color BackColor { get; set; }

        //Скрываем заголовки вкладок
        protected override void WndProc(ref Message m)
        {
            // hide the tabs
            if (m.Msg == 0x1328 && !this.DesignMode) m.Result = (IntPtr)1;
            else if (m.Msg == 0x14) m.Msg = 0;
            else base.WndProc(ref m);
        }

        //Управление вкладками
        protected override void OnKeyDown(KeyEventArgs ke)
        {
            // Ctrl+Tab is ignored, so the keyboard cannot cycle to pages whose headers are hidden.
            if (ke.Control && ke.KeyCode == Keys.Tab) return;
            base.OnKeyDown(ke);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}

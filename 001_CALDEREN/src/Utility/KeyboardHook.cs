using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALDEREN.Enums;

namespace CALDEREN.Utility
{
    public class KeyPressedEventArgs : EventArgs
    {
        public E_MODIFIER_KEYS Modifier { get; private set; }
        public Keys Key { get; private set; }

        public KeyPressedEventArgs(E_MODIFIER_KEYS modifier, Keys key)
        {
            Modifier = modifier;
            Key = key;
        }
    }

    /// <summary>
    /// Hot keys of the program: a message filter sees every key message of the program's own
    /// windows, raises KeyPressed for a registered modifier and key combination and keeps it from
    /// the focused control. It also tracks which keys are held for GetAsyncKeyState. The keys
    /// act while a window of the program has the focus.
    /// </summary>
    public sealed class KeyboardHook : IMessageFilter, IDisposable
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_SYSKEYUP = 0x0105;

        private static readonly HashSet<int> keysDown = new HashSet<int>();
        private readonly List<KeyValuePair<E_MODIFIER_KEYS, Keys>> hotKeys = new List<KeyValuePair<E_MODIFIER_KEYS, Keys>>();
        private bool disposed = false;

        public event EventHandler<KeyPressedEventArgs> KeyPressed;

        public KeyboardHook()
        {
            Application.AddMessageFilter(this);
        }

        public void RegisterHotKey(E_MODIFIER_KEYS modifier, Keys key)
        {
            hotKeys.Add(new KeyValuePair<E_MODIFIER_KEYS, Keys>(modifier & ~E_MODIFIER_KEYS.Norepeat, key));
        }

        /// <summary>
        /// Negative (high bit set) while the key with this virtual key code is held.
        /// </summary>
        public static short GetAsyncKeyState(int vKey)
        {
            lock (keysDown)
            {
                return keysDown.Contains(vKey) ? unchecked((short)0x8000) : (short)0;
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            int vKey = (int)m.WParam.ToInt64() & 0xFFFF;
            if (m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP)
            {
                lock (keysDown) keysDown.Remove(vKey);
            }
            else if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
            {
                lock (keysDown) keysDown.Add(vKey);

                Keys modifierKeys = Control.ModifierKeys;
                E_MODIFIER_KEYS modifier = E_MODIFIER_KEYS.None;
                if ((modifierKeys & Keys.Alt) != 0) modifier |= E_MODIFIER_KEYS.Alt;
                if ((modifierKeys & Keys.Control) != 0) modifier |= E_MODIFIER_KEYS.Control;
                if ((modifierKeys & Keys.Shift) != 0) modifier |= E_MODIFIER_KEYS.Shift;

                KeyValuePair<E_MODIFIER_KEYS, Keys> pressed = new KeyValuePair<E_MODIFIER_KEYS, Keys>(modifier, (Keys)vKey);
                if (!disposed && hotKeys.Contains(pressed))
                {
                    if (KeyPressed != null)
                        KeyPressed(this, new KeyPressedEventArgs(modifier, (Keys)vKey));
                    return true;
                }
            }
            return false;
        }

        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                Application.RemoveMessageFilter(this);
            }
        }
    }
}

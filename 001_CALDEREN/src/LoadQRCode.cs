using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CALDEREN.Themes;

namespace CALDEREN
{
    /// <summary>
    /// Takes the code of the SCM's label, typed or sent by a keyboard-wedge scanner (which types
    /// the code and Enter), and hands its serial number and MAC address to ScmNetworkSettings.
    /// Payload, one line: fields separated by ';', each KEY=VALUE, keys SN (serial number) and MAC
    /// (case-insensitive), e.g. "SN=SCM0012345;MAC=00:50:C2:A1:B2:C3". The MAC may also be written
    /// with '-' or without separators; it is handed on as colon-separated upper-case hex pairs.
    /// A code with neither key, or a MAC that is not 6 bytes, is refused.
    /// </summary>
    public partial class LoadQRCode : Form
    {
        public delegate void EventEndOfLoadQrCode(string strSerial, string strMac);
        public event EventEndOfLoadQrCode onEndOfLoadQrCodeEvent;

        public LoadQRCode()
        {
            InitializeComponent();
            Icon = Theme.icon;
        }

        private void tbCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                btnLoad_Click(sender, e);
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            string serial = string.Empty, mac = string.Empty;
            foreach (string field in tbCode.Text.Split(';'))
            {
                int eq = field.IndexOf('=');
                if (eq < 0) continue;
                string key = field.Substring(0, eq).Trim().ToUpper();
                string value = field.Substring(eq + 1).Trim();
                if (key == "SN") serial = value;
                else if (key == "MAC") mac = value;
            }
            string hex = Regex.Replace(mac, "[:-]", string.Empty);
            if ((serial.Length == 0 && mac.Length == 0) || (mac.Length > 0 && !Regex.IsMatch(hex, "^[0-9A-Fa-f]{12}$")))
            {
                lblInfo.Text = "Not a code of serial number (SN=) and MAC address (MAC=): " + tbCode.Text;
                tbCode.Clear();
                return;
            }
            if (mac.Length > 0)
                mac = Regex.Replace(hex.ToUpper(), "(..)(?!$)", "$1:");
            onEndOfLoadQrCodeEvent?.Invoke(serial, mac);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

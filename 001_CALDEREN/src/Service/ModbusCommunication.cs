/*
 * Lets a user read and write Modbus holding registers on one slave through the master returned by
 * ModbusMasterClass.GetInstance, and also send a text string as register data. The slave id, start
 * address and register count come from three text boxes, and the read, write and send actions all
 * use them. A read shows the returned bytes as hex in rtbData, a write parses hex back out of
 * rtbData, and a send encodes rtbAsciiString as UTF-8. Every action runs only while the master
 * reports Connected, and it swallows failures and signals them through the text colour. Resizing
 * recomputes the layout and fonts from the client height.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Connection;
using System.Net.Http;
using System.Net.NetworkInformation;


namespace CALDEREN.Service
{
    public partial class ModbusCommunication : UserControl, Interfaces.ILanguageChangable
    {
        /// <summary>
        /// These references are taken once, when the control is constructed, and are kept for the
        /// lifetime of the control.
        /// </summary>
        ModbusMasterClass _ModbusMaster = ModbusMasterClass.GetInstance();
        Permission.PermissionClass UserPermission = Permission.PermissionClass.GetInstance();
        Languages.languages _lang = Languages.languages.GetInstance();

        public ModbusCommunication()
        {
            InitializeComponent();
        }

        #region INIT

        /// <summary>
        /// CreateView runs before the texts are set, so the labels receive their texts on every
        /// load.
        /// </summary>
        private void ModbusCommunication_Load(object sender, EventArgs e)
        {
            CreateView();
            ChangeFormLanguage();
        }

        #endregion

        #region LANGUAGE

        public void ChangeFormLanguage()
        {
            //update text

            lblCaption.Text = "Modbus communication";
            // Only direct children are visited, so the controls nested in tlCommunication are not
            // reached by this loop; they are set explicitly below.
            foreach (Control subControl in this.Controls)
            {
                if (subControl is Interfaces.ILanguageChangable)
                {
                    (subControl as Interfaces.ILanguageChangable).ChangeFormLanguage();
                    subControl.Invalidate();
                }
            }
            lblRead.Text = "read / write";
            lblSlaveIDRead.Text = "slave Id";
            lblNumberRead.Text = "number";
            lblAdressRead.Text = "address";
            lblAsciiString.Text = "string to send";

            btnSend.Text = "send";
            btnWrite.Text = "write";
            btnRead.Text = "read";
        }

        #endregion

        #region RESIZING

        private void ModbusCommunication_Resize(object sender, EventArgs e)
        {
            // A zero client size would produce zero sizes and zero-sized fonts, so layout is
            // skipped in that case.
            if (this.ClientSize == new Size(0, 0))
                return;

            // Every dimension scales with the height; at a height of 500 this gives 3, 20 and 200
            // pixels.
            int leftbolder = (int)(0.007f * this.ClientSize.Height);
            int lblEmpty = (int)(this.ClientSize.Height * 0.04f);
            int tableLayoutPanelMetadata_Height = (int)(this.ClientSize.Height * 0.4f);

            lblCaption.Location = new Point(3, 3);
            lblCaption.Size = new Size(this.ClientSize.Width, lblEmpty);

            tlCommunication.Location = new Point(3, lblEmpty);
            tlCommunication.Size = new Size(this.ClientSize.Width, tableLayoutPanelMetadata_Height);


            RecalcFontSizes();
        }

        #endregion

        #region FONT RESIZING

        /// <summary>
        /// All fonts scale by the client height relative to 773, so a height of 500 gives 16 * 500
        /// / 773 ≈ 10.35 for the labels.
        /// </summary>
        private void RecalcFontSizes()
        {
            if (this.ClientSize == new Size(0, 0))
                return;
            float fontFactor = ((float)this.ClientSize.Height) / 773;

            float fTextSize = 16 * fontFactor;
            Font lblFont = Utility.ControlsUtilityFunktions.CreateNewFont(fTextSize, 1, FontStyle.Regular);

            float fCaptionSize = 16 * fontFactor;
            Font lblCaption_Font = Utility.ControlsUtilityFunktions.CreateNewFont(fCaptionSize, 1, FontStyle.Bold);

            Font rtbFont = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Pixel);

            float fBtnSize = 14 * fontFactor;
            Font btnFont = Utility.ControlsUtilityFunktions.CreateNewFont(fBtnSize, 1, FontStyle.Regular);

            float fRtbSize = 14 * fontFactor;
            Font rtbMetaFont = Utility.ControlsUtilityFunktions.CreateNewFont(fRtbSize, 1, FontStyle.Regular);


            lblCaption.Font = lblCaption_Font;
            lblRead.Font = lblFont;
            lblSlaveIDRead.Font = lblFont;
            lblAdressRead.Font = lblFont;
            lblNumberRead.Font = lblFont;
            lblAsciiString.Font = lblFont;

            rtbSlaveIdRead.Font = rtbMetaFont;
            rtbAdressRead.Font = rtbMetaFont;
            rtbNumberRegsRead.Font = rtbMetaFont;
            rtbData.Font = rtbMetaFont;
            rtbAsciiString.Font = rtbMetaFont;

            btnRead.Font = btnFont;
            btnWrite.Font = btnFont;
            btnSend.Font = btnFont;

        }

        #endregion

        #region GUI

        public void CreateView()
        {
            Console.WriteLine(" ServiceForm -> ModbusCommunication -> CreateView");
        }

        #endregion

        #region Functions

        private void rtbSlaveIdRead_TextChanged(object sender, EventArgs e)
        {
            InputValidate();
        }

        private void rtbSlaveIdRead_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter (character 13) in any of the three parameter boxes triggers a read.
            if (e.KeyChar == 13)
                ReadRegsFunktion();
        }

        void ReadRegsFunktion()
        {
            if (_ModbusMaster.Connected == true)
            {
                try
                {
                    // The box is cleared first, so stale data never stays visible while a read is
                    // underway or after it fails.
                    rtbData.Clear();
                    // An empty or non-numeric box, a slave id above 255 or an address or count
                    // above 65535 throws here and ends up in the catch below.
                    ushort[] registers = _ModbusMaster.ReadHoldingRegistersFromSlave(Convert.ToByte(rtbSlaveIdRead.Text), Convert.ToUInt16(rtbAdressRead.Text), Convert.ToUInt16(rtbNumberRegsRead.Text));
                    var _registers = new byte[registers.Length * 2];
                    // The block copy keeps memory order, so on a little-endian machine a register
                    // holding 0x1234 shows up as "34 12".
                    Buffer.BlockCopy(registers, 0, _registers, 0, registers.Length * 2);
                    rtbData.Text = Utility.FunctionUtilitys.ByteArrayToStringBackSpaceSepatated(_registers).ToUpper();
                    rtbData.ForeColor = Constants.LayoutConstants.clrStandart;
                }
                catch
                {
                    // Any failure, whether from a conversion or from the master, replaces the data
                    // with this message in the error colour.
                    rtbData.Text = "ReadRegsFunktion error.";
                    rtbData.ForeColor = Constants.LayoutConstants.clrWrong;
                }
            }
        }

        void WriteRegsFunktion()
        {
            bool val = false;

            if (_ModbusMaster.Connected == true)
            {
                try
                {
                    string dataText = rtbData.Text;
                    // Line breaks and tabs are removed and the result is written back to the box,
                    // but spaces are removed only for parsing, so the box keeps its spacing.
                    dataText = dataText.Replace("\n", string.Empty);
                    dataText = dataText.Replace("\r", string.Empty);
                    dataText = dataText.Replace("\t", string.Empty);

                    rtbData.Text = dataText;

                    dataText = dataText.Replace(" ", string.Empty);
                    byte[] sendBytes = Utility.FunctionUtilitys.StringToByteArray(dataText);


                    var tmp = Convert.ToUInt16(rtbNumberRegsRead.Text);
                    // The byte length is truncated to ushort, so a count of 40000 yields 80000,
                    // which becomes 14464.
                    tmp = (ushort)(tmp * 2);
                    var registers = new byte[tmp];
                    // If the input has more bytes than count * 2, BlockCopy throws and the write
                    // reports failure; if it has fewer, the remaining bytes stay zero.
                    Buffer.BlockCopy(sendBytes, 0, registers, 0, sendBytes.Length);

                    // Swaps each byte pair in place, so input "12 34" becomes registers[0] = 0x34
                    // and registers[1] = 0x12.
                    for (int i = 0; i < registers.Length; i += 2)
                    {
                        byte temp = registers[i];
                        registers[i] = registers[i + 1];
                        registers[i + 1] = temp;
                    }

                    val = _ModbusMaster.WriteRegistersFromBytesToSlave(Convert.ToByte(rtbSlaveIdRead.Text), Convert.ToUInt16(rtbAdressRead.Text), registers);
                }
                catch
                {

                }
            }
            // The colour is set even when the master is not connected, which marks the data as
            // failed because val stays false.
            rtbData.ForeColor = val ? Constants.LayoutConstants.clrStandart : Constants.LayoutConstants.clrWrong;

        }

        void InputValidate()
        {
            // Valid slave ids lie from 1 to 248, and anything outside that range turns the text
            // red. Note that ReadRegsFunktion still accepts 249 to 255 because it converts with
            // ToByte.
            ushort SlaveId = 0;
            try
            {
                SlaveId = Convert.ToUInt16(rtbSlaveIdRead.Text);

                if (SlaveId < 1 || SlaveId > 248)
                {
                    rtbSlaveIdRead.ForeColor = Constants.LayoutConstants.clrWrong;
                }
                else
                    rtbSlaveIdRead.ForeColor = Constants.LayoutConstants.clrWhite;
            }
            catch (Exception ex)
            {
                // An empty or non-numeric entry leaves the previous colour unchanged and is only
                // logged.
                Console.WriteLine("InputValidate SlaveId Exception ->" + ex.Message);
            }
        }


        #endregion

        #region Button Functions
        private void btnWrite_Click(object sender, EventArgs e)
        {
            WriteRegsFunktion();
        }


        private void btnRead_Click(object sender, EventArgs e)
        {
            ReadRegsFunktion();
        }

        #endregion

        private void rtbAdressRead_TextChanged(object sender, EventArgs e)
        {
        }

        private void rtbAdressRead_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                ReadRegsFunktion();
        }

        private void rtbNumberRegsRead_TextChanged(object sender, EventArgs e)
        {

        }

        private void rtbNumberRegsRead_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                ReadRegsFunktion();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            bool val = false;

            if (_ModbusMaster.Connected == true)
            {
                try
                {
                    string dataText = rtbAsciiString.Text;
                    dataText = dataText.Replace("\n", string.Empty);
                    dataText = dataText.Replace("\r", string.Empty);
                    dataText = dataText.Replace("\t", string.Empty);

                    // The register count, not the length of the string, decides how many bytes are
                    // sent; "AB" with a count of 2 sends 0x41 0x42 0x00 0x00 before the swap.
                    var tmp = Convert.ToUInt16(rtbNumberRegsRead.Text);
                    tmp = (ushort)(tmp * 2);

                    // Non-ASCII characters take several UTF-8 bytes, which makes an overflow of
                    // the count * 2 buffer more likely.
                    byte[] enc = System.Text.Encoding.UTF8.GetBytes(dataText);

                    var registers = new byte[tmp];
                    Buffer.BlockCopy(enc, 0, registers, 0, enc.Length);

                    // The same pairwise swap as in WriteRegsFunktion is applied, so "AB" goes out
                    // as 0x42 0x41.
                    for (int i = 0; i < registers.Length; i += 2)
                    {
                        byte temp = registers[i];
                        registers[i] = registers[i + 1];
                        registers[i + 1] = temp;
                    }

                    val = _ModbusMaster.WriteRegistersFromBytesToSlave(Convert.ToByte(rtbSlaveIdRead.Text), Convert.ToUInt16(rtbAdressRead.Text), registers);
                }
                catch
                {

                }
            }
            // Only the string box is recoloured; rtbData stays untouched by a send.
            rtbAsciiString.ForeColor = val ? Constants.LayoutConstants.clrStandart : Constants.LayoutConstants.clrWrong;
        }
    }
}

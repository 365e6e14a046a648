/*
 * Gives an expert panel for the rotary axis of either a decapper or a swivel unit, choosing the
 * device interface from deviceType in every handler: DECAPPER goes to the decapper interface, any
 * other value to the swivel unit. Load fetches the command dictionary, subscribes to that device's
 * PDI change event, wires the three trackbars to setters that push position, velocity and torque,
 * builds eight control-word bits and presets all values from the device's current PDO. Button,
 * toggle, bit and combo handlers send enable, reset, command and stop requests, and UpdateView
 * recolours the enable and run borders from the latest PDI status word and PDO command. The
 * expert_extended_view setting swaps the plain buttons for the control-bit list, the command combo
 * and up to three recent-command shortcuts, while Resize and ClientSizeChanged scale layout and
 * fonts to the client size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Description;
using static CALDEREN.Description.Decapper;
using static CALDEREN.Description.SwivelUnit;
using static CALDEREN.Description.Z_IOL_Device;
using CALDEREN.Enums;
using CALDEREN.Constants;
using CALDEREN.Languages;
using CALDEREN.Themes;
using CALDEREN.Utility;
using CALDEREN.Properties;
using static CALDEREN.Utility.ControlsUtilityFunktions;
using CALDEREN.Interfaces;

namespace CALDEREN.Expert
{
    public partial class Expert_Decapper_Rotary_PDO : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Command code to text key map, filled in Load from whichever interface deviceType
        /// selects; FillComboboxItems turns each pair into one combo entry, so it stays null until
        /// Load has run.
        /// </summary>
        private Dictionary<ushort, string> dictCommands = null;

        /// <summary>
        /// The styled command combo is declared here, not beside the other designer fields, but
        /// InitializeComponent still creates, places and wires it.
        /// </summary>
        private Layouts.ComboBoxStyled cmbCommandsSet;

        /// <summary>
        /// Must be set before Load, because Load uses it to pick the command dictionary and the
        /// event to subscribe to; every other handler branches on it again on each call.
        /// </summary>
        public E_DEVICE_TYPES deviceType { get; set; }

        Languages.languages _lang = languages.GetInstance(); //ruft den Contructor nur beim ersten mal auf danach nur Instanz Referenz
        /// <summary>
        /// Replaced in the constructor by the Modbus singleton when the active protocol is MODBUS,
        /// so every decapper call below goes to whichever instance was chosen there.
        /// </summary>
        Interfaces.Decapper_Interface _decapper_interface = Interfaces.Decapper_Interface.GetInstance();
        Interfaces.SwivelUnit_Interface _swivelUnitInterface = Interfaces.SwivelUnit_Interface.GetInstance();
        Utility.ProgrammSettingsUtility ProgrammSettingsUtil = Utility.ProgrammSettingsUtility.GetInstance(); //ruft den Contructor nur beim ersten mal auf danach nur Instanz Referenz

        /// <summary>
        /// The protocol is checked once here; a protocol change after construction does not reach
        /// an existing control.
        /// </summary>
        public Expert_Decapper_Rotary_PDO()
        {
            InitializeComponent();

            if (GlobalData.ActivProtokol == E_PROTOKOL_TYPES.MODBUS)
            {
                _decapper_interface = Decapper_Interface_Modbus.GetInstance();
            }

            /* Folgende 2 Zeilen sind nötig intern "UpdateStyles()" und "DoubleBuffered"*/
            //Die 2 Linien sollen das Flackern beim Resize verhindern(weniger flackern)
            this.DoubleBuffered = true;
            // The four style flags make the control paint itself wholly in WM_PAINT into an
            // off-screen buffer and repaint on every resize; UpdateStyles applies them at once.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) =>
            {
                // Both events are unsubscribed whatever deviceType is, so the single subscription
                // made in Load is dropped either way and the singletons stop holding a reference
                // to this control.
                _decapper_interface.onDecapperPdiChangeEvent -= onDeviceStateChanged;
                _swivelUnitInterface.onDevicePdiChangeEvent -= onDeviceStateChanged;
            };
        }

        /// <summary>
        /// Captions are fixed English strings set directly here, not looked up through _lang; only
        /// child controls that implement ILanguageChangable translate themselves in the loop below.
        /// </summary>
        public void ChangeFormLanguage()
        {
            bool _bExpert_Ext = ProgrammSettingsUtil.ProgSettings.expert_extended_view;

            tbVelocity.Caption = "Velocity";
            tbTorque.Caption = "Torque";
            tbPosition.Caption = "Position";

            // Indexes 0 to 7 match the bit positions added in Load, so on a language change these
            // captions land on the eight bits built there.
            controlBits.ChangeBitCaption(0, "enable");
            controlBits.ChangeBitCaption(1, "reset error");
            controlBits.ChangeBitCaption(2, "reserve_b2");
            controlBits.ChangeBitCaption(3, "element_open");
            controlBits.ChangeBitCaption(4, "reserve_b4");
            controlBits.ChangeBitCaption(5, "reserve_b5");
            controlBits.ChangeBitCaption(6, "reserve_b6");
            controlBits.ChangeBitCaption(7, "reserve_b7");
            // Called after renaming because caption length can change the space each bit row
            // needs.
            controlBits.ResizeControls();

            // jetzt wird bei allen Controls im Container die ChangeFormLanguage aufgerufen
            foreach (Control c in this.Controls)
            {
                // Only children implementing the interface are translated and repainted; plain
                // labels and buttons keep their text.
                if (c is Interfaces.ILanguageChangable)
                {
                    (c as Interfaces.ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        /// <summary>
        /// Order matters: the subscription and dictionary come first, the trackbar callbacks are
        /// assigned before UpdateValues presets the trackbars, and the bit list exists before
        /// UpdateValues marks bits from the PDO.
        /// </summary>
        private void Expert_Decapper_Rotary_PDO_Load(object sender, EventArgs e)
        {
            // Gold is passed as the bit input background and a blue as the active background to
            // every one of the eight bits below.
            Color hintergrundEingabefeder = Color.Gold;
            Color hintergrundAktiv = Color.FromArgb(0, 134, 205);

            bool _bExpert_Ext = ProgrammSettingsUtil.ProgSettings.expert_extended_view;

            if (deviceType == E_DEVICE_TYPES.DECAPPER)
            {
                // The decapper and swivel unit expose differently named change events; each branch
                // subscribes onDeviceStateChanged to its own one.
                dictCommands = _decapper_interface.GetDictRotaryCommands();
                // This subscription is removed when the control is disposed.
                _decapper_interface.onDecapperPdiChangeEvent += onDeviceStateChanged;
            }
            else
            {
                dictCommands = _swivelUnitInterface.GetDictRotaryCommands();
                _swivelUnitInterface.onDevicePdiChangeEvent += onDeviceStateChanged;
            }

            ChangeFormLanguage();

            tbVelocity.CallbackFunktion = new TrackBarWithHeaderAndDisplay.SetValueCallback(callbackRotaryVelocityFunktion);
            tbTorque.CallbackFunktion = new TrackBarWithHeaderAndDisplay.SetValueCallback(callbackRotaryTorqueFunktion);
            tbPosition.CallbackFunktion = new TrackBarWithHeaderAndDisplay.SetValueCallback(callbackRotaryPositionValueFunktion);

            tbTorque.Visible = true;
            tbVelocity.Visible = true;
            tbPosition.Visible = true;
            // The plain enable, reset, run and mode controls appear only outside extended view,
            // while controlBits below appears only inside it, so exactly one of the two sets is
            // shown.
            btnEnableRotary.Visible = !_bExpert_Ext;
            btnResetErrorRotary.Visible = !_bExpert_Ext;
            btnRun.Visible = !_bExpert_Ext;
            tsClock.Visible = !_bExpert_Ext;
            tsDriveMode.Visible = !_bExpert_Ext;

            //ControlBits visuell definieren
            controlBits.ClearList();
            controlBits._lblForeColor = Color.White;
            // Each bit takes its index, caption, the two colours and the arguments 1, 0 and true;
            // indexes 0 to 7 are the positions PresetControlFromPDU and the activate and
            // deactivate handlers use.
            controlBits.AddBitToList(new ControlWordBits.ControlWordBit(0, "enable", hintergrundEingabefeder, hintergrundAktiv, 1, 0, true));
            controlBits.AddBitToList(new ControlWordBits.ControlWordBit(1, "reset error", hintergrundEingabefeder, hintergrundAktiv, 1, 0, true));
            controlBits.AddBitToList(new ControlWordBits.ControlWordBit(2, "reserve_b2", hintergrundEingabefeder, hintergrundAktiv, 1, 0, true));
            controlBits.AddBitToList(new ControlWordBits.ControlWordBit(3, "element open", hintergrundEingabefeder, hintergrundAktiv, 1, 0, true));
            controlBits.AddBitToList(new ControlWordBits.ControlWordBit(4, "reserve_b4", hintergrundEingabefeder, hintergrundAktiv, 1, 0, true));
            controlBits.AddBitToList(new ControlWordBits.ControlWordBit(5, "reserve_b5", hintergrundEingabefeder, hintergrundAktiv, 1, 0, true));
            controlBits.AddBitToList(new ControlWordBits.ControlWordBit(6, "reserve_b6", hintergrundEingabefeder, hintergrundAktiv, 1, 0, true));
            controlBits.AddBitToList(new ControlWordBits.ControlWordBit(7, "reserve_b7", hintergrundEingabefeder, hintergrundAktiv, 1, 0, true));
            // The list view is built once after all eight bits are added; bits added after this
            // call would not appear until it runs again.
            controlBits.CreateListView();

            controlBits.Visible = _bExpert_Ext;

            // UpdateValues fills limits and values, then UpdateView(0) paints borders from the
            // device state before any change event arrives.
            UpdateValues();
            UpdateView(0);
        }

        /// <summary>
        /// The trackbar passes a long; the cast to int keeps only the low 32 bits, so values past
        /// int range wrap, though the trackbar limits set in UpdateValues keep it within the device
        /// range.
        /// </summary>
        private void callbackRotaryTorqueFunktion(long value, int param2 = 0)
        {
            if (deviceType == E_DEVICE_TYPES.DECAPPER) _decapper_interface.SetTorqueValue((int)value);
            else _swivelUnitInterface.SetTorqueValue((int)value);
        }

        private void callbackRotaryPositionValueFunktion(long value, int param2 = 0)
        {
            if (deviceType == E_DEVICE_TYPES.DECAPPER) _decapper_interface.SetRotateTargetPosition((int)value);
            else _swivelUnitInterface.SetRotateTargetPosition((int)value);
        }

        private void callbackRotaryVelocityFunktion(long value, int param2 = 0)
        {
            if (deviceType == E_DEVICE_TYPES.DECAPPER) _decapper_interface.SetRotateVelocytyValue((int)value);
            else _swivelUnitInterface.SetRotateVelocytyValue((int)value);
        }

        /// <summary>
        /// Runs on every PDI change the subscribed interface reports; updates are skipped while
        /// hidden or disposing, and VisibleChanged catches up when the panel becomes visible again.
        /// </summary>
        private void onDeviceStateChanged(int iChanges)
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateView(iChanges); // Rahmenfarbe ändern bei Zustand ist aktivert
            }
        }

        /// <summary>
        /// iChanges is accepted but not read; every call recomputes both borders and the clock
        /// toggle visibility from the interface's last stored state.
        /// </summary>
        private void UpdateView(int iChanges = 0)
        {
            bool _bExpert_Ext = ProgrammSettingsUtil.ProgSettings.expert_extended_view;

            Color hintergrundEingabefeder = Color.Gold;
            Color hintergrundAktiv = Color.FromArgb(0, 134, 205);

            if (deviceType == E_DEVICE_TYPES.DECAPPER)
            {
                // The enable border reflects the enabled bit the device reports in its PDI status
                // word, not the enable request this panel sent.
                btnEnableRotary.BorderColor = _decapper_interface.last_decapper.pdi.pdiRotate.statusWord.HasFlag(Description.Decapper.E_STATUS_WORD_BITS_ROTARY.enabled) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;

                // The PDO rotate block can be null before anything has been sent, in which case
                // the run border keeps its previous colour.
                if (_decapper_interface.last_decapper.pdo.pdoRotate != null)
                    btnRun.BorderColor = _decapper_interface.last_decapper.pdo.pdoRotate.command == 0 ? LayoutConstants.clrStandart : LayoutConstants.clrOn;
            }
            else
            {
                btnEnableRotary.BorderColor = _swivelUnitInterface.last_swivelUnit.pdi.pdiRotate.statusWord.HasFlag(Description.SwivelUnit.E_STATUS_WORD_BITS_ROTARY.enabled) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;

                if (_swivelUnitInterface.last_swivelUnit.pdo.pdoRotate != null)
                    btnRun.BorderColor = _swivelUnitInterface.last_swivelUnit.pdo.pdoRotate.command == 0 ? LayoutConstants.clrStandart : LayoutConstants.clrOn;
            }

            // The direction toggle only matters in velocity mode (tsDriveMode on shows "Vel."), so
            // it is shown only then and only outside extended view.
            tsClock.Visible = tsDriveMode.Checked && !_bExpert_Ext;
        }

        /// <summary>
        /// Fonts scale linearly with client height against a base height of 292; at height 385 the
        /// factor is about 1.318, so 12 pt becomes about 15.8 and 14 pt about 18.5.
        /// </summary>
        private void RecalcFontSizes()
        {
            // A zero height would give a factor of 0 and font sizes of 0, so layout in that state
            // is skipped.
            if (this.ClientSize == new Size(0, 0)) return;

            float fontFaktor = (float)this.ClientSize.Height / 292.0f;

            float ftSize = 12.0f * fontFaktor;
            Font p_fontForSpecificElements = ControlsUtilityFunktions.CreateNewFont(ftSize, 1, FontStyle.Regular);
            ftSize = 16.0f * fontFaktor;
            Font p_fontIsUpdated = ControlsUtilityFunktions.CreateNewFont(ftSize, 1, FontStyle.Bold);

            ftSize = 14.0f * fontFaktor;
            Font p_clockFt = ControlsUtilityFunktions.CreateNewFont(ftSize , 1, FontStyle.Regular);
            ftSize = 14.0f * fontFaktor;
            Font p_bottomMenuFt = ControlsUtilityFunktions.CreateNewFont(ftSize, 1, FontStyle.Regular);

            btnRun.Font = p_bottomMenuFt;
            btnResetErrorRotary.Font = p_bottomMenuFt;
            btnEnableRotary.Font = p_bottomMenuFt;
            lblCommand.Font = p_fontForSpecificElements;
            tbPosition.CaptionFont = p_fontForSpecificElements;
            tbVelocity.CaptionFont = p_fontForSpecificElements;
            tbTorque.CaptionFont = p_fontForSpecificElements;
            tsClock.Font = p_clockFt;
            tsDriveMode.Font = p_clockFt;
            cmbCommandsSet.Font = p_clockFt;
            
            btnNop.Font = p_bottomMenuFt; // Commands bottom
            btnCmd1.Font = p_bottomMenuFt;
            btnCmd2.Font = p_bottomMenuFt;
            btnCmd3.Font = p_bottomMenuFt;
        }

        /// <summary>
        /// Every position and size is a fraction of the client size, so the panel keeps its
        /// proportions at any size; a 647 by 385 client is used in the examples below.
        /// </summary>
        private void Expert_Decapper_Rotary_PDO_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new Size(0, 0)) return;

            // Despite its name width75Fak is a quarter of the width: 647 gives 161, and
            // width75Fak2 gives 485, so the right-hand column starts at three quarters and fills
            // the last quarter.
            int width75Fak = (int)((float)this.ClientSize.Width * 0.25f);
            int width60Fak = (int)((float)this.ClientSize.Width * 0.60f);
            int width75Fak2 = (int)((float)this.ClientSize.Width * 0.75f);
            // The casts truncate: height 385 gives 38, 61, 77 and 319 for the factors 0.1, 0.16,
            // 0.2 and 0.83.
            int height10Fak = (int)((float)this.ClientSize.Height * 0.1f);
            int height15Fak = (int)((float)this.ClientSize.Height * 0.16f);
            int height20Fak = (int)((float)this.ClientSize.Height * 0.2f);
            int height72Fak = (int)((float)this.ClientSize.Height * 0.83f);

            // The three trackbars stack at heights 0, 0.2 and 0.4 of the client, each 60 percent
            // wide and 20 percent tall, so they touch without gaps.
            tbPosition.Location = new Point(0 , 0);
            tbPosition.Size = new Size(width60Fak, height20Fak);

            tbVelocity.Location = new Point(0, height20Fak);
            tbVelocity.Size = new Size(width60Fak, height20Fak);

            tbTorque.Location = new Point(0, ((int)((float)this.ClientSize.Height * 0.4f)));
            tbTorque.Size = new Size(width60Fak, height20Fak);

            lblCommand.Location = new Point(0, (int)((float)this.ClientSize.Height * 0.62f));
            lblCommand.Size = new Size(0, height10Fak);

            cmbCommandsSet.Location = new Point(0, (int)((float)this.ClientSize.Height * 0.68f));
            cmbCommandsSet.Size = new Size(width60Fak, height10Fak);

            //Enable
            btnEnableRotary.Location = new Point(width75Fak2, 0);
            btnEnableRotary.Size = new Size(width75Fak, height15Fak);

            //ResetError
            btnResetErrorRotary.Location = new Point(width75Fak2, ((int)((float)this.ClientSize.Height * 0.18f)));
            btnResetErrorRotary.Size = new Size(width75Fak, height15Fak);

            //Run
            btnRun.Location = new Point(width75Fak2, (int)((float)this.ClientSize.Height * 0.72f));
            btnRun.Size = new Size(width75Fak, height15Fak);

            //PosVel
            tsDriveMode.Location = new Point(width75Fak2, ((int)((float)this.ClientSize.Height * 0.36f)));
            tsDriveMode.Size = new Size(width75Fak, height15Fak);

            tsClock.Location = new Point(width75Fak2, (int)((float)this.ClientSize.Height * 0.54f));
            tsClock.Size = new Size(width75Fak, height15Fak);

            // controlBits starts at 62 percent of the width; in extended view it stretches to the
            // right edge (0.62 plus 0.38), otherwise it takes 18 percent.
            controlBits.Location = new Point((int)((float)this.ClientSize.Width * 0.62f), 0);
            Size _szControlBitsSize = new Size(0, (int)((float)this.ClientSize.Height * 0.8f));
            bool _bExpert_Ext = ProgrammSettingsUtil.ProgSettings.expert_extended_view;
            if (_bExpert_Ext)
            {
                _szControlBitsSize.Width = (int)((float)this.ClientSize.Width * 0.38f);
            }
            else
            {
                _szControlBitsSize.Width = (int)((float)this.ClientSize.Width * 0.18f);
            }
            controlBits.Size = _szControlBitsSize;


            // Four command slots share 95 percent of the width: 647 gives 153 each, placed at 0,
            // 0.25, 0.5 and 0.75 of the width, which leaves small gaps between them.
            int cmdButtonWidth = (int)((float)this.ClientSize.Width * 0.95f / 4f);

            // btnNop takes the rightmost slot, then btnCmd1, btnCmd2 and btnCmd3 run leftwards to
            // x 0.
            btnNop.Location = new Point((int)((float)this.ClientSize.Width * 0.75f), height72Fak);
            btnNop.Size = new Size(cmdButtonWidth, (int)((float)this.ClientSize.Height * 0.115f));

            btnCmd1.Size = new Size(cmdButtonWidth, (int) ((float)this.ClientSize.Height * 0.115f));
            btnCmd1.Location = new Point((int)((float)this.ClientSize.Width * 0.5f), height72Fak);
            btnCmd2.Size = new Size(cmdButtonWidth, (int)((float)this.ClientSize.Height * 0.115f));
            btnCmd2.Location = new Point((int)((float)this.ClientSize.Width * 0.25f), height72Fak);
            btnCmd3.Size = new Size(cmdButtonWidth, (int)((float)this.ClientSize.Height * 0.115f));
            btnCmd3.Location = new Point(0, height72Fak);

            // Visibility of the extended-view controls is reapplied on every resize, so a change
            // of the setting takes effect on the next resize as well as on Load.
            cmbCommandsSet.Visible = _bExpert_Ext;
            lblCommand.Visible = _bExpert_Ext;
            controlBits.Visible = _bExpert_Ext;
            btnNop.Visible = _bExpert_Ext;

            // Called last so the shortcut buttons get their visibility from the current lastCmds
            // after the resize.
            UpdateButtonCmdControl();
        }

        /// <summary>
        /// Besides refreshing when shown, this removes the subscription if the control becomes
        /// hidden while disposing; the Disposed handler in the constructor covers runtimes that
        /// raise no VisibleChanged then.
        /// </summary>
        private void Expert_Decapper_Rotary_PDO_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateView(0);
            }
            if (this.Disposing)
            {
                if (deviceType == E_DEVICE_TYPES.DECAPPER)
                {
                    _decapper_interface.onDecapperPdiChangeEvent -= onDeviceStateChanged;
                }
                else
                {
                    _swivelUnitInterface.onDevicePdiChangeEvent -= onDeviceStateChanged;
                }
            }
        }

        /// <summary>
        /// btnRun acts as a start/stop toggle: any non-zero command stored in the rotate PDO means
        /// a move is active, so it is stopped; otherwise the drive mode and direction toggles pick
        /// the command to start.
        /// </summary>
        private void DecapperOnClick()
        {
            if (_decapper_interface.last_decapper.pdo.pdoRotate.command != 0)
            {
                // stop is sent first and noOperation directly after, leaving noOperation as the
                // last command written, so the next run click takes the start branch.
                _decapper_interface.SetCommandRotateUnit(Description.Decapper.E_COMMANDS_ROTARY.stop);
                _decapper_interface.SetCommandRotateUnit(Description.Decapper.E_COMMANDS_ROTARY.noOperation); // ?? wie im Test

            }
            else if (tsDriveMode.Checked)
            {
                // Only in velocity mode does the direction toggle matter: checked ("C.Clck") sends
                // counter-clockwise, unchecked ("Clck") sends clockwise.
                if (tsClock.Checked)
                {
                    _decapper_interface.SetCommandRotateUnit(Description.Decapper.E_COMMANDS_ROTARY.velocityConunterClock);
                }
                else
                {
                    _decapper_interface.SetCommandRotateUnit(Description.Decapper.E_COMMANDS_ROTARY.velocityClock);
                }
            }
            else
            {
                // Position mode moves to the target position previously sent by the position
                // trackbar callback.
                _decapper_interface.SetCommandRotateUnit(Description.Decapper.E_COMMANDS_ROTARY.moveAbsolutPosition);
            }
        }

        /// <summary>
        /// Same start/stop logic as DecapperOnClick, but against the swivel unit interface and its
        /// own command enum.
        /// </summary>
        private void SwivelUnitOnClick()
        {
            if (_swivelUnitInterface.last_swivelUnit.pdo.pdoRotate.command != 0)
            {
                _swivelUnitInterface.SetCommandRotateUnit(Description.SwivelUnit.E_COMMANDS_ROTARY.stop);
                _swivelUnitInterface.SetCommandRotateUnit(Description.SwivelUnit.E_COMMANDS_ROTARY.noOperation); // ?? wie im Test

            }
            else if (tsDriveMode.Checked)
            {
                if (tsClock.Checked)
                {
                    _swivelUnitInterface.SetCommandRotateUnit(Description.SwivelUnit.E_COMMANDS_ROTARY.velocityConunterClock);
                }
                else
                {
                    _swivelUnitInterface.SetCommandRotateUnit(Description.SwivelUnit.E_COMMANDS_ROTARY.velocityClock);
                }
            }
            else
            {
                _swivelUnitInterface.SetCommandRotateUnit(Description.SwivelUnit.E_COMMANDS_ROTARY.moveAbsolutPosition);
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            if(deviceType == E_DEVICE_TYPES.DECAPPER)
            {
                DecapperOnClick();
            }
            else
            {
                SwivelUnitOnClick();
            }
        }

        /// <summary>
        /// The new enable state is the inverse of the enabled bit the device last reported, so a
        /// click toggles relative to the device's actual state, not to the button's appearance.
        /// </summary>
        private void btnEnableRotary_Click(object sender, EventArgs e)
        {
            if (deviceType == E_DEVICE_TYPES.DECAPPER)
            {
                bool nextState = _decapper_interface.last_decapper.pdi.pdiRotate.statusWord.HasFlag(Description.Decapper.E_STATUS_WORD_BITS_ROTARY.enabled) ? false : true;
                _decapper_interface.SetRotateUnitEnable(nextState);
            }
            else
            {
                bool nextState = _swivelUnitInterface.last_swivelUnit.pdi.pdiRotate.statusWord.HasFlag(Description.SwivelUnit.E_STATUS_WORD_BITS_ROTARY.enabled) ? false : true;
                _swivelUnitInterface.SetRotateUnitEnable(nextState);
            }
        }

        /// <summary>
        /// The decapper macro takes a true argument and the swivel unit macro none; UpdateView then
        /// repaints borders from the stored state without waiting for the next change event.
        /// </summary>
        private void btnResetErrorRotary_Click(object sender, EventArgs e)
        {
            if (deviceType == E_DEVICE_TYPES.DECAPPER)
                _decapper_interface.Macro_ResetError(true);
            else
                _swivelUnitInterface.Macro_ResetError();

            UpdateView(0);
        }

        /// <summary>
        /// Picks the device-specific preset routine; both routines follow the same steps against
        /// their own interface.
        /// </summary>
        private void UpdateValues()
        {
            if (deviceType == E_DEVICE_TYPES.DECAPPER)
            {
                UpdateValuesDecapper();
            }
            else
            {
                UpdateValuesSwivelUnit();
            }
        }

        /// <summary>
        /// Presets the three trackbars from the device limits and the current PDO, sends torque and
        /// velocity back so the device matches the shown values, and in extended view fills the
        /// command combo and the control bits.
        /// </summary>
        private void UpdateValuesDecapper()
        {
            bool _bExpert_Ext = ProgrammSettingsUtil.ProgSettings.expert_extended_view;

            int _tmpMaxPos = _decapper_interface.GetMaxRotateLimitPosition();
            int _tmpMinPos = _decapper_interface.GetMinRotateLimitPosition();

            byte _tmpMaxVelo = _decapper_interface.GetMaxRotateLimitVelocity();
            byte _tmpMinVelo = _decapper_interface.GetMinRotateLimitVelocity();

            byte _tmpMaxTorq = _decapper_interface.GetMaxRotateLimitTorque();
            byte _tmpMinTorq = _decapper_interface.GetMinRotateLimitTorque();

            // The interface returns the PDO in a form that must be cast to the decapper PDO type;
            // a null result makes each value below fall back to 0.
            Description.Decapper.PDO quePdo = (Description.Decapper.PDO)_decapper_interface.GetDevicePDOValue();

            if (_bExpert_Ext)
            {
                tbPosition.ValueLowLimit = (int)_tmpMinPos;
                tbPosition.ValueHighLimit = (int)_tmpMaxPos;
            }
            else
            {
                tbPosition.ValueLowLimit = (int)_tmpMinPos;
                tbPosition.ValueHighLimit = (int)_tmpMaxPos;
            }
            tbPosition.ValueFormat = _decapper_interface.Rotate_ValueOutputFormat;
            // The trackbar factor is the reciprocal of the interface's position coefficient, for
            // example a coefficient of 100 gives 0.01.
            tbPosition._valFaktor = (float)(1.0 / (double)_decapper_interface.Rotate_positionKoef);
            tbPosition.Unit = " [" + _decapper_interface.Rotate_positionUnit + "]";
            // The target position is shown as not yet acquired, then saved with its callback run;
            // Load has already attached callbackRotaryPositionValueFunktion to this trackbar.
            tbPosition.SetValueNotAquired(quePdo?.pdoRotate.targetPosition ?? 0);
            tbPosition.SaveValueWithRunCallback();

            tbVelocity.ValueLowLimit = _tmpMinVelo;
            tbVelocity.ValueHighLimit = _tmpMaxVelo;
            tbVelocity.Value = quePdo?.pdoRotate.velocity ?? 0;
            tbVelocity.Unit = " [%]";

            tbTorque.ValueLowLimit = _tmpMinTorq;
            tbTorque.ValueHighLimit = _tmpMaxTorq;
            tbTorque.Value = quePdo?.pdoRotate.torque ?? 0;
            tbTorque.Unit = " [%]";

            // Torque and velocity are read back from the trackbars after they were set, so the
            // device gets the values the trackbars actually hold.
            _decapper_interface.SetTorqueValue((int)tbTorque.Value);
            _decapper_interface.SetRotateVelocytyValue((int)tbVelocity.Value);

            if (_bExpert_Ext)
            {
                // The combo is filled before the control bits are preset, and both only in
                // extended view, where they are visible.
                FillComboboxItems();
                PresetControlFromPDU(quePdo?.pdoRotate.control ?? (E_CONTROL_BITS)0);
            }

            lblCommand.Visible = _bExpert_Ext;
            cmbCommandsSet.Visible = _bExpert_Ext;
            btnNop.Visible = _bExpert_Ext;

            // Reapplies shortcut button visibility, which depends on the same setting.
            UpdateButtonCmdControl();
        }

        /// <summary>
        /// Swivel unit counterpart of UpdateValuesDecapper, reading limits, format, coefficient,
        /// unit and PDO from the swivel unit interface; here the PDO comes back already typed, so
        /// no cast is needed.
        /// </summary>
        private void UpdateValuesSwivelUnit()
        {
            bool _bExpert_Ext = ProgrammSettingsUtil.ProgSettings.expert_extended_view;

            int _tmpMaxPos = _swivelUnitInterface.GetMaxRotateLimitPosition();
            int _tmpMinPos = _swivelUnitInterface.GetMinRotateLimitPosition();

            byte _tmpMaxVelo = _swivelUnitInterface.GetMaxRotateLimitVelocity();
            byte _tmpMinVelo = _swivelUnitInterface.GetMinRotateLimitVelocity();

            byte _tmpMaxTorq = _swivelUnitInterface.GetMaxRotateLimitTorque();
            byte _tmpMinTorq = _swivelUnitInterface.GetMinRotateLimitTorque();

            Description.SwivelUnit.PDO quePdo = _swivelUnitInterface.GetDevicePDOValue();

            if (_bExpert_Ext)
            {
                tbPosition.ValueLowLimit = (int)_tmpMinPos;
                tbPosition.ValueHighLimit = (int)_tmpMaxPos;
            }
            else
            {
                tbPosition.ValueLowLimit = (int)_tmpMinPos;
                tbPosition.ValueHighLimit = (int)_tmpMaxPos;
            }
            tbPosition.ValueFormat = _swivelUnitInterface.Rotate_ValueOutputFormat;
            tbPosition._valFaktor = (float)(1.0 / (double)_swivelUnitInterface.Rotate_positionKoef);
            tbPosition.Unit = " [" + _swivelUnitInterface.Rotate_positionUnit + "]";
            tbPosition.SetValueNotAquired(quePdo?.pdoRotate.targetPosition ?? 0);
            tbPosition.SaveValueWithRunCallback();

            tbVelocity.ValueLowLimit = _tmpMinVelo;
            tbVelocity.ValueHighLimit = _tmpMaxVelo;
            tbVelocity.Value = quePdo?.pdoRotate.velocity ?? 0;
            tbVelocity.Unit = " [%]";

            tbTorque.ValueLowLimit = _tmpMinTorq;
            tbTorque.ValueHighLimit = _tmpMaxTorq;
            tbTorque.Value = quePdo?.pdoRotate.torque ?? 0;
            tbTorque.Unit = " [%]";

            _swivelUnitInterface.SetTorqueValue((int)tbTorque.Value);
            _swivelUnitInterface.SetRotateVelocytyValue((int)tbVelocity.Value);

            if (_bExpert_Ext)
            {
                FillComboboxItems();
                PresetControlFromPDU(quePdo?.pdoRotate.control ?? (E_CONTROL_BITS)0);
            }

            lblCommand.Visible = _bExpert_Ext;
            cmbCommandsSet.Visible = _bExpert_Ext;
            btnNop.Visible = _bExpert_Ext;

            UpdateButtonCmdControl();
        }

        /// <summary>
        /// Recent command codes picked in the combo, created with a limit of 3; only non-zero codes
        /// not already held are added, and only three shortcut buttons exist to show them.
        /// </summary>
        LimitedQueue<ushort> lastCmds = new LimitedQueue<ushort>(3);

        /// <summary>
        /// All three shortcut buttons are hidden first, then in extended view each entry in
        /// lastCmds, in enumeration order, labels and shows one button: the first btnCmd1, the
        /// second btnCmd2, the third btnCmd3.
        /// </summary>
        private void UpdateButtonCmdControl()
        {
            bool _bExpert_Ext = ProgrammSettingsUtil.ProgSettings.expert_extended_view;

            btnCmd1.Visible = false;
            btnCmd2.Visible = false;
            btnCmd3.Visible = false;

            if (_bExpert_Ext)
            {
                int i = 0;
                foreach (ushort cmdAsU16 in lastCmds)
                {
                    switch (i)
                    {
                        case 0:
                            // Codes are shown as four hex digits with a 0x prefix, for example 3
                            // becomes "0x0003"; ShortSelectComboItem later searches the combo
                            // entries for this same text.
                            btnCmd1.Text = "0x" + cmdAsU16.ToString("X4");
                            btnCmd1.Visible = true;
                            break;
                        case 1:
                            btnCmd2.Text = "0x" + cmdAsU16.ToString("X4");
                            btnCmd2.Visible = true;
                            break;
                        case 2:
                            btnCmd3.Text = "0x" + cmdAsU16.ToString("X4");
                            btnCmd3.Visible = true;
                            break;
                        default: break;
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Setzt das Control Word von dem DecapperRotary aus der PDU Value
        /// </summary>
        private void PresetControlFromPDU(E_CONTROL_BITS pdv)
        {
            // Each control-word flag maps to the bit index added in Load: enable 0, resetError 1,
            // reserve 2, brakeOpen 3 and reserved_1 to reserved_4 to 4 to 7.
            controlBits.SetBitAsActive(pdv.HasFlag(E_CONTROL_BITS.enable), 0);
            controlBits.SetBitAsActive(pdv.HasFlag(E_CONTROL_BITS.resetError), 1);
            controlBits.SetBitAsActive(pdv.HasFlag(E_CONTROL_BITS.reserve), 2);
            controlBits.SetBitAsActive(pdv.HasFlag(E_CONTROL_BITS.brakeOpen), 3);
            controlBits.SetBitAsActive(pdv.HasFlag(E_CONTROL_BITS.reserved_1), 4);
            controlBits.SetBitAsActive(pdv.HasFlag(E_CONTROL_BITS.reserved_2), 5);
            controlBits.SetBitAsActive(pdv.HasFlag(E_CONTROL_BITS.reserved_3), 6);
            controlBits.SetBitAsActive(pdv.HasFlag(E_CONTROL_BITS.reserved_4), 7);
            controlBits.Invalidate();
        }

        /// <summary>
        /// Rebuilds the combo from dictCommands on every call, so repeated calls do not duplicate
        /// entries; with a null or empty dictionary the combo stays empty.
        /// </summary>
        private void FillComboboxItems()
        {
            cmbCommandsSet.Items.Clear();

            if (dictCommands != null)
            {
                if (dictCommands.Count > 0)
                {
                    foreach (var kvp in dictCommands)
                    {
                        // Each entry shows the code as four hex digits, two spaces and the
                        // translated text, for example key 3 gives "0x0003  " followed by the
                        // translated name.
                        string _valueWithHex = "0x" + kvp.Key.ToString("X4") + "  " + _lang.GetLanguageText(kvp.Value);
                        ComboItem item = new ComboItem(_valueWithHex, kvp.Key, kvp.Value);
                        cmbCommandsSet.Items.Add(item);
                    }
                }
                // Selecting index 0 is the same selection btnNop makes, so a freshly filled combo
                // starts on its first entry.
                if (cmbCommandsSet.Items.Count > 0) cmbCommandsSet.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Only bit 0 (enable) and bit 1 (reset error) send anything to the device; activating the
        /// other six bits changes only their display.
        /// </summary>
        private void controlBits_onActivateEvent(int index)
        {
            ControlWordBits.ControlWordBit bit = controlBits.GetControlWordBit(index);
            if (bit != null)
            {
                switch (index)
                {
                    case 0:
                        if (deviceType == E_DEVICE_TYPES.DECAPPER) _decapper_interface.SetRotateUnitEnable(true);
                        else _swivelUnitInterface.SetRotateUnitEnable(true);

                        break;
                    case 1:
                        if (deviceType == E_DEVICE_TYPES.DECAPPER) _decapper_interface.ResetErrorRotateUnit(true);
                        else _swivelUnitInterface.ResetErrorRotateUnit(true);
                        break;
                }
            }
        }

        /// <summary>
        /// Mirror of the activate handler: bit 0 withdraws enable and bit 1 withdraws the reset
        /// request, other bits are ignored.
        /// </summary>
        private void controlBits_onDeactivateEvent(int index)
        {
            ControlWordBits.ControlWordBit bit = controlBits.GetControlWordBit(index);
            if(bit != null)
            {
                switch (index)
                {
                    case 0:
                        if (deviceType == E_DEVICE_TYPES.DECAPPER) _decapper_interface.SetRotateUnitEnable(false);
                        else _swivelUnitInterface.SetRotateUnitEnable(false);
                        break;
                    case 1:
                        if (deviceType == E_DEVICE_TYPES.DECAPPER) _decapper_interface.ResetErrorRotateUnit(false);
                        else _swivelUnitInterface.ResetErrorRotateUnit(false);
                        break;
                }
            }
        }

        /// <summary>
        /// The selected entry's code is sent to the device cast to the matching command enum, so
        /// the dictionary keys must be valid command codes for that device.
        /// </summary>
        private void cmbCommandsSet_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCommandsSet.SelectedIndex > -1)
            {
                ushort _sNewValue = (ushort)((cmbCommandsSet.Items[cmbCommandsSet.SelectedIndex] as ComboItem).value);

                if (deviceType == E_DEVICE_TYPES.DECAPPER)
                {
                    _decapper_interface.SetCommandRotateUnit((Description.Decapper.E_COMMANDS_ROTARY)_sNewValue);
                }
                else
                {
                    _swivelUnitInterface.SetCommandRotateUnit((Description.SwivelUnit.E_COMMANDS_ROTARY)_sNewValue);
                }

                // Code 0 and codes already in lastCmds are not recorded, so reselecting a command
                // never changes the shortcut buttons.
                if (_sNewValue > 0 && !lastCmds.Contains(_sNewValue))
                {
                    lastCmds.Enqueue(_sNewValue);
                    UpdateButtonCmdControl();
                }
            }
            // Runs even when nothing is selected, so the run border reflects the stored command
            // either way.
            UpdateView(0);
        }

        /// <summary>
        /// Switching between position and velocity mode first sends stop then noOperation, so no
        /// command started in the old mode keeps running; UpdateView then shows or hides the
        /// direction toggle.
        /// </summary>
        private void tsDriveMode_Click(object sender, EventArgs e)
        {
            if (deviceType == E_DEVICE_TYPES.DECAPPER)
            {
                _decapper_interface.SetCommandRotateUnit(Description.Decapper.E_COMMANDS_ROTARY.stop);
                _decapper_interface.SetCommandRotateUnit(Description.Decapper.E_COMMANDS_ROTARY.noOperation); // ?? wie im Test
            }
            else
            {
                _swivelUnitInterface.SetCommandRotateUnit(Description.SwivelUnit.E_COMMANDS_ROTARY.stop);
                _swivelUnitInterface.SetCommandRotateUnit(Description.SwivelUnit.E_COMMANDS_ROTARY.noOperation);
            }
            
            UpdateView(0);
        }

        /// <summary>
        /// Changing direction likewise stops any running command before the new direction can be
        /// started with btnRun.
        /// </summary>
        private void tsClock_Click(object sender, EventArgs e)
        {
            if (deviceType == E_DEVICE_TYPES.DECAPPER)
            {
                _decapper_interface.SetCommandRotateUnit(Description.Decapper.E_COMMANDS_ROTARY.stop);
                _decapper_interface.SetCommandRotateUnit(Description.Decapper.E_COMMANDS_ROTARY.noOperation); // ?? wie im Test
            }
            else
            {
                _swivelUnitInterface.SetCommandRotateUnit(Description.SwivelUnit.E_COMMANDS_ROTARY.stop);
                _swivelUnitInterface.SetCommandRotateUnit(Description.SwivelUnit.E_COMMANDS_ROTARY.noOperation);
            }
            
            UpdateView(0);
        }

        /// <summary>
        /// Fonts are recalculated here, separately from the layout done in Resize, and skipped at
        /// zero size for the same reason as in RecalcFontSizes.
        /// </summary>
        private void Expert_Decapper_Rotary_PDO_ClientSizeChanged(object sender, EventArgs e)
        {
            if (this.ClientSize == new Size(0, 0)) return;
            RecalcFontSizes();
        }

        /// <summary>
        /// Returns the combo to its first entry, which sends that entry's command through the
        /// selection handler; nothing happens while the combo is empty.
        /// </summary>
        private void btnNop_Click(object sender, EventArgs e)
        {
            if (cmbCommandsSet.Items.Count > 0)
            {
                cmbCommandsSet.SelectedIndex = 0;
                UpdateView(0);
            }
        }

        private void cmbCommandsSet_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selects the first combo entry whose text contains the given string, such as "0x0003"
        /// from a shortcut button, then repaints; when nothing matches the selection stays as it
        /// was.
        /// </summary>
        private void ShortSelectComboItem(string strValue)
        {
            for (int i = 0; i < cmbCommandsSet.Items.Count; i++)
            {
                ComboItem item = (ComboItem)(cmbCommandsSet.Items[i]);

                if (item.GetType() != typeof(ComboItem)) return;

                string tmp = item.ToString();
                if (tmp.Contains(strValue))
                {
                    cmbCommandsSet.SelectedIndex = i;
                    UpdateView(0);
                    return;
                }
            }
        }

        /// <summary>
        /// Each shortcut button passes its own label, so it reselects the command it shows and
        /// resends it through the combo's selection handler.
        /// </summary>
        private void btnCmd1_Click(object sender, EventArgs e)
        {
            ShortSelectComboItem(btnCmd1.Text);
        }

        private void btnCmd2_Click(object sender, EventArgs e)
        {
            ShortSelectComboItem(btnCmd2.Text);
        }

        private void btnCmd3_Click(object sender, EventArgs e)
        {
            ShortSelectComboItem(btnCmd3.Text);
        }
    }
}

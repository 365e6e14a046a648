/*
 * Shows the SCM output word as a list of status lamps and the SCM inputs as a list of push
 * buttons, for whichever pump or RECB device the wizard has active. Load reads the device type and
 * master port, builds both lists with their bit indices and captions, sizes their table rows and
 * subscribes to output changes. The constructor subscribes to device-state events on shared
 * singleton interfaces, and the Disposed and VisibleChanged handlers unsubscribe from them. Output
 * updates flow straight into swOutputBits, while button presses are packed by CompileInputs into
 * one word and written back, but only when this HMI is master.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALDEREN.Languages;
using CALDEREN.Interfaces;
using CALDEREN.Constants;
using CALDEREN.Enums;
using CALDEREN.Utility;

using static CALDEREN.Constants.LayoutConstants;

namespace CALDEREN.Wizard
{
    public partial class Wizard_Pump_SCM_IOs : UserControl, ILanguageChangable
    {
        #region Properties
        /// <summary>
        /// Both visibility properties apply at once through UpdateControlsVisibility, so they can
        /// be set before or after Load; they start false, which keeps the designer's hidden state.
        /// </summary>
        [System.ComponentModel.Description("Set the preference in true for visibility of Inputs ")]
        public bool InputsVisible
        {
            get { return _inputsVisible; }
            set
            {
                _inputsVisible = value;
                UpdateControlsVisibility();
            }
        }

        /// <summary>
        /// Showing outputs while inputs are hidden is the one combination that collapses the input
        /// columns.
        /// </summary>
        [System.ComponentModel.Description("Set the preference in true for visibility of Outputs ")]
        public bool OutputsVisible
        {
            get { return _outputsVisible; }
            set
            {
                _outputsVisible = value;
                UpdateControlsVisibility();
            }
        }
        #endregion

        #region Global Variable
        private languages _lang = languages.GetInstance();

        /// <summary>
        /// The four interfaces are process-wide singletons, so every handler added to them here
        /// keeps this control reachable until it is removed again on dispose.
        /// </summary>
        private SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();
        private Pump_Interface _pumpInterface = Pump_Interface.GetInstance();
        private Recb_Interface _recbInterface = Recb_Interface.GetInstance();
        private WizardInterface _wInterface = WizardInterface.GetInstance();

        private bool _inputsVisible = false;
        private bool _outputsVisible = false;
        /// <summary>
        /// Stays 0 until Load reads it from the device; the language and list builders test it to
        /// decide whether the workpiece bits 8 to 11 exist, so they give the single-port result if
        /// called before Load.
        /// </summary>
        private int _iMasterPort = 0;
        #endregion
        #region Initialisation
        public Wizard_Pump_SCM_IOs()
        {
            InitializeComponent();
            // The device-state subscription is chosen once, from the device type active at
            // construction; a device switched later is not re-subscribed here.
            if (_wInterface.actDevInterface != null)
            {
                E_DEVICE_TYPES _DevType = _wInterface.actDevInterface.GetDeviceType();
                if (_DevType == E_DEVICE_TYPES.PUMP)
                {
                    _pumpInterface.onDeviceStateChangedEvent += onDeviceStateChanged;
                }
                else if (_DevType == E_DEVICE_TYPES.RECB)
                {
                    _recbInterface.onDeviceStateChangedEvent += onDeviceStateChanged;
                }
            }
            // Mono raises no VisibleChanged while a control is disposed: its handlers go with it.
            Disposed += (s, e) =>
            {
                _pumpInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _recbInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _scm_interface.onOutputsChanged -= onOutputsChanged;
                _scm_interface.onInputsChanged -= onInputsChanged;
            };
        }

        #region Language
        /// <summary>
        /// Recaptions the RECB bits in place rather than rebuilding the lists. The conditions
        /// mirror CreateRecbInputBits and CreateRecbOutputBits, so captions are only set for bits
        /// those methods added.
        /// </summary>
        public void ChangeBitsLanguage_Recb()
        {
            cwInputBits.ChangeBitCaption(0, _lang.GetLanguageText("localisetiontext_Drop_Off"));
            cwInputBits.ChangeBitCaption(1, _lang.GetLanguageText("localisetiontext_Vacuum"));
            cwInputBits.ResizeControls();


            swOutputBits.ChangeBitCaption(0, _lang.GetLanguageText("localisetiontext_State_SP3_part_detached"));
            swOutputBits.ChangeBitCaption(1, _lang.GetLanguageText("localisetiontext_State_SP2_part_present"));
            swOutputBits.ChangeBitCaption(3, _lang.GetLanguageText("localisetiontext_output_Ready"));
            swOutputBits.ChangeBitCaption(4, _lang.GetLanguageText("localisetiontext_output_Error"));
            // Workpiece captions exist only on a single-port module whose master port is 0, the
            // same test used when the bits were added.
            if ((_scm_interface.PortCount < 2) && (_iMasterPort == 0))
            {
                swOutputBits.ChangeBitCaption(8, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit0"));
                swOutputBits.ChangeBitCaption(9, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit1"));
                swOutputBits.ChangeBitCaption(10, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit2"));
                swOutputBits.ChangeBitCaption(11, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit3"));
            }
            // ResizeControls follows the caption changes so the longer or shorter translated texts
            // are laid out again.
            swOutputBits.ResizeControls();
        }

        /// <summary>
        /// Pump variant: captions for bit 2 on both sides are set only for the PUMP_PMI profile,
        /// matching CreatePumpInputBits and CreatePumpOutputBits.
        /// </summary>
        public void ChangeBitsLanguage_Pump()
        {
            cwInputBits.ChangeBitCaption(0, _lang.GetLanguageText("localisetiontext_Drop_Off"));
            cwInputBits.ChangeBitCaption(1, _lang.GetLanguageText("localisetiontext_Vacuum"));
            if (_pumpInterface.deviceProfile == E_DEVICE_PROFILES.PUMP_PMI)
                cwInputBits.ChangeBitCaption(2, _lang.GetLanguageText("localisetiontext_Enable_freedrive"));


            cwInputBits.ResizeControls();



            swOutputBits.ChangeBitCaption(0, _lang.GetLanguageText("localisetiontext_State_Signal_H3"));//State_Signal_H3
            swOutputBits.ChangeBitCaption(1, _lang.GetLanguageText("localisetiontext_State_Signal_H2"));
            if (_pumpInterface.deviceProfile == E_DEVICE_PROFILES.PUMP_PMI)
                swOutputBits.ChangeBitCaption(2, _lang.GetLanguageText("localisetiontext_State_Signal_Freedrive_desired"));

            swOutputBits.ChangeBitCaption(3, _lang.GetLanguageText("localisetiontext_output_Ready"));
            swOutputBits.ChangeBitCaption(4, _lang.GetLanguageText("localisetiontext_output_Error"));
            if ((_scm_interface.PortCount < 2) && (_iMasterPort == 0))
            {
                swOutputBits.ChangeBitCaption(8, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit0"));
                swOutputBits.ChangeBitCaption(9, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit1"));
                swOutputBits.ChangeBitCaption(10, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit2"));
                swOutputBits.ChangeBitCaption(11, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit3"));
            }
            swOutputBits.ResizeControls();
        }

        /// <summary>
        /// First recaptions the bit lists for the active device type, then forwards the language
        /// change to child controls that implement ILanguageChangable. With no active device, only
        /// the forwarding runs.
        /// </summary>
        public void ChangeFormLanguage()
        {
            if (_wInterface.actDevInterface != null)
            {
                E_DEVICE_TYPES _DevType = _wInterface.actDevInterface.GetDeviceType();
                if (_DevType == E_DEVICE_TYPES.PUMP)
                {
                    ChangeBitsLanguage_Pump();
                }
                else if (_DevType == E_DEVICE_TYPES.RECB)
                {
                    ChangeBitsLanguage_Recb();
                }
            }

            #region Change ILanguageChangable DLL
            foreach (Control ctrl in Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
            // The bit lists and labels sit inside tl_scmIOs rather than directly in this control's
            // Controls, so a second pass over the table's children is needed to reach them.
            foreach (Control ctrl in tl_scmIOs.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
            #endregion
        }
        #endregion
        #endregion
        #region Methods
        private void onDeviceStateChanged()
        {
            // The device-state event can arrive while the wizard page is hidden or being torn
            // down; the view is only refreshed when it is shown and not disposing.
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
        }
        /// <summary>
        /// Outputs holds five bit indices chosen by Load from the master port; entry 2 is used only
        /// for the PMI profile. The workpiece bits take fixed indices 8 to 11 instead of entries
        /// from Outputs. Error is the one lamp lit red instead of green. Expects actDevInterface to
        /// be set, which Load checks before calling.
        /// </summary>
        private void CreatePumpOutputBits(int[] Outputs)
        {
            swOutputBits.ClearList();
            //index Outputs = Pumpe SPB output -8
            swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(Outputs[0], _lang.GetLanguageText("localisetiontext_State_Signal_H3"), clrGreen, clrOff));//State_Signal_H3
            swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(Outputs[1], _lang.GetLanguageText("localisetiontext_State_Signal_H2"), clrGreen, clrOff));
            if (_wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.PUMP_PMI)
                swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(Outputs[2], _lang.GetLanguageText("localisetiontext_State_Signal_Freedrive_desired"), clrGreen, clrOff));

            swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(Outputs[3], _lang.GetLanguageText("localisetiontext_output_Ready"), clrGreen, clrOff));
            swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(Outputs[4], _lang.GetLanguageText("localisetiontext_output_Error"), clrRed, clrOff));

            // Example: with one port and master port 0 a PMI pump gets 5 entries plus 4 workpiece
            // bits, 9 in all. With master port 1 the entries are 7 to 11 and the workpiece bits
            // are left out.
            if ((_scm_interface.PortCount < 2) && (_iMasterPort == 0))
            {
                swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(8, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit0"), clrGreen, clrOff));
                swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(9, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit1"), clrGreen, clrOff));
                swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(10, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit2"), clrGreen, clrOff));
                swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(11, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit3"), clrGreen, clrOff));

            }

            swOutputBits.CreateListView();
        }

        /// <summary>
        /// Same layout as the pump list, but entry 2 of Outputs is never used, so a RECB shows four
        /// signal bits plus the optional workpiece bits.
        /// </summary>
        private void CreateRecbOutputBits(int[] Outputs)
        {
            swOutputBits.ClearList();
            //index Outputs = Pumpe SPB output -8
            swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(Outputs[0], _lang.GetLanguageText("localisetiontext_State_SP3_part_detached"), clrGreen, clrOff));
            swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(Outputs[1], _lang.GetLanguageText("localisetiontext_State_SP2_part_present"), clrGreen, clrOff));

            swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(Outputs[3], _lang.GetLanguageText("localisetiontext_output_Ready"), clrGreen, clrOff));
            swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(Outputs[4], _lang.GetLanguageText("localisetiontext_output_Error"), clrRed, clrOff));

            if ((_scm_interface.PortCount < 2) && (_iMasterPort == 0))
            {
                swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(8, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit0"), clrGreen, clrOff));
                swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(9, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit1"), clrGreen, clrOff));
                swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(10, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit2"), clrGreen, clrOff));
                swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(11, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit3"), clrGreen, clrOff));

            }

            swOutputBits.CreateListView();
        }

        /// <summary>
        /// Input buttons use bit indices 0 and 1; these indices are what CompileInputs reads back
        /// when packing the word.
        /// </summary>
        private void CreateRecbInputBits()
        {
            cwInputBits.ClearList();
            cwInputBits._lblForeColor = System.Drawing.Color.White;
            cwInputBits.indexLabelVisible = false;

            cwInputBits.AddBitToList(new ControlWordBits.ControlWordBit(0, _lang.GetLanguageText("localisetiontext_Drop_Off"), System.Drawing.Color.Gold, clrZBtnColor, 1, 0, true));
            cwInputBits.AddBitToList(new ControlWordBits.ControlWordBit(1, _lang.GetLanguageText("localisetiontext_Vacuum"), System.Drawing.Color.Gold, clrZBtnColor, 1, 0, true));

            cwInputBits.CreateListView();
        }
        /// <summary>
        /// The pump adds bit 2 only for the PMI profile, read here from _pumpInterface rather than
        /// from actDevInterface as the output list does.
        /// </summary>
        private void CreatePumpInputBits()
        {
            cwInputBits.ClearList();
            cwInputBits._lblForeColor = System.Drawing.Color.White;
            cwInputBits.indexLabelVisible = false;

            cwInputBits.AddBitToList(new ControlWordBits.ControlWordBit(0, _lang.GetLanguageText("localisetiontext_Drop_Off"), System.Drawing.Color.Gold, clrZBtnColor, 1, 0, true));
            cwInputBits.AddBitToList(new ControlWordBits.ControlWordBit(1, _lang.GetLanguageText("localisetiontext_Vacuum"), System.Drawing.Color.Gold, clrZBtnColor, 1, 0, true));
            if (_pumpInterface.deviceProfile == E_DEVICE_PROFILES.PUMP_PMI)
                cwInputBits.AddBitToList(new ControlWordBits.ControlWordBit(2, _lang.GetLanguageText("localisetiontext_Enable_freedrive"), System.Drawing.Color.Gold, clrZBtnColor, 1, 0, true));

            cwInputBits.CreateListView();
        }
        #endregion
        #region Events
        /// <summary>
        /// Order matters: the lists must be built before the row spans read their BitsCounter, and
        /// the initial output value is shown before subscribing so later changes overwrite it.
        /// </summary>
        private void Wizard_Pump_SCM_IOs_Load(object sender, EventArgs e)
        {

            swOutputBits._lblForeColor = System.Drawing.Color.White;
            swOutputBits.indexLabelVisible = false;

            //create List
            int[] portConfig = new int[5];
            if (_wInterface.actDevInterface != null)
            {
                E_DEVICE_TYPES _DevType = _wInterface.actDevInterface.GetDeviceType();
                if (_DevType == E_DEVICE_TYPES.PUMP)
                {
                    _iMasterPort = _pumpInterface.GetMasterPort();
                    // Master port 0 maps the five entries to bits 0 to 4 and port 1 to bits 7 to
                    // 11. Any other port leaves the array at five zeros, so every entry points at
                    // bit 0.
                    if (_iMasterPort == 0)
                        portConfig = new int[] { 0, 1, 2, 3, 4 }; //SP_instance0_output
                    else if (_iMasterPort == 1)
                        portConfig = new int[] { 7, 8, 9, 10, 11 }; //SP_instance_2_output

                    CreatePumpOutputBits(portConfig);
                    CreatePumpInputBits();
                }
                else if (_DevType == E_DEVICE_TYPES.RECB)
                {
                    _iMasterPort = _recbInterface.GetMasterPort();
                    if (_iMasterPort == 0)
                        portConfig = new int[] { 0, 1, 2, 3, 4 }; //SP_instance0_output
                    else if (_iMasterPort == 1)
                        portConfig = new int[] { 7, 8, 9, 10, 11 }; //SP_instance_2_output

                    CreateRecbOutputBits(portConfig);
                    CreateRecbInputBits();
                }
            }

            // Each list spans as many table rows as it has bits, but at least one, so an empty
            // list still gets a row. Example: 3 input bits give a span of 3.
            tl_scmIOs.SetRowSpan(tl_scmIOs.Controls[cwInputBits.Name], Math.Max(1, cwInputBits.BitsCounter));
            tl_scmIOs.SetRowSpan(tl_scmIOs.Controls[swOutputBits.Name], Math.Max(1, swOutputBits.BitsCounter));

            // Only the low 16 bits of the stored output word are shown at load, while later change
            // events pass the full 32-bit value.
            swOutputBits.UpdateList((UInt16)(_scm_interface.scmOutputsHMI & 0xFFFF));

            _scm_interface.onOutputsChanged += onOutputsChanged;
            // Input changes are followed only when another device is master; when this HMI is
            // master it is the one writing the inputs through the button handlers.
            if (!_scm_interface.HMI_Master)
                _scm_interface.onInputsChanged += onInputsChanged;

            ChangeFormLanguage();
            UpdateControlsVisibility();
            UpdateView();
        }

        private void onOutputsChanged(UInt32 value)
        {
            swOutputBits.UpdateList(value);
        }

        private void onInputsChanged(UInt32 value)
        {
            if (!_scm_interface.HMI_Master)
            {
            }
            else
            {

            }
        }
        /// <summary>
        /// Visible is assigned only when it differs, and each label and its bit list are switched
        /// together. The column layout is reapplied on every call inside a suspended layout so the
        /// four widths change in one pass.
        /// </summary>
        private void UpdateControlsVisibility()
        {
            if (lblInputs.Visible != _inputsVisible)
            {
                lblInputs.Visible = _inputsVisible;
                cwInputBits.Visible = _inputsVisible;
            }
            if (lblOutputs.Visible != _outputsVisible)
            {
                lblOutputs.Visible = _outputsVisible;
                swOutputBits.Visible = _outputsVisible;
            }
            tl_scmIOs.SuspendLayout();
            // With only outputs shown, the input and gap columns drop to 0 percent and the output
            // column takes 95; every other combination restores the designer widths of 30, 5, 60
            // and 5.
            if (!_inputsVisible && _outputsVisible)
            {
                tl_scmIOs.ColumnStyles[0] = new ColumnStyle(SizeType.Percent, 0.0f);
                tl_scmIOs.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, 0.0f);
                tl_scmIOs.ColumnStyles[2] = new ColumnStyle(SizeType.Percent, 95f);
                tl_scmIOs.ColumnStyles[3] = new ColumnStyle(SizeType.Percent, 5f);
            }
            else
            {
                tl_scmIOs.ColumnStyles[0] = new ColumnStyle(SizeType.Percent, 30f);
                tl_scmIOs.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, 5f);
                tl_scmIOs.ColumnStyles[2] = new ColumnStyle(SizeType.Percent, 60f);
                tl_scmIOs.ColumnStyles[3] = new ColumnStyle(SizeType.Percent, 5f);
            }
            tl_scmIOs.ResumeLayout();
        }

        private void UpdateView()
        {
        }
        /// <summary>
        /// Packs the active state of every input button into one word, with the button at index i
        /// landing on bit i. The loop runs from high to low, adding each bit and shifting left
        /// after every index except 0. Example: active buttons 0 and 2 give 1 shifted to 2, then 4,
        /// then 4 plus 1, so 5. Indices without a button count as 0.
        /// </summary>
        private UInt32 CompileInputs()
        {
            UInt32 Value = 0;

            for (int i = 32; i >= 0; i--)
            {
                ControlWordBits.ControlWordBit cwBit = cwInputBits.GetControlWordBit(i);
                ushort boolean = 0;
                if (cwBit != null)
                {
                    if (cwBit.bActive == true)
                        boolean = 1;
                }

                Value = (UInt32)(Value + boolean);
                if (i > 0)
                    Value = Value << 1;

            }

            return Value;
        }

        /// <summary>
        /// Pressing a button writes the whole packed input word, not just the pressed bit. Nothing
        /// is sent when this HMI is not master, or when the bit's set value is negative.
        /// </summary>
        private void cwInputBits_onMouseDownEvent(int index)
        {
            if (!_scm_interface.HMI_Master) return;

            ControlWordBits.ControlWordBit Bit = cwInputBits.GetControlWordBit(index);
            if (Bit != null)
            {
                if (Bit._SetBitValue >= 0)
                {
                    _scm_interface.WriteSCMInpunts(CompileInputs());
                }
            }

        }

        /// <summary>
        /// Release mirrors press but checks the reset value, so a bit can write on press, on
        /// release, on both or on neither.
        /// </summary>
        private void cwInputBits_onMouseUpEvent(int index)
        {
            if (!_scm_interface.HMI_Master) return;

            ControlWordBits.ControlWordBit Bit = cwInputBits.GetControlWordBit(index);
            if (Bit != null)
            {
                if (Bit._ResetBitValue >= 0)
                {
                    _scm_interface.WriteSCMInpunts(CompileInputs());
                }
            }
        }
        #endregion
        #region Wizard Events
        /// <summary>
        /// Paired with the Disposed handler in the constructor. Whichever of the two runs removes
        /// all four subscriptions, so the singletons stop calling back into a disposed control.
        /// </summary>
        private void Wizard_Pump_SCM_IOs_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
            }

            if (this.Disposing)
            {
                _pumpInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _recbInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _scm_interface.onOutputsChanged -= onOutputsChanged;
                _scm_interface.onInputsChanged -= onInputsChanged;
            }
        }
        #endregion

        /// <summary>
        /// A zero client size occurs while the control is collapsed or minimised and is skipped, so
        /// no font is built from a scale of zero.
        /// </summary>
        private void Wizard_Pump_SCM_IOs_Resize(object sender, EventArgs e)
        {
            if (this.ClientSize == new System.Drawing.Size(0, 0))
                return;
            // Scales the label fonts with the height against a 292-pixel reference. Example: a
            // height of 424 gives a scale of about 1.45 and a font of about 17.4 points. Only the
            // two labels are rescaled here.
            float sizeScale = this.ClientSize.Height / 292f;
            float _fontsizeText = 12f * sizeScale;
            System.Drawing.Font _font = ControlsUtilityFunktions.CreateNewFont(_fontsizeText, 1.0f, System.Drawing.FontStyle.Regular);
            lblInputs.Font = _font;
            lblOutputs.Font = _font;
        }
    }
}

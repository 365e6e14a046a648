/*
 * Shows gripper SCM signals as two bit panels: status bits for the outputs and clickable control
 * bits for the inputs. On Load the output list is built from the gripper's master port, its device
 * profile and the SCM port count, and the input list from three fixed bits. The control then
 * subscribes to SCM output changes, which redraw the status bits. Pressing or releasing an input
 * bit packs every input's active state into one word and writes it to the SCM, but only while the
 * HMI is master. The two visibility properties switch the label and panel pairs and rebalance the
 * table columns, and the subscriptions on the shared singletons are removed when the control is
 * disposing or disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Enums;
using CALDEREN.Interfaces;

namespace CALDEREN.Wizard
{
    public partial class Wizard_Gripper_SCM_IOs : UserControl, ILanguageChangable
    {

        //
        // Interface objects
        //
        private Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        private Languages.languages _lang = Languages.languages.GetInstance();
        /// <summary>
        /// Shared instance that outlives this control; its output and input events are subscribed
        /// in Load and must be removed again on dispose, or the singleton keeps calling into a dead
        /// control.
        /// </summary>
        private SmartComModulInterface _scm_interface = SmartComModulInterface.GetInstance();


        //
        // variables
        //

        private bool _inputsVisible = false;
        private bool _outputsVisible = false;




        //
        // Properties 
        //

        [Description("Set the preference in true for visibility of Inputs ")]
        public bool InputsVisible
        {
            get
            {
                return _inputsVisible;
            }
            set
            {
                _inputsVisible = value;
                // Applies at once, so setting the property before Load already shows or hides the
                // label and panel; Load calls UpdateControlsVisibility again after building the
                // lists.
                UpdateControlsVisibility();
            }
        }

        [Description("Set the preference in true for visibility of Outputs ")]
        public bool OutputsVisible
        {
            get
            {
                return _outputsVisible;
            }
            set
            {
                _outputsVisible = value;
                UpdateControlsVisibility();
            }
        }




        //
        // Constructor
        //
       


        public Wizard_Gripper_SCM_IOs()
        {

            InitializeComponent();

            // The matching unsubscribe happens in the VisibleChanged handler once the control is
            // disposing, and again when the control is disposed.
            _gripperInterface.onDeviceStateChangedEvent += onDeviceStateChanged;
            Disposed += (s, e) =>
            {
                _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _scm_interface.onOutputsChanged -= onOutputsChanged;
                _scm_interface.onInputsChanged -= onInputsChanged;
            };


        }

        public void ChangeFormLanguage()
        {
            // Input Bit Descriptions
            cwInputBits.ChangeBitCaption(3, _lang.GetLanguageText("localisetiontext_input_Reset"));
            cwInputBits.ChangeBitCaption(5, _lang.GetLanguageText("localisetiontext_input_ToBase"));
            cwInputBits.ChangeBitCaption(6, _lang.GetLanguageText("localisetiontext_input_ToWork"));
            // resize
            cwInputBits.ResizeControls();

            //Output Bit descriptions

            int[] outputBitOverview = new int[7];
            // The master port selects which status word bits carry the gripper signals: port 0
            // uses bits 0 to 7 and port 1 starts at bit 7. For any other port the array keeps its
            // zero default of length 7, so every caption below targets bit 0.
            int port = _gripperInterface.GetMasterPort();
            if(port == 0)
            {
                outputBitOverview = new int[8] { 0, 1, 2, 3, 4, 5, 6, 7 };
            }else if (port == 1)
            {
                outputBitOverview = new int[8] { 7, 8, 9, 10, 11, 12, 6, 7 };
            }

            // Motor on and homing captions are set only for the advanced gripping profile,
            // matching the two extra bits Load adds for it.
            if (_gripperInterface.GetDeviceProfile() == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
            {
                swOutputBits.ChangeBitCaption(outputBitOverview[5], _lang.GetLanguageText("localisetiontext_output_Motor_ON"));
                swOutputBits.ChangeBitCaption(outputBitOverview[6], _lang.GetLanguageText("localisetiontext_output_Homing_OK"));
            }

            swOutputBits.ChangeBitCaption(outputBitOverview[0], _lang.GetLanguageText("localisetiontext_output_OnBasePos"));
            swOutputBits.ChangeBitCaption(outputBitOverview[1], _lang.GetLanguageText("localisetiontext_output_OnTeachPos"));
            swOutputBits.ChangeBitCaption(outputBitOverview[2], _lang.GetLanguageText("localisetiontext_output_OnWorkPos"));
            swOutputBits.ChangeBitCaption(outputBitOverview[3], _lang.GetLanguageText("localisetiontext_output_UndefinedPos"));
            swOutputBits.ChangeBitCaption(outputBitOverview[4], _lang.GetLanguageText("localisetiontext_output_Error"));

            // With fewer than two SCM ports, bits 16 to 19 carry the actual workpiece number and
            // get captions of their own.
            if (_scm_interface.PortCount < 2)
            {
                swOutputBits.ChangeBitCaption(16, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit0"));
                swOutputBits.ChangeBitCaption(17, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit1"));
                swOutputBits.ChangeBitCaption(18, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit2"));
                swOutputBits.ChangeBitCaption(19, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit3"));
            }
            // resize
            swOutputBits.ResizeControls();

            // Children implementing ILanguageChangable refresh their own text and are repainted.
            // The bit panels sit inside tl_scmIOs rather than directly on this control, so the
            // table's children are walked in a second loop.
            foreach (Control con in Controls)
            {
                if (con is ILanguageChangable)
                {
                    (con as ILanguageChangable).ChangeFormLanguage();
                    con.Invalidate();
                }
            }

            foreach (Control con in tl_scmIOs.Controls)
            {
                if (con is ILanguageChangable)
                {
                    (con as ILanguageChangable).ChangeFormLanguage();
                    con.Invalidate();
                }
            }

        }

        //
        // Event Handling
        //
        private void onDeviceStateChanged(int param1, int param2)
        {
            // Gripper events can fire while the control is hidden or being torn down; this check
            // skips the refresh in both cases.
            if (Visible && !Disposing)
            {
                UpdateView();

            }
        }


        private void Wizard_Gripper_SCM_IOs_Load(object sender, EventArgs e)
        {

            // Captions are applied first; the lists below are then cleared and rebuilt with the
            // current language text, so a later language change only needs ChangeFormLanguage.
            ChangeFormLanguage();

            swOutputBits.ClearList();


            Color colorOn = Color.FromArgb(1, 255, 19);     // Grün
            Color colorOff = Color.FromArgb(141, 141, 143);  // Grau
            Color colorWorkwpiece = Color.FromArgb(223, 147, 49);

            swOutputBits._lblForeColor = Color.White;
            swOutputBits.indexLabelVisible = false;

            // Same port mapping idea as in ChangeFormLanguage, but with seven entries: port 1 maps
            // the five position and error signals to bits 7 to 11 and keeps motor on and homing at
            // bits 5 and 6. Any other port leaves eight zeros.
            int[] outputBitOverview = new int[8];
            int port = _gripperInterface.GetMasterPort();
            if (port == 0)
            {
                outputBitOverview = new int[7] { 0, 1, 2, 3, 4, 5, 6 };
            }
            else if (port == 1)
            {
                outputBitOverview = new int[7] { 7, 8, 9, 10, 11, 5, 6 };
            }

            swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(outputBitOverview[0], _lang.GetLanguageText("localisetiontext_output_OnBasePos"), colorOn, colorOff));
            swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(outputBitOverview[1], _lang.GetLanguageText("localisetiontext_output_OnTeachPos"), colorOn, colorOff));
            swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(outputBitOverview[2], _lang.GetLanguageText("localisetiontext_output_OnWorkPos"), colorOn, colorOff));
            // Undefined position lights in the workpiece colour and error in red; the other
            // signals use green for on and grey for off.
            swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(outputBitOverview[3], _lang.GetLanguageText("localisetiontext_output_UndefinedPos"), colorWorkwpiece, colorOff));
            swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(outputBitOverview[4], _lang.GetLanguageText("localisetiontext_output_Error"), Color.Red, colorOff));

            var profile = _gripperInterface.GetDeviceProfile();
            if (profile == E_DEVICE_PROFILES.ADVANCED_GRIPPING)
            {
                swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(outputBitOverview[5], _lang.GetLanguageText("localisetiontext_output_Motor_ON"), colorOn, colorOff));
                swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(outputBitOverview[6], _lang.GetLanguageText("localisetiontext_output_Homing_OK"), colorOn, colorOff));
            }

            // Workpiece bits 16 to 19 are listed only on a single-port SCM whose master port is 0.
            if (_scm_interface.PortCount < 2  && port == 0)
            {
                swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(16, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit0"), colorOn, colorOff));
                swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(17, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit1"), colorOn, colorOff));
                swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(18, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit2"), colorOn, colorOff));
                swOutputBits.AddBitToList(new StatusWordBits.StatusWordBit(19, _lang.GetLanguageText("localisetiontext_output_ActWorkpieceBit3"), colorOn, colorOff));
            }

            swOutputBits.CreateListView();

            cwInputBits.ClearList();

           

            Color inputColor1 = Color.Gold;
            Color inputColor2 = Color.FromArgb(0, 134, 205);

            cwInputBits._lblForeColor = Color.White;
            cwInputBits.indexLabelVisible = false;

            // Three input bits are listed in this order: to base (5), to work (6), reset (3).
            // ChangeFormLanguage addresses them by the same bit numbers.
            cwInputBits.AddBitToList(new ControlWordBits.ControlWordBit(5, _lang.GetLanguageText("localisetiontext_input_ToBase"), inputColor1, inputColor2, 1, 0, false));
            cwInputBits.AddBitToList(new ControlWordBits.ControlWordBit(6, _lang.GetLanguageText("localisetiontext_input_ToWork"), inputColor1, inputColor2, 1, 0, false));
            cwInputBits.AddBitToList(new ControlWordBits.ControlWordBit(3, _lang.GetLanguageText("localisetiontext_input_Reset"), inputColor1, inputColor2, 1, 0, false));

            cwInputBits.CreateListView();

    
            // Each bit takes one table row, so each panel spans as many rows as it holds bits.
            // With every output option that is 5 + 2 + 4 = 11 of the 13 rows, and row 0 holds the
            // labels.
            tl_scmIOs.SetRowSpan(tl_scmIOs.Controls[cwInputBits.Name], cwInputBits.BitsCounter);
            tl_scmIOs.SetRowSpan(tl_scmIOs.Controls[swOutputBits.Name], swOutputBits.BitsCounter);

            // Shows every status bit as off until the first onOutputsChanged value arrives.
            swOutputBits.UpdateList(0);

            _scm_interface.onOutputsChanged += onOutputsChanged;
            // Input changes are only listened to when the HMI is not master; when it is master,
            // the mouse handlers write the inputs themselves.
            if (!_scm_interface.HMI_Master)
                _scm_interface.onInputsChanged += onInputsChanged;
            UpdateControlsVisibility();

            UpdateView();

        }

        private void onInputsChanged(uint value)
        {
            
            if (!_scm_interface.HMI_Master)
            {
                // iolinkmaster unterstützt nicht den zugriff auf die werte der Inputs Ports und die Übergabe der funktionen
            }
            else
            {
                
            }
        }

        private void UpdateControlsVisibility()
        {

            // Groupbox erstellt einen Schatten wenn das Element nicht sichtvar ist
            // Label order Groupbox werden auf sichtbarkeit gesetzt um den Schatten zu umgehen

      
            if (!(lblOutputs.Visible == _outputsVisible))
            {
                // The label's visibility stands in for the pair, so the panel is switched together
                // with the label whenever the label differs from the requested state.
                lblOutputs.Visible = _outputsVisible;
                swOutputBits.Visible = _outputsVisible;
            }
           

            if (!(lblInputs.Visible == _inputsVisible))
            {
                lblInputs.Visible = _inputsVisible;
                cwInputBits.Visible = _inputsVisible;
            } 

            // ändert die get to size einstellung der Tablelayout, sobald Output angefügt sind wird die Columnsytles widert richtug gestreckt

            tl_scmIOs.SuspendLayout();
            // Layout is suspended so the four column changes cause one relayout. With only the
            // outputs shown, the input and spacer columns collapse to 0 % and the output panel
            // takes 95 %. Every other combination, both hidden included, uses 30/5/60/5, which
            // replaces the designer's 25/10/55/10 on the first call.
            if (!_inputsVisible && _outputsVisible)
            {
                tl_scmIOs.ColumnStyles[0] = new ColumnStyle(SizeType.Percent, 0);
                tl_scmIOs.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, 0);
                tl_scmIOs.ColumnStyles[2] = new ColumnStyle(SizeType.Percent, 95);
                tl_scmIOs.ColumnStyles[3] = new ColumnStyle(SizeType.Percent, 5);
                
            }
            else
            {
                tl_scmIOs.ColumnStyles[0] = new ColumnStyle(SizeType.Percent, 30);
                tl_scmIOs.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, 5);
                tl_scmIOs.ColumnStyles[2] = new ColumnStyle(SizeType.Percent, 60);
                tl_scmIOs.ColumnStyles[3] = new ColumnStyle(SizeType.Percent, 5);
               
            }
            tl_scmIOs.ResumeLayout();
        }

       private void onOutputsChanged(uint value)
        {
            // The raw output word from the SCM goes to the same UpdateList call that Load makes
            // with 0, so the status panel redraws from it.
            swOutputBits.UpdateList(value);
        }



        private void UpdateView()
        {
            
        }

        /// <summary>
        /// Packs the active state of the control word bits into one word, with the bit at index i
        /// landing at bit position i. Example: with only reset (3) and to base (5) active, the
        /// result is 8 + 32 = 40.
        /// </summary>
        private uint CompileInputs()
        {
            uint inputCompilation = 0;

            // Counts down, ORing each bit into the lowest position and shifting left before the
            // next lower index, so the value for index i is shifted exactly i times. An index with
            // no ControlWordBit contributes 0.
            for (int i = 32; i >= 0; i--)
            {
                ControlWordBits.ControlWordBit input = cwInputBits.GetControlWordBit(i);
                ushort value = 0;
                if(input != null)
                {
                    if (input.bActive)
                        value = 1;
                }
                
                inputCompilation = (uint)(inputCompilation | value);

                // No shift after index 0, otherwise every bit would end up one position too high.
                if(i > 0)
                    inputCompilation <<= 1;
            }
            return inputCompilation;

        }

        private void cwInputBits_onMouseDownEvent(int index)
        {

            // Inputs are only written when the HMI is master; otherwise presses do nothing.
            if (!_scm_interface.HMI_Master)
                return;

            ControlWordBits.ControlWordBit cwb = cwInputBits.GetControlWordBit(index);
            if (cwb != null)
            {
                // The whole input word is recompiled from all bits and written, not just the
                // pressed bit, so the other active inputs keep their state on the SCM.
                if (cwb._SetBitValue >= 0)
                {
                    _scm_interface.WriteSCMInpunts(CompileInputs());
                }
            }
            
        }

        private void cwInputBits_onMouseUpEvent(int index)
        {

            if (!_scm_interface.HMI_Master)
                return;

            ControlWordBits.ControlWordBit cwb = cwInputBits.GetControlWordBit(index);
            if (cwb != null)
            {
                // Release likewise writes the whole recompiled word, guarded by the bit's reset
                // value instead of its set value.
                if (cwb._ResetBitValue >= 0)
                {
                    _scm_interface.WriteSCMInpunts(CompileInputs());
                }
            }
        }

        private void Wizard_Gripper_SCM_IOs_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !Disposing)
            {

            }

            // Disposing can raise VisibleChanged, so the handlers are removed here as well as in
            // the Disposed handler added in the constructor.
            if (Disposing)
            {
                // unregister events
                _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                _scm_interface.onOutputsChanged -= onOutputsChanged;
                _scm_interface.onInputsChanged -= onInputsChanged;
            }
        }
    }
}

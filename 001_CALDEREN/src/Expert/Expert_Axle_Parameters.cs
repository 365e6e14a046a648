/*
 * Lets an operator set velocity, force and position values for one axle and send it commands,
 * writing each change into the shared Axle_Interface singleton. On Load the control fetches the
 * command dictionary, sets captions, seeds limits and defaults through UpdateValues, and only then
 * wires the trackbar callbacks, so later slider moves go straight to the interface setters. The
 * program setting expert_extended_view picks one of two layouts: an extended one with a target
 * position slider, a command combo and Apply, or a simple one with a position range and
 * Position/Jog buttons that toggle bSimplePositionMode. UpdateView recolours the buttons from that
 * mode and from bAplayActive, and UpdateConrtrolsValues copies the interface's latest reported
 * values into the sliders' not-acquired display.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static CALDEREN.Description.Axis;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Themes;
using CALDEREN.Utility;

namespace CALDEREN.Expert
{
    public partial class Expert_Axle_Parameters : UserControl, ILanguageChangable
    {
        #region Varaiables

        private Axle_Interface _axleInterface = Axle_Interface.GetInstance();
        private ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();
        private languages _lang = languages.GetInstance();


        /// <summary>
        /// True from an Apply press that sent a command until something sends noOperation through
        /// this control; UpdateView paints Apply gold while it is set.
        /// </summary>
        private bool bAplayActive = false;

        /// <summary>
        /// Maps a command code to a language key; stays null until Load, and FillComboboxItems adds
        /// no items while it is null.
        /// </summary>
        private Dictionary<ushort, string> dictCommands;

        #endregion Varaiables

        #region Callbacks Delegates

        /// <summary>
        /// onSimpleModeChangeEvent fires after Position or Jog changes the mode. onNewCommandEvent
        /// fires only when Apply actually sends a command.
        /// </summary>
        public delegate void EventSomethigChanged();
        public event EventSomethigChanged onSimpleModeChangeEvent;
        public event EventSomethigChanged onNewCommandEvent;

        #endregion Callback Delegates
        public Expert_Axle_Parameters()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        public void ChangeFormLanguage()
        {
            // Captions are fixed English strings here. Children that implement ILanguageChangable
            // then translate themselves, and the combo is rebuilt so its descriptions use the
            // current language.
            tbVelocity.Caption = "Velocity";
            tbForce.Caption = "Force";
            tbPositionRange.Caption = "Position range";
            tbPosition.Caption = "Position";

            btnApply.Text = "Apply";

            foreach (Control ctrl in tl_Parameters.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }

            FillComboboxItems();
        }

        /// <summary>
        /// Reads the axle limits and seeds every slider. Position limits are int, while velocity
        /// and force limits are byte. The raw position defaults of 50000 and 1000 are paired with a
        /// 0.001 factor and a two-decimal format.
        /// </summary>
        public void UpdateValues()
        {
            bool bExpertExtebededView = ProgrammSettingsUtil.ProgSettings.expert_extended_view;

            int pos_limit_max = _axleInterface.GetMaxLimitPosition();
            int pos_limit_min = _axleInterface.GetMinLimitPosition();

            byte velocity_limit_max = _axleInterface.GetMaxLimitVelocity();
            byte velocity_limit_min = _axleInterface.GetMinLimitVelocity();

            byte force_limit_max = _axleInterface.GetMaxLimitForce();
            byte force_limit_min = _axleInterface.GetMinLimitForce();

            tbPositionRange.ValueLowLimit = pos_limit_min;
            tbPositionRange.ValueHighLimit = pos_limit_max;
            tbPositionRange.ValueHigh = 50000;
            tbPositionRange.ValueLow = 1000;
            tbPositionRange.ValueFormat = "{0:0.00}";
            tbPositionRange._valFaktor = 0.001f;
            tbPositionRange.Unit = " [" + _axleInterface.positionUnit + "]";

            tbPosition.ValueLowLimit = pos_limit_min;
            tbPosition.ValueHighLimit = pos_limit_max;
            tbPosition.Value = 50000;
            tbPosition.Unit = " [" + _axleInterface.positionUnit + "]";
            tbPosition.ValueFormat = "{0:0.00}";
            tbPosition._valFaktor = 0.001f;

            // Only the extended view uses a single target position, so only that view sends one at
            // once.
            if (bExpertExtebededView)
            {
                _axleInterface.SetTargetPosition(50000);
            }


            // Extended view means jog mode (false). Simple view starts in position mode (true).
            // This must be set before UpdateView at the end of the method, which colours the
            // buttons from it.
            _axleInterface.bSimplePositionMode = !(bExpertExtebededView);

            tbVelocity.ValueLowLimit = velocity_limit_min;
            tbVelocity.ValueHighLimit = velocity_limit_max;
            tbVelocity.Value = 20;
            tbVelocity.Unit = " [%]";

            tbForce.ValueLowLimit = force_limit_min;
            tbForce.ValueHighLimit = force_limit_max;
            tbForce.Value = 50;
            tbForce.Unit = " [%]";

            // Sends the defaults to the axle so the device matches the sliders even if no slider
            // is ever moved. The double values are truncated to int, and the range's high end goes
            // to Position2 while its low end goes to Position1.
            _axleInterface.SetForceValue((int)tbForce.Value);
            _axleInterface.SetVelocytyValue((int)tbVelocity.Value);
            _axleInterface.SetPosition2Value((int)tbPositionRange.ValueHigh);
            _axleInterface.SetPosition1Value((int)tbPositionRange.ValueLow);


            FillComboboxItems();
            UpdateView();
        }


        private void FillComboboxItems()
        {
            cmbCommandsSet.Items.Clear();
            if (dictCommands != null)
            {
                if (dictCommands.Count > 0)
                {
                    foreach (KeyValuePair<ushort, string> entry in dictCommands)
                    {
                        // Item text is "0x", the key as four hex digits, two spaces and the
                        // translated text; for example key 10 gives "0x000A" followed by the text.
                        string strDescription = "0x" + entry.Key.ToString("X4") + "  " + _lang.GetLanguageText(entry.Value);

                        ControlsUtilityFunktions.ComboItem item = new ControlsUtilityFunktions.ComboItem(strDescription, entry.Key, entry.Value);
                        cmbCommandsSet.Items.Add(item);
                    }
                }

                // The first command is preselected, so Apply always has a selection once the
                // dictionary has entries.
                if (cmbCommandsSet.Items.Count > 0) cmbCommandsSet.SelectedIndex = 0;
            }
        }

        private void Expert_Axle_Parameters_Load(object sender, EventArgs e)
        {

            bAplayActive = false;

            // The dictionary must be loaded before ChangeFormLanguage, because that call fills the
            // combo from it.
            dictCommands = _axleInterface.GetDictCommands();

            ChangeFormLanguage();
            UpdateValues();


            // Wired after UpdateValues, so assigning the defaults cannot reach these handlers (for
            // example the velocity warning).
            tbVelocity.CallbackFunktion = new TrackBarWithHeaderAndDisplay.SetValueCallback(callbackVelocityFunktion);
            tbForce.CallbackFunktion = new TrackBarWithHeaderAndDisplay.SetValueCallback(callbackForceFunktion);
            tbPositionRange.LowValueCallbackFunktion = new Layouts.TrackBarTwoTrackerWithHeaderAndDisplay.SetValueCallback(callbackValueLowFunktion);
            tbPositionRange.HighValueCallbackFunktion = new Layouts.TrackBarTwoTrackerWithHeaderAndDisplay.SetValueCallback(callbackValueHighFunktion);
            tbPosition.CallbackFunktion = new TrackBarWithHeaderAndDisplay.SetValueCallback(callbackPositionValueFunktion);

            bool bExpertExtebededView = ProgrammSettingsUtil.ProgSettings.expert_extended_view;

            // Force stays hidden until the combo selects errorService or warningService.
            tbForce.Visible = false;
            tbPosition.Visible = bExpertExtebededView;
            lblCommand.Visible = bExpertExtebededView;
            cmbCommandsSet.Visible = bExpertExtebededView;
            btnApply.Visible = bExpertExtebededView;
            btnPosition.Visible = !(bExpertExtebededView);
            btnJog.Visible = !(bExpertExtebededView);
            tbPositionRange.Visible = !(bExpertExtebededView);

            // Rows are moved up because the hidden controls would otherwise leave gaps. In the
            // extended view tbPosition takes row 2 from the hidden range slider and the command
            // row moves to 3. In the simple view Position and Jog move to row 4.
            if (bExpertExtebededView)
            {
                tl_Parameters.SetRow(tbPosition, 2);
                tl_Parameters.SetRow(lblCommand, 3);
                tl_Parameters.SetRow(cmbCommandsSet, 3);
                tl_Parameters.SetRow(btnApply, 3);
            }
            else
            {
                tl_Parameters.SetRow(tbPositionRange, 2);
                tl_Parameters.SetRow(btnPosition, 4);
                tl_Parameters.SetRow(btnJog, 4);
            }
        }


        #region Update View

        /// <summary>
        /// Gold marks the active mode button and an active Apply. The range slider can be edited
        /// only in simple position mode.
        /// </summary>
        private void UpdateView()
        {
            Color SelectedColor = Color.Gold;
            Color DefaultColor1 = Color.FromArgb(0, 134, 205);
            btnPosition.BackColor = _axleInterface.bSimplePositionMode ? SelectedColor : DefaultColor1;
            btnJog.BackColor = _axleInterface.bSimplePositionMode ? DefaultColor1 : SelectedColor;
            btnApply.BackColor = bAplayActive ? SelectedColor : DefaultColor1;
            btnPosition.Invalidate();
            btnJog.Invalidate();
            btnApply.Invalidate();
            tbPositionRange.Enabled = _axleInterface.bSimplePositionMode;
        }

        #endregion Update View

        #region Callbacks Functions


        /// <summary>
        /// Called by the trackbar with the new value; param2 is ignored and the Int64 is cast to
        /// int.
        /// </summary>
        void callbackForceFunktion(Int64 value, int param2 = 0)
        {
            _axleInterface.SetForceValue((int)value);
        }
        void callbackVelocityFunktion(Int64 value, int param2 = 0)
        {
            // A velocity above 20 prompts for confirmation unless bIoLinkOnlyStarted is set. For
            // example, if the slider is dragged to 35 and Cancel is chosen, the slider returns to
            // 20 and the axle receives 20; with OK it receives 35.
            if (value > 20 && ProgrammSettingsUtil.oneSassionSettings.bIoLinkOnlyStarted == false)
            {
                using (MessageBoxDialog messageBox = new MessageBoxDialog())
                {
                    messageBox.SetMessage("Speed value", "Danger!\n\nThe speed value is more than 20 %. \nThere is a danger!\n\nAre you sure?");
                    messageBox.buttons = System.Windows.Forms.MessageBoxButtons.OKCancel;
                    DialogResult res = messageBox.ShowDialog();

                    if (res == DialogResult.Cancel)
                    {
                        tbVelocity.Value = 20;
                        value = 20;
                    }
                }
            }
            _axleInterface.SetVelocytyValue((int)value);
        }
        /// <summary>
        /// The high tracker feeds Position2 and the low tracker feeds Position1, the same pairing
        /// used in UpdateValues and UpdateConrtrolsValues.
        /// </summary>
        void callbackValueHighFunktion(Int64 value, int param2 = 0)
        {
            _axleInterface.SetPosition2Value((int)value);
        }
        void callbackValueLowFunktion(Int64 value, int param2 = 0)
        {
            _axleInterface.SetPosition1Value((int)value);
        }
        void callbackPositionValueFunktion(Int64 value, int param2 = 0)
        {
            _axleInterface.SetTargetPosition((int)value);
        }
        #endregion Callbacks Functions

        #region Form actions

        private void Expert_Axle_Parameters_Resize(object sender, EventArgs e)
        {
            // A zero client size, such as while minimised, skips the command reset and the font
            // work.
            if (this.ClientSize == new System.Drawing.Size(0, 0)) return;

            if (this.Visible && !(this.Disposing))
            {

                // Any resize while visible sends noOperation, which stops the current command.
                _axleInterface.SetCommand(E_COMMANDS.noOperation, 0);
                RefreshFontSize();
            }
        }

        private void Expert_Axle_Parameters_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !(this.Disposing))
            {
                RefreshFontSize();
            }
            else if (this.Disposing)
            {
                bAplayActive = false;
                onSimpleModeChangeEvent = null;
            }
        }

        private void RefreshFontSize()
        {
            // Sizes scale with height relative to 292. At a height of 584 the factor is 2, so
            // buttons get 16 × 2 = 32, labels 24 and the combo 28.
            float font_faktor = this.ClientSize.Height / 292f;
            Font captionFont = new Font("Microsoft Sans Serif", (10), FontStyle.Regular, GraphicsUnit.Pixel);
            float new_size = (12f * font_faktor);
            Font btnFont = ControlsUtilityFunktions.CreateNewFont(new_size, 1, FontStyle.Regular);
            float new_size_1 = (14f * font_faktor);
            Font comboFont = ControlsUtilityFunktions.CreateNewFont(new_size_1, 1, FontStyle.Regular);
            float new_size_2 = (20f * font_faktor);
            Font labelFont = ControlsUtilityFunktions.CreateNewFont(new_size_2, 1, FontStyle.Regular);

            float new_size_3 = (12f * font_faktor);
            Font lableFont2 = ControlsUtilityFunktions.CreateNewFont(new_size_3, 1, FontStyle.Regular);
            float new_size_4 = (16f * font_faktor);
            Font btnApplyFont = ControlsUtilityFunktions.CreateNewFont(new_size_4, 1, FontStyle.Regular);


            if (tl_Parameters.RowCount > 0)
            {
                // The caption size is a quarter of one row's share of the table height; for
                // example 445 × 0.25 / 7 ≈ 15.9.
                float item_font_size = ((float)(tl_Parameters.Height) * 0.25f / ((float)(tl_Parameters.RowCount)));
                captionFont = ControlsUtilityFunktions.CreateNewFont(item_font_size, 2, FontStyle.Regular);
            }

            // Because this is an else-if chain, a control that matches several types gets only the
            // first matching font. More specific types must stay above Label. Every
            // ButtonWithLable, Position and Jog included, gets the Apply font.
            foreach (Control ctrl in tl_Parameters.Controls)
            {
                if (ctrl is Layouts.ButtonWithLable)
                {
                    (ctrl as Layouts.ButtonWithLable).Font = btnApplyFont;
                }
                else if (ctrl is TrackBarWithHeaderAndDisplay)
                {
                    (ctrl as TrackBarWithHeaderAndDisplay).CaptionFont = captionFont;
                }
                else if (ctrl is Layouts.TrackBarTwoTrackerWithHeaderAndDisplay)
                {
                    (ctrl as Layouts.TrackBarTwoTrackerWithHeaderAndDisplay).CaptionFont = captionFont;
                }
                else if (ctrl is Layouts.LabelWithFrame)
                {
                    (ctrl as Layouts.LabelWithFrame).Font = labelFont;
                }
                else if (ctrl is Label)
                {
                    (ctrl as Label).Font = lableFont2;
                }
                else if (ctrl is Layouts.ComboBoxStyled)
                {
                    (ctrl as Layouts.ComboBoxStyled).Font = comboFont;
                }

            }
        }


        #endregion Form actions

        #region Buttons Clicks

        /// <summary>
        /// Works as a toggle. A second press sends noOperation, and the first press sends the
        /// selected command. Nothing happens if nothing is selected.
        /// </summary>
        private void btnApply_MouseDown(object sender, MouseEventArgs e)
        {
            if (bAplayActive)
            {
                _axleInterface.SetCommand(E_COMMANDS.noOperation, 0);
                bAplayActive = false;
            }
            else
            {
                if (cmbCommandsSet.SelectedIndex > -1)
                {
                    ushort command = (ushort)((cmbCommandsSet.Items[cmbCommandsSet.SelectedIndex] as ControlsUtilityFunktions.ComboItem).value);
                    _axleInterface.SetCommand((E_COMMANDS)command, 0);
                    bAplayActive = true;

                    if (onNewCommandEvent != null)
                    {
                        onNewCommandEvent();
                    }
                }
            }
            UpdateView();
        }

        private void btnApply_MouseUp(object sender, MouseEventArgs e)
        {
            ushort command = (ushort)((cmbCommandsSet.Items[cmbCommandsSet.SelectedIndex] as ControlsUtilityFunktions.ComboItem).value);
            // Start and stop act only while the button is held, so releasing it sends noOperation.
            // Other commands stay active until the next press.
            if (command == (ushort)E_COMMANDS.start || command == (ushort)E_COMMANDS.stop)
            {
                _axleInterface.SetCommand(E_COMMANDS.noOperation, 0);
                bAplayActive = false;
            }
            UpdateView();

        }

        private void btnPosition_Click(object sender, EventArgs e)
        {
            // Position mode enables the range slider in UpdateView, and listeners are notified
            // after the recolour.
            _axleInterface.bSimplePositionMode = true;
            UpdateView();
            if (onSimpleModeChangeEvent != null) onSimpleModeChangeEvent();
        }

        private void btnJog_Click(object sender, EventArgs e)
        {
            // Jog mode disables the range slider through UpdateView.
            _axleInterface.bSimplePositionMode = false;
            UpdateView();
            if (onSimpleModeChangeEvent != null) onSimpleModeChangeEvent();
        }
        #endregion Buttons Click

        #region Combobox action

        private void cmbCommandsSet_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the selection first stops whatever command is running, and it always clears
            // the Apply state below.
            _axleInterface.SetCommand(E_COMMANDS.noOperation, 0);
            ushort command = (ushort)((cmbCommandsSet.Items[cmbCommandsSet.SelectedIndex] as ControlsUtilityFunktions.ComboItem).value);
            if (command == (ushort)E_COMMANDS.errorService || command == (ushort)E_COMMANDS.warningService)
            {
                tbForce.Visible = true;
                // The current force is resent when a service command is selected, so that command
                // starts with the force shown on the slider.
                _axleInterface.SetForceValue((int)tbForce.Value);
            }
            else
            {
                tbForce.Visible = false;
            }

            bAplayActive = false;
            UpdateView();
        }
        #endregion Combobox action

        /// <summary>
        /// Periodicaly Update Controls Values
        /// </summary>
        public void UpdateConrtrolsValues()
        {
            // Controls are matched by Name. Single sliders show the axle's last reported target
            // position, force or velocity, and the range slider shows the interface's Position1
            // and Position2.
            foreach (Control ctrl in tl_Parameters.Controls)
            {
                if (ctrl is TrackBarWithHeaderAndDisplay)
                {
                    if (ctrl.Name.Equals(tbPosition.Name))
                    {
                        (ctrl as TrackBarWithHeaderAndDisplay).SetValueNotAquired(_axleInterface.last_axle.pdo.targetPosition);
                    }
                    else if (ctrl.Name.Equals(tbForce.Name))
                        (ctrl as TrackBarWithHeaderAndDisplay).SetValueNotAquired(_axleInterface.last_axle.pdo.force);
                    else if (ctrl.Name.Equals(tbVelocity.Name))
                        (ctrl as TrackBarWithHeaderAndDisplay).SetValueNotAquired(_axleInterface.last_axle.pdo.velocity);

                    (ctrl as TrackBarWithHeaderAndDisplay).Invalidate();
                }
                else if (ctrl is Layouts.TrackBarTwoTrackerWithHeaderAndDisplay)
                {
                    if (ctrl.Name.Equals(tbPositionRange.Name))
                    {
                        (ctrl as Layouts.TrackBarTwoTrackerWithHeaderAndDisplay).SetValueLowNotAquired(_axleInterface.Position1);
                        (ctrl as Layouts.TrackBarTwoTrackerWithHeaderAndDisplay).SetValueHighNotAquired(_axleInterface.Position2);
                    }
                }
            }
        }
    }
}

/*
 * A user control that shows the work-piece slots of the active device as numbered buttons, shows
 * the selected slot's content in a grid, and offers save, load, delete, export and import actions.
 * The active device's type or profile decides whether the gripper, pump or recb interface is used.
 * Slot data comes from WizardInterface.GetWorkPiece, is turned into view items by that interface,
 * and is put into wpGrid by FillPduControl_Items. The selected slot number, the content-visible
 * flag, the edited comment and the last export or import result are fields shared by the handlers.
 * Load subscribes to status events, builds the slot buttons and then starts a one-shot timer that
 * requests the slot statuses, so the first answer finds the handler in place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.Languages;
using CALDEREN.Utility;
using CALDEREN.Wizard;

namespace CALDEREN.WorkPieceAdmin
{
    public partial class WorkPieceAdministration : UserControl, Interfaces.ILanguageChangable
    {
        /// <summary>
        /// Signature of the callback raised after the save path in btnSaveToWorkPiece_Click.
        /// </summary>
        public delegate void WorkPieceAdministrationCallBack();
        /// <summary>
        /// The constructor assigns the passed delegate, replacing any handler set before. It is
        /// raised only from btnSaveToWorkPiece_Click, and only when the duplicate check lets the
        /// save go ahead.
        /// </summary>
        public event WorkPieceAdministrationCallBack CallBack;

        /// <summary>
        /// Set once by the constructor and read only in UpdateSelectedWP, where expert mode is one
        /// of the conditions for showing the load button.
        /// </summary>
        E_HMI_VIEWMODES _viewMode;
        /// <summary>
        /// Sets the five button captions and the label from language keys. It then walks the
        /// control's own children and the children of the three layout panels, telling each child
        /// that implements ILanguageChangable to relabel itself and invalidating it so it repaints.
        /// Each collection is walked one level deep only, and tlWpNumbers is not walked.
        /// </summary>
        public void ChangeFormLanguage()
        {
            btnDeleteWpAdmin.Text = _lang.GetLanguageText("localisetiontext_Delete_work_piece");
            btnExportToFile.Text = _lang.GetLanguageText("localisetiontext_Export_work_piece");
            btnImportFromFile.Text = _lang.GetLanguageText("localisetiontext_Import_work_piece");
            btnSaveToWorkPiece.Text = _lang.GetLanguageText("localisetiontext_Save_to_work_piece");
            btnLoadFromWp.Text = _lang.GetLanguageText("localisetiontext_Load_from_work_piece");
            lblWpNumber.Text = _lang.GetLanguageText("localisetiontext_Work_piece_number");

            // Per the designer, the only direct child is tlWpAdministration, so this pass reaches
            // just that panel.
            foreach (Control item in Controls)
            {
                if (item is ILanguageChangable)
                {
                    (item as ILanguageChangable).ChangeFormLanguage();
                    item.Invalidate();
                }
            }

            // The two button panels are walked separately because they sit inside
            // tlWpAdministration, which the last loop only covers one level deep.
            foreach (Control ctrl in tlControlButtons.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }

            foreach (Control ctrl in tlImportExportButtons.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }

            // The children here are the label, the two button panels, tlWpNumbers and wpGrid. The
            // button panels may therefore get a second ChangeFormLanguage call, which only repeats
            // the relabelling.
            foreach (Control ctrl in tlWpAdministration.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
        }

        /// <summary>
        /// The device interfaces come from GetInstance. This control writes their strComment and
        /// calls their save, delete and load methods.
        /// </summary>
        private WizardInterface _wInterface = WizardInterface.GetInstance();
        private Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        private Pump_Interface _pumpInterface = Pump_Interface.GetInstance();
        private Recb_Interface _recbInterface = Recb_Interface.GetInstance();
        private languages _lang = languages.GetInstance();
        /// <summary>
        /// Number of slots. It limits how many buttons CreateWpButtons adds (at most 32) and bounds
        /// the slot number passed to save and delete.
        /// </summary>
        int _wpCount = 0;
        ControlsUtilityFunktions cufUtility = new ControlsUtilityFunktions();
        /// <summary>
        /// 1-based number of the selected slot. It is reset to 1 on Load and each time the control
        /// becomes visible, and set by a slot button click.
        /// </summary>
        int iSelectedWpNumber = 1;
        /// <summary>
        /// Passed to the grid on every fill. UpdateSelectedWP recomputes it from the slot state
        /// before filling.
        /// </summary>
        bool b_WpContentVisible = true;
        /// <summary>
        /// Filled by OnExportResult during an export or import and read once the handler call
        /// returns.
        /// </summary>
        string resultText = string.Empty;
        string resultTitle = string.Empty;
        /// <summary>
        /// Last comment text reported by the grid. It is cleared whenever the grid is refilled, and
        /// it is copied to the device interface on save only when it is not empty.
        /// </summary>
        string _wpComment = string.Empty;

        /// <summary>
        /// Only stores the arguments. The event subscriptions are made in Load, and the two
        /// WizardInterface handlers are removed again when the control is disposed.
        /// </summary>
        public WorkPieceAdministration(int WpCount, WorkPieceAdministrationCallBack inCallBack, E_HMI_VIEWMODES mode)
        {
            InitializeComponent();
            _wpCount = WpCount;
            _viewMode = mode;
            CallBack = inCallBack;
            b_WpContentVisible = true;
            // Mono raises no VisibleChanged while a control is disposed: its handlers go with it.
            Disposed += (s, e) =>
            {
                _wInterface.onNewWorkPiecesStatusEvent -= new WizardInterface.EventSomethigChanged(onNewWpStatus);
                _wInterface.onWorkPiecesImportCompleteEvent -= new WizardInterface.EventSomethigChanged(onImportWpComplete);
            };
        }

        /// <summary>
        /// Public entry point for a full redraw of the slot buttons and the selected slot.
        /// </summary>
        public void UpdateControl()
        {
            UpdateView();
        }

        /// <summary>
        /// Order matters here. The status handler is attached before the timer is enabled, so the
        /// status request sent on the first tick is answered into onNewWpStatus. The grid stays
        /// hidden until UpdateSelectedWP first fills it.
        /// </summary>
        private void WorkPieceAdministration_Load(object sender, EventArgs e)
        {
            iSelectedWpNumber = 1;
            // Every status update from WizardInterface redraws the slot buttons and the selected
            // slot. The matching removal happens when the control is disposed.
            _wInterface.onNewWorkPiecesStatusEvent += new WizardInterface.EventSomethigChanged(onNewWpStatus);
            CreateWpButtons();
            ChangeFormLanguage();
            resultText = string.Empty;
            resultTitle = string.Empty;

            // This handler is removed only in VisibleChanged while Disposing, not in the Disposed
            // handler set up in the constructor.
            wpGrid.onCommentChanged += new WPTabeleGrid.EventItemValueChanged(OnCommentChanged);

            wpGrid.Visible = false;
            tmrAfterLoadDelay.Enabled = true;
        }

        /// <summary>
        /// A null array leaves the grid and _wpComment untouched. Otherwise the comment is cleared
        /// first, so text typed for one slot is not saved into the next. The grid is hidden while
        /// it is filled and shown afterwards.
        /// </summary>
        void FillPduControl_Items(WorkPieceAdminViewItem[] wpItems, bool bReadOnly)
        {
            if (wpItems != null)
            {
                _wpComment = string.Empty;
                wpGrid.Visible = false;
                wpGrid.FillTableGried(wpItems, b_WpContentVisible);
                wpGrid.Visible = true;
            }
        }

        /// <summary>
        /// The item name is ignored. Only the latest value is kept, ready for the next save.
        /// </summary>
        private void OnCommentChanged(string name, string valToSave)
        {
            _wpComment = valToSave;
        }

        /// <summary>
        /// Shows delete, export and import only when the master type is master_udp. It then
        /// restyles every slot button from its slot state and finally refills the grid for the
        /// selected slot. When no device interface is active, the button borders keep their
        /// previous colours but the selection highlight is still applied.
        /// </summary>
        void UpdateView()
        {
            bool visibility = _wInterface.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp;
            btnDeleteWpAdmin.Visible = visibility;
            btnExportToFile.Visible = visibility;
            btnImportFromFile.Visible = visibility;

            // Fonts scale with the control height against 584 pixels. For example, a height of 438
            // gives a factor of 0.75, so 12 for normal buttons and 18 for the selected one; a
            // height of 584 gives 16 and 24.
            float currentDesisionFaktor = (float)ClientSize.Height / 584;
            float CurrentFontSize = 16 * currentDesisionFaktor;
            Font ButtonFont = ControlsUtilityFunktions.CreateNewFont(CurrentFontSize, 1, FontStyle.Regular);
            CurrentFontSize = 24 * currentDesisionFaktor;
            Font SelecedButtonFont = ControlsUtilityFunktions.CreateNewFont(CurrentFontSize, 1, FontStyle.Bold);

            foreach (Control item in tlWpNumbers.Controls)
            {
                if (item is ButtonWithLable)
                {
                    // The text is the slot number written by AddButtonToTLinPos (1 to 32), so it
                    // parses back into the byte that indexes workPieceStates directly.
                    byte wpNumber = Convert.ToByte((item as ButtonWithLable).Text);

                    if (_wInterface.actDevInterface != null)
                    {
                        // The profiles are checked in pairs: gripping, pump and recb. Any other
                        // profile leaves the border colour unchanged. The border colour comes from
                        // the slot's Busy state.
                        if (_wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.ADVANCED_GRIPPING ||
                            _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.BASIC_GRIPPING)
                        {
                            (item as ButtonWithLable).BorderColor = ControlsUtilityFunktions.GetBoarderColorFromState((sbyte)_gripperInterface.workPieceStates[wpNumber].Busy);
                        }
                        else if (_wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.PUMP_PI ||
                            _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.PUMP_PMI)
                        {
                            (item as ButtonWithLable).BorderColor = ControlsUtilityFunktions.GetBoarderColorFromState((sbyte)_pumpInterface.workPieceStates[wpNumber].Busy);
                        }
                        else if (_wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.RECB_1C ||
                            _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.RECB_2C)
                        {
                            (item as ButtonWithLable).BorderColor = ControlsUtilityFunktions.GetBoarderColorFromState((sbyte)_recbInterface.workPieceStates[wpNumber].Busy);
                        }
                    }

                    // The selected slot is marked by using its state colour as text colour
                    // together with the larger bold font. All other slots get white text.
                    if (wpNumber == iSelectedWpNumber)
                    {
                        (item as ButtonWithLable).ForeColor = (item as ButtonWithLable).BorderColor;
                        (item as ButtonWithLable).Font = SelecedButtonFont;
                    }
                    else
                    {
                        (item as ButtonWithLable).ForeColor = Color.White;
                        (item as ButtonWithLable).Font = ButtonFont;
                    }

                    item.Invalidate();
                }
            }
            UpdateSelectedWP();
        }

        /// <summary>
        /// GetWorkPiece returns the slot item as dynamic, so members such as u8_Busy are resolved
        /// at run time. For the matching profile, the interface's comment is cleared and
        /// ConfigOfListOfPduItems runs before the view items are built and put into the grid. With
        /// no active device or a null item, the grid, the flag and the load button keep their
        /// previous state.
        /// </summary>
        void UpdateSelectedWP()
        {
            if (_wInterface.actDevInterface != null)
            {
                dynamic WorkPieceItemMem = null; ;
                _wInterface.GetWorkPiece(iSelectedWpNumber, out WorkPieceItemMem);

                if (WorkPieceItemMem != null)
                {
                    // b_WpContentVisible must be set before FillPduControl_Items, because the grid
                    // reads it while filling. A slot written by another device is shown without its
                    // content.
                    b_WpContentVisible = WorkPieceItemMem.u8_Busy == E_WP_STATE.writen_other ? false : true;
                    // Loading is offered only in expert mode and only for a slot whose state is
                    // written by this device.
                    btnLoadFromWp.Visible = (_viewMode == E_HMI_VIEWMODES.expert && WorkPieceItemMem.u8_Busy == E_WP_STATE.writen) ? true : false;

                    // The same three profile pairs as in UpdateView select which interface builds
                    // the view items.
                    if (_wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.ADVANCED_GRIPPING ||
                        _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.BASIC_GRIPPING)
                    {
                        _gripperInterface.strComment = string.Empty;
                        _gripperInterface.ConfigOfListOfPduItems();
                        WorkPieceAdminViewItem[] items = _gripperInterface.GetWorkPieceAdminViewItems(WorkPieceItemMem);
                        FillPduControl_Items(items, WorkPieceItemMem.u8_Busy != E_WP_STATE.free);
                    }
                    else if (_wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.PUMP_PI ||
                        _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.PUMP_PMI)
                    {
                        _pumpInterface.strComment = string.Empty;
                        _pumpInterface.ConfigOfListOfPduItems();
                        WorkPieceAdminViewItem[] items = _pumpInterface.GetWorkPieceAdminViewItems(WorkPieceItemMem);
                        FillPduControl_Items(items, WorkPieceItemMem.u8_Busy != E_WP_STATE.free);

                    }
                    else if (_wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.RECB_1C ||
                        _wInterface.actDevInterface.GetDeviceProfile() == E_DEVICE_PROFILES.RECB_2C)
                    {
                        _recbInterface.strComment = string.Empty;
                        _recbInterface.ConfigOfListOfPduItems();
                        WorkPieceAdminViewItem[] items = _recbInterface.GetWorkPieceAdminViewItems(WorkPieceItemMem);
                        FillPduControl_Items(items, WorkPieceItemMem.u8_Busy != E_WP_STATE.free);
                    }
                }
            }
        }

        /// <summary>
        /// Used by the load button for grippers. It hands the selected slot item to UpdatePduFromWP
        /// and then refreshes the grid from the same item. Unlike UpdateSelectedWP, it neither
        /// resets strComment, calls ConfigOfListOfPduItems nor recomputes b_WpContentVisible. A
        /// null item or null view items change nothing.
        /// </summary>
        void UpdatePduFromWP_GripperWP()
        {
            dynamic WorkPieceItemMem = null; ;
            _wInterface.GetWorkPiece(iSelectedWpNumber, out WorkPieceItemMem);

            if (WorkPieceItemMem != null)
            {
                _gripperInterface.UpdatePduFromWP(WorkPieceItemMem);
                
                WorkPieceAdminViewItem[] items = _gripperInterface.GetWorkPieceAdminViewItems(WorkPieceItemMem);
                if (items != null)
                {
                    FillPduControl_Items(items, WorkPieceItemMem.u8_Busy != E_WP_STATE.free);
                }
            }
        }

        /// <summary>
        /// Pump counterpart of UpdatePduFromWP_GripperWP, with the same steps and null handling.
        /// </summary>
        void UpdatePduFromWP_PumpWP()
        {
            dynamic WorkPieceItemMem = null; ;
            _wInterface.GetWorkPiece(iSelectedWpNumber, out WorkPieceItemMem);

            if (WorkPieceItemMem != null)
            {
                _pumpInterface.UpdatePduFromWP(WorkPieceItemMem);
                WorkPieceAdminViewItem[] items = _pumpInterface.GetWorkPieceAdminViewItems(WorkPieceItemMem);
                if (items != null)
                {
                    FillPduControl_Items(items, WorkPieceItemMem.u8_Busy != E_WP_STATE.free);
                }
            }
        }

        /// <summary>
        /// Recb counterpart of UpdatePduFromWP_GripperWP, with the same steps and null handling.
        /// </summary>
        void UpdatePduFromWP_RebcWP()
        {
            dynamic WorkPieceItemMem = null; ;
            _wInterface.GetWorkPiece(iSelectedWpNumber, out WorkPieceItemMem);

            if (WorkPieceItemMem != null)
            {
                _recbInterface.UpdatePduFromWP(WorkPieceItemMem);
                WorkPieceAdminViewItem[] items = _recbInterface.GetWorkPieceAdminViewItems(WorkPieceItemMem);
                if (items != null)
                {
                    FillPduControl_Items(items, WorkPieceItemMem.u8_Busy != E_WP_STATE.free);
                }
            }
        }
        /// <summary>
        /// Both parameters are ignored. Every status event causes a full redraw, including
        /// refilling the grid.
        /// </summary>
        void onNewWpStatus(int param1, int param2 = 0)
        {
            UpdateView();
        }

        /// <summary>
        /// Places buttons 1 to the smaller of _wpCount and 32 row by row into tlWpNumbers, which
        /// the designer sets to 4 columns by 8 rows. For example, _wpCount 10 gives rows 0 and 1
        /// full, and buttons 9 and 10 in row 2, columns 0 and 1. A count of 0 adds no buttons.
        /// Existing buttons are not cleared, so this relies on being called once, from Load.
        /// </summary>
        void CreateWpButtons()
        {
            int i = 1;
            int row = 0;
            int col = 0;
            int thisCell = 0;
            while (i < _wpCount + 1 && i < 33)
            {
                AddButtonToTLinPos(i, col, row);
                thisCell++;
                i++;
                col++;
                if (col > tlWpNumbers.ColumnCount - 1)
                {
                    col = 0;
                    row++;
                    // Stops as soon as the panel has no row left, even if more slots remain.
                    if (row > tlWpNumbers.RowCount - 1)
                        return;
                }
            }
        }

        /// <summary>
        /// Builds one slot button styled like the designer's buttons. Its Text is the slot number,
        /// which wpOnClick and UpdateView parse back, so the text must stay numeric.
        /// </summary>
        void AddButtonToTLinPos(int index, int column, int row)
        {
            ButtonWithLable ctrl = new ButtonWithLable();
            ctrl.AnimationCurtainEnabled = false;
            ctrl.AnimationRippleEnabled = true;
            ctrl.BackColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ctrl.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            ctrl.BorderWidth = 3;
            ctrl.ForeColor = System.Drawing.Color.White;
            ctrl.ImagePadding = new System.Windows.Forms.Padding(5);
            ctrl.Margin = new System.Windows.Forms.Padding(3);
            ctrl.Padding = new System.Windows.Forms.Padding(0);
            ctrl.Size = new System.Drawing.Size(94, 94);
            ctrl.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            ctrl.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            ctrl.Name = "btn_" + index.ToString();
            ctrl.Dock = System.Windows.Forms.DockStyle.Left;
            ctrl.Width = ctrl.Height;
            ctrl.Text = index.ToString();
            ctrl.Enabled = true;
            ctrl.Click += new EventHandler(wpOnClick);

            tlWpNumbers.Controls.Add(ctrl, column, row);
        }

        /// <summary>
        /// Selects the clicked slot and redraws. The redraw also refills the grid with that slot.
        /// </summary>
        void wpOnClick(object sender, EventArgs e)
        {
            byte wpNumber = Convert.ToByte((sender as ButtonWithLable).Text);
            iSelectedWpNumber = wpNumber;
            UpdateView();
        }

        /// <summary>
        /// Becoming visible resets the selection to slot 1 and redraws. During disposal all three
        /// subscriptions are removed; removal with a new delegate matches the handler by target and
        /// method. Hiding without disposing keeps the subscriptions, so status events still redraw
        /// the control while it is hidden.
        /// </summary>
        private void WorkPieceAdministration_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !this.Disposing)
            {
                iSelectedWpNumber = 1;
                UpdateView();
            }
            else if (this.Disposing)
            {
                _wInterface.onNewWorkPiecesStatusEvent -= new WizardInterface.EventSomethigChanged(onNewWpStatus);
                _wInterface.onWorkPiecesImportCompleteEvent -= new WizardInterface.EventSomethigChanged(onImportWpComplete);
                wpGrid.onCommentChanged -= new WPTabeleGrid.EventItemValueChanged(OnCommentChanged);
            }
        }

        /// <summary>
        /// Returns the translation when the key exists, otherwise the key itself. For example, an
        /// unknown key "Speed" comes back as "Speed".
        /// </summary>
        String GetLableWithFrame_LanguageText(string name)
        {
            if (_lang.ContainsKey(name))
            {
                return _lang.GetLanguageText(name);
            }
            return name;
        }

        /// <summary>
        /// The HMI is marked busy at 0 before the device-type dispatch and released at 100
        /// afterwards, whatever the checks decide. For the active type, a save happens only when
        /// the duplicate check returns false. An empty grid comment leaves the interface's
        /// strComment as it is, which UpdateSelectedWP last cleared. The save runs only for slot
        /// numbers from 1 to _wpCount, but CallBack is raised even when the slot is out of range.
        /// </summary>
        private void btnSaveToWorkPiece_Click(object sender, EventArgs e)
        {
            if (_wInterface.actDevInterface != null)
            {
                _wInterface.SetHMIBusy(true, 0);

                if (_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.GRIPPER)
                {
                    if (CheckApplicationSpecificTag(_gripperInterface))
                    {
                        if (!CheckDualPortWorkPieceExists(_gripperInterface))
                        {
                            if (!string.IsNullOrEmpty(_wpComment))
                                _gripperInterface.strComment = _wpComment;
                            if (iSelectedWpNumber > 0 && iSelectedWpNumber <= _wpCount)
                                _gripperInterface.SaveToWorkPiece(iSelectedWpNumber);
                            if (CallBack != null)
                                CallBack();
                        }
                    }
                }
                else if (_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.PUMP)
                {
                    if (CheckApplicationSpecificTag(_pumpInterface))
                    {
                        if (!CheckDualPortWorkPieceExists(_pumpInterface))
                        {
                            if (!string.IsNullOrEmpty(_wpComment))
                                _pumpInterface.strComment = _wpComment;
                            if (iSelectedWpNumber > 0 && iSelectedWpNumber <= _wpCount)
                                _pumpInterface.SaveToWorkPiece(iSelectedWpNumber);
                            if (CallBack != null)
                                CallBack();
                        }
                    }
                }
                else if (_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.RECB)
                {
                    if (CheckApplicationSpecificTag(_recbInterface))
                    {
                        if (!CheckDualPortWorkPieceExists(_recbInterface))
                        {
                            if (!string.IsNullOrEmpty(_wpComment))
                                _recbInterface.strComment = _wpComment;
                            if (iSelectedWpNumber > 0 && iSelectedWpNumber <= _wpCount)
                                _recbInterface.SaveToWorkPiece(iSelectedWpNumber);
                            if (CallBack != null)
                                CallBack();
                        }
                    }
                }
                _wInterface.SetHMIBusy(false, 100);
            }
        }

        bool CheckApplicationSpecificTag(dynamic WpInterface)
        {
            return true;
        }

        private void ShowInputDialog()
        {
            InputValue_DialogForm inputDialog = new InputValue_DialogForm();
            inputDialog.onEndOfInput += new InputValue_DialogForm.EventEndOfInput(OnEndOfInput);
            inputDialog.Message = _lang.GetLanguageText("localisetiontext_Application_Spec_Tag_Empty");
            inputDialog.OkButtonText = _lang.GetLanguageText("localisetiontext_button_Ok");
            inputDialog.CancelButtonText = _lang.GetLanguageText("localisetiontext_button_Cancel");
            DialogResult diaratRes = inputDialog.ShowDialog(this);
            if (diaratRes == DialogResult.OK)
            {
            }
        }

        /// <summary>
        /// Runs only when the SmartCom module reports exactly two ports; otherwise it returns
        /// false. Slots whose tag reads "Read Error" are first set to an empty tag. A slot counts
        /// as a duplicate when its type equals the device's state machine type and its tag equals
        /// the device's application-specific tag. If a duplicate exists, a message without an input
        /// field is shown. OK deletes every matching slot and returns false, so the save goes
        /// ahead; any other result returns true and the save is skipped.
        /// </summary>
        bool CheckDualPortWorkPieceExists(dynamic DeviceInterface)
        {
            bool foundDouble = false;
            SmartComModulInterface SmartCom = SmartComModulInterface.GetInstance();
            if (SmartCom.PortCount == 2)
            {
                foreach (WorkPieceState wp in DeviceInterface.workPieceStates)
                {
                    if (wp.AppSpecTag.Equals("Read Error"))
                        wp.AppSpecTag = string.Empty;

                    if (DeviceInterface.GetStateMachineType() == wp.type && DeviceInterface.GetApplicationSpecificTag().Equals(wp.AppSpecTag))
                    {
                        foundDouble = true;
                        break;
                    }
                }

                if (foundDouble)
                {
                    InputValue_DialogForm inputDialog = new InputValue_DialogForm();
                    inputDialog.InputFildVisible = false;
                    inputDialog.Message = _lang.GetLanguageText("localisetiontext_Workpiece_only_one");
                    inputDialog.OkButtonText = _lang.GetLanguageText("localisetiontext_button_Ok");
                    inputDialog.CancelButtonText = _lang.GetLanguageText("localisetiontext_button_Cancel");
                    DialogResult diaratRes = inputDialog.ShowDialog(this);
                    if (diaratRes == DialogResult.OK)
                    {
                        // This second pass repeats the match over all states and hands the array
                        // index i to DeleteWorkPiece of the interface for the active device type.
                        for (int i = 0; i < DeviceInterface.workPieceStates.Length; i++)
                        {
                            if (DeviceInterface.workPieceStates[i].AppSpecTag.Equals("Read Error"))
                                DeviceInterface.workPieceStates[i].AppSpecTag = string.Empty;

                            if (DeviceInterface.GetStateMachineType() == DeviceInterface.workPieceStates[i].type && DeviceInterface.GetApplicationSpecificTag().Equals(DeviceInterface.workPieceStates[i].AppSpecTag))
                            {
                                if (_wInterface.actDevInterface != null)
                                {
                                    if (_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.GRIPPER)
                                    {
                                        _gripperInterface.DeleteWorkPiece(i);
                                    }
                                    else if (_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.PUMP)
                                    {
                                        _pumpInterface.DeleteWorkPiece(i);
                                    }
                                    else if (_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.RECB)
                                    {
                                        _recbInterface.DeleteWorkPiece(i);
                                    }
                                }
                            }
                        }
                        foundDouble = false;
                    }
                }
            }
            return foundDouble;
        }

        /// <summary>
        /// Writes the entered text as the application-specific tag through the gripper or pump
        /// interface. Other device types write nothing.
        /// </summary>
        private void OnEndOfInput(string value)
        {
            if (_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.GRIPPER)
            {
                _gripperInterface.WriteAppSpecificTag(value);
            }
            else if (_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.PUMP)
            {
                _pumpInterface.WriteAppSpecificTag(value);
            }
        }

        /// <summary>
        /// Deletes the selected slot through the interface for the active device type when the
        /// number is from 1 to _wpCount. It then always requests fresh statuses and redraws, even
        /// with no device.
        /// </summary>
        private void btnDeleteWpAdmin_Click(object sender, EventArgs e)
        {
            if (_wInterface.actDevInterface != null)
            {
                if (_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.GRIPPER)
                {
                    if (iSelectedWpNumber > 0 && iSelectedWpNumber <= _wpCount)
                        _gripperInterface.DeleteWorkPiece(iSelectedWpNumber);
                }
                else if (_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.PUMP)
                {
                    if (iSelectedWpNumber > 0 && iSelectedWpNumber <= _wpCount)
                        _pumpInterface.DeleteWorkPiece(iSelectedWpNumber);
                }
                else if (_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.RECB)
                {
                    if (iSelectedWpNumber > 0 && iSelectedWpNumber <= _wpCount)
                        _recbInterface.DeleteWorkPiece(iSelectedWpNumber);
                }
            }
            _wInterface.GetWorkPiecesStatus();
            UpdateView();
        }

        /// <summary>
        /// Clears the previous result, attaches the progress and result handlers, and runs the
        /// export. The progress handler keeps the HMI busy with the current percentage until the
        /// busy state is released here. The message box then shows whatever title and text were
        /// reported before ExportAllSettings returned, even if they are empty. After that the cycle
        /// timer control is switched back on.
        /// </summary>
        private void btnExportToFile_Click(object sender, EventArgs e)
        {
            resultText = string.Empty;
            resultTitle = string.Empty;
            WorkPieceExportImport exportHandle = new WorkPieceExportImport();
            exportHandle.onProgress += new WorkPieceExportImport.EventSomethigChangedWithParam(OnExportProgress);
            exportHandle.onResultOfExport += new WorkPieceExportImport.EventSomethigChangedWithTwoParam(OnExportResult);
            exportHandle.ExportAllSettings();
            exportHandle.onProgress -= new WorkPieceExportImport.EventSomethigChangedWithParam(OnExportProgress);
            _wInterface.SetHMIBusy(false, 100);
            using (MessageBoxDialog messageBox = new MessageBoxDialog())
            {
                messageBox.SetMessage(resultTitle, resultText);
                messageBox.buttons = MessageBoxButtons.OK;
                DialogResult diaratRes = messageBox.ShowDialog();
                if (diaratRes == DialogResult.OK)
                {
                }
            }

            _wInterface.SetCycleTimerControl(true);
            Console.WriteLine("End of btnExportToFile_Click");
        }

        /// <summary>
        /// Shared by export and import. It keeps only the last title and text that were reported.
        /// </summary>
        void OnExportResult(string title, string Text)
        {
            resultText = Text;
            resultTitle = title;
        }

        /// <summary>
        /// Forwards each progress value as the busy indicator's percentage.
        /// </summary>
        void OnExportProgress(int progress)
        {
            _wInterface.SetHMIBusy(true, progress);
        }

        /// <summary>
        /// The load button is visible only in expert mode for slots written by this device. The
        /// slot content is pushed into the device interface first and Acquire is called afterwards;
        /// the gripper is called with 1, pump and recb without arguments.
        /// </summary>
        private void btnLoadFromWp_Click(object sender, EventArgs e)
        {
            if (_wInterface.actDevInterface != null)
            {
                if (_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.GRIPPER)
                {
                    UpdatePduFromWP_GripperWP();
                    _gripperInterface.Acquire(1);

                }
                else if (_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.PUMP)
                {
                    UpdatePduFromWP_PumpWP();
                    _pumpInterface.Acquire();
                }
                else if (_wInterface.actDevInterface.GetDeviceType() == E_DEVICE_TYPES.RECB)
                {
                    UpdatePduFromWP_RebcWP();
                    _recbInterface.Acquire();
                }
            }
        }

        /// <summary>
        /// The completion handler is attached before the import starts, so a completion raised
        /// while ImportAllSettings runs is not missed. Progress updates drive the busy indicator.
        /// </summary>
        private void btnImportFromFile_Click(object sender, EventArgs e)
        {
            _wInterface.onWorkPiecesImportCompleteEvent += new WizardInterface.EventSomethigChanged(onImportWpComplete);
            WorkPieceExportImport importHandler = new WorkPieceExportImport();
            importHandler.onProgress += new WorkPieceExportImport.EventSomethigChangedWithParam(OnExportProgress);
            importHandler.onResultOfImport += new WorkPieceExportImport.EventSomethigChangedWithTwoParam(OnExportResult);
            resultText = string.Empty;
            resultTitle = string.Empty;
            importHandler.ImportAllSettings();
            // Only a failed import reports a result.
            if (!string.IsNullOrEmpty(resultText))
            {
                using (MessageBoxDialog messageBox = new MessageBoxDialog())
                {
                    messageBox.SetMessage(resultTitle, resultText);
                    messageBox.buttons = MessageBoxButtons.OK;
                    messageBox.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Detaches itself, so each import click gets one completion. It then requests fresh
        /// statuses and refills the selected slot; UpdateView refills it a second time while
        /// restyling the buttons.
        /// </summary>
        void onImportWpComplete(int param1, int param2 = 0)
        {
            _wInterface.onWorkPiecesImportCompleteEvent -= new WizardInterface.EventSomethigChanged(onImportWpComplete);
            _wInterface.GetWorkPiecesStatus();
            UpdateSelectedWP();
            UpdateView();
        }

        /// <summary>
        /// A zero client size, as when the control is collapsed, is skipped because a height of 0
        /// would give a font size of 0. Only the buttons in the two button panels and the labels in
        /// tlWpAdministration are resized here. The slot buttons get their fonts in UpdateView.
        /// </summary>
        private void WorkPieceAdministration_Resize(object sender, EventArgs e)
        {
            if (ClientSize == new Size(0, 0))
                return;

            float currentDesisionFaktor = (float)ClientSize.Height / 584;
            float CurrentFontSize = 16 * currentDesisionFaktor;
            Font ControlFont = ControlsUtilityFunktions.CreateNewFont(CurrentFontSize, 1, FontStyle.Regular);
            CurrentFontSize = 16 * currentDesisionFaktor;
            Font wpStandartFont = ControlsUtilityFunktions.CreateNewFont(CurrentFontSize, 1, FontStyle.Regular);
            CurrentFontSize = 20 * currentDesisionFaktor;
            Font SelectedWpFont = ControlsUtilityFunktions.CreateNewFont(CurrentFontSize, 1, FontStyle.Regular);
            CurrentFontSize = 16 * currentDesisionFaktor;
            Font buttonFont = ControlsUtilityFunktions.CreateNewFont(CurrentFontSize, 1, FontStyle.Regular);

            foreach (Control ctrl in tlControlButtons.Controls)
            {
                if (ctrl is ButtonWithLable)
                {
                    (ctrl as ButtonWithLable).Font = ControlFont;
                }
            }

            foreach (Control ctrl in tlImportExportButtons.Controls)
            {
                if (ctrl is ButtonWithLable)
                {
                    (ctrl as ButtonWithLable).Font = ControlFont;
                }
            }

            foreach (Control ctrl in tlWpAdministration.Controls)
            {
                if (ctrl is Label)
                {
                    (ctrl as Label).Font = wpStandartFont;
                }
            }
        }

        /// <summary>
        /// Disabled first so that the 50 ms timer fires only once after Load. The status request it
        /// sends is answered after the status handler from Load is already attached.
        /// </summary>
        private void tmrAfterLoadDelay_Tick(object sender, EventArgs e)
        {
            tmrAfterLoadDelay.Enabled = false;
            _wInterface.GetWorkPiecesStatus();
        }
    }
}

/*
 * Shows a gripper's possible device modes in two lists split by gripping direction, plus a finger
 * position graphic, and raises onDeviceModeSelectedEvent with the chosen mode byte when the user
 * clicks or presses Enter on an entry. All data comes from the shared Gripper_Interface instance,
 * whose mode-changed, acquire and state-changed events are subscribed on Load and removed on
 * dispose. The public FillListView rebuilds both lists from ListOfPossibleDeviceModes and then
 * highlights the current mode. Resize lays children out as fractions of the client area and scales
 * fonts by current height over normalControlHeight.
 */
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Utility;

namespace CALDEREN.Expert
{
    public partial class Expert_Gripper_DeviceModes : UserControl
    {
        private ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();

        /// <summary>
        /// Raised only from GetListViewSettingItemToWizardInterface, and only when at least one
        /// handler is attached.
        /// </summary>
        public event EventDevModeSelected onDeviceModeSelectedEvent;
        public delegate void EventDevModeSelected(byte DevMode);

        Gripper_Interface _gripperInterface = Gripper_Interface.GetInstance();
        /// <summary>
        /// The 490 is replaced in the constructor by the height InitializeComponent leaves, so font
        /// scaling is relative to the designer size; e.g. designer height 421 and client height 842
        /// give a factor of 2 and a 32-point header font.
        /// </summary>
        protected int normalControlHeight = 490;//reference height for font sizing calceles
        /// <summary>
        /// Last position pushed by onDeviceStateChanged; onAcquire writes the graphic directly
        /// without updating it.
        /// </summary>
        long lastActPosition = 0;

        public Expert_Gripper_DeviceModes()
        {
            InitializeComponent();
            normalControlHeight = Size.Height;
            // Mono raises no VisibleChanged while a control is disposed: its handlers go with it.
            Disposed += (s, e) =>
            {
                _gripperInterface.onDeviceModeChangedEvent -= onDeviceModeChanged;
                _gripperInterface.onAcquireEvent -= onAcquire;
                _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
            };
        }

        private void Expert_Gripper_DeviceModes_Load(object sender, System.EventArgs e)
        {
            // The interface events are subscribed here rather than in the constructor, and removed
            // again in the Disposed handler and in VisibleChanged while disposing.
            _gripperInterface.GetGripperPossibleDeviceModes();
            _gripperInterface.onDeviceModeChangedEvent += onDeviceModeChanged;
            _gripperInterface.onAcquireEvent += onAcquire;
            _gripperInterface.onDeviceStateChangedEvent += onDeviceStateChanged;


            // Switches both lists to Details view, overriding the designer's List and default
            // views, so the Mode and Type columns are shown.
            listViewOutward.View = System.Windows.Forms.View.Details;
            listViewOutward.Sorting = System.Windows.Forms.SortOrder.Ascending;
            listViewOutward.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;

            listViewInward.View = System.Windows.Forms.View.Details;
            listViewInward.Sorting = System.Windows.Forms.SortOrder.Ascending;
            listViewInward.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;

            // With no selected mode, the outward side is treated as current.
            bool isOutwardLV = true;

            if (_gripperInterface.SelectedDevMode != null)
            {
                if (_gripperInterface.SelectedDevMode.iGripping == Gripper_Interface.DevMode.EGrippingDir.INWARD)
                    isOutwardLV = false;
            }

            // With fine tuning off, both directions are listed; with it on, only the side matching
            // the selected mode's direction is shown.
            if (!ProgrammSettingsUtil.ProgSettings.expert_fine_tunung)
            {
                lblInward.Visible = true;
                lblOutward.Visible = true;

                listViewInward.Visible = true;
                listViewOutward.Visible = true;

            }
            else
            {

                if (isOutwardLV)
                {
                    lblInward.Visible = false;
                    lblOutward.Visible = true;

                    listViewInward.Visible = false;
                    listViewOutward.Visible = true;

                }
                else
                {
                    lblInward.Visible = true;
                    lblOutward.Visible = false;

                    listViewInward.Visible = true;
                    listViewOutward.Visible = false;
                }

            }



            FingerPositonControl.Visible = FingerPositonControlVisible();
            // Passes the interface's position limits and whether the device profile is advanced
            // gripping.
            FingerPositonControl.SetMinMaxPosition(_gripperInterface.i64PositionMin, _gripperInterface.i64PositionMax, (_gripperInterface.GetDeviceProfile() == Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING));
            // Draws the initial positions before any acquire event arrives.
            onAcquire(0);
            ResizeControl();
        }

        void onDeviceStateChanged(int param1, int param2 = 0)
        {
            // Updates only on moves of more than 50 to limit redraws; e.g. last 1000 and actual
            // 1040 changes nothing, actual 1060 redraws and stores 1060.
            if (System.Math.Abs(lastActPosition - _gripperInterface.i64ActPosition) > 50)
            {
                FingerPositonControl.ActualPosition = _gripperInterface.i64ActPosition;
                lastActPosition = _gripperInterface.i64ActPosition;
            }

        }

        void onAcquire(int param1, int param2 = 0)
        {

            FingerPositonControl.ActualPosition = _gripperInterface.i64ActPosition;
            // Sign handed to SetNewPDU: 1 for outward or no selected mode, -1 for inward.
            int iMultiplyer = 1;
            FingerPositonControl.Visible = FingerPositonControlVisible();

            if (_gripperInterface.SelectedDevMode != null)
            {
                if (_gripperInterface.SelectedDevMode.iGripping == Gripper_Interface.DevMode.EGrippingDir.INWARD)
                    iMultiplyer = -1;
            }

            FingerPositonControl.SetNewPDU(_gripperInterface.i64BasePosition, _gripperInterface.i64ShiftPosition,
                _gripperInterface.i64TeachPosition, _gripperInterface.i64WorkPosition, iMultiplyer, 
                _gripperInterface.bPreposition);

        }

        /// <summary>
        /// Decides whether the finger graphic is shown; onAcquire re-evaluates it on every acquire
        /// event.
        /// </summary>
        bool FingerPositonControlVisible()
        {
            // Mode numbers above 99, e.g. 100, hide the graphic.
            if (_gripperInterface.byteDeviceMode > 99)
                return false;

            // In the advanced gripping profile, base, shift, teach and work all equal also hide
            // it.
            if (_gripperInterface.GetDeviceProfile() == Enums.E_DEVICE_PROFILES.ADVANCED_GRIPPING &&
                _gripperInterface.i64BasePosition == _gripperInterface.i64ShiftPosition 
                && _gripperInterface.i64BasePosition == _gripperInterface.i64TeachPosition
                && _gripperInterface.i64BasePosition == _gripperInterface.i64WorkPosition)
                return false;

            return true;
        }

        /// <summary>
        /// param1 is a mode number matched against item text as a string, so 5 matches "5" only.
        /// The outward list is searched first and the inward list only if nothing matched; with no
        /// match nothing is selected, and the other list's selection is left unchanged.
        /// </summary>
        void onDeviceModeChanged(int param1, int param2 = 0)
        {
            bool isFound = false;
            //mark item in listview
            if (listViewOutward.Items.Count > 0)
            {
                for (int i = 0; i < listViewOutward.Items.Count; i++)
                {
                    if (listViewOutward.Items[i].Text == param1.ToString())
                    {
                        listViewOutward.Items[i].Selected = true;
                        listViewOutward.Select();
                        isFound = true;
                        break;
                    }
                }

            }

            if (listViewInward.Items.Count > 0 && !isFound)
            {
                for (int i = 0; i < listViewInward.Items.Count; i++)
                {
                    if (listViewInward.Items[i].Text == param1.ToString())
                    {
                        listViewInward.Items[i].Selected = true;
                        listViewInward.Select();
                        isFound = true;
                        break;
                    }
                }

            }
            UpdateView();
        }

        private void Expert_Gripper_DeviceModes_VisibleChanged(object sender, System.EventArgs e)
        {
            // Becoming visible refreshes the positions, since acquire events may have arrived
            // while hidden.
            if (Visible && !Disposing)
            {
                onAcquire(0);
                UpdateView();
            }
            else
            {
                if(Disposing)
                {
                    _gripperInterface.onDeviceModeChangedEvent -= onDeviceModeChanged;
                    _gripperInterface.onAcquireEvent -= onAcquire;
                    _gripperInterface.onDeviceStateChangedEvent -= onDeviceStateChanged;
                }
            }
        }

        private void UpdateView()
        {

        }

        /// <summary>
        /// Public entry that rebuilds both lists and is not called by this control's own handlers;
        /// ends by selecting the interface's current byteDeviceMode.
        /// </summary>
        public void FillListView()
        {
            // ListView.Clear removes columns as well as items, so the column check below passes
            // after it and the columns are re-added with the current widths.
            listViewOutward.Clear();
            listViewInward.Clear();

            listViewOutward.BeginUpdate();
            listViewInward.BeginUpdate();

            // Modes whose direction is neither OUTWARD nor INWARD go into neither list.
            foreach (Gripper_Interface.DevMode devMode in _gripperInterface.ListOfPossibleDeviceModes)
            {
                if (devMode.iGripping == Gripper_Interface.DevMode.EGrippingDir.OUTWARD)
                {
                    // Item text is the mode number; with the workpiece type and direction
                    // sub-items each item holds three sub-items, which the count check in
                    // DevModeSelected needs. Only two columns exist, so the direction is not shown
                    // as a column.
                    ListViewItem item = new ListViewItem(devMode.byteMode.ToString(), 0);
                    item.SubItems.Add(devMode.iWorkpieceType.ToString());
                    item.SubItems.Add(devMode.iGripping.ToString());

                    listViewOutward.Items.Add(item);
                }
                else if(devMode.iGripping == Gripper_Interface.DevMode.EGrippingDir.INWARD)
                {
                    ListViewItem item = new ListViewItem(devMode.byteMode.ToString(), 0);
                    item.SubItems.Add(devMode.iWorkpieceType.ToString());
                    item.SubItems.Add(devMode.iGripping.ToString());

                    listViewInward.Items.Add(item);
                }
                else
                {

                }
            }

            if ((listViewOutward.Columns.Count== 0) && (listViewInward.Columns.Count == 0))
            {
                // Columns split 30/70 of client width; e.g. width 145 gives 43 and 101.
                listViewOutward.Columns.Add("Mode", (int)((double)0.3 * listViewOutward.ClientRectangle.Width), HorizontalAlignment.Left);
                listViewInward.Columns.Add("Mode", (int)((double)0.3 * listViewInward.ClientRectangle.Width), HorizontalAlignment.Left);
                
                listViewOutward.Columns.Add("Type", (int)((double)0.7 * listViewOutward.ClientRectangle.Width), HorizontalAlignment.Left);
                listViewInward.Columns.Add("Type", (int)((double)0.7 * listViewInward.ClientRectangle.Width), HorizontalAlignment.Left);
            }

            listViewOutward.EndUpdate();
            listViewInward.EndUpdate();
            // Runs after EndUpdate so the current mode is highlighted in the rebuilt items.
            onDeviceModeChanged(_gripperInterface.byteDeviceMode);

        }

        private void GetListViewSettingItemToWizardInterface(ListViewItem lvItem)
        {
            // SubItems[0] is the item text, i.e. the mode number written from byteMode, so it
            // converts back to the same byte.
            if (onDeviceModeSelectedEvent != null)
                onDeviceModeSelectedEvent(System.Convert.ToByte(lvItem.SubItems[0].Text));
        }


        private void DevModeSelected(ListView lvSender)
        {
            if (lvSender != null)
            {
                if (lvSender.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = lvSender.SelectedItems[0];
                    // Requires the sub-items FillListView adds; items with fewer are ignored.
                    if (lvItem.SubItems.Count > 2)
                    {
                        GetListViewSettingItemToWizardInterface(lvItem);
                    }
                }
            }
        }


        /// <summary>
        /// Clearing the other list's selection keeps one highlighted mode across both lists; the
        /// Enter key handlers do not do this.
        /// </summary>
        private void listViewOutward_Click(object sender, System.EventArgs e)
        {
            DevModeSelected(listViewOutward);
            listViewInward.SelectedItems.Clear();
        }

        private void listViewInward_Click(object sender, System.EventArgs e)
        {
            DevModeSelected(listViewInward);
            listViewOutward.SelectedItems.Clear();
        }

        private void Expert_Gripper_DeviceModes_Resize(object sender, System.EventArgs e)
        {
            // A zero client size, e.g. while minimized, would collapse every child and font, so
            // layout is skipped.
            if(ClientSize == new Size(0, 0))
                return;

            // Labels take 49% of the width each with a 2% gap; lists span 8% to 61% of the height
            // and the finger graphic the bottom 35% from 65%.
            lblOutward.Location = new Point(0, 0);
            lblOutward.Size = new Size((int)((float)this.ClientSize.Width *0.49f), (int)((float)this.ClientSize.Height * 0.07f)); 

            lblInward.Location = new Point((int)((float)this.ClientSize.Width * 0.51f), 0);
            lblInward.Size = new Size((int)((float)this.ClientSize.Width * 0.49f), (int)((float)this.ClientSize.Height * 0.07f));

            listViewOutward.Location = new Point(0, (int)((float)this.ClientSize.Height * 0.08f));
            listViewOutward.Size = new Size((int)((float)this.ClientSize.Width * 0.49f), (int)((float)this.ClientSize.Height * 0.53f));

            listViewInward.Location = new Point((int)((float)this.ClientSize.Width * 0.51f), (int)((float)this.ClientSize.Height * 0.08f));
            listViewInward.Size = new Size((int)((float)this.ClientSize.Width * 0.49f), (int)((float)this.ClientSize.Height * 0.53f));

            // Called after the lists get their new sizes so column widths use the new client
            // rectangles.
            ResizeControl();

            FingerPositonControl.Location = new Point(0, (int)(ClientSize.Height * 0.65f));
            FingerPositonControl.Size = new Size(ClientSize.Width, (int)(ClientSize.Height * 0.35f));


            //Label Headers
            float sizingFactor;
            // Header and finger graphic fonts use 16 points times this factor.
            sizingFactor = (float)ClientSize.Height / (float)normalControlHeight;  //update factor

            float f_hmi_main_item = 16.0f * sizingFactor;
            Font Font_hmi_main_item = ControlsUtilityFunktions.CreateNewFont(f_hmi_main_item, 1, FontStyle.Regular);

            lblInward.Font = Font_hmi_main_item;
            lblOutward.Font = Font_hmi_main_item;



            float f_hmi_main_item_listView = 12.0f * sizingFactor;
            Font Font_hmi_main_item_listView = ControlsUtilityFunktions.CreateNewFont(f_hmi_main_item_listView, 1, FontStyle.Regular);
            FingerPositonControl.Font = Font_hmi_main_item;

            FingerPositonControl.Invalidate();

        }
        private void ResizeControl()
        {
            // Only the outward count is checked; ResizeListView itself skips a list with no items.
            if (listViewOutward.Items.Count > 0)
            {
                ResizeListView(listViewOutward);
                ResizeListView(listViewInward);
            }
        }

        /// <summary>
        /// Sets column widths and the list font; expects the two columns that FillListView adds.
        /// </summary>
        private void ResizeListView(ListView lv)
        {

            int iColWidthOffsetPeload = (int)((double)0.3 * lv.ClientRectangle.Width);
            int iColWidthDataValue = lv.ClientRectangle.Width - iColWidthOffsetPeload;

            if (lv.Items.Count > 0)
            {
                int iDisplayableLines = 0;
                int iItemLineHigh = 0;

                // The first item's height is taken as the line height for every row.
                iItemLineHigh = lv.Items[0].Bounds.Height;
                iDisplayableLines = (lv.ClientRectangle.Height / iItemLineHigh);

                float sizingFactor;
                sizingFactor = (float)ClientSize.Height / (float)normalControlHeight;  //update factor

                // When the items fill the visible lines a vertical scrollbar takes space from the
                // Type column; e.g. client height 169 and row height 17 give 9 lines, so 9 or more
                // items subtract the scrollbar width.
                if (lv.Items.Count >= iDisplayableLines)
                {
                    iColWidthDataValue -= SystemInformation.VerticalScrollBarWidth;
                }

                lv.Columns[0].Width = iColWidthOffsetPeload;
                lv.Columns[1].Width = iColWidthDataValue;

                // List font is 12 points times the height factor; e.g. factor 0.5 gives 6 points.
                float f_hmi_main_item_listView = 12.0f * sizingFactor;
                Font Font_hmi_main_item_listView = ControlsUtilityFunktions.CreateNewFont(f_hmi_main_item_listView, 1, FontStyle.Regular);
                lv.Font = Font_hmi_main_item_listView;
                lv.Columns[0].ListView.Font = Font_hmi_main_item_listView;
                lv.Columns[1].ListView.Font = Font_hmi_main_item_listView;

            }

        }

        private void listViewOutward_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateView();
        }

        private void listViewInward_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateView();
        }

        /// <summary>
        /// Fills the header with a gray brush, then draws the default header text over it.
        /// </summary>
        private void listViewOutward_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Brush brush = new SolidBrush(Color.FromArgb(92, 92, 94));
            using (brush) e.Graphics.FillRectangle(brush, e.Bounds);
            //For text color change use another Brush
            e.DrawText();
        }

        /// <summary>
        /// Enter selects the highlighted mode the same way a click does.
        /// </summary>
        private void listViewOutward_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                DevModeSelected(listViewOutward);
            }
        }

        private void listViewInward_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                DevModeSelected(listViewInward);
            }
        }
    }
}

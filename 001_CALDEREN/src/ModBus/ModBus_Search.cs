/*
 * Scans one serial port for Modbus RTU slaves over a user-chosen set of baud rates and slave ID
 * range, lists every device that answers with a known profile, and raises onEndOfSelection when
 * the user picks one. Load fills the COM port combo, the slider limits and the baud table, and the
 * baud buttons flip entries in scanBaudRates that UpdateView turns into border colours. btnSearch
 * starts a worker thread running SearchFunktion, which drives the shared ModbusMasterClass
 * singleton and marshals each hit into the list through Invoke. While the worker runs, a UI timer
 * reads the shared counters to draw progress. A non-null threadHeader marks a running search, and
 * threadCancelationToken is the flag the worker polls to stop early.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Threading;
using CALDEREN.Layouts;
using CALDEREN.Interfaces;
using CALDEREN.Constants;
using CALDEREN.Utility;
using CALDEREN.Connection;
using System.IO.Ports;

namespace CALDEREN.ModBus
{
    /// <summary>
    /// Implements ILanguageChangable so a parent can push caption updates into this control and its
    /// children.
    /// </summary>
    public class ModBus_Search : UserControl, ILanguageChangable
    {
        public delegate void EventSettingsSelected();
        /// <summary>
        /// Handlers receive the device matched from the selected list row, with comPort filled from
        /// the combo when a port is selected.
        /// </summary>
        public delegate void EventEndOfSelection(FoundedDevice finded_device);
        /// <summary>
        /// Raised only from SelectItem, after the search has been stopped and the bus disconnected.
        /// </summary>
        public event EventEndOfSelection onEndOfSelection;


        /// <summary>
        /// Inclusive lower bound of the slave ID scan, kept in step with the slider's low tracker
        /// through callbackSlaveIDLowFunktion.
        /// </summary>
        byte iSlaveIdFrom = 1;                      // slaveId search from
        /// <summary>
        /// Inclusive upper bound; 247 is the highest regular Modbus slave address, and the slider
        /// limit keeps the byte loops below 255.
        /// </summary>
        byte iSlaveIdTo = 247;                      // slaveId search to

        /// <summary>
        /// Singleton shared with the rest of the program; the worker thread calls Connect and
        /// Disconnect on it, and SelectItem disconnects it again on the UI thread.
        /// </summary>
        ModbusMasterClass modbusMasterClass = ModbusMasterClass.GetInstance();
        /// <summary>
        /// Supplies the last used COM port so FillComboboxItems can preselect it.
        /// </summary>
        ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();
        #region Progress
        /// <summary>
        /// Remembers the last state passed to SetInProgress, so repeated calls with the same value
        /// do nothing.
        /// </summary>
        private bool _bInProgress = false;
        /// <summary>
        /// Product of enabled baud rates and IDs in the range, set by CalcCombinationCount before
        /// each run; the timer divides by it.
        /// </summary>
        int iMaxCombinationCount = 0;  // number of all combinations
        /// <summary>
        /// Incremented by the worker thread once per probed slave ID and read by progressTimer_Tick
        /// on the UI thread.
        /// </summary>
        int iScanedCombinationCounter = 0;  // number of scanned combinations
        #endregion

        /// <summary>
        /// Dictionary of Baudrates to scan
        /// </summary>
        Dictionary<UInt32, int> scanBaudRates = new Dictionary<UInt32, int>();

        /// <summary>
        /// class for found devices.
        /// </summary>
        public class FoundedDevice
        {
            /// <summary>
            /// Set only in SelectItem from the combo; SearchFunktion fills the other three fields.
            /// </summary>
            public string comPort;
            public byte slaveId;
            public UInt32 portBaudrate;
            public String deviceName;
        }

        /// <summary>
        /// Thread for search funktion. Needed to update the gui.
        /// </summary>
        Thread threadHeader = null;

        /// <summary>
        /// cancelation token
        /// </summary>
        bool threadCancelationToken = false;

        /// <summary>
        /// List of finded devices by the search function.
        /// </summary>
        List<FoundedDevice> foundedDevices = new List<FoundedDevice>();

        /// <summary>
        /// AllPaintingInWmPaint with OptimizedDoubleBuffer makes the control paint off-screen, and
        /// ResizeRedraw repaints the whole surface on every size change.
        /// </summary>
        public ModBus_Search()
        {
            InitializeComponent();

            DoubleBuffered = true;
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);
            UpdateStyles();
        }


        /// <summary>
        /// Sets the slider caption, then forwards the call to each direct child that is
        /// ILanguageChangable and invalidates it so the new text is painted.
        /// </summary>
        public void ChangeFormLanguage()
        {
            // Gui Beschriftung
            tbSlaveID.Caption = "SlaveID range";

            // Only the top level of Controls is visited; controls nested inside children are
            // reached only if those children forward the call themselves.
            foreach (Control c in Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        /// <summary>
        /// Load handler; the order matters because UpdateView indexes scanBaudRates by all eight
        /// rates and so must run only after the table is filled.
        /// </summary>
        private void ModBus_Search_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();

            // Limits are set before the values so 1 and 247 fall inside the allowed range; this
            // replaces the designer's high value of 10.
            tbSlaveID.ValueLowLimit = (float)1;
            tbSlaveID.ValueHighLimit =247;
            tbSlaveID.ValueHigh = 247;
            tbSlaveID.ValueLow = 1;
            tbSlaveID.ValueFormat = "{0:0}";
            tbSlaveID._valFaktor = 1f;
            tbSlaveID.Unit = "";
            tbSlaveID.Dock = DockStyle.None;
            // The callbacks keep iSlaveIdFrom and iSlaveIdTo in step whenever a tracker moves.
            tbSlaveID.LowValueCallbackFunktion = callbackSlaveIDLowFunktion;
            tbSlaveID.HighValueCallbackFunktion = callbackSlaveIDHighFunktion;
            // Reads the bounds back once so the fields match the slider even if no callback ever
            // fires.
            iSlaveIdFrom = (byte)tbSlaveID.ValueLow;
            iSlaveIdTo = (byte)tbSlaveID.ValueHigh;

            // A value of 1 means the rate is scanned and 0 means it is skipped; all eight start
            // enabled. Add throws on an existing key, so this filling depends on Load running once
            // per instance.
            scanBaudRates.Add(1200, 1);
            scanBaudRates.Add(2400, 1);
            scanBaudRates.Add(4800, 1);
            scanBaudRates.Add(9600, 1);
            scanBaudRates.Add(19200, 1);
            scanBaudRates.Add(38400, 1);
            scanBaudRates.Add(57600, 1);
            scanBaudRates.Add(115200, 1);
            FillComboboxItems();
            // Fonts are sized from the current height; the call returns early while the client
            // area is still zero.
            RecalcFontSizes();

            // Progress
            InitProgress();

            // init listview
            listViewToSelect.OwnerDraw = true;

            // ColumnHeader-Zeichnen
            listViewToSelect.DrawColumnHeader += (s, ev) =>
            {
                // Header cells get a dark blue fill, a grey one-pixel frame and white text centred
                // in the list's current font.
                using (SolidBrush b = new SolidBrush(Color.DarkSlateBlue))
                using (SolidBrush textBrush = new SolidBrush(Color.White))
                {
                    ev.Graphics.FillRectangle(b, ev.Bounds);
                    using (var _pen = new Pen(Color.FromArgb(140, 140, 140), 1)) ev.Graphics.DrawRectangle(_pen, ev.Bounds);
                    var sf = new StringFormat
                    {
                        Alignment = StringAlignment.Center,
                        LineAlignment = StringAlignment.Center
                    };
                    ev.Graphics.DrawString(ev.Header.Text, listViewToSelect.Font, textBrush, ev.Bounds, sf);
                }
            };

            // Zeile normal zeichnen
            listViewToSelect.DrawItem += (s, ev) => ev.DrawDefault = true;
            // Rows and cells use default drawing, so only the header is custom painted.
            listViewToSelect.DrawSubItem += (s, ev) => ev.DrawDefault = true;

            // The list stays hidden until FillResults adds the first result.
            listViewToSelect.Visible = false;

            // Controls start enabled, and UpdateView colours the baud buttons from the freshly
            // filled table.
            EanbleControls(true);
            UpdateView();
        }

        /// <summary>
        /// Function to scan for avaiable com ports
        /// </summary>
        private void FillComboboxItems()
        {
            // Takes a snapshot of the ports present at load time; the combo is filled only here,
            // so ports that appear later are not listed.
            String[] avaiblePorts = System.IO.Ports.SerialPort.GetPortNames().ToArray();

            //------------------------------------------------------------------------------
            #region Fill Combobox with COM-Ports

            cmbComPort.Items.Clear();

            if (avaiblePorts.Count() > 0)
            {
                // add items
                foreach (String p in avaiblePorts)
                {
                    cmbComPort.Items.Add(p);
                }
            }
            // Clears any selection before the saved port is looked up, so nothing stays selected
            // if that port is gone.
            cmbComPort.SelectedIndex = -1;

            // The literal "undefinded" marks that no port has been saved; a saved port is selected
            // only if it is still among the listed names.
            if (ProgrammSettingsUtil.ProgSettings.modbus_com_port != "undefinded")
            {
                int selectedIndex = cmbComPort.Items.IndexOf(ProgrammSettingsUtil.ProgSettings.modbus_com_port);
                if (selectedIndex > -1)
                    cmbComPort.SelectedIndex = selectedIndex;
            }
            #endregion
        }

        /// <summary>
        /// Casting to byte is safe because the slider is limited to 1 to 247.
        /// </summary>
        private void callbackSlaveIDHighFunktion(Int64 value, int param2)
        {
            iSlaveIdTo = (byte)value;
        }
        private void callbackSlaveIDLowFunktion(Int64 value, int param2)
        {
            iSlaveIdFrom = (byte)value;
        }

        /// <summary>
        /// Lays out every child as a fraction of ClientSize. At a width of 928, BTN_WIDTH is 74 and
        /// OFFSET_LEFT_COMBO is 18, so btn1200 sits at x 92, btn2400 at x 184, and each next baud
        /// button is 92 pixels further right.
        /// </summary>
        private void ModBus_Search_Resize(object sender, EventArgs e)
        {
            // A zero client area, for example while minimised, would shrink every control to
            // nothing, so layout is skipped.
            if (ClientSize == new Size(0, 0)) return;

            int OFFSET_LEFT = (int)(0.007 * ClientSize.Height); ;
            int BTN_WIDTH = (int)(ClientSize.Width * 0.08);
            int BTN_REVERSE_WIDTH = (int)(ClientSize.Width * 0.1);
            int BTN_SEARCH_WIDTH = (int)(ClientSize.Width * 0.15);
            int captionWidth = (int)(ClientSize.Width * 0.25);
            int OFFSET_CENTER = (int)(ClientSize.Width * 0.40);
            int listviewWidth = (int)(ClientSize.Width * 0.5);
            int PROGRESS_HEIGHT = (int)(ClientSize.Height * 0.05);
            int BTN_SEARCH_HEIGHT = (int)(ClientSize.Height * 0.08);
            int BTN_HEIGHT = (int)(ClientSize.Height * 0.1);
            int OFFSET_HEIGT_COMBOBOX = (int)(ClientSize.Height * 0.16);
            int OFFSET_BAUDRATE_TITLIE = (int)(ClientSize.Height * 0.2);
            int OFFSET_BAUDRATE_BUTTON = (int)(ClientSize.Height * 0.25);
            int OFFSET_SEARCH_BUTTON = (int)(ClientSize.Height * 0.3);
            int OFFSET_SLAVEIDRANGE_BUTTON = (int)(ClientSize.Height * 0.4);
            int OFFSET_SEARCH_START_BUTTON = (int)(ClientSize.Height * 0.43);
            int OFFSET_BUTTON_COUNT = (int)(ClientSize.Height * 0.52);
            int OFFSET_LISTVIEW = (int)(ClientSize.Height * 0.62);
            // Baud buttons share one size whose height is the progress height, 5 % of the client
            // height.
            Size BtnSize = new Size(BTN_WIDTH, PROGRESS_HEIGHT);
            int OFFSET_LEFT_COMBO = (int)(ClientSize.Width * 0.02);

            // button caption
            lblCaption.Location = new System.Drawing.Point(2 * OFFSET_LEFT, 2 * OFFSET_LEFT);
            lblCaption.Size = new System.Drawing.Size(captionWidth, BTN_HEIGHT);

            /// combobox to select com port.
            lblComPort.Location = new Point(OFFSET_LEFT_COMBO, OFFSET_HEIGT_COMBOBOX); // label indicates the port
            lblComPort.Size = new System.Drawing.Size(captionWidth, BTN_HEIGHT);
            // The combo lines up with the x position of btn2400 and is one button width plus one
            // offset wider than three buttons.
            cmbComPort.Location = new Point(OFFSET_LEFT_COMBO * 2 + BTN_WIDTH * 2, OFFSET_HEIGT_COMBOBOX);
            cmbComPort.Size = new Size(OFFSET_LEFT_COMBO * 2 + BTN_WIDTH * 3, PROGRESS_HEIGHT);

            // button baudrate title
            lblBaudrate.Location = new System.Drawing.Point(OFFSET_LEFT_COMBO, OFFSET_BAUDRATE_BUTTON);
            lblBaudrate.Size = new System.Drawing.Size(captionWidth, BTN_HEIGHT);

            // BAUDRATE
            btn1200.Location = new System.Drawing.Point(OFFSET_LEFT_COMBO + BTN_WIDTH, OFFSET_SEARCH_BUTTON);
            btn1200.Size = BtnSize;
            btn2400.Location = new System.Drawing.Point(OFFSET_LEFT_COMBO * 2 + BTN_WIDTH * 2, OFFSET_SEARCH_BUTTON);
            btn2400.Size = BtnSize;
            btn4800.Location = new System.Drawing.Point(OFFSET_LEFT_COMBO * 3 + BTN_WIDTH * 3, OFFSET_SEARCH_BUTTON);
            btn4800.Size = BtnSize;
            btn9600.Location = new System.Drawing.Point(OFFSET_LEFT_COMBO * 4 + BTN_WIDTH * 4, OFFSET_SEARCH_BUTTON);
            btn9600.Size = BtnSize;
            btn19200.Location = new System.Drawing.Point(OFFSET_LEFT_COMBO * 5 + BTN_WIDTH * 5, OFFSET_SEARCH_BUTTON);
            btn19200.Size = BtnSize;
            btn38400.Location = new System.Drawing.Point(OFFSET_LEFT_COMBO * 6 + BTN_WIDTH * 6, OFFSET_SEARCH_BUTTON);
            btn38400.Size = BtnSize;
            btn57600.Location = new System.Drawing.Point(OFFSET_LEFT_COMBO * 7 + BTN_WIDTH * 7, OFFSET_SEARCH_BUTTON);
            btn57600.Size = BtnSize;
            btn115200.Location = new System.Drawing.Point(OFFSET_LEFT_COMBO * 8 + BTN_WIDTH * 8, OFFSET_SEARCH_BUTTON);
            btn115200.Size = BtnSize;

            // button SlaveID Slider - Range
            tbSlaveID.Location = new System.Drawing.Point(OFFSET_LEFT_COMBO, OFFSET_SLAVEIDRANGE_BUTTON);
            // The slider spans from the left margin to roughly the right edge of the last baud
            // button.
            tbSlaveID.Size = new System.Drawing.Size(OFFSET_LEFT_COMBO * 7 + BTN_WIDTH * 9, BTN_HEIGHT);

            // start search button
            btnSearch.Location = new System.Drawing.Point(OFFSET_CENTER, OFFSET_BUTTON_COUNT);
            btnSearch.Size = new System.Drawing.Size(BTN_SEARCH_WIDTH, BTN_SEARCH_HEIGHT);

            // button listview
            listViewToSelect.Location = new System.Drawing.Point(captionWidth, OFFSET_LISTVIEW);
            // The list height reuses the 30 % offset, so the list fills the area below y at 62 %
            // of the height.
            listViewToSelect.Size = new System.Drawing.Size(listviewWidth, OFFSET_SEARCH_BUTTON);

            // Progress
            RecalcFontSizes();

            // Columns exist only after FillResults has created them, so widths are applied only
            // when at least three columns are present; the fractions match the widths FillResults
            // uses.
            listViewToSelect.BeginUpdate();
            if (listViewToSelect.Columns.Count >= 3)
            {
                listViewToSelect.Columns[0].Width = captionWidth;
                listViewToSelect.Columns[1].Width = BTN_SEARCH_WIDTH;
                listViewToSelect.Columns[2].Width = BTN_REVERSE_WIDTH;
            }
            listViewToSelect.EndUpdate();

            // The progress box sits at the top centre, about 17 % wide and 13 % high.
            pbProgress.Location = new Point(OFFSET_CENTER, OFFSET_LEFT);
            pbProgress.Size = new Size((int)(this.ClientSize.Width * 2 * 0.085), (int)(this.ClientSize.Height * 0.13));
        }
        /// <summary>
        /// Scales fonts by the ratio of the current height to a 773 pixel reference height. At a
        /// height of 648 the factor is about 0.838, so the 20-point fonts become about 16.8.
        /// </summary>
        private void RecalcFontSizes()
        {
            if (ClientSize == new Size(0, 0)) return;

            float SizeFaktor = this.ClientSize.Height / (float)773; // userControll dev start height => 773;

            float fontSize = 20 * SizeFaktor; // FIRST_COLUMN_WIDTH_BUTTON_PROCENT
            Font FONT1 = ControlsUtilityFunktions.CreateNewFont(fontSize, 1, FontStyle.Regular);

            float boldFontSize = 20 * SizeFaktor; // BAUDRATE_SELECT_WIDTH_BUTTON_PROCENT
            Font FONTB = ControlsUtilityFunktions.CreateNewFont(boldFontSize, 1, FontStyle.Bold);

            Font FONTSystem = new Font("Microsoft Sans Serif", 10, FontStyle.Regular, GraphicsUnit.Pixel);

            float slaveIdFontSize = 20 * SizeFaktor; // FIRST_COLUMN_WIDTH_BUTTON_PROCENT
            Font FONTSLAVEID = ControlsUtilityFunktions.CreateNewFont(slaveIdFontSize, 1, FontStyle.Regular);

            float labelFontSize = 14 * SizeFaktor; // FIRST_COLUMN_WIDTH_BUTTON_PROCENT
            Font FONTLABEL = ControlsUtilityFunktions.CreateNewFont(labelFontSize, 1, FontStyle.Regular);

            // The search button, list, port label, baud label and slider caption share the regular
            // scaled font, while the caption label uses the bold one.
            btnSearch.Font = FONT1;
            lblCaption.Font = FONTB;

            lblBaudrate.Font = FONT1;
            listViewToSelect.Font = FONT1;
            lblComPort.Font = FONT1;
            tbSlaveID.CaptionFont = FONT1;

            cmbComPort.Font = FONTSLAVEID;
            listViewToSelect.Font = FONT1;
        }
        /// <summary>
        /// Marks every baud button whose rate is enabled with the "on" colour and the rest with the
        /// standard colour, and highlights the search button while a search thread exists. Indexing
        /// throws if a rate is missing, so the eight keys must already be in scanBaudRates.
        /// </summary>
        private void UpdateView()
        {
            Color clrBorderChecked = Color.Gold;
            Color clrBorderUnChecked = Color.FromArgb(0, 134, 205);
            btn1200.BorderColor = (scanBaudRates[1200] == 1) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btn2400.BorderColor = (scanBaudRates[2400] == 1) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btn4800.BorderColor = (scanBaudRates[4800] == 1) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btn9600.BorderColor = (scanBaudRates[9600] == 1) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btn19200.BorderColor = (scanBaudRates[19200] == 1) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btn38400.BorderColor = (scanBaudRates[38400] == 1) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btn57600.BorderColor = (scanBaudRates[57600] == 1) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;
            btn115200.BorderColor = (scanBaudRates[115200] == 1) ? LayoutConstants.clrOn : LayoutConstants.clrStandart;

            // Uses threadHeader as the "search running" flag, so this colour follows the start and
            // end of the worker thread.
            btnSearch.BorderColor = (threadHeader != null)? LayoutConstants.clrOn : LayoutConstants.clrStandart;
        }
        /// <summary>
        /// Takes the rate from the clicked button's text, so "9600" selects key 9600, and flips its
        /// entry between 1 and 0. Text that is not one of the keys is ignored by TryGetValue, while
        /// non-numeric text would make Convert throw.
        /// </summary>
        private void BaudRateBtnClick(Object sender)
        {
            String txt = (sender as ButtonWithLable).Text;
            UInt32 baudrate = Convert.ToUInt32(txt);

            int param = 0;
            if (scanBaudRates.TryGetValue(baudrate, out param) == true)
            {
                scanBaudRates[baudrate] = (param == 0) ? 1 : 0;
            }
            UpdateView();
        }

        /// <summary>
        /// All eight baud handlers delegate to BaudRateBtnClick, and the sender identifies the
        /// rate.
        /// </summary>
        private void btn1200_Click(object sender, EventArgs e)
        {
            BaudRateBtnClick(sender);
        }

        private void btn2400_Click(object sender, EventArgs e)
        {
            BaudRateBtnClick(sender);
        }

        private void btn4800_Click(object sender, EventArgs e)
        {
            BaudRateBtnClick(sender);
        }

        private void btn9600_Click(object sender, EventArgs e)
        {
            BaudRateBtnClick(sender);
        }

        private void btn19200_Click(object sender, EventArgs e)
        {
            BaudRateBtnClick(sender);
        }
        private void btn38400_Click(object sender, EventArgs e)
        {
            BaudRateBtnClick(sender);
        }

        private void btn57600_Click(object sender, EventArgs e)
        {
            BaudRateBtnClick(sender);
        }

        private void btn115200_Click(object sender, EventArgs e)
        {
            BaudRateBtnClick(sender);
        }
        /// <summary>
        /// Public stop request: sets the flag and re-enables the inputs at once. threadHeader is
        /// left for the worker to clear when it next checks the flag.
        /// </summary>
        public void AbortSearching()
        {
            this.threadCancelationToken = true;
            this.EanbleControls(true);

            Console.WriteLine("ModBus SearchFunktion abort");

            UpdateView();
        }


        /// <summary>
        /// Locks only the baud buttons and the slider during a search; the search button stays
        /// usable so it can stop the run.
        /// </summary>
        private void EanbleControls(bool enable)
        {
             btn1200.Enabled = enable;
             btn2400.Enabled = enable;
             btn4800.Enabled = enable;
             btn9600.Enabled = enable;
             btn19200.Enabled = enable;
             btn38400.Enabled = enable;
             btn57600.Enabled = enable;
             btn115200.Enabled = enable;
             tbSlaveID.Enabled = enable;
        }

        /// <summary>
        /// Hides and stops the progress display, unlocks the inputs and raises the cancel flag; the
        /// worker notices the flag between slave IDs or baud rates.
        /// </summary>
        private void StopSearch()
        {
            this.SetInProgress(false);
            this.EanbleControls(true);
            this.threadCancelationToken = true;

            Console.WriteLine("ModBus SearchFunktion stop");
        }

        /// <summary>
        /// Toggles the search: with no worker thread it starts one, otherwise it stops the running
        /// one.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (this.threadHeader == null)
            {
                // Results and counters are reset before a new run so the progress and the list
                // start from zero.
                foundedDevices.Clear();
                this.SetInProgress(true);
                // The denominator must be set before the progress timer, enabled just above, first
                // ticks.
                CalcCombinationCount();
                // create searching thread
                var selectedPort = cmbComPort.SelectedItem?.ToString();
                if (!string.IsNullOrEmpty(selectedPort))
                {
                    this.threadHeader = new Thread(() => this.SearchFunktion(selectedPort));
                    this.listViewToSelect.Items.Clear();
                    this.listViewToSelect.Visible = false;
                    this.threadHeader.Start();
                    // Clears the cancel flag left set by an earlier stop.
                    this.threadCancelationToken = false;
                    this.EanbleControls(false);
                }
                else
                {
                    // Without a selected port the progress display is undone and no thread is
                    // created.
                    this.SetInProgress(false);
                    Console.WriteLine("Port for searching not selected!");
                }
            }
            else
            {
                this.StopSearch();
            }
            // Recolours the search button to match whether a thread now exists.
            UpdateView();
        }
        /// <summary>
        /// Counts the probes the next run will make: enabled rates times (to − from + 1). For
        /// example, 3 enabled rates and IDs 1 to 10 give 30; if from is greater than to, the count
        /// is 0.
        /// </summary>
        private void CalcCombinationCount()
        {
            iMaxCombinationCount = 0;
            iScanedCombinationCounter = 0;
            foreach (KeyValuePair<UInt32, int> baud in this.scanBaudRates)
            {
                if (baud.Value == 1)
                {
                    for (byte i = iSlaveIdFrom; i <= iSlaveIdTo; i++)
                    {
                        iMaxCombinationCount++;
                    }
                }
            }
        }
        /// <summary>
        /// Runs on the worker thread. Each enabled rate is tried against every slave ID: connect,
        /// check for cancel, record a device with a known profile, count the probe, then
        /// disconnect.
        /// </summary>
        private void SearchFunktion(string port)
        {
            // parse all rates:
            Console.WriteLine("ModBus SearchFunktion start");

            // Cancel is also checked between rates; breaking here still runs the normal
            // end-of-search path below.
            foreach (KeyValuePair<UInt32, int> baud in this.scanBaudRates)
            {
                // cancelation flag is true ?
                if (this.threadCancelationToken)
                {
                    // abort
                    break;
                }

                if (baud.Value == 1)
                {
                    Console.WriteLine("Scan baudrate " + baud.Key);
                    // An exception outside the inner try abandons the remaining IDs of this rate
                    // only; the next enabled rate is still scanned, and the skipped IDs are never
                    // counted.
                    try
                    {
                        // go trough all slaveIDs
                        for (byte i = iSlaveIdFrom; i <= iSlaveIdTo; i++)
                        {
                            try
                            {
                                // Connect failures are swallowed, and whether a slave answered is
                                // judged afterwards from SlaveAvaible.
                                modbusMasterClass.Connect(port, (int)baud.Key, i);
                            }
                            catch
                            {
                            };

                            // On cancel the worker disconnects and clears its own state; the UI
                            // side was already reset by StopSearch or AbortSearching.
                            if (this.threadCancelationToken)
                            {
                                modbusMasterClass.Disconnect();
                                this.threadHeader = null;
                                this.threadCancelationToken = false;
                                return;
                            }

                            if (modbusMasterClass.SlaveAvaible)
                            {
                                var deviceProfile = modbusMasterClass.GetDEVICE_PROFILES();
                                // Slaves that answer but report an UNDEFINDED profile are not
                                // listed.
                                if (deviceProfile != CALDEREN.Enums.E_DEVICE_PROFILES.UNDEFINDED)
                                {
                                    FoundedDevice dev = new FoundedDevice();
                                    dev.slaveId = i;
                                    dev.portBaudrate = baud.Key;
                                    // The device name comes from holding registers starting at
                                    // address 256, read with the "str64" format tag.
                                    dev.deviceName = modbusMasterClass.ReadHoldingRegistersAsString(256, "str64");
                                    // The list is filled by a blocking Invoke on the UI thread, so
                                    // the row appears before this worker probes the next ID.
                                    this.foundedDevices.Add(dev);

                                    // fill the results to the listbox
                                    this.Invoke(new Action(() => FillResults(dev)));

                                    Console.WriteLine(String.Format("found the devices: {0} with baudrate {1} and SlaveID {2}", dev.deviceName, dev.portBaudrate, dev.slaveId));
                                }
                            }
                            else
                            {
                                Console.WriteLine(String.Format("Slave with baudrate {0} and SlaveID {1} is not avaible.", baud.Key, i));
                            }

                            // Counted whether or not a slave answered, so the timer's percentage
                            // advances once per probe.
                            iScanedCombinationCounter++;

                            // disconnect
                            modbusMasterClass.Disconnect();
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Error of Connections: " + ex.Message);
                    }
                }
            }
            UpdateView();

            // From the worker thread InvokeRequired is true and both steps are marshalled; the
            // else branch covers a call made directly on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => this.EanbleControls(true)));
                this.Invoke(new Action(() => this.SetInProgress(false)));
            }
            else
            {
                this.EanbleControls(true);
                this.SetInProgress(false);
            }
            // set threadHeader to null to indicate that there is no more searching.
            this.threadHeader = null;
            // Both fields are reset only after the end-of-search UI work, so a new search can
            // start cleanly.
            this.threadCancelationToken = false;
        }

        /// <summary>
        /// Stops any running search and waits 500 ms on the UI thread so the worker can reach its
        /// cancel check before the bus is disconnected. The device is then found by comparing all
        /// three row texts, name, baud rate and slave ID, with the stored entries.
        /// </summary>
        private void SelectItem()
        {
            this.StopSearch();
            Thread.Sleep(500);

            modbusMasterClass.Disconnect();

            if (this.listViewToSelect.SelectedItems.Count == 0)
                return;

            // get the last parameters
            FoundedDevice selected = this.foundedDevices.Find(x => x.deviceName == this.listViewToSelect.SelectedItems[0].Text
                && x.portBaudrate.ToString() == this.listViewToSelect.SelectedItems[0].SubItems[1].Text
                && x.slaveId.ToString() == this.listViewToSelect.SelectedItems[0].SubItems[2].Text);

            // Set the selected COM port
            if (cmbComPort.SelectedIndex > -1)
                 selected.comPort = cmbComPort.Items[cmbComPort.SelectedIndex].ToString(); 
            // EvantBinding an main
            if (this.onEndOfSelection != null)
            {
                // Raised only when a handler is attached.
                this.onEndOfSelection(selected);
            
            }
        }

        /// <summary>
        /// A double click and any key press on the list both confirm the current selection.
        /// </summary>
        private void listViewToSelect_DoubleClick(object sender, EventArgs e)
        {
            SelectItem();
        }

        private void listViewToSelect_KeyPress(object sender, KeyPressEventArgs e)
        {
            SelectItem();
        }
        #region Adding Funktions


        /// <summary>
        /// Runs on the UI thread through Invoke. The first result of a run rebuilds the three
        /// columns and shows the list, then each call appends one row whose texts SelectItem later
        /// compares back.
        /// </summary>
        public void FillResults(FoundedDevice dev)
        {
            // Wenn noch keine Items vorhanden → Spalten initialisieren
            if (this.listViewToSelect.Items.Count == 0)
            {
                this.listViewToSelect.BeginUpdate();
                // Clear removes columns as well as items, so this branch rebuilds them each run
                // after btnSearch has emptied Items, and columns never pile up.
                listViewToSelect.Clear();

                this.listViewToSelect.Columns.Add("ProductID");
                this.listViewToSelect.Columns.Add("Baudrate");
                this.listViewToSelect.Columns.Add("SlaveId");

                // Zentrieren & feste Breite
                this.listViewToSelect.Columns[0].TextAlign = HorizontalAlignment.Left;

                this.listViewToSelect.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.None);
                this.listViewToSelect.Columns[1].AutoResize(ColumnHeaderAutoResizeStyle.None);
                this.listViewToSelect.Columns[2].AutoResize(ColumnHeaderAutoResizeStyle.None);
                // The width fractions 25 %, 15 % and 10 % are the same ones Resize applies later.
                this.listViewToSelect.Columns[0].Width = (int)(this.ClientSize.Width * 0.25);
                this.listViewToSelect.Columns[1].Width = (int)(this.ClientSize.Width * 0.15);
                this.listViewToSelect.Columns[2].Width = (int)(this.ClientSize.Width * 0.1);
                this.listViewToSelect.Columns[1].TextAlign = HorizontalAlignment.Center;
                this.listViewToSelect.Columns[2].TextAlign = HorizontalAlignment.Center;
                this.listViewToSelect.EndUpdate();

                this.listViewToSelect.Visible = true;
            }

            // Neues Item erstellen (genau eine Zeile)
            ListViewItem item = new ListViewItem(dev.deviceName);
            // Baud rate and slave ID are stored as plain decimal text, the form SelectItem
            // compares against.
            item.SubItems.Add(dev.portBaudrate.ToString());
            item.SubItems.Add(dev.slaveId.ToString());

            this.listViewToSelect.Items.Add(item);
        }

        #endregion

        #region Progress

        /// <summary>
        /// Only values from 0 to 100 are drawn; the -1 from InitProgress is ignored and the box is
        /// simply hidden.
        /// </summary>
        public void SetProgressValue(int value)
        {
            if (value >= 0 && value < 101)
            {
                DrawProgress(value);
            }
        }
             
        /// <summary>
        /// Renders a new bitmap with a thin bar along the bottom, 7 % of the box height. The bar
        /// width is value percent of the box width, so 50 on a 158-pixel box gives 79.
        /// </summary>
        private void DrawProgress(int value)
        {
            int DRAW_FIELD_HEIGT_PROCENT = 7;
            Bitmap rendering_image = new Bitmap(this.pbProgress.Width, this.pbProgress.Height);
            using (Graphics g = Graphics.FromImage(rendering_image))
            {
                SolidBrush b = new SolidBrush(Themes.Theme.progressbar);
                int barWith = value * this.pbProgress.Width / 100;

                int BAN_BORDER_HEIGHT = (int)(this.pbProgress.Height * DRAW_FIELD_HEIGT_PROCENT / (float)100);
                int barY = this.pbProgress.Location.Y + this.pbProgress.Height - BAN_BORDER_HEIGHT - 1;
                using (b) g.FillRectangle(b, 0, barY, barWith, BAN_BORDER_HEIGHT);
            }
            // The bar goes into the background image, so the zoomed logo set as Image draws on top
            // of it.
            this.pbProgress.BackgroundImage = rendering_image;
            this.pbProgress.Invalidate();
        }
        /// <summary>
        /// Acts only when the state changes. True shows the box at 0 % and starts the 250 ms
        /// progress timer; false hands off to InitProgress.
        /// </summary>
        private void SetInProgress(bool value)
        {
            if (value != this._bInProgress)
            {
                // Change only if value is not identical to the previous value
                if (value == true)
                {
                    // Starting a long-running operation

                    // Show the progress bar 
                    this.pbProgress.Visible = true;
                    this.SetProgressValue(0);

                    // Make this as on operation.
                    this.pbProgress.Invalidate();
                    this.progressTimer.Enabled = true;
                }
                else
                {
                    this.InitProgress();
                }
            }

            // Remember the current value
            this._bInProgress = value;
        }

        /// <summary>
        /// Hides the box, stops the timer and clears the in-progress flag; it is also used from
        /// Load as the starting state.
        /// </summary>
        private void InitProgress()
        {
            // Hide the progress bar
            this.pbProgress.Visible = false;
            this.SetProgressValue(-1);
            this._bInProgress = false;
            this.progressTimer.Enabled = false;
        }

        /// <summary>
        /// Integer percentage of probes done, for example 45 of 90 gives 50. It runs on the UI
        /// thread and reads counters the worker writes.
        /// </summary>
        private void progressTimer_Tick(object sender, EventArgs e)
        {
            int progressValue = 100 * iScanedCombinationCounter / iMaxCombinationCount;
            this.SetProgressValue(progressValue);

        }


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Owns the timers created in InitializeComponent and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and styling; Resize later overrides positions and sizes, and Load
        /// overrides the slider range values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblBaudrate = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.listViewToSelect = new System.Windows.Forms.ListView();
            this.pbProgress = new System.Windows.Forms.PictureBox();
            this.progressTimer = new System.Windows.Forms.Timer(this.components);
            this.btn38400 = new CALDEREN.Layouts.ButtonWithLable();
            this.btn19200 = new CALDEREN.Layouts.ButtonWithLable();
            this.btn9600 = new CALDEREN.Layouts.ButtonWithLable();
            this.btn4800 = new CALDEREN.Layouts.ButtonWithLable();
            this.btn2400 = new CALDEREN.Layouts.ButtonWithLable();
            this.btn1200 = new CALDEREN.Layouts.ButtonWithLable();
            this.btn115200 = new CALDEREN.Layouts.ButtonWithLable();
            this.btn57600 = new CALDEREN.Layouts.ButtonWithLable();
            this.tbSlaveID = new CALDEREN.Layouts.TrackBarTwoTrackerWithHeaderAndDisplay();
            this.btnSearch = new CALDEREN.Layouts.ButtonWithLable();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmbComPort = new CALDEREN.Layouts.ComboBoxStyled();
            this.lblComPort = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBaudrate
            // 
            this.lblBaudrate.AutoSize = true;
            this.lblBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBaudrate.ForeColor = System.Drawing.Color.White;
            this.lblBaudrate.Location = new System.Drawing.Point(97, 167);
            this.lblBaudrate.Margin = new System.Windows.Forms.Padding(3);
            this.lblBaudrate.Name = "lblBaudrate";
            this.lblBaudrate.Size = new System.Drawing.Size(116, 20);
            this.lblBaudrate.TabIndex = 350;
            this.lblBaudrate.Text = "Baudrate [bit/s]";
            this.lblBaudrate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(36, 25);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(218, 20);
            this.lblCaption.TabIndex = 349;
            this.lblCaption.Text = "Search Modbus RTU Devices";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewToSelect
            // 
            this.listViewToSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.listViewToSelect.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewToSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewToSelect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.listViewToSelect.FullRowSelect = true;
            this.listViewToSelect.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewToSelect.HideSelection = false;
            this.listViewToSelect.Location = new System.Drawing.Point(101, 382);
            this.listViewToSelect.MultiSelect = false;
            this.listViewToSelect.Name = "listViewToSelect";
            this.listViewToSelect.Size = new System.Drawing.Size(694, 251);
            this.listViewToSelect.TabIndex = 362;
            this.listViewToSelect.UseCompatibleStateImageBehavior = false;
            this.listViewToSelect.View = System.Windows.Forms.View.Details;
            this.listViewToSelect.DoubleClick += new System.EventHandler(this.listViewToSelect_DoubleClick);
            this.listViewToSelect.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listViewToSelect_KeyPress);
            // 
            // pbProgress
            // 
            this.pbProgress.Image = global::CALDEREN.Properties.Resources.Z_Logo_Progress;
            this.pbProgress.Location = new System.Drawing.Point(363, 4);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(158, 96);
            this.pbProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbProgress.TabIndex = 363;
            this.pbProgress.TabStop = false;
            // 
            // progressTimer
            // 
            this.progressTimer.Interval = 250;
            this.progressTimer.Tick += new System.EventHandler(this.progressTimer_Tick);
            // 
            // btn38400
            // 
            this.btn38400.AnimationCurtainEnabled = false;
            this.btn38400.AnimationRippleEnabled = true;
            this.btn38400.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btn38400.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btn38400.BorderWidth = 3;
            this.btn38400.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn38400.ForeColor = System.Drawing.Color.White;
            this.btn38400.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btn38400.Location = new System.Drawing.Point(541, 202);
            this.btn38400.Name = "btn38400";
            this.btn38400.Size = new System.Drawing.Size(80, 30);
            this.btn38400.TabIndex = 361;
            this.btn38400.Text = "38400";
            this.btn38400.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btn38400.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btn38400.UseVisualStyleBackColor = false;
            this.btn38400.Click += new System.EventHandler(this.btn38400_Click);
            // 
            // btn19200
            // 
            this.btn19200.AnimationCurtainEnabled = false;
            this.btn19200.AnimationRippleEnabled = true;
            this.btn19200.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btn19200.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btn19200.BorderWidth = 3;
            this.btn19200.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn19200.ForeColor = System.Drawing.Color.White;
            this.btn19200.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btn19200.Location = new System.Drawing.Point(451, 202);
            this.btn19200.Name = "btn19200";
            this.btn19200.Size = new System.Drawing.Size(80, 30);
            this.btn19200.TabIndex = 360;
            this.btn19200.Text = "19200";
            this.btn19200.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btn19200.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btn19200.UseVisualStyleBackColor = false;
            this.btn19200.Click += new System.EventHandler(this.btn19200_Click);
            // 
            // btn9600
            // 
            this.btn9600.AnimationCurtainEnabled = false;
            this.btn9600.AnimationRippleEnabled = true;
            this.btn9600.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btn9600.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btn9600.BorderWidth = 3;
            this.btn9600.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn9600.ForeColor = System.Drawing.Color.White;
            this.btn9600.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btn9600.Location = new System.Drawing.Point(363, 202);
            this.btn9600.Name = "btn9600";
            this.btn9600.Size = new System.Drawing.Size(80, 30);
            this.btn9600.TabIndex = 359;
            this.btn9600.Text = "9600";
            this.btn9600.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btn9600.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btn9600.UseVisualStyleBackColor = false;
            this.btn9600.Click += new System.EventHandler(this.btn9600_Click);
            // 
            // btn4800
            // 
            this.btn4800.AnimationCurtainEnabled = false;
            this.btn4800.AnimationRippleEnabled = true;
            this.btn4800.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btn4800.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btn4800.BorderWidth = 3;
            this.btn4800.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn4800.ForeColor = System.Drawing.Color.White;
            this.btn4800.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btn4800.Location = new System.Drawing.Point(275, 202);
            this.btn4800.Name = "btn4800";
            this.btn4800.Size = new System.Drawing.Size(80, 30);
            this.btn4800.TabIndex = 358;
            this.btn4800.Text = "4800";
            this.btn4800.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btn4800.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btn4800.UseVisualStyleBackColor = false;
            this.btn4800.Click += new System.EventHandler(this.btn4800_Click);
            // 
            // btn2400
            // 
            this.btn2400.AnimationCurtainEnabled = false;
            this.btn2400.AnimationRippleEnabled = true;
            this.btn2400.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btn2400.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btn2400.BorderWidth = 3;
            this.btn2400.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn2400.ForeColor = System.Drawing.Color.White;
            this.btn2400.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btn2400.Location = new System.Drawing.Point(187, 202);
            this.btn2400.Name = "btn2400";
            this.btn2400.Size = new System.Drawing.Size(80, 30);
            this.btn2400.TabIndex = 357;
            this.btn2400.Text = "2400";
            this.btn2400.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btn2400.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btn2400.UseVisualStyleBackColor = false;
            this.btn2400.Click += new System.EventHandler(this.btn2400_Click);
            // 
            // btn1200
            // 
            this.btn1200.AnimationCurtainEnabled = false;
            this.btn1200.AnimationRippleEnabled = true;
            this.btn1200.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btn1200.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btn1200.BorderWidth = 3;
            this.btn1200.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn1200.ForeColor = System.Drawing.Color.White;
            this.btn1200.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btn1200.Location = new System.Drawing.Point(101, 202);
            this.btn1200.Name = "btn1200";
            this.btn1200.Size = new System.Drawing.Size(80, 30);
            this.btn1200.TabIndex = 356;
            this.btn1200.Text = "1200";
            this.btn1200.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btn1200.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btn1200.UseVisualStyleBackColor = false;
            this.btn1200.Click += new System.EventHandler(this.btn1200_Click);
            // 
            // btn115200
            // 
            this.btn115200.AnimationCurtainEnabled = false;
            this.btn115200.AnimationRippleEnabled = true;
            this.btn115200.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btn115200.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btn115200.BorderWidth = 3;
            this.btn115200.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn115200.ForeColor = System.Drawing.Color.White;
            this.btn115200.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btn115200.Location = new System.Drawing.Point(715, 202);
            this.btn115200.Name = "btn115200";
            this.btn115200.Size = new System.Drawing.Size(80, 30);
            this.btn115200.TabIndex = 354;
            this.btn115200.Text = "115200";
            this.btn115200.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btn115200.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btn115200.UseVisualStyleBackColor = false;
            this.btn115200.Click += new System.EventHandler(this.btn115200_Click);
            // 
            // btn57600
            // 
            this.btn57600.AnimationCurtainEnabled = false;
            this.btn57600.AnimationRippleEnabled = true;
            this.btn57600.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btn57600.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btn57600.BorderWidth = 3;
            this.btn57600.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn57600.ForeColor = System.Drawing.Color.White;
            this.btn57600.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btn57600.Location = new System.Drawing.Point(628, 202);
            this.btn57600.Name = "btn57600";
            this.btn57600.Size = new System.Drawing.Size(80, 30);
            this.btn57600.TabIndex = 353;
            this.btn57600.Text = "57600";
            this.btn57600.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btn57600.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btn57600.UseVisualStyleBackColor = false;
            this.btn57600.Click += new System.EventHandler(this.btn57600_Click);
            // 
            // tbSlaveID
            // 
            this.tbSlaveID._valFaktor = 1F;
            this.tbSlaveID.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbSlaveID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tbSlaveID.Caption = "SlaveID";
            this.tbSlaveID.CaptionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tbSlaveID.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSlaveID.CaptionForeColor = System.Drawing.Color.White;
            this.tbSlaveID.FontSizeRecalc = true;
            this.tbSlaveID.HighTrackerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(240)))), ((int)(((byte)(140)))));
            this.tbSlaveID.HighTrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(200)))), ((int)(((byte)(102)))));
            this.tbSlaveID.Location = new System.Drawing.Point(101, 250);
            this.tbSlaveID.LowTrackerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(240)))));
            this.tbSlaveID.LowTrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(200)))));
            this.tbSlaveID.Name = "tbSlaveID";
            this.tbSlaveID.Size = new System.Drawing.Size(706, 70);
            this.tbSlaveID.Style = CALDEREN.Themes.Theme.E_Tacker_Style.e_square;
            this.tbSlaveID.TabIndex = 352;
            this.tbSlaveID.ToolTipHighText = "";
            this.tbSlaveID.ToolTipLowText = "";
            this.tbSlaveID.TrackbarBoarderWidth = 1;
            this.tbSlaveID.TrackBarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSlaveID.Unit = "";
            this.tbSlaveID.ValueBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.tbSlaveID.ValueBoarderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.tbSlaveID.ValueBoarderWidth = 1;
            this.tbSlaveID.ValueFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSlaveID.ValueForeColor = System.Drawing.Color.White;
            this.tbSlaveID.ValueFormat = "{0:0}";
            this.tbSlaveID.ValueHigh = 10D;
            this.tbSlaveID.ValueHighLimit = 247F;
            this.tbSlaveID.ValueLow = 1D;
            this.tbSlaveID.ValueLowLimit = 1F;
            this.tbSlaveID.ValueNotAcquiredBoarderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(147)))), ((int)(((byte)(49)))));
            this.tbSlaveID.ValueTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnSearch
            // 
            this.btnSearch.AnimationCurtainEnabled = false;
            this.btnSearch.AnimationRippleEnabled = true;
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSearch.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.btnSearch.BorderWidth = 3;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.ImagePadding = new System.Windows.Forms.Padding(5);
            this.btnSearch.Location = new System.Drawing.Point(339, 326);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(190, 50);
            this.btnSearch.TabIndex = 348;
            this.btnSearch.Text = "search";
            this.btnSearch.TextAligmentHorisontal = System.Drawing.StringAlignment.Center;
            this.btnSearch.TextAligmentVertical = System.Drawing.StringAlignment.Center;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cmbComPort
            // 
            this.cmbComPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.cmbComPort.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.cmbComPort.BorderSize = 1;
            this.cmbComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cmbComPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.cmbComPort.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.cmbComPort.ListBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.cmbComPort.ListTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.cmbComPort.Location = new System.Drawing.Point(240, 104);
            this.cmbComPort.MinimumSize = new System.Drawing.Size(200, 30);
            this.cmbComPort.Name = "cmbComPort";
            this.cmbComPort.Padding = new System.Windows.Forms.Padding(1);
            this.cmbComPort.Size = new System.Drawing.Size(200, 35);
            this.cmbComPort.TabIndex = 365;
            this.cmbComPort.Texts = "";
            // 
            // lblComPort
            // 
            this.lblComPort.AutoSize = true;
            this.lblComPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComPort.ForeColor = System.Drawing.Color.White;
            this.lblComPort.Location = new System.Drawing.Point(97, 104);
            this.lblComPort.Margin = new System.Windows.Forms.Padding(3);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(87, 20);
            this.lblComPort.TabIndex = 364;
            this.lblComPort.Text = "COM - Port";
            this.lblComPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ModBus_Search
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.cmbComPort);
            this.Controls.Add(this.lblComPort);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.listViewToSelect);
            this.Controls.Add(this.btn38400);
            this.Controls.Add(this.btn19200);
            this.Controls.Add(this.btn9600);
            this.Controls.Add(this.btn4800);
            this.Controls.Add(this.btn2400);
            this.Controls.Add(this.btn1200);
            this.Controls.Add(this.btn115200);
            this.Controls.Add(this.btn57600);
            this.Controls.Add(this.tbSlaveID);
            this.Controls.Add(this.lblBaudrate);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.btnSearch);
            this.Name = "ModBus_Search";
            this.Size = new System.Drawing.Size(928, 648);
            this.Load += new System.EventHandler(this.ModBus_Search_Load);
            this.Resize += new System.EventHandler(this.ModBus_Search_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBaudrate;
        private System.Windows.Forms.Label lblCaption;
        private CALDEREN.Layouts.ButtonWithLable btnSearch;
        private CALDEREN.Layouts.TrackBarTwoTrackerWithHeaderAndDisplay tbSlaveID;
        private CALDEREN.Layouts.ButtonWithLable btn57600;
        private CALDEREN.Layouts.ButtonWithLable btn115200;
        private CALDEREN.Layouts.ButtonWithLable btn4800;
        private CALDEREN.Layouts.ButtonWithLable btn2400;
        private CALDEREN.Layouts.ButtonWithLable btn1200;
        private CALDEREN.Layouts.ButtonWithLable btn38400;
        private CALDEREN.Layouts.ButtonWithLable btn19200;
        private CALDEREN.Layouts.ButtonWithLable btn9600;
        private System.Windows.Forms.ListView listViewToSelect;
        private System.Windows.Forms.PictureBox pbProgress;
        /// <summary>
        /// 250 ms interval set in InitializeComponent; enabled only between SetInProgress(true) and
        /// InitProgress.
        /// </summary>
        private System.Windows.Forms.Timer progressTimer;
        private System.Windows.Forms.Timer timer1;
        private CALDEREN.Layouts.ComboBoxStyled cmbComPort;
        private System.Windows.Forms.Label lblComPort;
    }
}

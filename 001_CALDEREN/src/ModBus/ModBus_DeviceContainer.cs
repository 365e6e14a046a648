/*
 * Hosts a Modbus device inside a user control. On construction it opens the Modbus RTU link with
 * the port, baud rate and slave id from the program settings. If the slave reports the decapper
 * profile, it builds a Device and hands it to the decapper interface singleton. LoadDynamicContent
 * adds the decapper expert view and starts a timer whose ticks poll process data through that
 * interface; a failed poll closes the link and raises onNoPdi_Disconnected. While loaded, PDUs
 * published by the gripper interface are written to the slave, and Disconnect tears down timer,
 * subscription, device and link on disposal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Languages;
using CALDEREN.Utility;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Description;


namespace CALDEREN.ModBus
{
    public class ModBus_DeviceContainer : UserControl, ILanguageChangable
    {
        public delegate void EventSomethigChanged();
        /// <summary>
        /// Raised after a failed poll has already disconnected, so handlers see the link closed.
        /// </summary>
        public event EventSomethigChanged onNoPdi_Disconnected;
        private System.Windows.Forms.Timer device_com_timer;
        private IContainer components = null;
        #region Singleton
        /// <summary>
        /// The instances in this region are shared process-wide; device and the metadata model
        /// belong to this control.
        /// </summary>
        languages _lang = languages.GetInstance();
        ProgrammSettingsUtility ProgrammSettingsUtil = ProgrammSettingsUtility.GetInstance();
        Decapper_Interface_Modbus _decaperInterface = Decapper_Interface_Modbus.GetInstance();
        Connection.ModbusMasterClass modbusMasterClass = Connection.ModbusMasterClass.GetInstance();
        /// <summary>
        /// Stays null unless the slave reported the decapper profile; LoadDynamicContent,
        /// IsMbDeviceConnected and Disconnect check it first.
        /// </summary>
        Device device = null;
        _MODBUS modBusMetaModel = null;
        #endregion
        /// <summary>
        /// RemoveView and AcqActiveControlPdu act only on views listed here.
        /// </summary>
        List<E_EXPERTVIEWS> ExpertActiveViewList = new List<E_EXPERTVIEWS>();

        public ModBus_DeviceContainer()
        {
            InitializeComponent();
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            // Mono raises no VisibleChanged while a control is disposed: the link closes with it.
            Disposed += (s, e) => Disconnect();
            // Connecting in the constructor means the link and device already exist when Load
            // runs.
            CreateDevConnection();
        }
        private void CreateDevConnection()
        {
            Connect(); // Verbindung zum Modbus-Gerät herstellen
            if (modbusMasterClass.Connected) // Überprüfen, ob die Verbindung erfolgreich hergestellt wurde
            {
                // A port that opened but has no answering slave returns with device still null.
                if (!modbusMasterClass.SlaveAvaible) return; // Überprüfen, ob der Modbus-Slave verfügbar ist

                E_DEVICE_PROFILES devProfile = modbusMasterClass.GetDEVICE_PROFILES();

                // Only DECAPPER creates a device; any other defined profile falls through the
                // switch and leaves device null.
                if (device == null && devProfile != E_DEVICE_PROFILES.UNDEFINDED) // Wenn noch kein Gerät erstellt wurde
                {
                    switch (devProfile)
                    {
                        case E_DEVICE_PROFILES.DECAPPER:
                            CreateDecaper(); // Mechanischer Dekappenzieher
                            break;
              
                    }
                }
            }
            else // Keine Verbindung zum Modbus-Gerät hergestellt
            {
                SetButtonVisible(false);
            }
        }
        public bool IsMbDeviceConnected()
        {
            // The profile is read again on every call, so a created device counts as connected
            // only while the slave still reports a defined profile.
            E_DEVICE_PROFILES devProfile = modbusMasterClass.GetDEVICE_PROFILES();
            if (device == null || devProfile == E_DEVICE_PROFILES.UNDEFINDED)
                return false;
            else
                return true;
        }
        private void CreateDecaper()
        {
            // Read Part Number »64 bytes und DeviceID
            string ProductID = modbusMasterClass.ReadHoldingRegistersAsString(0x0100, "str64");

            // Only the product id comes from the slave; the device id is a fixed constant.
            int DeviceID = 1234567;
            device = new Device(E_DEVICE_PROFILES.DECAPPER, 0)
            {
                DeviceType = E_DEVICE_TYPES.DECAPPER
            };
            device.info.gs_ProductID = ProductID;
            device.info.gi_DeviceID = DeviceID;
            // The interface is initialised after info is filled in, so it receives both ids.
            _decaperInterface.Inititialize(device);

        }
        
        public void ChangeFormLanguage()
        {
            // Only direct child controls are visited; each one that supports language switching is
            // updated and repainted.
            foreach (Control c in Controls)
            {
                if (c is ILanguageChangable)
                {
                    (c as ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }

        }

        private void ModBus_DeviceContainer_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            // The handler is removed again in Disconnect; removing a delegate that is not attached
            // does nothing.
            Gripper_Interface_Modbus.GetInstance().onPduToWriteEvent += OnPduToWrite;

            ModbusMetaFile metaFile = new ModbusMetaFile();
            modBusMetaModel = metaFile.ReadModbusDescriptionFromFile();

            // BeginInvoke queues the focus code, so it runs after the Load handler has returned.
            this.BeginInvoke(new Action(() =>
            {
                // Stelle sicher, dass das übergeordnete Formular den Fokus hat
                var parentForm = this.FindForm();
                parentForm?.Activate();

                // Fokus auf ein spezifisches Steuerelement im UserControl setzen
                if (this.Controls["devExpertControl"] != null)
                {
                    this.Controls["devExpertControl"].Select();
                    if (!this.Controls["devExpertControl"].Focused)
                    {
                        // If Select did not give focus, the form's ActiveControl is set directly.
                        parentForm.ActiveControl = this.Controls["devExpertControl"];
                    }
                }
            }));
        }
        private void onDeviceStateChanged(int param1, int param2)
        {
            // State changes are ignored once the control is hidden or being disposed.
            if (Visible && !Disposing)
            {
                UpdateView();
            }
        }
        private void OnPduToWrite(byte[] pduOut, int count)
        {
            try
            {
               // The whole PDU is written as registers starting at 0x1004. Write errors are only
               // logged, so the event's sender never learns of them.
               modbusMasterClass.WriteRegistersFromBytes(0x1004, pduOut);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error writing Modbus: " + ex.Message);
            }
        }

        private void ModBus_DeviceContainer_Resize(object sender, EventArgs e)
        {
            SuspendLayout();
            // A zero client size returns early, and ResumeLayout is called first so each
            // SuspendLayout stays paired.
            if (ClientSize == new Size(0, 0)) { ResumeLayout(); return; }

            // Scale is relative to a client height of 584: height 292 gives factor 0.5, button
            // font 10 and label font 8.
            float resizeFactor = ClientSize.Height / 584f;
            float fontSize = 20 * resizeFactor;
            Font FontForButton = ControlsUtilityFunktions.CreateNewFont(fontSize, 1.0f, FontStyle.Bold);
            fontSize = 16 * resizeFactor;
            Font FontForLabel = ControlsUtilityFunktions.CreateNewFont(fontSize, 1.0f, FontStyle.Regular);

            ResizeViewControl();
            
            ResumeLayout();
        }
        
        private void Connect()
        {
            try
            {
                // Errors opening the port are logged and swallowed; CreateDevConnection checks
                // Connected afterwards instead.
                modbusMasterClass.Connect(ProgrammSettingsUtil.ProgSettings.modbus_com_port, ProgrammSettingsUtil.ProgSettings.modbus_baudrate, (byte)ProgrammSettingsUtil.ProgSettings.modbus_slave_id);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error of Connections: " + ex.Message);
            }
        }

        public void Disconnect()
        {
            // stop cyclic data acquisition
            device_com_timer.Enabled = false;
            // The timer is stopped before anything else, so no further tick polls an interface
            // that is being reset.
            Gripper_Interface_Modbus.GetInstance().onPduToWriteEvent -= OnPduToWrite;
            // Blocks the calling thread for 250 ms before the device is released and the link
            // closed.
            System.Threading.Thread.Sleep(250);
            if (device != null)
            {      
                _decaperInterface.ResetInterface();
                device = null;
            }
            modbusMasterClass?.Disconnect();
            Console.WriteLine("Modbus RTU connection closed.");
        }

        private void ModBus_DeviceContainer_VisibleChanged(object sender, EventArgs e)
        {
            // Disposing is true only during disposal, so merely hiding the control keeps the link
            // open.
            if (Disposing)
            {
                Disconnect();
            }
        }

        private void device_com_timer_Tick(object sender, EventArgs e)
        {
            try
            {
                _decaperInterface.GetPdi();
            }
            catch(Exception ex)
            {
                // Any exception from the poll counts as a lost device. The timer stays off until
                // LoadDynamicContent succeeds again.
                Disconnect();
                onNoPdi_Disconnected?.Invoke();

                Console.WriteLine("Read Error: " + ex.Message);
            }
        }

        public void LoadDynamicContent()
        {
            // This needs both a created device and a responding slave; otherwise no view is added
            // and the timer stays off.
            if (device != null && modbusMasterClass.SlaveAvaible)
            {
                ExpertActiveViewList.Clear();

                // The expert view is added once and found again by its Name on later calls.
                if (Controls["devExpertControl"] == null)
                {
                    Expert.Decapper_Expert uc = new Expert.Decapper_Expert()
                    {
                        Name = "devExpertControl",
                        Dock = DockStyle.Fill
                    };
                    Controls.Add(uc);
                }
                UpdateView();
                if (Controls["devExpertControl"] != null) Controls["devExpertControl"].Select();
                // Polling starts only after the view exists. No Interval is set, so the Windows
                // Forms default of 100 ms applies.
                device_com_timer.Enabled = true;
                SetButtonVisible(true);
            }
            else
            {
                SetButtonVisible(false);
            }
        }
        
        private void SetButtonVisible(bool bSet)
        {
        }
        
        private void onDeviceModeSelected(byte DevMode)
        {
            if (Controls["expert_pdu"] != null) ((Controls["expert_pdu"] as Expert.Expert_Gripper_PDU)).ControlValueChangedExtern(false);
        }
        private void ResizeViewControl()
        {
            if (ClientSize == new Size(0, 0)) return;

            // Sizes are fractions of the client area. Example 1000 x 600: offset 4, top 30, height
            // 450; the device view sits at (4,34) and is 500 wide, the PDU view at (504,34) is 300
            // wide, and the mode list at (804,34) is 200 wide.
            int offset = (int)(0.007f * this.ClientSize.Height);
            int viewWidth = (int)(this.ClientSize.Width * 0.5f);
            int setpointWidth = (int)(this.ClientSize.Width * 0.08f);
            int viewTop = (int)(this.ClientSize.Height * 0.05f);

            int propHight = (int)(this.ClientSize.Height * 0.12f);

            int viewHeight = (int)(this.ClientSize.Height * 0.75f);

            if (Controls["expert_device"] != null)
            {
                Controls["expert_device"].Location = new Point(offset, offset + viewTop);
                Controls["expert_device"].Size = new Size(viewWidth, viewHeight);
            }
            if (Controls["expert_pdu"] != null)
            {
                Controls["expert_pdu"].Location = new Point(offset + viewWidth, offset + viewTop);
                Controls["expert_pdu"].Size = new Size((int)(this.ClientSize.Width * 0.30f), viewHeight);
            }
            if (Controls["expert_dev_modes"] != null)
            {
                // Position für die rechte Liste (rechts neben der PDU-Ansicht)
                Controls["expert_dev_modes"].Location = new Point(offset + (int)(this.ClientSize.Width * 0.80f), offset + viewTop);
                Controls["expert_dev_modes"].Size = new Size((int)(this.ClientSize.Width * 0.20f), viewHeight);
            }

            int control_top = ClientSize.Height - propHight;
            int control_left = (int)(this.ClientSize.Width * 0.15f);
            Size control_size = new Size(setpointWidth, propHight);
        }
        
        private void RemoveView(E_EXPERTVIEWS view)
        {
            switch (view)
            {
                case E_EXPERTVIEWS.device:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.device))
                    {
                        this.Controls.Remove(Controls["expert_device"]);
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.device);
                    }
                    break;
                case E_EXPERTVIEWS.pdu:
                    if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu))
                    {
                        this.Controls.Remove(Controls["expert_pdu"]);
                        // The PDU view and the mode list are removed together as one pdu entry.
                        this.Controls.Remove(Controls["expert_dev_modes"]);
                        ExpertActiveViewList.Remove(E_EXPERTVIEWS.pdu);
                    }
                    break;
            }
        }

        public void UpdateView()
        {
        }

        private void AcqActiveControlPdu()
        {
            if (ExpertActiveViewList.Contains(E_EXPERTVIEWS.pdu))
            {
                // Reached only when pdu is listed; the control is then looked up under the name
                // expert_pdu.
                Expert.Expert_Gripper_PDU pdu = Controls["expert_pdu"] as Expert.Expert_Gripper_PDU;
                pdu.AcquireActiveControlValue();
            }
            
        }

        protected override void Dispose(bool disposing)
        {
            // device_com_timer was created inside components, so disposing the container also
            // disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            device_com_timer = new System.Windows.Forms.Timer(components);
            SuspendLayout();
            // 
            // device_com_timer
            // 
            device_com_timer.Tick += new EventHandler(device_com_timer_Tick);
            // 
            // ModBus_DeviceContainer
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = Color.FromArgb(56, 56, 56);
            Name = "ModBus_DeviceContainer";
            Size = new Size(1001, 653);
            Load += new EventHandler(ModBus_DeviceContainer_Load);
            VisibleChanged += new EventHandler(ModBus_DeviceContainer_VisibleChanged);
            Resize += new EventHandler(ModBus_DeviceContainer_Resize);
            ResumeLayout(false);
        }
    }
}

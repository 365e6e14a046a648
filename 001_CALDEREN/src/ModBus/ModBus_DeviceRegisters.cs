/*
 * Shows a device's Modbus holding registers as a scrolling list of row controls under a header
 * row. StartGetModBusTable has the device interface load its register list, rebuilds the list with
 * one row per item and then starts a background thread. That thread reads each row's register
 * through the shared master and writes the result into the row. The header's refresh button runs
 * the same read thread again. Editing a row writes the value to the device and then reads it back.
 * The _shouldStop flag is set when the control is disposed, and from then on loading and reading
 * stop and no new read starts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CALDEREN.Connection;
using CALDEREN.Description;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Utility;


namespace CALDEREN.ModBus
{
    public class ModBus_DeviceRegisters : UserControl, ILanguageChangable
    {
        #region delegate/event definitions
        /// <summary>
        /// onReadyEvent is raised by StartFillThread right after a read thread is started, not when
        /// the reads finish; it is also raised when a fill is refused and on teardown.
        /// </summary>
        public delegate void EventSomethigChanged();
        public event EventSomethigChanged onReadyEvent;
        #endregion
        #region private variables/objects   
        private ControlsUtilityFunktions cufUtility = new ControlsUtilityFunktions();
        /// <summary>
        /// Volatile because the read thread polls it while the UI thread sets it. Once it is true,
        /// StartGetModBusTable and StartFillThread do nothing, since only the constructor sets it
        /// back to false.
        /// </summary>
        private volatile bool _shouldStop;

        private languages _lang = languages.GetInstance();
        private Decapper_Interface_Modbus _decapperInterface = Decapper_Interface_Modbus.GetInstance();
        private ModbusMasterClass modbusMasterClass = ModbusMasterClass.GetInstance();   
        /// <summary>
        /// Holds the running read thread and is null otherwise; a new fill is only started while it
        /// is null.
        /// </summary>
        private Thread thFillIsduContainer = null;
        #endregion
        public ModBus_DeviceRegisters()
        {
            InitializeComponent();
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            _shouldStop = false;
            // Mono raises no VisibleChanged while a control is disposed: the register reads stop with it.
            Disposed += (s, e) => _shouldStop = true;

        }
        #region member functions

        /// <summary>
        /// Only the direct children are asked to switch language, and children without the
        /// interface are skipped.
        /// </summary>
        public void ChangeFormLanguage()
        {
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
        /// Disposes the old rows and leaves the list with one full-width column and one auto-size
        /// row, ready for LoadTableRows. The rows are copied into a list first so that disposing
        /// them cannot change the collection being looped over.
        /// </summary>
        private void ClearContainer()
        {
            
            foreach (Control c in tl_regs_container.Controls.Cast<Control>().ToList())
                c.Dispose();
            tl_regs_container.Controls.Clear();
            tl_regs_container.RowStyles.Clear();
            tl_regs_container.ColumnStyles.Clear();
            tl_regs_container.RowCount = 1;
            tl_regs_container.ColumnCount = 1;
            tl_regs_container.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.00F));
            // This factor scales with client height, so a client height of 292 gives 0.5.
            float fAcutalRowHeight = ((this.ClientSize.Height) / 584F);
            tl_regs_container.RowStyles.Add(new RowStyle(SizeType.AutoSize, fAcutalRowHeight));            
        }

        /// <summary>
        /// The header sits in row 0 of the outer table, above the scrolling list in row 1.
        /// ResizeTableRows finds it again by the name "ctrl_header".
        /// </summary>
        private void CreateHeader( )
        {
            Modbus_RegsItemControl head_ctrl = new Modbus_RegsItemControl();
            head_ctrl.Name = "ctrl_header";
            head_ctrl.SetHeaderControl();
            head_ctrl.Dock = DockStyle.Fill;
            head_ctrl.Margin = new Padding(0, 0, 17, 0);
            head_ctrl.onHeaderRefreshClick += new Modbus_RegsItemControl.EventHeaderRefreshChanged(OnValuesRefresh);
              
                        
            // Sizing waits for the handle because the row lays itself out on a created window.
            head_ctrl.HandleCreated += (s, e) =>
            {
                head_ctrl.OnMyResize();
            };
            tl_main_regs_container.Controls.Add(head_ctrl, 0, 0);
        }

        private void OnValuesRefresh()
        {
            StartFillThread( );
        }

        /// <summary>
        /// If a fill is already running or the control is stopping, no thread is started, but
        /// onReadyEvent is still raised.
        /// </summary>
        private void StartFillThread()
        {
            if (thFillIsduContainer == null && !_shouldStop)
            {
                thFillIsduContainer = new Thread(FillTableValues);
                thFillIsduContainer.IsBackground = true;
                _shouldStop = false;
                Console.WriteLine("----> Thread FillIsduContainer Start");
                thFillIsduContainer.Start();
                // The field is cleared when the fill finishes, so it refers to a running fill.
                // The thread keeps going after the "End" line is logged.
                Console.WriteLine("<---- Thread FillIsduContainer End");
            }

            onReadyEvent?.Invoke();
        }

        /// <summary>
        /// Runs on the background thread. Controls that are not rows, and rows without an item, are
        /// skipped. While the master is disconnected, rows keep their previous text. Each value
        /// read is stored in the item's s_value as well as shown in the row.
        /// </summary>
        private void FillTableValues( )
        {
            ModbusMasterClass modbusMasterClass = ModbusMasterClass.GetInstance();   
            
            foreach (Control c in tl_regs_container.Controls)
            {
                if (_shouldStop)
                {
                    break;
                }
                
                if (c is Modbus_RegsItemControl)
                {
                    ModBusItem it = (c as Modbus_RegsItemControl).GetModbusItem();
                    if (it != null)
                    {
                        if (modbusMasterClass.Connected)
                        {
                            it.s_value = modbusMasterClass.ReadHoldingRegistersAsString((ushort) it.address, it.type);
                            (c as Modbus_RegsItemControl).SetValue(it.s_value);
                        }
                    }
                }
            }
            // Also cleared when the loop ends early because of _shouldStop, so a later refresh can
            // start again.
            thFillIsduContainer = null;
        }
        #endregion





        #region Eventhandler

        private void ModBus_DeviceRegisters_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
            CreateHeader();
            tl_regs_container.MouseWheel += OnMouseWheelEvent;
        }

        private void ModBus_DeviceRegisters_Resize(object sender, EventArgs e)
        {

        }


        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            ResizeTableRows();
        }

        /// <summary>
        /// Re-lays out the header and every row after a size change, and does nothing while the
        /// control has zero size or the list has no rows.
        /// </summary>
        private void ResizeTableRows()
        {
            if (ClientSize == new Size(0, 0))
                return;

            if (tl_regs_container.RowCount == 0)
                return;

            tl_regs_container.AutoScroll = false;
            tl_regs_container.VerticalScroll.Visible = true;

            // BeginUpdate here must be paired with the EndUpdate below, so any early return placed
            // between them would leave the list unpainted.
            UIHelper.BeginUpdate(tl_regs_container);

            tl_regs_container.AutoSize = true;
            tl_regs_container.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            float fActualHeight = (this.ClientSize.Height) / 584F;
            int nItemHeight = (int)(fActualHeight * 40F);

            // Header anpassen
            Control header = tl_main_regs_container.Controls["ctrl_header"];
            if (header != null)
            {
                // The header is padded by two scroll bar widths and the list by one.
                header.Padding = new Padding(0, 0, 2 * SystemInformation.VerticalScrollBarWidth, 0);
                (header as Modbus_RegsItemControl).OnMyResize();
            }

            // Container Padding anpassen
            tl_regs_container.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);

            // Zeilen und Zellen anpassen
            foreach (Control c in tl_regs_container.Controls)
            {
                // This is an exact type check, so a subclass of the row control would not be
                // resized.
                if (c.GetType() == typeof(Modbus_RegsItemControl))
                {
                    (c as Modbus_RegsItemControl).OnMyResize();

                }
            }

            UIHelper.EndUpdate(tl_regs_container);

            tl_regs_container.AutoScroll = true;
            tl_regs_container.Update();
        }

        /// <summary>
        /// Does nothing for a null interface or while a fill is running or stopping. The order
        /// matters: the interface loads its list before the old rows are cleared, new rows are
        /// added, and only then does the read thread fill in the values.
        /// </summary>
        public void StartGetModBusTable( Decapper_Interface_Modbus devInterface )
        {
            if (devInterface != null)
            {
                if (thFillIsduContainer == null && !_shouldStop)
                {
                    devInterface.LoadModBusRegsTable();
                    ClearContainer();
                    LoadTableRows( devInterface );
                    StartFillThread( );
                }
            }
        }

        /// <summary>
        /// Adds rows top-down from row 0, names each one "Item_" plus its address and hooks its
        /// edit and update events. The dark flag alternates starting with false, so the first,
        /// third and fifth items are light and the second and fourth are dark. An empty list only
        /// logs a message and adds no rows.
        /// </summary>
        private void LoadTableRows( Decapper_Interface_Modbus devInterface)
        {
            if (tl_regs_container.IsDisposed)
                return;
            float fAcutalRowHeight = ((this.ClientSize.Height) / 584F);
            int nRows = 0;
            tl_regs_container.AutoScroll = false;
            // Werte eintragen
            if (devInterface.modBusItems.Count > 0)
            {
                UIHelper.BeginUpdate(tl_regs_container);
                bool dark = false;
                foreach (ModBusItem item in devInterface.modBusItems)
                {
                    // A stop in the middle of the loop leaves only the rows added so far.
                    if (_shouldStop)
                    {
                        break;
                    }
                    item.dark = dark;
                    Modbus_RegsItemControl ctrl = new Modbus_RegsItemControl();
                    ctrl.SetItemValues( item );
                    tl_regs_container.RowStyles.Add( new RowStyle( SizeType.AutoSize, fAcutalRowHeight ) );
                    tl_regs_container.RowCount++;
                    ctrl.Name = string.Format( "Item_{0}", item.address );
                    ctrl.onItemValueChanged += OnItemValueChanged;
                    ctrl.onItemValuePleaseUpdate += OnItemValuePleaseUpdate;
                    ctrl.Padding = new Padding( 0 );
                    ctrl.Margin = new Padding( 0 );

                    ctrl.HandleCreated += (s, e) =>
                    {
                        ctrl.OnMyResize();
                    };
                    tl_regs_container.Controls.Add( ctrl, 0, nRows );
                    nRows++;
                    dark = !dark;
                }
                UIHelper.EndUpdate(tl_regs_container);
            }
            else
            {
                Console.WriteLine("LoadTableRows param == null");
            }
            tl_regs_container.AutoScroll = true;
        }



        /// <summary>
        /// Acts only while the control is being disposed. It stops the reads, removes and disposes
        /// every row, unhooks the mouse wheel handler and raises onReadyEvent.
        /// </summary>
        private void ModBus_DeviceRegisters_VisibleChanged(object sender, EventArgs e)
        {
            if (Disposing)
            {
                _shouldStop = true;
                foreach (Control c in tl_regs_container.Controls.Cast<Control>().ToList())
                {
                    tl_regs_container.Controls.Remove(c);
                    c.Dispose();
                }
                tl_regs_container.Controls.Clear();
                tl_regs_container.MouseWheel -= OnMouseWheelEvent;
                onReadyEvent?.Invoke();
            }
        }

        /// <summary>
        /// When disconnected nothing is written, and the read-back in OnItemValuePleaseUpdate is
        /// skipped as well.
        /// </summary>
        private void OnItemValueChanged(UInt64 address, string value, string type, Control cl)
        {
            // write the edited value, then show what the device holds
            if (modbusMasterClass.Connected)
                modbusMasterClass.WriteHoldingRegistersFromString((ushort)address, value, type);
            OnItemValuePleaseUpdate(address, value, type, cl);
        }

        /// <summary>
        /// The value argument is not used; the row shows what the device returns. cl has to be the
        /// row control, because any other control makes the cast yield null.
        /// </summary>
        private void OnItemValuePleaseUpdate(UInt64 address, string value, string type, Control cl)
        {
            if (modbusMasterClass.Connected)
                (cl as Modbus_RegsItemControl).SetValue(modbusMasterClass.ReadHoldingRegistersAsString((ushort)address, type));
        }

        /// <summary>
        /// Hooked to the list in Load and unhooked on teardown.
        /// </summary>
        private void OnMouseWheelEvent(object sender, MouseEventArgs e)
        {

        }

        private void tl_regs_container_Scroll(object sender, ScrollEventArgs e)
        {

        }
        #endregion
        #region Windows-Generic Code

        private System.ComponentModel.IContainer components = null;
        private Panel ContainerPanel;
        private TableLayoutPanel tl_main_regs_container;
        private Layouts.BufferedTableLayoutPanel tl_regs_container;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// The outer table gives 7 percent of its height to the header row and 93 percent to the
        /// scrolling list.
        /// </summary>
        private void InitializeComponent()
        {
            ContainerPanel = new Panel();
            tl_main_regs_container = new TableLayoutPanel();
            tl_regs_container = new Layouts.BufferedTableLayoutPanel();
            ContainerPanel.SuspendLayout();
            tl_main_regs_container.SuspendLayout();
            SuspendLayout();
            // 
            // ContainerPanel
            // 
            ContainerPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ContainerPanel.Controls.Add(tl_main_regs_container);
            ContainerPanel.Dock = DockStyle.Fill;
            ContainerPanel.Location = new Point(0, 0);
            ContainerPanel.Name = "ContainerPanel";
            ContainerPanel.Size = new Size(739, 596);
            ContainerPanel.TabIndex = 2;
            // 
            // tl_main_regs_container
            // 
            tl_main_regs_container.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tl_main_regs_container.ColumnCount = 1;
            tl_main_regs_container.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tl_main_regs_container.Controls.Add(tl_regs_container, 0, 1);
            tl_main_regs_container.Dock = DockStyle.Fill;
            tl_main_regs_container.Location = new Point(0, 0);
            tl_main_regs_container.Name = "tl_main_regs_container";
            tl_main_regs_container.RowCount = 2;
            tl_main_regs_container.RowStyles.Add(new RowStyle(SizeType.Percent, 7F));
            tl_main_regs_container.RowStyles.Add(new RowStyle(SizeType.Percent, 93F));
            tl_main_regs_container.Size = new Size(739, 596);
            tl_main_regs_container.TabIndex = 2;
            // 
            // tl_regs_container
            // 
            tl_regs_container.AutoScroll = true;
            tl_regs_container.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tl_regs_container.BackColor = Color.FromArgb(56, 56, 56);
            tl_regs_container.ColumnCount = 1;
            tl_regs_container.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tl_regs_container.Dock = DockStyle.Fill;
            tl_regs_container.Location = new Point(2, 43);
            tl_regs_container.Margin = new Padding(2);
            tl_regs_container.Name = "tl_regs_container";
            tl_regs_container.RowCount = 1;
            tl_regs_container.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tl_regs_container.Size = new Size(735, 551);
            tl_regs_container.TabIndex = 2;
            tl_regs_container.Scroll += tl_regs_container_Scroll;
            // 
            // ModBus_DeviceRegisters
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = Color.FromArgb(56, 56, 56);
            Controls.Add(ContainerPanel);
            Name = "ModBus_DeviceRegisters";
            Size = new Size(739, 596);
            Load += ModBus_DeviceRegisters_Load;
            VisibleChanged += ModBus_DeviceRegisters_VisibleChanged;
            Resize += ModBus_DeviceRegisters_Resize;
            ContainerPanel.ResumeLayout(false);
            tl_main_regs_container.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

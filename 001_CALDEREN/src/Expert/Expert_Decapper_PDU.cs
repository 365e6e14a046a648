/*
 * Shows live process data for a decapper's two axes, rotate and grip. Each axis gets a position
 * readout, a status-word bit list, diagnosis text and a device state machine, and two PDO
 * sub-controls sit on the right. The constructor picks the interface singleton, and Load
 * subscribes onDeviceStateChanged to that same instance, builds the display lists and draws the
 * first values. Each change event, and each time the control becomes visible, UpdateView reads
 * last_decapper.pdi and pushes the values into the child controls. Layout is proportional to
 * ClientSize and is recomputed on every Resize.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CALDEREN.Expert
{
    /// <summary>
    /// Implements ILanguageChangable so a parent can relocalize it. HotKeyPressed is its other
    /// public entry point.
    /// </summary>
    public class Expert_Decapper_PDU : UserControl, Interfaces.ILanguageChangable
    {
        private PictureBox pbDecapper;
        private Z_DevStateMachine devStMachineGrip;
        private Z_DevStateMachine devStMachineRotate;
        private PictureBox pbRotate;
        private PictureBox pbPosition;
        private DiagnosisControl diagnosisControlDisplayGrip;
        private DiagnosisControl diagnosisControlDisplayRotate;
        private DisplayBox dBoxActPositionGrip;
        private DisplayBox dBoxActPositionRorate;
        private StatusWordBits statusGripBits;
        private StatusWordBits statusRotateBits;
        /// <summary>
        /// Hidden by Load and made visible by UpdateView once the rotate position leaves the 0..360
        /// range.
        /// </summary>
        private DisplayBox dBoxActPosR_Modulo;

        Languages.languages _lang = Languages.languages.GetInstance();
        /// <summary>
        /// The default instance from this initializer is replaced in the constructor when Modbus is
        /// active. Load subscribes, and both detach paths unsubscribe, on whatever instance is held
        /// here, so it must not be reassigned after Load.
        /// </summary>
        Interfaces.Decapper_Interface _decapper_interface = Interfaces.Decapper_Interface.GetInstance();

        private IContainer components = null;

        public Expert_Decapper_PDU()
        {

            InitializeComponent();
            // This runs before Load, so the event subscription made in Load goes to the
            // protocol-specific instance.
            if (GlobalData.ActivProtokol == Enums.E_PROTOKOL_TYPES.MODBUS)
            {
                _decapper_interface = Interfaces.Decapper_Interface_Modbus.GetInstance();
            }
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles(); // Apply the new styles

            pbDecapper.SizeMode = PictureBoxSizeMode.Zoom;
            pbPosition.SizeMode = PictureBoxSizeMode.Zoom;
            pbRotate.SizeMode = PictureBoxSizeMode.Zoom;
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _decapper_interface.onDecapperPdiChangeEvent -= onDeviceStateChanged;
        }



        /// <summary>
        /// Walks only the direct children, so controls nested deeper are reached only if their
        /// parent relocalizes them. Each child that implements the interface is redrawn after its
        /// texts change.
        /// </summary>
        public void ChangeFormLanguage()
        {
            foreach (Control CTRL in this.Controls)
            {
                if (CTRL is Interfaces.ILanguageChangable)
                {
                    (CTRL as Interfaces.ILanguageChangable).ChangeFormLanguage();
                    CTRL.Invalidate();
                }
            }
        }

        private void Expert_Decapper_PDU_Load(object sender, EventArgs e)
        {
            // Localizes the children before they are filled. The PDO controls are added later in
            // Load, so this call does not reach them.
            ChangeFormLanguage();

            _decapper_interface.onDecapperPdiChangeEvent += onDeviceStateChanged;

            dBoxActPositionRorate.ClearList();
            dBoxActPositionRorate.lblForeColor = Color.White;
            // The unit text is read from the interface once here, so the label keeps that unit
            // until Load runs again.
            dBoxActPositionRorate.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(0, "Position [" + _decapper_interface.Rotate_positionUnit + "]", "0"));
            dBoxActPositionRorate.CreateListView();


            dBoxActPosR_Modulo.ClearList();
            dBoxActPosR_Modulo.lblForeColor = Color.White;
            dBoxActPosR_Modulo.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(0, "Position modulo 360 [" + _decapper_interface.Rotate_positionUnit + "]", "0"));
            dBoxActPosR_Modulo.CreateListView();

            dBoxActPosR_Modulo.Visible = false;



            dBoxActPositionGrip.ClearList();
            dBoxActPositionGrip.lblForeColor = Color.White;
            dBoxActPositionGrip.AddBoxUnitToList(new DisplayBox.DisplayBoxUnit(0, "Position [" + _decapper_interface.Grip_positionUnit + "]", "0"));
            dBoxActPositionGrip.CreateListView();

            // In every status row below, the first colour marks a set bit and colResetState marks
            // a cleared one. Error rows use colError, and warning, rejected and in-motion rows use
            // colWarning.
            Color colSetState = Color.FromArgb(0x01, 0xFF, 0x13);
            Color colResetState = Color.FromArgb(0x8D, 0x8D, 0x8F);
            Color colWarning = Color.FromArgb(0xDF, 0x93, 0x31);
            Color colError = Color.FromArgb(0xDF, 0x31, 0x31);
            Color colNotUsed = Color.Gold;
            Color colInfo = Color.FromArgb(0x00, 0x86, 0xCD);

            statusRotateBits.ClearList();
            statusRotateBits._lblForeColor = Color.White;
            // Bit numbers 0–3 and 5–10 are passed, so no row is created for bit 4.
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)0, _lang.GetLanguageText("localisetiontext_state_control_active"), colSetState, colResetState));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)1, _lang.GetLanguageText("localisetiontext_state_enabled"), colSetState, colResetState));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)2, _lang.GetLanguageText("localisetiontext_state_error"), colError, colResetState));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)3, _lang.GetLanguageText("localisetiontext_state_warning"), colWarning, colResetState));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)5, _lang.GetLanguageText("localisetiontext_state_busy"), colSetState, colResetState));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)6, _lang.GetLanguageText("localisetiontext_state_done"), colSetState, colResetState));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)7, _lang.GetLanguageText("localisetiontext_state_inTarget"), colSetState, colResetState));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)8, _lang.GetLanguageText("localisetiontext_state_new_order"), colSetState, colResetState));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)9, _lang.GetLanguageText("localisetiontext_state_order_rejected"), colWarning, colResetState));
            statusRotateBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)10, _lang.GetLanguageText("localisetiontext_state_in_motion"), colWarning, colResetState));
            statusRotateBits.CreateListView();

            

            // The grip list repeats the rotate list entry for entry, with the same numbers, texts
            // and colours.
            statusGripBits.ClearList();
            statusGripBits._lblForeColor = Color.White;
            statusGripBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)0, _lang.GetLanguageText("localisetiontext_state_control_active"), colSetState, colResetState));
            statusGripBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)1, _lang.GetLanguageText("localisetiontext_state_enabled"), colSetState, colResetState));
            statusGripBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)2, _lang.GetLanguageText("localisetiontext_state_error"), colError, colResetState));
            statusGripBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)3, _lang.GetLanguageText("localisetiontext_state_warning"), colWarning, colResetState));
            statusGripBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)5, _lang.GetLanguageText("localisetiontext_state_busy"), colSetState, colResetState));
            statusGripBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)6, _lang.GetLanguageText("localisetiontext_state_done"), colSetState, colResetState));
            statusGripBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)7, _lang.GetLanguageText("localisetiontext_state_inTarget"), colSetState, colResetState));
            statusGripBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)8, _lang.GetLanguageText("localisetiontext_state_new_order"), colSetState, colResetState));
            statusGripBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)9, _lang.GetLanguageText("localisetiontext_state_order_rejected"), colWarning, colResetState));
            statusGripBits.AddBitToList(new StatusWordBits.StatusWordBit((byte)10, _lang.GetLanguageText("localisetiontext_state_in_motion"), colWarning, colResetState));
            statusGripBits.CreateListView();

            // The PDO controls are added after the lists are built. UpdateView then fills every
            // display at once instead of waiting for the first change event.
            AddPdoControls();
            UpdateView();
        }

        /// <summary>
        /// The name lookups make this idempotent, so a second call adds no duplicate PDO controls
        /// and only re-applies their layout.
        /// </summary>
        private void AddPdoControls()
        {
            // Dodaj PDO kontrolę dla ROTATE osi
            if (Controls["dcp_rotate"] == null)
            {
                Expert_Decapper_Rotary_PDO rotatePdo = new Expert_Decapper_Rotary_PDO();
                // Only the rotate PDO is given a device type; the grip PDO keeps its own default.
                rotatePdo.deviceType = Enums.E_DEVICE_TYPES.DECAPPER;
                rotatePdo.Name = "dcp_rotate";
                // Created hidden, they become visible only in ResizePdoControls. With an empty
                // client area at this point, they stay hidden until the first Resize.
                rotatePdo.Visible = false;
                rotatePdo.Dock = DockStyle.None;
                Controls.Add(rotatePdo);
            }

            // Dodaj PDO kontrolę dla GRIP osi
            if (Controls["dcp_grip"] == null)
            {
                Expert_Decapper_Grip_PDO gripPdo = new Expert_Decapper_Grip_PDO();
                gripPdo.Name = "dcp_grip";
                gripPdo.Visible = false;
                gripPdo.Dock = DockStyle.None;
                Controls.Add(gripPdo);
            }

            // Ustaw pozycje i rozmiary kontrol PDO
            ResizePdoControls();
        }

        /// <summary>
        /// Puts the two PDO controls in the right 37% of the width, one above the other. At
        /// 1100x618, both get x=693 and width 407. Rotate has y=0 and height 309, and grip has
        /// y=309 and height 302.
        /// </summary>
        private void ResizePdoControls()
        {
            // An empty client area would give every child a zero size, so layout is skipped until
            // a real size arrives.
            if (ClientSize == new Size(0, 0)) return;

            // Pozycjonowanie PDO kontroli w prawym górnym rogu 
            if (Controls["dcp_rotate"] != null)
            {
                Controls["dcp_rotate"].Location = new Point((int)(ClientSize.Width * 0.63f), 0);
                Controls["dcp_rotate"].Size = new Size((int)(ClientSize.Width * 0.37f), (int)(ClientSize.Height * 0.5f));
                Controls["dcp_rotate"].Visible = true; // Zawsze widoczne
            }

            // Pozycjonowanie PDO kontroli w dolnej połowie po prawej
            if (Controls["dcp_grip"] != null)
            {
                Controls["dcp_grip"].Location = new Point((int)(ClientSize.Width * 0.63f), (int)(ClientSize.Height * 0.5f));
                Controls["dcp_grip"].Size = new Size((int)(ClientSize.Width * 0.37f), (int)(ClientSize.Height * 0.49f));
                Controls["dcp_grip"].Visible = true; // Zawsze widoczne
            }
        }

        /// <summary>
        /// Updates arriving while the control is hidden are dropped. VisibleChanged redraws from
        /// the latest data when the control is shown again.
        /// </summary>
        private void onDeviceStateChanged(int iChanges)
        {
            if (Visible && !Disposing)
            {
                UpdateView(iChanges);
            }
        }
        /// <summary>
        /// Reads all values from last_decapper.pdi in one pass. iChanges is a bit mask from the
        /// change event. Callers without an event pass 0, which skips the diagnosis step.
        /// </summary>
        private void UpdateView(int iChanges = 0 )
        {
            // Rotate
            double value = (double)_decapper_interface.last_decapper.pdi.pdiRotate.actualPosition / _decapper_interface.Rotate_positionKoef;
            // The raw position is divided by Rotate_positionKoef. For example, 9000 with a factor
            // of 100 gives 90.0, which is then formatted with the interface's rotate format
            // string.
            string sValue = string.Format(_decapper_interface.Rotate_ValueOutputFormat, value);
            dBoxActPositionRorate.UpdateList(new string[] { sValue });

            // C# % keeps the sign of the dividend, so negatives are shifted up by 360. For
            // example, -30 gives -30 % 360 = -30, then 330; 450 gives 90.
            double valueModulo = value % 360;
            if (value < 0)
            {
                valueModulo = valueModulo + 360;
            }

            string sValueModulo = string.Format(_decapper_interface.Rotate_ValueOutputFormat, valueModulo);
            dBoxActPosR_Modulo.UpdateList(new string[] { sValueModulo });

            // This only ever sets the box visible; Load is what hides it.
            if (value < 0 || value > 360)
            {
                dBoxActPosR_Modulo.Visible = true;
            }

            // Grip
            value = (double)_decapper_interface.last_decapper.pdi.pdiGrip.actualPosition / _decapper_interface.Grip_positionKoef; 
            // Grip uses a fixed two-decimal format instead of an interface format string, so 12.5
            // shows as "12.50".
            sValue = string.Format("{0:0.00}", value);
            dBoxActPositionGrip.UpdateList(new string[] { sValue });

            // Each axis's full status word goes to its bit list, which picks out the rows set up
            // in Load.
            uint statusWord = 0;
            statusWord = (uint)_decapper_interface.last_decapper.pdi.pdiRotate.statusWord;
            statusRotateBits.UpdateList(statusWord);
            statusWord = 0;
            statusWord = (uint)_decapper_interface.last_decapper.pdi.pdiGrip.statusWord;
            statusGripBits.UpdateList(statusWord);

            // The count handed to the diagnosis display is the sum of the raw error and warning
            // codes, not a number of messages. Text is built only when one of them is non-zero;
            // otherwise an empty string is sent.
            int iActiveErrors = _decapper_interface.last_decapper.pdi.pdiRotate.error + _decapper_interface.last_decapper.pdi.pdiRotate.warning;
            string sDiagnois = string.Empty;
            if (_decapper_interface.last_decapper.pdi.pdiRotate.error > 0 || _decapper_interface.last_decapper.pdi.pdiRotate.warning > 0)
                sDiagnois = MakeDiagnosticText(_decapper_interface.last_decapper.pdi.pdiRotate.error, _decapper_interface.last_decapper.pdi.pdiRotate.warning);
            diagnosisControlDisplayRotate.SetDirectDiagnosisText(iActiveErrors, sDiagnois);

            iActiveErrors = _decapper_interface.last_decapper.pdi.pdiGrip.error + _decapper_interface.last_decapper.pdi.pdiGrip.warning;
            sDiagnois = string.Empty;
            if (_decapper_interface.last_decapper.pdi.pdiGrip.error > 0 || _decapper_interface.last_decapper.pdi.pdiGrip.warning > 0)
                sDiagnois = MakeDiagnosticText(_decapper_interface.last_decapper.pdi.pdiGrip.error, _decapper_interface.last_decapper.pdi.pdiGrip.warning);
            diagnosisControlDisplayGrip.SetDirectDiagnosisText(iActiveErrors, sDiagnois);

            // Values 16 and 32 in the change mask each start the asynchronous diagnosis update.
            // Calls with iChanges 0, from Load and VisibleChanged, never start it.
            if ((iChanges & 16) > 0 || (iChanges & 32) > 0)
            {
                UpdateDiadnose();
            }

            // status machine Rotate update
            bool controlActive = ((CALDEREN.Description.Decapper.E_STATUS_WORD_BITS_ROTARY)_decapper_interface.last_decapper.pdi.pdiRotate.statusWord).HasFlag(CALDEREN.Description.Decapper.E_STATUS_WORD_BITS_ROTARY.controlActive);
            bool deviceEnable = ((CALDEREN.Description.Decapper.E_STATUS_WORD_BITS_ROTARY)_decapper_interface.last_decapper.pdi.pdiRotate.statusWord).HasFlag(CALDEREN.Description.Decapper.E_STATUS_WORD_BITS_ROTARY.enabled);
            bool error = ((CALDEREN.Description.Decapper.E_STATUS_WORD_BITS_ROTARY)_decapper_interface.last_decapper.pdi.pdiRotate.statusWord).HasFlag(CALDEREN.Description.Decapper.E_STATUS_WORD_BITS_ROTARY.error);
            bool busy = ((CALDEREN.Description.Decapper.E_STATUS_WORD_BITS_ROTARY)_decapper_interface.last_decapper.pdi.pdiRotate.statusWord).HasFlag(CALDEREN.Description.Decapper.E_STATUS_WORD_BITS_ROTARY.busy);
            devStMachineRotate.onDeviceStateChanged(controlActive, deviceEnable, error, busy);

            // status machine Grip update
            controlActive = ((CALDEREN.Description.Decapper.E_STATUS_WORD_BITS_GRIP)_decapper_interface.last_decapper.pdi.pdiGrip.statusWord).HasFlag(CALDEREN.Description.Decapper.E_STATUS_WORD_BITS_GRIP.controlActive);
            deviceEnable = ((CALDEREN.Description.Decapper.E_STATUS_WORD_BITS_GRIP)_decapper_interface.last_decapper.pdi.pdiGrip.statusWord).HasFlag(CALDEREN.Description.Decapper.E_STATUS_WORD_BITS_GRIP.enabled);
            error = ((CALDEREN.Description.Decapper.E_STATUS_WORD_BITS_GRIP)_decapper_interface.last_decapper.pdi.pdiGrip.statusWord).HasFlag(CALDEREN.Description.Decapper.E_STATUS_WORD_BITS_GRIP.error);
            busy = ((CALDEREN.Description.Decapper.E_STATUS_WORD_BITS_GRIP)_decapper_interface.last_decapper.pdi.pdiGrip.statusWord).HasFlag(CALDEREN.Description.Decapper.E_STATUS_WORD_BITS_GRIP.busy);
            devStMachineGrip.onDeviceStateChanged(controlActive, deviceEnable, error, busy);

        }

        /// <summary>
        /// Builds up to two lines. For error 0x1A2B it writes "error: (0x1A2B) " and appends the
        /// text for key "localisetiontext_axis_error_0x1A2B" if that key exists. A warning follows
        /// on a new line in the same pattern, and zero codes add nothing.
        /// </summary>
        private string MakeDiagnosticText(ushort _error, ushort _warning)
        {
            string sText = string.Empty;
            if (_error > 0)
            {
                // "x4" pads to four hex digits and ToUpper capitalizes them, so 26 becomes "001A".
                // The same string forms the lookup key.
                sText = "error: (0x" + _error.ToString("x4").ToUpper() + ") ";
                string errorKey = "localisetiontext_axis_error_0x" + _error.ToString("x4").ToUpper();

                if (_lang.ContainsKey(errorKey))
                {
                    sText += _lang.GetLanguageText(errorKey);
                }
            }

            if (_warning > 0)
            {
                if (!string.IsNullOrEmpty(sText)) sText += "\n";

                sText = sText + "warning: (0x" + _warning.ToString("x4").ToUpper() + ") ";
                string warningKey = "localisetiontext_axis_warning_0x" + _warning.ToString("x4").ToUpper();

                if (_lang.ContainsKey(warningKey))
                {
                    sText += _lang.GetLanguageText(warningKey);
                }
            }
            return sText;
        }

        /// <summary>
        /// Lets the synchronous UpdateView start UpdateDiadnoseTask without waiting for it to
        /// complete.
        /// </summary>
        private async void UpdateDiadnose()
        {
           await UpdateDiadnoseTask();
        }

        private async Task UpdateDiadnoseTask()
        {
        }

        /// <summary>
        /// Lays out the fixed children as columns by fraction of the client size. Each axis block
        /// starts at the top of its half. At 1100x618 the left column is 187 wide, the top strip is
        /// 61 high, the position box is 108 high, and the grip half starts at y=309.
        /// </summary>
        private void Expert_Decapper_PDU_Resize(object sender, EventArgs e)
        {
            if (ClientSize == new Size(0, 0)) return;

            int iWitdhSmall = (int)(ClientSize.Width * 0.17f);
            int iWitdhBig = (int)(ClientSize.Width * 0.75f);
            int iHeightSmall = (int)(ClientSize.Height * 0.10f);
            int iHeightBigSmall = (int)(ClientSize.Height * 0.175f);
            int iHeightBigBig = (int)(ClientSize.Height * 0.50f);

            /*DECAPPPER*/
            pbDecapper.Size = new Size((int)(ClientSize.Width * 0.2f), (int)(ClientSize.Height * 0.95f));
            // The picture starts at 43% and spans 20%, so it ends at 63%, where ResizePdoControls
            // places the PDO column.
            pbDecapper.Location = new Point((int)(ClientSize.Width * 0.43f), 0);
            // Rotate
            pbRotate.Size = new Size(iWitdhSmall, iHeightSmall);            
            pbRotate.Location = new Point(0, 0);
            devStMachineRotate.Size = new Size(iWitdhSmall, (int)(ClientSize.Height * 0.15f));
            devStMachineRotate.Location = new Point(0, iHeightSmall);

            //Grip 
            pbPosition.Size = new Size(iWitdhSmall, iHeightSmall);
            pbPosition.Location = new Point(0, iHeightBigBig);
            devStMachineGrip.Size = new Size(iWitdhSmall, (int)(ClientSize.Height * 0.15f));
            devStMachineGrip.Location = new Point(0, (int)(ClientSize.Height * 0.60f));

            diagnosisControlDisplayRotate.Size = new Size(iWitdhSmall, (int)(ClientSize.Height * 0.155f));
            diagnosisControlDisplayRotate.Location = new Point(0, (int)(ClientSize.Height * 0.325f));

            diagnosisControlDisplayGrip.Size = new Size(iWitdhSmall, (int)(ClientSize.Height * 0.155f));
            diagnosisControlDisplayGrip.Location = new Point(0, (int)(ClientSize.Height * 0.825f));
            
            dBoxActPositionRorate.Size = new Size((int)(ClientSize.Width * 0.13f), iHeightBigSmall);
            dBoxActPositionRorate.Location = new Point((int)(ClientSize.Width * 0.175f), 0);

            // The modulo box sits directly under the rotate position box: both are 13% wide, and
            // it starts at the position box's height.
            dBoxActPosR_Modulo.Size = new Size((int)(ClientSize.Width * 0.13f), iHeightSmall);
            dBoxActPosR_Modulo.Location = new Point((int)(ClientSize.Width * 0.175f), iHeightBigSmall);

            dBoxActPositionGrip.Size = new Size((int)(ClientSize.Width * 0.13f), iHeightBigSmall);
            dBoxActPositionGrip.Location = new Point((int)(ClientSize.Width * 0.175f), iHeightBigBig);

            statusRotateBits.Size = new Size((int)(ClientSize.Width * 0.12f), (int)(ClientSize.Height * 0.4f));
            // The status lists take 31% to 43%, between the position boxes, which end at 30.5%,
            // and the decapper picture.
            statusRotateBits.Location = new Point((int)(ClientSize.Width * 0.31f), 0);
            statusGripBits.Size = new Size((int)(ClientSize.Width * 0.12f), (int)(ClientSize.Height * 0.4f));
            statusGripBits.Location = new Point((int)(ClientSize.Width * 0.31f), iHeightBigBig);
            // Zmiana rozmiaru PDO kontroli, po zmianie wymiarów formatki
            ResizePdoControls();
        }

        /// <summary>
        /// Refreshes whenever the control becomes visible, catching up on updates
        /// onDeviceStateChanged skipped while it was hidden.
        /// </summary>
        private void Expert_Decapper_PDU_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !Disposing)
            {
                UpdateView();
             }

            if (Disposing)
            { 
                // The handler is detached here and again when the control is disposed. It is
                // removed from the instance picked in the constructor, which is the same instance
                // Load subscribed to.
                _decapper_interface.onDecapperPdiChangeEvent -= onDeviceStateChanged;
            }
        }

        /// <summary>
        /// Only the grip PDO receives hot keys; nothing is passed to the rotate PDO.
        /// </summary>
        public void HotKeyPressed(System.Windows.Forms.Keys presstKey)
        {
            // Przekaż hot key do kontroli PDO chwytaka
            if (Controls["dcp_grip"] != null) ((Controls["dcp_grip"] as Expert_Decapper_Grip_PDO)).HotKeyPressed(presstKey);
        }

        /// <summary>
        /// Disposing components here raises Disposed, whose handler from the constructor
        /// unsubscribes from the interface event.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets design-time positions and sizes that the Resize handler later overwrites with
        /// proportional ones. It also wires the Load, VisibleChanged and Resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            statusGripBits = new StatusWordBits();
            statusRotateBits = new StatusWordBits();
            dBoxActPositionGrip = new DisplayBox();
            dBoxActPositionRorate = new DisplayBox();
            diagnosisControlDisplayGrip = new DiagnosisControl();
            diagnosisControlDisplayRotate = new DiagnosisControl();
            devStMachineGrip = new Z_DevStateMachine();
            devStMachineRotate = new Z_DevStateMachine();
            pbDecapper = new PictureBox();
            pbRotate = new PictureBox();
            pbPosition = new PictureBox();
            dBoxActPosR_Modulo = new DisplayBox();
            ((ISupportInitialize)pbDecapper).BeginInit();
            ((ISupportInitialize)pbRotate).BeginInit();
            ((ISupportInitialize)pbPosition).BeginInit();
            SuspendLayout();
            // 
            // statusGripBits
            // 
            statusGripBits.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            statusGripBits.BackColor = Color.FromArgb(56, 56, 56);
            statusGripBits.BitsCounter = 0;
            statusGripBits.Location = new Point(344, 309);
            statusGripBits.Name = "statusGripBits";
            statusGripBits.Padding = new Padding(3);
            statusGripBits.Size = new Size(126, 239);
            statusGripBits.TabIndex = 17;
            // 
            // statusRotateBits
            // 
            statusRotateBits.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            statusRotateBits.BackColor = Color.FromArgb(56, 56, 56);
            statusRotateBits.BitsCounter = 0;
            statusRotateBits.Location = new Point(344, 3);
            statusRotateBits.Name = "statusRotateBits";
            statusRotateBits.Padding = new Padding(3);
            statusRotateBits.Size = new Size(126, 239);
            statusRotateBits.TabIndex = 16;
            // 
            // dBoxActPositionGrip
            // 
            dBoxActPositionGrip.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            dBoxActPositionGrip.BackColor = Color.FromArgb(56, 56, 56);
            dBoxActPositionGrip.Location = new Point(190, 309);
            dBoxActPositionGrip.Name = "dBoxActPositionGrip";
            dBoxActPositionGrip.Size = new Size(148, 101);
            dBoxActPositionGrip.TabIndex = 15;
            // 
            // dBoxActPositionRorate
            // 
            dBoxActPositionRorate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            dBoxActPositionRorate.BackColor = Color.FromArgb(56, 56, 56);
            dBoxActPositionRorate.Location = new Point(190, 3);
            dBoxActPositionRorate.Name = "dBoxActPositionRorate";
            dBoxActPositionRorate.Size = new Size(148, 101);
            dBoxActPositionRorate.TabIndex = 14;
            // 
            // diagnosisControlDisplayGrip
            // 
            diagnosisControlDisplayGrip.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            diagnosisControlDisplayGrip.BackColor = Color.FromArgb(56, 56, 56);
            diagnosisControlDisplayGrip.Location = new Point(3, 508);
            diagnosisControlDisplayGrip.Name = "diagnosisControlDisplayGrip";
            diagnosisControlDisplayGrip.Size = new Size(181, 89);
            diagnosisControlDisplayGrip.TabIndex = 13;
            // 
            // diagnosisControlDisplayRotate
            // 
            diagnosisControlDisplayRotate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            diagnosisControlDisplayRotate.BackColor = Color.FromArgb(56, 56, 56);
            diagnosisControlDisplayRotate.Location = new Point(3, 202);
            diagnosisControlDisplayRotate.Name = "diagnosisControlDisplayRotate";
            diagnosisControlDisplayRotate.Size = new Size(181, 89);
            diagnosisControlDisplayRotate.TabIndex = 12;
            // 
            // devStMachineGrip
            // 
            devStMachineGrip.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            devStMachineGrip.BackColor = Color.FromArgb(56, 56, 56);
            devStMachineGrip.Location = new Point(3, 370);
            devStMachineGrip.Name = "devStMachineGrip";
            devStMachineGrip.Size = new Size(181, 86);
            devStMachineGrip.TabIndex = 9;
            // 
            // devStMachineRotate
            // 
            devStMachineRotate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            devStMachineRotate.BackColor = Color.FromArgb(56, 56, 56);
            devStMachineRotate.Location = new Point(3, 64);
            devStMachineRotate.Name = "devStMachineRotate";
            devStMachineRotate.Size = new Size(181, 86);
            devStMachineRotate.TabIndex = 8;
            // 
            // pbDecapper
            // 
            pbDecapper.Image = Properties.Resources.GRE000xxx;
            pbDecapper.InitialImage = Properties.Resources.GRE000xxx;
            pbDecapper.Location = new Point(476, 3);
            pbDecapper.Name = "pbDecapper";
            pbDecapper.Size = new Size(214, 612);
            pbDecapper.SizeMode = PictureBoxSizeMode.Zoom;
            pbDecapper.TabIndex = 1;
            pbDecapper.TabStop = false;
            // 
            // pbRotate
            // 
            pbRotate.Image = Properties.Resources.Rotate_Symbol;
            pbRotate.Location = new Point(3, 3);
            pbRotate.Name = "pbRotate";
            pbRotate.Size = new Size(181, 55);
            pbRotate.SizeMode = PictureBoxSizeMode.Zoom;
            pbRotate.TabIndex = 10;
            pbRotate.TabStop = false;
            // 
            // pbPosition
            // 
            pbPosition.Image = Properties.Resources.Position_Symbol;
            pbPosition.Location = new Point(3, 309);
            pbPosition.Name = "pbPosition";
            pbPosition.Size = new Size(181, 55);
            pbPosition.SizeMode = PictureBoxSizeMode.Zoom;
            pbPosition.TabIndex = 11;
            pbPosition.TabStop = false;
            // 
            // dBoxActPosR_Modulo
            // 
            dBoxActPosR_Modulo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            dBoxActPosR_Modulo.BackColor = Color.FromArgb(56, 56, 56);
            dBoxActPosR_Modulo.Location = new Point(190, 110);
            dBoxActPosR_Modulo.Name = "dBoxActPosR_Modulo";
            dBoxActPosR_Modulo.Size = new Size(148, 40);
            dBoxActPosR_Modulo.TabIndex = 18;
            // 
            // Expert_Decapper_PDU
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = Color.FromArgb(56, 56, 56);
            Controls.Add(dBoxActPosR_Modulo);
            Controls.Add(statusGripBits);
            Controls.Add(statusRotateBits);
            Controls.Add(dBoxActPositionGrip);
            Controls.Add(dBoxActPositionRorate);
            Controls.Add(diagnosisControlDisplayGrip);
            Controls.Add(diagnosisControlDisplayRotate);
            Controls.Add(devStMachineGrip);
            Controls.Add(devStMachineRotate);
            Controls.Add(pbDecapper);
            Controls.Add(pbRotate);
            Controls.Add(pbPosition);
            DoubleBuffered = true;
            Name = "Expert_Decapper_PDU";
            Size = new Size(1100, 618);
            Load += Expert_Decapper_PDU_Load;
            VisibleChanged += Expert_Decapper_PDU_VisibleChanged;
            Resize += Expert_Decapper_PDU_Resize;
            ((ISupportInitialize)pbDecapper).EndInit();
            ((ISupportInitialize)pbRotate).EndInit();
            ((ISupportInitialize)pbPosition).EndInit();
            ResumeLayout(false);
        }
    }
}

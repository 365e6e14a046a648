/*
 * Connects one axis device on an IO-Link master to the rest of the program. Inititialize binds a
 * Device whose process data object is an Axis, and GetInstance then hands out a shared instance.
 * Outgoing data flows from a setter, which edits dev.pd's pdo fields, to Write_PDU, which packs
 * them big-endian into a 12-byte frame and sends it to the device's master port. Incoming frames
 * enter through SetPDInput, which decodes them into dev.pd's pdi fields, compares them with
 * last_axle and raises onAxlePdiChangeEvent with a mask of e_pdiChangeFlags. Most setters use dev
 * without a null check, so Inititialize must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using static CALDEREN.Description.Z_IOL_Device;
using CALDEREN.Description;
using CALDEREN.Utility;
using CALDEREN.Enums;

namespace CALDEREN.Interfaces
{
    public class Axle_Interface : IDeviceInterface
    {
        /// <summary>
        /// These are clamp ranges: SetVelocytyValue and SetForceValue limit their percent input to
        /// 0..100, and the position values are fallbacks for when the device limits cannot be read.
        /// </summary>
        private const int VelocityMin = 0;
        private const int VelocityMax = 100;
        private const int targetPositionMin = 0;
        private const int targetPositionMax = 100000;
        private const int ForceMin = 0;
        private const int ForceMax = 100;
        
        
        /// <summary>
        /// These are bits combined into the int passed to onAxlePdiChangeEvent: values_changed is
        /// 1, error_changed 16, warning_changed 32 and reserve1_changed 64. Any mix stays distinct;
        /// for example, a new status word plus a new warning gives 33.
        /// </summary>
        public enum e_pdiChangeFlags
        {
            no_changed = 0,
            values_changed = 1,
            error_changed = 2 << 3,
            warning_changed = 2 << 4,
            reserve1_changed = 2 << 5
        }
        public int Velocity;
        public int Force;
        public int Position1;
        public int Position2;
        // Singleton instance
        private static readonly Axle_Interface instance = new Axle_Interface();

        Device dev = null;
        IoLinkMasterUtility io_util = new IoLinkMasterUtility();
        /// <summary>
        /// Holds the last frame sent by Write_PDU in pdo and the last decoded input in pdi.
        /// SetPDInput compares against pdi to decide which flags to raise.
        /// </summary>
        public Axis last_axle = new Axis();
        public String positionUnit = "mm";
        public String velocityUnit = "%";
        public String forceUnit = "%";

        // Speicherort für Geräte Informationen des Interfaces
        private int iDevice = 0; // == Master Port 
        public Image imageDevice = null;
        public String sDeviceName = String.Empty;
        public E_DEVICE_TYPES deviceType = E_DEVICE_TYPES.UNDEFINDED;
        private E_DEVICE_PROFILES deviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
        public String SerialNumber = String.Empty;

        public bool bSimplePositionMode = true;


        /// <summary>
        /// Static, so every Axle_Interface instance shares one lock. Write_PDU holds it while
        /// building, sending and recording a frame. A Mutex must be released on the thread that
        /// acquired it.
        /// </summary>
        private static Mutex AxleInterfaceMutex = new Mutex();

        public Axle_Interface()
        {

        }

        /// <summary>
        /// Returns the instance built when the type is first used. Because the constructor is
        /// public, other instances can exist, and they share only the static mutex with this one.
        /// </summary>
        public static Axle_Interface GetInstance()
        {
            return instance;
        }


        public delegate void EventSomethigChanged();
        public delegate void EventChangedStringParam(String param);
        public delegate void EventSomethigChangedWithParam(int param);
        /// <summary>
        /// SetPDInput raises this with a nonzero e_pdiChangeFlags mask. SetCommand raises it with 0
        /// after a command is written or cleared.
        /// </summary>
        public event EventSomethigChangedWithParam onAxlePdiChangeEvent;

        // Neue Ein- und Ausgänge werden übergeben durch onNewOutputsEvent und onNewInputsEvent
        public delegate void OnNewInputsOutputsEvent(byte[] IO);
        public event OnNewInputsOutputsEvent onNewOutputsEvent;
        public event OnNewInputsOutputsEvent onNewInputsEvent;

        public event EventSomethigChangedWithParam onAutomaticTimeChangeEvent;


        /// <summary>
        /// Binds the interface to device and caches its identity and image. device must not be
        /// null, and its pd must be an Axis for the process data methods to work.
        /// </summary>
        public void Inititialize(Device device)
        {
            this.dev = device;
            this.iDevice = device.info.gi_DeviceID;
            this.sDeviceName = dev.info.gs_ProductID;
            this.SerialNumber = dev.info.gi_SerialNumber;
            this.deviceType = dev.DeviceType;
            this.deviceProfile = dev.Profile;
            this.imageDevice = dev.info.gb_DeviceImage;
        }
        /// <summary>
        /// Returns to the unbound state with the logo as image. Afterwards Write_PDU, SetPDInput
        /// and ScopePdu do nothing, while setters that use dev.pd directly throw
        /// NullReferenceException.
        /// </summary>
        public void ResetInterface()
        {
            this.sDeviceName = String.Empty;
            this.iDevice = 0;
            this.deviceType = E_DEVICE_TYPES.UNDEFINDED;
            this.deviceProfile = E_DEVICE_PROFILES.UNDEFINDED;
            this.SerialNumber = String.Empty;
            this.imageDevice = Properties.Resources.zg_logo_edge;
            this.dev = null;
        }
        public int GetDeviceId()
        {
            return this.iDevice;
        }
        /// <summary>
        /// Has no null check, so it requires Inititialize to have run; the same holds for
        /// GetIoddTable and GetIsduArray.
        /// </summary>
        public int GetMasterPort()
        {
            return dev.MasterPort;
        }
        public _IODD GetIoddTable()
        {
            return dev._iodd;
        }
        public _PARAMETERS.ST_ISDU_OBJ[] GetIsduArray()
        {
            return dev._isdu.arr_isdu;
        }
        public String GetDeviceName()
        {
            return sDeviceName;
        }
        public E_DEVICE_PROFILES GetDeviceProfile()
        {
            return deviceProfile;
        }

        public E_DEVICE_TYPES GetDeviceType()
        {
            return deviceType;
        }

        public void Write_PDU()
        {

            // Frame layout, with each multi-byte value big-endian: byte 0 control, byte 1
            // reserve_1, then command, targetPosition, one byte force, one byte velocity and
            // reserve_2. With a two-byte command and reserve_2, the offsets run 2, 4, 8, 9, 10 and
            // end at 12. The counter must not pass 12, or indexing throws.
            byte[] Outputs = new byte[12];
            int counter = 0;
            if(dev != null)
            {
                AxleInterfaceMutex.WaitOne();
                Outputs[0] = (byte)(this.dev.pd as Axis).pdo.control;
                Outputs[1] = (this.dev.pd as Axis).pdo.reserve_1;
                counter = 2;
                counter = WriteAsBytes(BitConverter.GetBytes((this.dev.pd as Axis).pdo.command), counter, ref Outputs);
                counter = WriteAsBytes(BitConverter.GetBytes((this.dev.pd as Axis).pdo.targetPosition), counter, ref Outputs);
                Outputs[counter] = (this.dev.pd as Axis).pdo.force;
                counter++;
                Outputs[counter] = (this.dev.pd as Axis).pdo.velocity;
                counter++;
                counter = WriteAsBytes(BitConverter.GetBytes((this.dev.pd as Axis).pdo.reserve_2), counter, ref Outputs);

                // After the send, the same fields are copied into last_axle.pdo, so it mirrors
                // what was last written.
                io_util.WritePortOutputs(dev.MasterPort, ref Outputs);
                last_axle.pdo.control = (dev.pd as Axis).pdo.control;
                last_axle.pdo.reserve_1 = (dev.pd as Axis).pdo.reserve_1;
                last_axle.pdo.command = (dev.pd as Axis).pdo.command;
                last_axle.pdo.targetPosition = (dev.pd as Axis).pdo.targetPosition;
                last_axle.pdo.force = (dev.pd as Axis).pdo.force;
                last_axle.pdo.velocity = (dev.pd as Axis).pdo.velocity;
                last_axle.pdo.reserve_2 = (dev.pd as Axis).pdo.reserve_2;
                AxleInterfaceMutex.ReleaseMutex();
            }
        }

        public E_STATEMACHINE_TYPES GetStateMachineType()
        {
            return E_STATEMACHINE_TYPES.undefinded;
        }
        public String GetApplicationSpecificTag()
        {
            if (dev != null)
            {
                return dev.info.gs_AppSpecTag;
            }
            else return String.Empty;
        }
        public void SetPDInput(byte[] Inputs)
        {
            if (dev != null)
            {
                // On a little-endian host this reverses the caller's whole array in place, and the
                // buffer stays reversed afterwards. For exactly 16 bytes, the reads below then
                // decode big-endian fields in the original order: bytes 0-1 status word, 2-3
                // reserve_1, 4-5 error, 6-7 warning, 8-11 actual position, 14-15 reserve_2. Bytes
                // 12-13 are not read.
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(Inputs);
                }
                // A frame shorter than 16 bytes leaves pdi unchanged. The comparison below still
                // runs, so no flag is raised unless pdi was changed elsewhere.
                if (Inputs.Length >= 16)
                {
                    (dev.pd as Axis).pdi.statusWord = (E_STATUS_WORD_BITS)BitConverter.ToUInt16(Inputs, 14);
                    (dev.pd as Axis).pdi.reserve_1 = BitConverter.ToUInt16(Inputs, 12);
                    (dev.pd as Axis).pdi.error = BitConverter.ToUInt16(Inputs, 10);
                    (dev.pd as Axis).pdi.warning = BitConverter.ToUInt16(Inputs, 8);
                    (dev.pd as Axis).pdi.actualPosition = BitConverter.ToInt32(Inputs, 4);
                    (dev.pd as Axis).pdi.reserve_2 = BitConverter.ToUInt16(Inputs, 0);
                }

                // Status word and actual position share values_changed. reserve_2 is copied below
                // but never compared, so a change in it alone raises no event.
                int iChange = 0;
                // Every field that changed raises its own flag. All fields are then copied to
                // last_axle below.
                if ((dev.pd as Axis).pdi.error != last_axle.pdi.error)
                {
                    iChange |= (int) e_pdiChangeFlags.error_changed;
                }
                if ((dev.pd as Axis).pdi.statusWord != last_axle.pdi.statusWord)
                {
                    iChange |= (int)e_pdiChangeFlags.values_changed;
                    Console.WriteLine("->StatusWord" + (dev.pd as Axis).pdi.statusWord.ToString());
                }
                if ((dev.pd as Axis).pdi.actualPosition != last_axle.pdi.actualPosition)
                {
                    iChange |= (int)e_pdiChangeFlags.values_changed;
                }
                if ((dev.pd as Axis).pdi.warning != last_axle.pdi.warning)
                {
                    iChange |= (int)e_pdiChangeFlags.warning_changed;
                }
                if ((dev.pd as Axis).pdi.reserve_1 != last_axle.pdi.reserve_1)
                {
                    iChange |= (int)e_pdiChangeFlags.reserve1_changed;
                }

                last_axle.pdi.warning = (dev.pd as Axis).pdi.warning;
                last_axle.pdi.actualPosition = (dev.pd as Axis).pdi.actualPosition;
                last_axle.pdi.statusWord = (dev.pd as Axis).pdi.statusWord;
                last_axle.pdi.error = (dev.pd as Axis).pdi.error;
                last_axle.pdi.reserve_1 = (dev.pd as Axis).pdi.reserve_1;
                last_axle.pdi.reserve_2 = (dev.pd as Axis).pdi.reserve_2;



                // Inform about change.
                if (iChange != 0)
                {
                    // Fires only when at least one flag was set. Subscribers run synchronously on
                    // the caller's thread, after last_axle already holds the new values.
                    if (onAxlePdiChangeEvent != null) onAxlePdiChangeEvent(iChange);
                }
            }
        }
        /// <summary>
        /// Wenn initialisiert wurde liefert diese Funktion das Device Image, sonst das Logo zurück.
        /// </summary>
        public Image GetDeviceImage()
        {
            if (dev != null)
            {
                return imageDevice;
            }
            else return Properties.Resources.zg_logo_edge;
        }
        /// <summary>
        /// Reads ISDU index 1025, subindex 0, as INT32 text. A parse failure returns Int32.MaxValue
        /// as a not-read marker; with no device bound, it returns 0 without reading.
        /// </summary>
        private int TryToGetMaxPositionLimitFromISDU()
        {
            int MaxPosition = 0;
            if (dev != null)
            {
                if (Int32.TryParse(io_util.IOLINK_ReadIsdu(dev.MasterPort, 1025,
                 0, E_DATA_TYPE.INT32), out MaxPosition) == false)
                {
                    return Int32.MaxValue;
                }
            }
            return MaxPosition;
        }
        /// <summary>
        /// Reads ISDU index 1024, subindex 0. Both a parse failure and an unbound device give 0, so
        /// the caller's Int32.MinValue check fires only when the device itself reports that value.
        /// </summary>
        private int TryToGetMinPositionLimitFromISDU()
        {

            int MinPosition = 0;
            if (dev != null)
            {
                if (Int32.TryParse(io_util.IOLINK_ReadIsdu(dev.MasterPort, 1024, 0,
                   E_DATA_TYPE.INT32), out MinPosition) == false)
                {
                    MinPosition = 0;
                }
            }
            return MinPosition;

        }
        /// <summary>
        /// Maps the Int32.MaxValue marker to targetPositionMax; for example, unparsable text gives
        /// 100000. If the ISDU read throws, the exception is logged and the initial Int32.MaxValue
        /// is returned. An unbound device yields 0.
        /// </summary>
        public int GetMaxLimitPosition()
        {
            int MaxPosition = Int32.MaxValue;


            try
            {
                MaxPosition = TryToGetMaxPositionLimitFromISDU();
                if (MaxPosition == Int32.MaxValue)
                {
                    MaxPosition = targetPositionMax;
                }
            }
            catch (Exception E)
            {
                Console.WriteLine("Error GetMaxLimitPosition: Try to Convert to Int32.\r\n" + E.Message);
            }



            return MaxPosition;
        }
        /// <summary>
        /// Unlike GetMaxLimitPosition, this has no try block, so an exception from the ISDU read
        /// reaches the caller.
        /// </summary>
        public int GetMinLimitPosition()
        {

            int MinPosition = Int32.MinValue;


            MinPosition = TryToGetMinPositionLimitFromISDU();
            if (MinPosition == Int32.MinValue)
            {
                MinPosition = targetPositionMin;
            }


            return MinPosition;
        }
        /// <summary>
        /// Returns the constant VelocityMax without any ISDU access, so GetMaxLimitVelocity yields
        /// 100 and GetMinLimitVelocity yields 0.
        /// </summary>
        private Byte TryToGetMaxVelocityLimitFromISDU()
        {
            return VelocityMax;
        }
        private Byte TryToGetMinVelocityLimitFromISDU()
        {
            return VelocityMin;
        }
        public Byte GetMaxLimitVelocity()
        {
            Byte MaxVelocity = 0;
            MaxVelocity = TryToGetMaxVelocityLimitFromISDU();
            if (MaxVelocity == 0)
            {
                MaxVelocity = VelocityMax;
            }
            return MaxVelocity;
        }
        public Byte GetMinLimitVelocity()
        {
            
            Byte MinVelocity = 0;
            // A 0 result is replaced by VelocityMin, which is also 0, so the outcome does not
            // change.
            MinVelocity = TryToGetMinVelocityLimitFromISDU();
            if (MinVelocity == 0)
            {
                MinVelocity = VelocityMin;
            }
            return MinVelocity;
        }

        /// <summary>
        /// Returns 255 rather than ForceMax, so GetMaxLimitForce reports 255 while SetForceValue
        /// still clamps to 100.
        /// </summary>
        private Byte TryToGetMaxForceLimitFromISDU()
        {
            return 255;
        }
        private Byte TryToGetMinForceLimitFromISDU()
        {
            return 0;
        }
        public Byte GetMaxLimitForce()
        {
            Byte MaxForce = 0;
            MaxForce = TryToGetMaxForceLimitFromISDU();
            if (MaxForce == 0)
            {
                MaxForce = ForceMax;
            }
            return MaxForce;
        }
        public Byte GetMinLimitForce()
        {

            Byte MinForce = 0;
            MinForce = TryToGetMinForceLimitFromISDU();
            if (MinForce == 0)
            {
                MinForce = ForceMin;
            }
            return MinForce;
        }


        public void SetDeviceImage(Image image)
        {
            imageDevice = image;
        }
            
        /// <summary>
        /// Returns the device's list itself when a device is bound, otherwise a new empty list.
        /// </summary>
        public List<Datatypes> GetDataTypes()
        {
            if (dev != null)
            {
                return dev._isdu.devDataTypes;
            }
            else return new List<Datatypes>();
        }

        /// <summary>
        /// Forwards i to onAutomaticTimeChangeEvent subscribers; without subscribers, nothing
        /// happens.
        /// </summary>
        public void SetAutomaticTime(int i)
        {
            if (onAutomaticTimeChangeEvent != null) onAutomaticTimeChangeEvent(i);
        }

        /// <summary>
        /// Hands the raw array to onNewOutputsEvent subscribers; nothing is sent to the device
        /// here.
        /// </summary>
        public void SetRawOututs(Byte[] IO)
        {
            if (onNewOutputsEvent != null)
            {
                onNewOutputsEvent(IO);
            }

        }
        /// <summary>
        /// Works like SetRawOututs, but for onNewInputsEvent. SetPDInput does not call it, so
        /// decoding and raw forwarding are separate paths.
        /// </summary>
        public void SetRawInputs(byte[] IO)
        {
            if (onNewInputsEvent != null)
            {
                onNewInputsEvent(IO);
            }
        }

        /// <summary>
        /// Clamps to VelocityMin..VelocityMax before the byte cast, so 150 becomes 100 and -5
        /// becomes 0, then sends the whole frame. Requires a bound device whose pd is an Axis.
        /// </summary>
        public void SetVelocytyValue(int percent)
        {
            if (percent > VelocityMax) (this.dev.pd as Axis).pdo.velocity = (Byte)VelocityMax;
            else if (percent < VelocityMin) (this.dev.pd as Axis).pdo.velocity = (Byte)VelocityMin;
            else (this.dev.pd as Axis).pdo.velocity = (Byte)percent;
            Write_PDU();
        }

        /// <summary>
        /// Uses the same clamping with ForceMin..ForceMax; for example, 120 sends 100.
        /// </summary>
        public void SetForceValue(int percent)
        {
            if (percent > ForceMax) (this.dev.pd as Axis).pdo.force = (Byte)ForceMax;
            else if (percent < ForceMin) (this.dev.pd as Axis).pdo.force = (Byte)ForceMin;
            else (this.dev.pd as Axis).pdo.force = (Byte)percent;
            Write_PDU();
        }
        public void SetPosition1Value(int pos)
        {
            // Only stores the value and writes no frame, unlike SetTargetPosition;
            // SetPosition2Value behaves the same way.
            Position1 = pos;
        }
        public void SetPosition2Value(int pos)
        {
            Position2 = pos;
        }

        /// <summary>
        /// Sets the enable bit, or clears it by masking control with every other listed bit. Each
        /// call resends the full frame with the current command, position, force and velocity.
        /// </summary>
        public void SetAxleEnable(bool value)
        {
            if (value) (this.dev.pd as Axis).pdo.control |= E_CONTROL_BITS.enable;
            else (this.dev.pd as Axis).pdo.control &= (E_CONTROL_BITS.resetError | E_CONTROL_BITS.reserve 
                | E_CONTROL_BITS.brakeOpen | E_CONTROL_BITS.reserved_1 | E_CONTROL_BITS.reserved_2 | E_CONTROL_BITS.reserved_3| E_CONTROL_BITS.reserved_4);
            Write_PDU();
        }
        /// <summary>
        /// Follows the same set/clear pattern as SetAxleEnable, for brakeOpen; ResetError does the
        /// same for resetError.
        /// </summary>
        public void BrakeOpen(bool value)
        {

            if (value) (this.dev.pd as Axis).pdo.control |= E_CONTROL_BITS.brakeOpen;
            else (this.dev.pd as Axis).pdo.control &= (E_CONTROL_BITS.enable
                | E_CONTROL_BITS.resetError | E_CONTROL_BITS.reserve | E_CONTROL_BITS.reserved_1 | E_CONTROL_BITS.reserved_2 | E_CONTROL_BITS.reserved_3 | E_CONTROL_BITS.reserved_4);
            Write_PDU();
        }
        public void ResetError(bool bValue)
        {
            if (bValue) (this.dev.pd as Axis).pdo.control |= E_CONTROL_BITS.resetError;
            else (this.dev.pd as Axis).pdo.control &= (E_CONTROL_BITS.enable | E_CONTROL_BITS.reserve 
                | E_CONTROL_BITS.brakeOpen | E_CONTROL_BITS.reserved_1 | E_CONTROL_BITS.reserved_2 | E_CONTROL_BITS.reserved_3 | E_CONTROL_BITS.reserved_4);
            Write_PDU();
        }


        /// <summary>
        /// Sends a frame with control and command zeroed, then one with only resetError set. It
        /// holds that for 100 ms while blocking the calling thread, then sends control 0 again.
        /// Enable and brakeOpen stay cleared afterwards, and command remains 0.
        /// </summary>
        public void Macro_ResetError()
        {
            (this.dev.pd as Axis).pdo.control = 0;
            (this.dev.pd as Axis).pdo.command = 0;
            Write_PDU();
            (this.dev.pd as Axis).pdo.control |= E_CONTROL_BITS.resetError;
            Write_PDU();
            System.Threading.Thread.Sleep(100);
            (this.dev.pd as Axis).pdo.control = 0;
            Write_PDU();
        }

        /// <summary>
        /// Writes the command, sends it and signals subscribers with 0. With a timeout above 0,
        /// such as 500, a continuation after 500 ms sets command back to 0, resends and signals
        /// again.
        /// </summary>
        public void SetCommand(Axis.E_COMMANDS in_command, int timeout = 0)
        {
            (this.dev.pd as Axis).pdo.command = (ushort)in_command;
            Write_PDU();
            if (onAxlePdiChangeEvent != null)
            {
                onAxlePdiChangeEvent(0);
            }
            if (timeout > 0)
            {
                // The continuation runs on the caller's synchronization context.
                // FromCurrentSynchronizationContext throws InvalidOperationException when
                // SynchronizationContext.Current is null. A later SetCommand does not cancel a
                // pending delay, so the delay also clears a command set in the meantime.
                System.Threading.Tasks.Task.Delay(
                TimeSpan.FromMilliseconds(timeout)).ContinueWith((task) =>
                {
                    if (this.dev != null)(this.dev.pd as Axis).pdo.command = 0;
                    Write_PDU();
                    if (onAxlePdiChangeEvent != null)
                    {
                        onAxlePdiChangeEvent(0);
                    }
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
        }
        /// <summary>
        /// Copies bytes into Outputs starting at offset and returns the offset just past them. On a
        /// little-endian host it reverses the bytes first, so values land big-endian:
        /// targetPosition 1000 (0x3E8) becomes 00 00 03 E8.
        /// </summary>
        private int WriteAsBytes(byte[] bytes, int offset,
             ref byte[] Outputs)
        {
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            foreach(var Byte in bytes)
            {
                Outputs[offset] = Byte;
                offset++;
            }

            return offset;

        }
        /// <summary>
        /// Stores pos without checking it against GetMinLimitPosition or GetMaxLimitPosition and
        /// sends it at once.
        /// </summary>
        public void SetTargetPosition(int pos)
        {
            (this.dev.pd as Axis).pdo.targetPosition = pos;
            Write_PDU();
            
        }
        /// <summary>
        /// Returns null, not an empty dictionary, when no device is bound.
        /// </summary>
        public Dictionary<ushort, string> GetDictCommands()
        {
            if (dev != null)
            {
                return (dev.pd as Axis).dictCommands;
            }
            else return null;
            
        }

        /// <summary>
        /// Puts 19 into reserve_1, which Write_PDU sends as output byte 1, or puts 0 there to
        /// switch back. Does nothing when no device is bound.
        /// </summary>
        public void ScopePdu(bool bActivate)
        {
            if (dev != null)
            {
                if (bActivate) (dev.pd as Axis).pdo.reserve_1 = 19;
                else (dev.pd as Axis).pdo.reserve_1 = 0;
                Write_PDU();
            }
        }
    }
}

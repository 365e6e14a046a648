/*
 * Keeps a cached copy of the pump's process data and turns the pump state into SCM output bits.
 * SetPDI compares each value in dev.pd with its cached field, copies any that differ, and raises
 * one state-changed notification if anything changed. OutputsMaping either passes the master's
 * output bits through, masked by port, or packs the pump state into five bits at a port-dependent
 * offset. With no dev, neither method does anything, and OutputsMaping returns 0.
 */
using System;
using System.Windows.Forms;
using CALDEREN.Enums;

namespace CALDEREN.Interfaces
{
    /// <summary>
    /// Interface for the Pump.
    /// </summary>
    public partial class Pump_Interface : IDeviceInterface,IWorkPieceInterface
    {

        public void SetPDI()
        {
            // Set by any differing field, so one pass raises at most one notification however many
            // values changed.
            bool changed = false;

            if (dev != null)
            {
                if (dev.pd.Signal_H2 != _Signal_H2) { _Signal_H2 = dev.pd.Signal_H2; changed = true; }
                if (dev.pd.Signal_H1 != _Signal_H1) { _Signal_H1 = dev.pd.Signal_H1; changed = true; }
                if (dev.pd.Control_Mode != _Control_Mode) { _Control_Mode = dev.pd.Control_Mode; changed = true; }
                if (dev.pd.CM_Autoset_Ack != _CM_Autoset_Ack) { _CM_Autoset_Ack = dev.pd.CM_Autoset_Ack; changed = true; }
                if (dev.pd.EPC_Select_Ack != _EPC_Select_Ack) { _EPC_Select_Ack = dev.pd.EPC_Select_Ack; changed = true; }
                if (dev.pd.Signal_H3 != _Signal_H3) { _Signal_H3 = dev.pd.Signal_H3; changed = true; }
                if (dev.pd.Device_Status != _Device_Status) { _Device_Status = dev.pd.Device_Status; changed = true; }
                if (dev.pd.EPC_Value_1 != _EPC_Value_1) { _EPC_Value_1 = dev.pd.EPC_Value_1; changed = true; }
                if (dev.pd.EPC_Value_2 != _EPC_Value_2) { _EPC_Value_2 = dev.pd.EPC_Value_2; changed = true; }
                // For other profiles the freedrive fields are not refreshed and keep their
                // previous cached values.
                if (dev.Profile == E_DEVICE_PROFILES.PUMP_PMI)
                {
                    if (dev.pd.Freedrive_desired != _Freedrive_desired) { _Freedrive_desired = dev.pd.Freedrive_desired; changed = true; }
                    if (dev.pd.Freedrive_activated != _Freedrive_activated) { _Freedrive_activated = dev.pd.Freedrive_activated; changed = true; }
                }
            }
            // Exceptions from the notification are written to the console and swallowed, so SetPDI
            // itself does not throw from here.
            try
            { if (changed) SetDeviceStateChanged(); }
            catch (Exception ex) { Console.WriteLine("Exception in Pump SetPDI: " + ex.Message); }
        }

        /// <summary>
        /// SCM output mapping callback. As slave the master's outputs pass through by port; as HMI
        /// master they show the pump state: bit 0 H3, 1 H2, 2 freedrive desired, 3 ready, 4 error
        /// (port 1 from bit 7 on).
        /// </summary>
        public uint OutputsMaping(uint Outputs, bool HMI_Master)
        {
            uint mapped = 0;
            if (dev != null)
            {
                if (!HMI_Master)
                {
                    // the two bytes as the gripper and RECB mappings take them; port A: bits 0-4
                    // and the work piece bits 8-11, port B: bits 7-11
                    byte[] outBytes = BitConverter.GetBytes(Outputs);
                    // Reversing on little-endian gives the same byte order as big-endian, so for
                    // Outputs 0x12345678 both give 0x3412, masked on port 0 to 0x0412.
                    if (BitConverter.IsLittleEndian) Array.Reverse(outBytes);
                    // Port 0 keeps mask 0x0F1F, and any other port keeps 0x0F80.
                    mapped = (uint)((outBytes[1] << 8) | outBytes[0]) & (dev.MasterPort == 0 ? 0x0F1Fu : 0x0F80u);
                }
                else
                {
                    // The ready and error bits test the same status oppositely, so exactly one of
                    // them is set.
                    bool[] bits = { bSignal_H3, bSignal_H2, dev.Profile == E_DEVICE_PROFILES.PUMP_PMI && bFreedrive_desired,
                                    btDevice_Status == (byte)Description.GaldeliaPump.E_PumpDeviceState.st_green,
                                    btDevice_Status != (byte)Description.GaldeliaPump.E_PumpDeviceState.st_green };
                    // For example, H3 set with a green status on port 1 gives bits 7 and 10, which
                    // is 0x480.
                    int offset = dev.MasterPort == 1 ? 7 : 0;
                    for (int i = 0; i < bits.Length; i++)
                        if (bits[i]) mapped |= 1u << (i + offset);
                }
            }
            return mapped;
        }

    }
}

/*
 * Exposes the attached device's ejector process data and sends vacuum commands. The getters read
 * ejector 1 or 2 input data from dev. SetPDI keeps the result of PdInCopy and signals a state
 * change only when the inputs differ from it. SetVacuumCmd writes an output value, sends it with
 * Write_PDU, then raises the on or off event. While dev is null, the getters return null or an
 * empty list and the setters skip device access.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CALDEREN.Description;
using static CALDEREN.Description.GalneRel;

namespace CALDEREN.Interfaces
{
    internal partial class Recb_Interface : IDeviceInterface, IWorkPieceInterface
    {
        public void SetDeviceImage(System.Drawing.Image image)
        {
            imageDevice = image;
        }

        public List<CALDEREN.Description.Datatypes> GetDataTypes()
        {
            if (dev != null)
            {
                return dev._isdu.devDataTypes;
            }
            return new List<Datatypes>();
        }

        public PdInEjector GetPdInEjector(int index)
        {
            if (dev != null)
            {
                // Any index other than 0 selects ejector 2, so index 5 returns PdInEjector2.
                return index == 0 ? dev.pd.PdIn.PdInEjector1 : dev.pd.PdIn.PdInEjector2;

            }
            return null;
        }

        public PdInEjector GetPdInActiveEjector()
        {
            if (dev != null)
            {
                return _activeGuideCircleIndex == 0 ? dev.pd.PdIn.PdInEjector1 : dev.pd.PdIn.PdInEjector2;

            }
            return null;
        }

        public void SetPDI()
        {
            bool bUpdated = false;
            if (dev != null)
            {
               
                // The current inputs are compared with the stored result of the previous update,
                // so an unchanged reading raises no notification.
                if (dev.pd.PdIn.Equals(_PdIn) == false)
                {
                    _PdIn = GalneRel.PdInCopy(dev.pd.PdIn);
                    bUpdated = true;
                }
            }
            // Failures in the state-change notification are logged to the console and not
            // rethrown.
            try
            {
                if (bUpdated)
                    SetDeviceStateChanged();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in RECB SetPDI: "+ex.Message);
            }
        }

        public void SetVacuumCmd(bool bOn, int index)
        {
            /** bOn must be converted based on IsNormallyClosed/IsNormallyOpened property */
            bool setValue = (recbType== E_RecbType.NC) ? bOn : !bOn;

            if (dev != null)
            {
                System.Console.WriteLine("SetVacuumCmd setValue = " + setValue);
                if (index == 0)
                    dev.pd.PdOut.PdOutEjector1.VacuumOnOff = setValue;
                else
                    dev.pd.PdOut.PdOutEjector2.VacuumOnOff = setValue;

                // The output is sent before the event fires.
                Write_PDU();
                // Events follow the written value, not bOn. On a non-NC ejector, bOn true writes
                // false and raises onVacuumOffEvent.
                if (setValue && onVacuumOnEvent != null)
                {
                    onVacuumOnEvent(index);
                }
                else if (!setValue && onVacuumOffEvent != null)
                {
                    onVacuumOffEvent(index);
                }
            }
        }




    }
}

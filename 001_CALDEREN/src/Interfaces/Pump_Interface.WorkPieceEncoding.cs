/*
 * Encodes a pump profile object into a compact byte array and builds a profile object from the
 * current device state with the stored comment attached. WorkPieceToByteArray picks the layout by
 * the work piece's exact runtime type, and ActuellPDUtoWorkpieceObject leaves the profile to
 * GetPreProfile and only adds the comment.
 */
using System;
using Newtonsoft.Json;
namespace CALDEREN.Interfaces
{
    public partial class Pump_Interface : IDeviceInterface, IWorkPieceInterface
    {
        /// <summary>
        /// Throws on a null work piece because GetType is called on it, and returns null for any
        /// type other than the two profile types, since Pdu keeps its initial value.
        /// </summary>
        public byte[] WorkPieceToByteArray(System.Object WorkPiece) {
            byte[] Pdu = null;

            // The type must match exactly, so a subclass of either profile gets no encoding.
            if (WorkPiece.GetType() == typeof(Description.GaldeliaPump.Profile)) {
                // Six 16-bit values are written low byte first, then two single bytes. For
                // example, SetPointH1 = 0x1234 gives Pdu[0] = 0x34 and Pdu[1] = 0x12.
                Pdu = new byte[14];
                Pdu[0] = (byte)((Description.GaldeliaPump.Profile)WorkPiece).SetPointH1;
                Pdu[1] = (byte)((((Description.GaldeliaPump.Profile)WorkPiece).SetPointH1 >> 8) & 0xFF);
                Pdu[2] = (byte)((Description.GaldeliaPump.Profile)WorkPiece).SetPointH2;
                Pdu[3] = (byte)((((Description.GaldeliaPump.Profile)WorkPiece).SetPointH2 >> 8) & 0xFF);
                Pdu[4] = (byte)((Description.GaldeliaPump.Profile)WorkPiece).HystereseH2;
                Pdu[5] = (byte)((((Description.GaldeliaPump.Profile)WorkPiece).HystereseH2 >> 8) & 0xFF);
                Pdu[6] = (byte)((Description.GaldeliaPump.Profile)WorkPiece).DurationDropOff;
                Pdu[7] = (byte)((((Description.GaldeliaPump.Profile)WorkPiece).DurationDropOff >> 8) & 0xFF);
                Pdu[8] = (byte)((Description.GaldeliaPump.Profile)WorkPiece).PermissibleEvacTime;
                Pdu[9] = (byte)((((Description.GaldeliaPump.Profile)WorkPiece).PermissibleEvacTime >> 8) & 0xFF);
                Pdu[10] = (byte)((Description.GaldeliaPump.Profile)WorkPiece).PermissibleLeakageRate;
                Pdu[11] = (byte)((((Description.GaldeliaPump.Profile)WorkPiece).PermissibleLeakageRate >> 8) & 0xFF);
                // ctr and SpeedSPE are assigned without a cast, so each fills one byte whole.
                Pdu[12] = ((Description.GaldeliaPump.Profile)WorkPiece).ctr;
                Pdu[13] = ((Description.GaldeliaPump.Profile)WorkPiece).SpeedSPE;

            } else if (WorkPiece.GetType() == typeof(Description.GaldeliaPumpMini.Profile)) {
                // Same first 12 bytes as the full profile, without the two trailing single-byte
                // fields.
                Pdu = new byte[12];
                Pdu[0] = (byte)((Description.GaldeliaPumpMini.Profile)WorkPiece).SetPointH1;
                Pdu[1] = (byte)((((Description.GaldeliaPumpMini.Profile)WorkPiece).SetPointH1 >> 8) & 0xFF);
                Pdu[2] = (byte)((Description.GaldeliaPumpMini.Profile)WorkPiece).SetPointH2;
                Pdu[3] = (byte)((((Description.GaldeliaPumpMini.Profile)WorkPiece).SetPointH2 >> 8) & 0xFF);
                Pdu[4] = (byte)((Description.GaldeliaPumpMini.Profile)WorkPiece).HystereseH2;
                Pdu[5] = (byte)((((Description.GaldeliaPumpMini.Profile)WorkPiece).HystereseH2 >> 8) & 0xFF);
                Pdu[6] = (byte)((Description.GaldeliaPumpMini.Profile)WorkPiece).DurationDropOff;
                Pdu[7] = (byte)((((Description.GaldeliaPumpMini.Profile)WorkPiece).DurationDropOff >> 8) & 0xFF);
                Pdu[8] = (byte)((Description.GaldeliaPumpMini.Profile)WorkPiece).PermissibleEvacTime;
                Pdu[9] = (byte)((((Description.GaldeliaPumpMini.Profile)WorkPiece).PermissibleEvacTime >> 8) & 0xFF);
                Pdu[10] = (byte)((Description.GaldeliaPumpMini.Profile)WorkPiece).PermissibleLeakageRate;
                Pdu[11] = (byte)((((Description.GaldeliaPumpMini.Profile)WorkPiece).PermissibleLeakageRate >> 8) & 0xFF);
            }


            return Pdu;
        }
        private System.Object ActuellPDUtoWorkpieceObject() {
            if (dev == null) return null;

            // Declared dynamic so strComment is bound at run time on whichever profile type comes
            // back.
            dynamic Profile = GetPreProfile();
            if (Profile != null) Profile.strComment = strComment;

            return Profile;
        }
    }
}

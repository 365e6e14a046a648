/*
 * Holds one ST_VALUE slot for each gripper parameter, plus a PDU model fixed at construction. The
 * ST_VALUE fields start null until assigned. The PduModel setter discards values, so the model can
 * only come from the constructor.
 */
namespace CALDEREN.Description
{
    public class PDU_Gripper
    {
        public enum E_PDU_MODEL
        {
            none,
            small_8,
            big_16
        }

        public ST_VALUE DeviceMode;
        public ST_VALUE PositionTolerance;
        public ST_VALUE DriveVelocity;
        public ST_VALUE GrippingForce;

        public ST_VALUE BasePosition;       // PDO Size: 16
        public ST_VALUE ShiftPosition;      // PDO Size: 16
        public ST_VALUE TeachPosition;      // PDO Size 16/32
        public ST_VALUE WorkPosition;       // PDO Size 16

        private E_PDU_MODEL _pduModel;
        public E_PDU_MODEL PduModel
        {
            get => _pduModel;
            set { }
        }

        public PDU_Gripper(E_PDU_MODEL model)
        {
            _pduModel = model;
        }
    }
}

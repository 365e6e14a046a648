/*
 * Simple data holders for a workpiece: one class preallocates a fixed-size byte buffer per
 * workpiece field, the other records a busy state, a state-machine type and a tag string.
 */
namespace CALDEREN.WorkPieceAdmin
{
    public  class WorkPieceScm_FB2
    {

        public byte[] wpNumber { get; set; }

        public byte[] wpType { get; set; }

        public byte[] wpDeviceId { get; set; }

        public byte[] wpProductId { get; set; }

        public byte[] wpProductName { get; set; }

        public byte[] wpAppSpecTag { get; set; }

        public byte[] wpData { get; set; }

        public byte[] wpComment { get; set; }

        /// <summary>
        /// Buffer sizes are set once here (1, 1, 3, 32, 32, 32, 100 and 31 bytes); the public
        /// setters can replace any array with one of another length.
        /// </summary>
        public WorkPieceScm_FB2() {
            wpNumber = new byte[1];
            wpType= new byte[1];
            wpDeviceId= new byte[3];
            wpProductId= new byte[32];
            wpProductName= new byte[32];
            wpAppSpecTag= new byte[32];
            wpData = new byte[100];
            wpComment = new byte[31];
        }  
    }


    public class WorkPieceState
    {

        public Enums.E_WP_STATE Busy { get; set; }

        public Enums.E_STATEMACHINE_TYPES type { get; set; }

        public string AppSpecTag { get; set; }

        public WorkPieceState() {
            Initialise();
        }

        /// <summary>
        /// The constructor calls this, and because it is public the same instance can be reset to
        /// undefined states and an empty tag for reuse.
        /// </summary>
        public void Initialise() {
            Busy = Enums.E_WP_STATE.undefinded;
            type = Enums.E_STATEMACHINE_TYPES.undefinded;
            AppSpecTag = string.Empty;
        }

    }
}

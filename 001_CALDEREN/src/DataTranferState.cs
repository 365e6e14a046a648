/*
 * Counts changes of a transfer flag with a wrapping state counter: each new flag value moves State
 * up by one, and once it passes StateLevelMax it goes back to zero.
 */
using System;

namespace CALDEREN
{
    public class DataTranferState
    {
        int _State = 0;
        public int State
        {

            get { return _State; }
            set
            {
                if (_State.Equals(value)) return;
                _State = value;
            }
        }

        int _DataTransferOKFlag = 0;
        public int DataTransferOKFlag
        {

            set
            {
                if (_DataTransferOKFlag.Equals(value)) return;
                _DataTransferOKFlag = value;

                // With the default maximum of 4, State runs 0, 1, 2, 3, 4 and then wraps to 0;
                // writing the same flag value again does not move it.
                _State++;
                if (_State > _StateLevelMax)
                    _State = 0;

            }
        }

        int _StateLevelMax = 4;
        public int StateLevelMax
        {
            get { return _StateLevelMax; }
            set
            {
                if (_StateLevelMax.Equals(value)) return;
                _StateLevelMax = value;
            }
        }
    }
}

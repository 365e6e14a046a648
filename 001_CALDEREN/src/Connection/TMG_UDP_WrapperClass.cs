/*
 * Exposes clsTMGIOLUDPIF20 under a project type name, adding only an empty constructor.
 */
using MIRARIX;

namespace CALDEREN.Connection
{
    public class TMG_UDP_WrapperClass : clsTMGIOLUDPIF20
    {
        public TMG_UDP_WrapperClass()
        {

        }


    }
}

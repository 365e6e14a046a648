/*
 * Declares a class whose only member is an empty parameterless constructor, with no state.
 */
using CALDEREN.Enums;
using System.Windows.Forms;
using System.Net.Sockets;

namespace CALDEREN
{
    public class Prepbox2_TC3_Tunnel
    {
        public Prepbox2_TC3_Tunnel()
        {

        }
    }
}

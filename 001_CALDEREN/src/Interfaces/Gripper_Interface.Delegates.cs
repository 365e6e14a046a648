/*
 * Declares the delegate signatures that the gripper interface's change and input/output
 * notifications use.
 */
using Microsoft.VisualBasic;
using Newtonsoft.Json.Linq;
using System.IO.Ports;
using System.Runtime.CompilerServices;

namespace CALDEREN.Interfaces;

public partial class Gripper_Interface : IDeviceInterface, IWorkPieceInterface
{
	/// <summary>
	/// Invokers may pass one integer, because the second parameter defaults to zero.
	/// </summary>
	public delegate void EventSomethigChanged(int param1, int param2 = 0);

	public delegate void OnNewInputsOutputsEvent(byte[] IO);
}

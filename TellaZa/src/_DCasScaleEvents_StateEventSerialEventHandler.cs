/*
 * Callback signature for serial-port state events; Data is marshaled as a BSTR.
 */
using System.Runtime.InteropServices;
namespace TellaZa
{
    [ComVisible(false)]
    public delegate void _DCasScaleEvents_StateEventSerialEventHandler(int ComPort, int State, [MarshalAs(UnmanagedType.BStr)] string Data);
}

/*
 * Callback signature for serial-port scale data events, with the Data text marshaled as a COM
 * BSTR.
 */
using System.Runtime.InteropServices;
namespace TellaZa
{
    [ComVisible(false)]
    public delegate void _DCasScaleEvents_RecvEventStringSerialEventHandler(int ComPort, int Result, int TransType, int DataType, int ScaleModel, [MarshalAs(UnmanagedType.BStr)] string Data);
}

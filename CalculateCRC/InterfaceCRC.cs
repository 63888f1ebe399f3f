/*
 * A dual COM interface, so clients can call the checksum early-bound or through IDispatch.
 */
using System;
using System.Runtime.InteropServices;


namespace CalculateCRC
{
    [ComVisible(true)]
    [Guid("875AD41F-9997-4992-BAA4-CCCCCCC1F530")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface InterfaceCRC
    {
        ushort CRC16(ushort[] data);
    }
}

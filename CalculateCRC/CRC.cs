/*
 * Computes a 16-bit checksum over ushort values; COM clients reach it only through the dual
 * interface InterfaceCRC, as no class interface is generated.
 */
using System;
using System.Runtime.InteropServices;




namespace CalculateCRC
{
    [ProgId("CalculateCRC.CRC")]
    [Guid("89999535-5A89-43a0-9995-CCC469AA5C5C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class CRC: InterfaceCRC
    {
        public ushort CRC16(ushort[] data)
        {
            ushort chkSum = ushort.MaxValue;
            for (int i = 0; i < data.Length; i++)
            {
                // Each element swaps the checksum's bytes, xors in the element, then mixes its low
                // bits back in with shifts.
                chkSum = (ushort)((chkSum >> 8) | (chkSum << 8));
                chkSum ^= data[i];
                chkSum ^= (ushort)((chkSum & 0xff) >> 4);
                chkSum ^= (ushort)(chkSum << 8 << 4);
                chkSum ^= (ushort)((chkSum & 0xff) << 4 << 1);
            }

            // The result is inverted, so an empty array gives 0.
            return (ushort)(chkSum ^ ushort.MaxValue);

        }

    }
}

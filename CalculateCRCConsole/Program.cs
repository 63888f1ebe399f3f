/*
 * Parses hexadecimal command-line words, computes their CRC16 through the CRC class and writes the
 * decimal result to a fixed text file, retrying until the write succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Globalization;
using System.Threading;
using CalculateCRC;

namespace CalculateCRCConsole
{
    class Program
    {
        static void Main(string[] args)
        {
            List<ushort> input= new List<ushort>();
            ushort result;
            int counter;
            bool loop = true;

            // With zero or one argument nothing is computed or written.
            if (args.Length > 1)
            {
                for (counter = 0; counter < args.Length; ++counter)
            {
                // The cast keeps the low 16 bits, so "1FFFF" becomes 0xFFFF.
                input.Add((ushort)int.Parse(args[counter], NumberStyles.HexNumber));
            }

            CRC crcobj = new CRC(); // instantiate the class object

            result = crcobj.CRC16(input.ToArray()); // calculate the CRC of an array of integers

            while (loop == true)
            {
                try
                {
                    TextWriter txt = new StreamWriter("C:\\Contoso Audio\\Open Radio\\CRC_RDS_UECP\\CRC_file.txt");
                    txt.WriteLine(result.ToString());                    
                    txt.Close();
                    loop = false;
                }
                catch (Exception)
                {
                    // Any failure to open or write the file waits half a second and tries again,
                    // with no retry limit.
                    Thread.Sleep(500);
                }
            }

            }
        }
    }
}

/*
 * Checks a CRC16 routine directly and through a console program: the tests call CRC16 on an
 * interface reference, and RunConsole loads the console assembly, runs its entry point with given
 * arguments, and reads back the output file.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using CalculateCRC;
using Xunit;

namespace CalculateCRCTests
{
    public class CRCTests
    {
        const string OutputFile = "C:\\Contoso Audio\\Open Radio\\CRC_RDS_UECP\\CRC_file.txt";

        [Fact]
        public void CRC16GivesTheCheckValueAndZeroForNoData()
        {
            InterfaceCRC crc = new CRC();

            // Each character is widened to one ushort; 0xD64E is the expected value for
            // "123456789".
            Assert.Equal(0xD64E, crc.CRC16("123456789".Select(c => (ushort)c).ToArray()));
            Assert.Equal(0, crc.CRC16(new ushort[0]));
        }

        [Fact]
        public void ConsoleWritesTheCRCInDecimal()
        {
            // The arguments 31 to 39 are the hex codes of the characters 1 to 9, and 54862 is
            // 0xD64E in decimal.
            Assert.Equal("54862", RunConsole("31", "32", "33", "34", "35", "36", "37", "38", "39"));
        }

        [Fact]
        public void ConsoleWritesNothingForOneArgument()
        {
            Assert.Null(RunConsole("31"));
        }

        // Runs the program's entry point in a fresh current directory and returns the file it wrote, or null.
        static string RunConsole(params string[] args)
        {
            string before = Directory.GetCurrentDirectory();
            string folder = Directory.CreateTempSubdirectory().FullName;
            Directory.SetCurrentDirectory(folder);
            try
            {
                // The entry point is static, so the target is null, and the argument array is
                // passed as its single parameter.
                Assembly.Load("CalculateCRCConsole").EntryPoint.Invoke(null, new object[] { args });
                return File.Exists(OutputFile) ? File.ReadAllText(OutputFile).Trim() : null;
            }
            finally
            {
                // The previous directory is restored before the temporary folder and its contents
                // are deleted.
                Directory.SetCurrentDirectory(before);
                Directory.Delete(folder, true);
            }
        }
    }
}

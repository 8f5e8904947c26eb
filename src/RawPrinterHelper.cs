using System;
using System.IO;
using System.Runtime.InteropServices;

namespace priroVel
{
    /// <summary>
    /// Sends RAW documents to a Windows printer by name through the spooler, in the same steps as
    /// DemoMainForm.Print. Each call is one document.
    /// </summary>
    public static class RawPrinterHelper
    {
        /// <summary>
        /// The callers put one byte value, 0 to 255, in each char, so each char goes out as that
        /// one byte.
        /// </summary>
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            byte[] bytes = new byte[szString.Length];
            for (int i = 0; i < szString.Length; i++)
            {
                bytes[i] = (byte)szString[i];
            }
            return SendBytesToPrinter(szPrinterName, bytes);
        }

        /// <summary>
        /// Sends the file's bytes unchanged.
        /// </summary>
        public static bool SendFileToPrinter(string szPrinterName, string szFileName)
        {
            return SendBytesToPrinter(szPrinterName, File.ReadAllBytes(szFileName));
        }

        private static bool SendBytesToPrinter(string szPrinterName, byte[] bytes)
        {
            var di = new NativeMethods.DOC_INFO_1();
            di.pDocName = "RAW Document";
            di.pDataType = "RAW";

            IntPtr hPrinter;
            if (!NativeMethods.OpenPrinter(szPrinterName.Normalize(), out hPrinter, IntPtr.Zero))
                return false;

            bool success = false;
            if (NativeMethods.StartDocPrinter(hPrinter, 1, di))
            {
                if (NativeMethods.StartPagePrinter(hPrinter))
                {
                    IntPtr pBytes = Marshal.AllocCoTaskMem(bytes.Length);
                    Marshal.Copy(bytes, 0, pBytes, bytes.Length);
                    int dwWritten;
                    success = NativeMethods.WritePrinter(hPrinter, pBytes, bytes.Length, out dwWritten) && dwWritten == bytes.Length;
                    Marshal.FreeCoTaskMem(pBytes);
                    NativeMethods.EndPagePrinter(hPrinter);
                }
                NativeMethods.EndDocPrinter(hPrinter);
            }
            NativeMethods.ClosePrinter(hPrinter);
            return success;
        }
    }
}

/*
 * Declares the P/Invoke signatures and the document-info structure for sending bytes through the
 * Windows print spooler. A caller opens a printer, starts a document and then a page, writes, ends
 * the page and the document, and closes the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace priroVel
{
    /// <summary>
    /// The Windows spooler calls of winspool.drv that Print and RawPrinterHelper use to send a RAW
    /// document to a printer.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Sequential Unicode layout keeps the three string fields in the order of the native
        /// level-1 document info. RawPrinterHelper leaves pOutputFile null.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public class DOC_INFO_1
        {
            public string pDocName;
            public string pOutputFile;
            public string pDataType;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterW", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterW", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In] DOC_INFO_1 pDocInfo);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        /// <summary>
        /// dwWritten can come back smaller than dwCount, so callers compare the two.
        /// </summary>
        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, out int dwWritten);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        public static extern bool ClosePrinter(IntPtr hPrinter);
    }
}

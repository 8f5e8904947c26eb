/*
 * Handles the form's print actions: it sends hex command strings, command and text files, raw
 * bitmap images and a self-test sequence to a printer, and filters barcode text input. Each action
 * routes to one transport, chosen by the checked radio button and by the connection state held in
 * the form's serial port, parallel file handle and stream, TCP client and stream writer. USB jobs
 * always open a PrintDialog and go through the Windows spooler by printer name. Image printing has
 * its own pipeline: GetDocument builds the byte stream, RenderLogo fills it from a thresholded
 * bitmap from GetBitmapData, and Print hands it to the spooler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using priroVel.Properties;

namespace priroVel
{
    public partial class DemoMainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Sends the hex tokens typed in txbHexCommands over the selected transport, then asks that
        /// transport's cut helper to cut or not according to chxCutPapper. If no transport matches
        /// (for example, Serial is checked but the port is closed), nothing is sent and no error is
        /// shown.
        /// </summary>
        private void btnSendCommand_Click(object sender, EventArgs e)
        {
            if (txbHexCommands.Text.Length > 0)
            {
                // Every path splits on spaces and commas and skips empty tokens; the serial and
                // parallel paths go through GetBytesArrayFromString.
                string[] commandEntered = txbHexCommands.Text.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                // Built up one char per token for the USB and Ethernet paths; for example, the
                // tokens "1B 40" become the chars 27 and 64.
                string CommandsToPrint = string.Empty;

                if (rbtSerial.Checked && serialPort.IsOpen)
                {
                    // The hex text is parsed twice, once for the buffer and once for its length;
                    // both calls give the same array, so the count matches the data.
                    serialPort.Write(GetBytesArrayFromString(txbHexCommands.Text), 0, GetBytesArrayFromString(txbHexCommands.Text).Length);
                    cutPaperSerialPrinter(chxCutPapper.Checked);
                }
                else if (rbtParallel.Checked && paralellSafeFileHandle != null && !paralellSafeFileHandle.IsClosed)
                {
                    paralellFileStream.Write(GetBytesArrayFromString(txbHexCommands.Text), 0, GetBytesArrayFromString(txbHexCommands.Text).Length);
                    cutPaperParalellPrinter(chxCutPapper.Checked);
                }
                else if (rbtUsb.Checked)
                {
                    PrintDialog pd = new PrintDialog();
                    // Starts from fresh PrinterSettings so the dialog does not carry over an
                    // earlier printer choice.
                    pd.PrinterSettings = new PrinterSettings();

                    if (pd.ShowDialog() == DialogResult.OK) 
                    {
                        foreach (string item in commandEntered)
                        {
                            // int.Parse with HexNumber reads "1B" as 27; Convert.ToChar throws
                            // OverflowException for values above 0xFFFF, and a token that is not
                            // hex throws FormatException before anything is sent.
                            char command = Convert.ToChar(int.Parse(item, System.Globalization.NumberStyles.HexNumber));
                            CommandsToPrint += command;
                        }

                        RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, CommandsToPrint);
                        cutPaperUsbPrinter(pd.PrinterSettings, chxCutPapper.Checked);
                    }
                }
                else if (rbtEthernet.Checked && tcpClient != null && tcpClient.Connected)
                {
                    foreach (string item in commandEntered)
                    {
                        char command = Convert.ToChar(int.Parse(item, System.Globalization.NumberStyles.HexNumber));
                        CommandsToPrint += command;
                    }

                    // Unlike the serial and parallel paths, which write bytes, this path writes a
                    // string through the stream writer, so the writer's encoding decides which
                    // bytes reach the socket.
                    ethernetStreamWriter.Write(CommandsToPrint);
                    cutPaperEthernetPrinter(chxCutPapper.Checked);
                    // Pushes the buffered text out to the socket once the cut step has run.
                    ethernetStreamWriter.Flush();
                }
            }
            else
                errorProvider1.SetError(txbHexCommands, "Este campo es requerido.");
        }

        /// <summary>
        /// Uses the same transport checks as btnSendCommand_Click; if no transport matches, nothing
        /// happens.
        /// </summary>
        private void btnSendFileCommand_Click(object sender, EventArgs e)
        {
            if (rbtSerial.Checked && serialPort.IsOpen)
                printCommandsFromFileSerialPrinter();
            else if (rbtParallel.Checked && paralellSafeFileHandle != null && !paralellSafeFileHandle.IsClosed)
                printCommandsFromFileParalellPrinter();
            else if (rbtUsb.Checked)
                printCommandsFromFileUsbPrinter();
            else if (rbtEthernet.Checked && tcpClient != null && tcpClient.Connected)
                printCommandsFromFileEthernetPrinter();
        }

        /// <summary>
        /// Menu entry for printing a plain text file; it routes by the same transport checks as the
        /// command paths.
        /// </summary>
        private void imprimirArchivoDeTextoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (rbtSerial.Checked && serialPort.IsOpen)
                printFromFileSerialPrinter();
            else if (rbtParallel.Checked && paralellSafeFileHandle != null && !paralellSafeFileHandle.IsClosed)
                printFromFileParalellPrinter();
            else if (rbtUsb.Checked)
                printFromFileUsbPrinter();
            else if (rbtEthernet.Checked && tcpClient != null && tcpClient.Connected)
                printFromFileEthernetPrinter();
        }

        /// <summary>
        /// Does the same as btnSendFileCommand_Click, reached from the menu instead of the button.
        /// </summary>
        private void enviarArchivoDeComandosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (rbtSerial.Checked && serialPort.IsOpen)
                printCommandsFromFileSerialPrinter();
            else if (rbtParallel.Checked && paralellSafeFileHandle != null && !paralellSafeFileHandle.IsClosed)
                printCommandsFromFileParalellPrinter();
            else if (rbtUsb.Checked)
                printCommandsFromFileUsbPrinter();
            else if (rbtEthernet.Checked && tcpClient != null && tcpClient.Connected)
                printCommandsFromFileEthernetPrinter();
        }

        /// <summary>
        /// Raw image printing exists only for USB. Serial shows a notice, and Parallel or Ethernet
        /// selections do nothing.
        /// </summary>
        private void imprimirImagenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (rbtSerial.Checked && serialPort.IsOpen)
            {
                MessageBox.Show("Actualmente este demo no dispone del método para imprimir imágenes mediante conexión Serial.");
            }
            else if (rbtUsb.Checked)
            {
                PrintDialog pd = new PrintDialog();
                pd.PrinterSettings = new PrinterSettings();

                if (pd.ShowDialog() == DialogResult.OK)
                {
                    Print(pd.PrinterSettings.PrinterName, GetDocument());
                }
            }
        }

        /// <summary>
        /// Holds a bitmap as one dot flag per pixel in row-major order, together with the
        /// dimensions needed to index it.
        /// </summary>
        private struct BitmapData
        {
            /// <summary>
            /// True means a dark pixel that should be printed. The flag for pixel (x, y) is at
            /// index y * Width + x.
            /// </summary>
            public BitArray Dots;

            public int Height;

            public int Width;
        }

        /// <summary>
        /// Reads a bitmap from disk and thresholds each pixel to a dot flag. The Bitmap is disposed
        /// before returning, so only the BitArray outlives the call.
        /// </summary>
        private static BitmapData GetBitmapData(string bmpFileName)
        {
            using (var bitmap = (Bitmap)Image.FromFile(bmpFileName))
            {
                var threshold = 127;
                var index = 0;
                var dimensions = bitmap.Width * bitmap.Height;
                var dots = new BitArray(dimensions);

                for (var y = 0; y < bitmap.Height; y++)
                {
                    for (var x = 0; x < bitmap.Width; x++)
                    {
                        var color = bitmap.GetPixel(x, y);
                        // Weighted luminance; for example, RGB (200, 100, 50) gives 60 + 59 + 5.5
                        // = 124.5, truncated to 124, which is below 127 and so becomes a printed
                        // dot.
                        var luminance = (int)(color.R * 0.3 + color.G * 0.59 + color.B * 0.11);
                        dots[index] = (luminance < threshold);
                        index++;
                    }
                }

                return new BitmapData()
                {
                    Dots = dots,
                    Height = bitmap.Height,
                    Width = bitmap.Width
                };
            }
        }

        /// <summary>
        /// Builds the full image job in memory: an ESC @ printer reset, then the rendered image,
        /// then a cut command. If the user cancels the file dialog inside RenderLogo, the job holds
        /// only the reset and the cut.
        /// </summary>
        private static byte[] GetDocument()
        {
            using (var ms = new MemoryStream())
            {
                using (var bw = new BinaryWriter(ms))
                {
                    // BinaryWriter.Write(char) encodes through its encoding (UTF-8 by default), so
                    // ASCII values such as 0x1B and '@' come out as single bytes.
                    bw.Write((char)0x1B);
                    bw.Write('@');

                    RenderLogo(bw);

                    //Paper cut
                    bw.Write((char)0x1D);
                    bw.Write('V');
                    // Written as bytes, not chars, so each value is emitted exactly as given.
                    bw.Write((byte)66);
                    bw.Write((byte)3);

                    bw.Flush();

                    // Flush first so every written byte is in the MemoryStream before it is copied
                    // out.
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// Prompts for a BMP file and writes it as a series of ESC * bit-image strips, each 24 dots
        /// tall. Line spacing is first set to 24 dots so consecutive strips touch with no gap, and
        /// it is reset to 30 dots at the end.
        /// </summary>
        private static void RenderLogo(BinaryWriter bw)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Archivo Bmp |*bmp";
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                var bitData = GetBitmapData(ofd.FileName);

                var dots = bitData.Dots;
                // BitConverter gives the machine's byte order; on a little-endian machine a width
                // of 384 gives 0x80 then 0x01, which is the low/high order the command expects.
                var width = BitConverter.GetBytes(bitData.Width);

                bw.Write((char)0x1B);
                bw.Write('3');
                bw.Write((byte)24);

                var offset = 0;
                while (offset < bitData.Height)
                {
                    bw.Write((char)0x1B);
                    bw.Write('*');         // bit-image mode
                    bw.Write((byte)33);    // 24-dot double-density
                    bw.Write(width[0]);  // width low byte
                    bw.Write(width[1]);  // width high byte

                    // Each column is sent as 3 bytes covering 24 vertical dots, so a strip carries
                    // Width × 3 data bytes.
                    for (var x = 0; x < bitData.Width; ++x)
                    {
                        for (var k = 0; k < 3; ++k)
                        {
                            byte slice = 0;
                            for (var b = 0; b < 8; ++b)
                            {
                                // offset is always a multiple of 24, so offset / 8 is three times
                                // the strip number; for example, with offset 24, k = 1 and b = 3,
                                // y = (3 + 1) * 8 + 3 = 35.
                                var y = (((offset / 8) + k) * 8) + b;
                                var i = (y * bitData.Width) + x;
                                var v = false;
                                // Rows past the bitmap's last row, in a final strip when Height is
                                // not a multiple of 24, fall outside the array and print as blank.
                                if (i < dots.Length)
                                {
                                    v = dots[i];
                                }
                                // The top dot of each group of 8 goes into the most significant
                                // bit (b = 0 shifts by 7).
                                slice |= (byte)((v ? 1 : 0) << (7 - b));
                            }

                            bw.Write(slice);
                        }
                    }
                    offset += 24;
                    // The line feed prints the strip and advances the paper by the 24-dot spacing
                    // set above.
                    bw.Write('\n');
                }

                // Restore the line spacing to the default of 30 dots.
                bw.Write((char)0x1B);
                bw.Write('3');
                bw.Write((byte)30);
            }
        }

        /// <summary>
        /// Sends a byte array to the named printer as a single RAW spooler document, so the spooler
        /// passes the bytes through without rendering them.
        /// </summary>
        private static void Print(string printerName, byte[] document)
        {
            var req = new NativeMethods.DOC_INFO_1();
            // The RAW data type makes the spooler forward the ESC/POS bytes untouched.
            req.pDataType = "RAW";
            req.pDocName = "Bit Image Test";

            var hPrinter = new IntPtr(0);

            // Any failure before WritePrinter throws, after closing what is open at that point.
            if (!NativeMethods.OpenPrinter(printerName.Normalize(), out hPrinter, IntPtr.Zero))
                throw new Win32Exception();

            if (!NativeMethods.StartDocPrinter(hPrinter, 1, req))
            {
                var error = new Win32Exception();
                NativeMethods.ClosePrinter(hPrinter);
                throw error;
            }

            // WritePrinter takes an unmanaged pointer, so the managed array is copied into
            // CoTaskMem, which has to be freed on every path after this point.
            var unmanagedBytes = Marshal.AllocCoTaskMem(document.Length);
            Marshal.Copy(document, 0, unmanagedBytes, document.Length);

            var bytesWritten = 0;
            if (NativeMethods.StartPagePrinter(hPrinter))
            {
                // The byte count from WritePrinter is put into bytesWritten and is not checked
                // afterwards.
                NativeMethods.WritePrinter(hPrinter, unmanagedBytes, document.Length, out bytesWritten);
                NativeMethods.EndPagePrinter(hPrinter);
            }
            else
            {
                // The Win32Exception is created before the cleanup calls so that it records
                // StartPagePrinter's error code, not one left by the later calls.
                var error = new Win32Exception();
                Marshal.FreeCoTaskMem(unmanagedBytes);
                NativeMethods.EndDocPrinter(hPrinter);
                NativeMethods.ClosePrinter(hPrinter);
                throw error;
            }

            Marshal.FreeCoTaskMem(unmanagedBytes);

            NativeMethods.EndDocPrinter(hPrinter);
            NativeMethods.ClosePrinter(hPrinter);
        }

        private void txbTextToPrint_TextChanged(object sender, EventArgs e)
        {
            // Typing clears any "required field" error shown by the error provider.
            errorProvider1.Clear();
        }
        
        /// <summary>
        /// Filters keystrokes by the selected barcode type. Setting e.Handled to true drops the
        /// key, and false lets it through.
        /// </summary>
        private void txbBarcodeText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (rbtBarcodeUPCA.Checked || rbtBarcodeUPCE.Checked || rbtBarcodeEAN8.Checked || rbtBarcodeEAN13.Checked || rbtBarcodeCODABAR.Checked || rbtBarcodeITF.Checked)
            {
                //Permitir solo numeros
                // Backspace is let through so the user can still delete in the numeric-only
                // barcode types.
                if (Char.IsDigit(e.KeyChar) || e.KeyChar == Convert.ToChar(Keys.Back))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else if (rbtBarcodeCODE128.Checked)
            {
                // For Code 128, the allowed characters depend on the code set picked in cbxCharA.
                // Set D applies no filter.
                switch (cbxCharA.Text)
                {
                    case "A":
                        //Caracteres permitidos en la documentatcion del fabricante para el código de barras indicado
                        txbBarcodeText.CharacterCasing = CharacterCasing.Upper;
                        // The class is negated, so a match means the key is not allowed. Inside a
                        // character class, \b is the backspace character and \x20 is space, so
                        // both stay allowed.
                        Regex regexCodeA = new Regex(@"[^a-zA-Z0-9\-\¡\!\/\\\*.@*\.\,\x20\b]");
                        if (regexCodeA.IsMatch(e.KeyChar.ToString()))
                        {
                            e.Handled = true;
                        }
                        break;

                    case "B":
                        txbBarcodeText.CharacterCasing = CharacterCasing.Normal;
                        Regex regexCodeB = new Regex(@"[^a-zA-Z0-9\-\¡\!\/\\\*.@*\.\,\x20\b]");
                        if (regexCodeB.IsMatch(e.KeyChar.ToString()))
                        {
                            e.Handled = true;
                        }
                        break;

                    case "C":
                        // Set C accepts only digits and backspace.
                        Regex regexCodeC = new Regex(@"[^0-9\b]");
                        if (regexCodeC.IsMatch(e.KeyChar.ToString()))
                        {
                            e.Handled = true;
                        }
                        break;
                    case "D":

                        break;
                }
            }
            else
            {
                // Barcode types not listed above (Code 39 by this regex's name) use the same
                // allowed set as Code 128 A and B.
                Regex regexCODE39 = new Regex(@"[^a-zA-Z0-9\-\¡\!\/\\\*.@*\.\,\x20\b]");
                if (regexCODE39.IsMatch(e.KeyChar.ToString()))
                {
                    e.Handled = true;
                }
            }
        }

        private void txbBarcodeText_TextChanged(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            // Shows the live character count next to the barcode text box.
            lblBarcodeTextLength.Text = ("Longitud: " + txbBarcodeText.Text.Length.ToString());
        }

        private void txbBarcodeText_Leave(object sender, EventArgs e)
        {
            // When focus leaves the box, UPC-A, EAN-8 and EAN-13 text is left-padded with zeros up
            // to MaxLength; completeStringFormat writes the result back into the box.
            if (rbtBarcodeUPCA.Checked || rbtBarcodeEAN8.Checked || rbtBarcodeEAN13.Checked)
            {
                completeStringFormat(txbBarcodeText.Text, txbBarcodeText.MaxLength, '0');
            }
        }

        private void cbxCharA_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the text when the code set changes, so text that passed one set's filter is
            // not kept under another set's rules.
            txbBarcodeText.Text = String.Empty;
        }

        
        
        public string ToHex(int value)
        {
            // Formats without padding in upper-case hex; for example, 27 gives "0x1B".
            return String.Format("0x{0:X}", value);
        }

        /// <summary>
        /// Packs bits with index 0 as the least significant bit; for example, {true, false, true}
        /// gives 1 + 4 = 5. Values above 255 are truncated by the byte cast.
        /// </summary>
        byte toByte(bool[] bits)
        {
            int res = 0;
            for (int i = 0; i < bits.Length; i++)
            {
                res += (int)Math.Pow(2, i) * Convert.ToInt32(bits[i]);
            }
            return (byte)res;
        }

        public byte[] StringToByteArray(String hex)
        {
            // Each byte takes two hex digits, so "1B40" gives a 2-byte array {0x1B, 0x40}. With an
            // odd length, Substring throws on the final single digit.
            byte[] arr = new byte[hex.Length >> 1];

            for (int i = 0, j=0; i < hex.Length; i += 2, j++)
            {
                arr[j] = (byte)Convert.ToInt16(hex.Substring(i, 2), 16);
            }

            return arr;
        }

        /// <summary>
        /// Left-pads with the filler up to characterAmount, for example ("123", 5, '0') gives
        /// "00123"; longer text is unchanged. The result is also written into txbBarcodeText.
        /// </summary>
        public string completeStringFormat(string textToComplete, int characterAmount, char filler)
        {
            while (textToComplete.Length < characterAmount)
                textToComplete = filler + textToComplete;
                       
            txbBarcodeText.Text = textToComplete;
            return textToComplete;
        }

        /// <summary>
        /// Same padding as completeStringFormat, but it only returns the result and leaves the text
        /// box alone.
        /// </summary>
        public string completeStringFormatUPCE(string textToComplete, int characterAmount, char filler)
        {
            while (textToComplete.Length < characterAmount)
                textToComplete = filler + textToComplete;
                       
            return textToComplete;
        }

        /// <summary>
        /// METODO QUE CONVIERTE UN STRING A UN ARRAY DE BYTES
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        private byte[] GetBytesArrayFromString(String hex)
        {
            List<byte> arr = new List<byte>();

            // Items outside 00..FF throw; there is no validation before parsing.
            foreach (string item in hex.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // byte.Parse with HexNumber takes one or two digits per token, so "1B,40 0A" gives
                // {27, 64, 10}.
                arr.Add(byte.Parse(item, System.Globalization.NumberStyles.HexNumber));
            }

            return arr.ToArray();
        }

        /// <summary>
        /// Sends the self-test sequence. The decimal bytes 29, 40, 65, 2, 0, 0, 2 are the hex 1D 28
        /// 41 02 00 00 02 named in the comment below.
        /// </summary>
        private void imprimirPáginaDePruebaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            // The dialog is created up front but is shown only on the USB path.
            pd.PrinterSettings = new PrinterSettings();

            //PARA TODOS LOS MODELOS LA INSTRUCCION 1D 28 41 02 00 00 02.

            if (rbtSerial.Checked && serialPort.IsOpen)
            {
                // On serial and parallel, only the CYTAVIA80 model gets the sequence; other models
                // get a message that points to the barcode test.
                if (rbtCYTAVIA80.Checked)
                    serialPort.Write(new byte[] { 29, 40, 65, 2, 0, 0, 2 }, 0, 7);
                else
                    MessageBox.Show("Función no disponible para este modelo. Esta se incluye en la prueba de códigos de barra.");
            }
            else if (rbtParallel.Checked && paralellSafeFileHandle != null && !paralellSafeFileHandle.IsClosed)
            {
                if (rbtCYTAVIA80.Checked)
                    paralellFileStream.Write(new byte[] { 29, 40, 65, 2, 0, 0, 2 }, 0, 7);
                else
                    MessageBox.Show("Función no disponible para este modelo. Esta se incluye en la prueba de códigos de barra.");
            }
            else if (rbtUsb.Checked)
            {
                if (pd.ShowDialog() == DialogResult.OK)
                {
                    // On USB and Ethernet, the same seven values are sent as a string of chars,
                    // with no check of the selected model.
                    RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, Convert.ToChar(29).ToString() + Convert.ToChar(40).ToString() +
                    Convert.ToChar(65).ToString() + Convert.ToChar(2).ToString() + Convert.ToChar(0).ToString() + Convert.ToChar(0).ToString() +
                    Convert.ToChar(2).ToString());
                }
            }
            else if (rbtEthernet.Checked && tcpClient != null && tcpClient.Connected)
            {
                ethernetStreamWriter.Write(Convert.ToChar(29).ToString() + Convert.ToChar(40).ToString() +
                Convert.ToChar(65).ToString() + Convert.ToChar(2).ToString() + Convert.ToChar(0).ToString() + Convert.ToChar(0).ToString() +
                Convert.ToChar(2).ToString());

                ethernetStreamWriter.Flush();
            }
        }
    }
}

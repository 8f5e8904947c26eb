/*
 * Sends text, files and font test pages to receipt printers over the interface picked by radio
 * buttons: a serial port, a parallel handle, a named Windows printer through RawPrinterHelper, or
 * a TCP connection. The Ethernet helpers and the test pages build control sequences that start
 * with 0x1B or 0x1D followed by parameter bytes. They read alignment, font effects and the cut
 * choice from the form controls at the moment of the call. The Ethernet path shares one TcpClient
 * and one StreamWriter opened by OpenTCPIpPort; its helpers only buffer writes, and the top-level
 * print routines flush at the end. The barcode handlers only reconfigure controls and set m and a
 * text length limit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Net.Sockets;

namespace priroVel
{
    public partial class DemoMainForm : Form
    {
        /// <summary>
        /// Prints a chosen text file on a USB printer picked in the Windows print dialog. It
        /// initializes the printer and sends alignment and font effects from the form. It then
        /// passes the file to RawPrinterHelper by name, adds one line feed and cuts only if the cut
        /// checkbox is ticked. Cancelling either dialog prints nothing.
        /// </summary>
        private void printFromFileUsbPrinter()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            // The pattern has no dot before "txt", so any file whose name ends in those three
            // letters matches, not only ".txt" files.
            openFileDialog.Filter = "Archivo Txt |*txt";
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                PrintDialog printDialog = new PrintDialog();
                // A new PrinterSettings object each time means the dialog starts from fresh
                // settings rather than from the printer chosen on the previous job.
                printDialog.PrinterSettings = new PrinterSettings();

                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    // The settings are sent after initializeUsbPrinter, so that call can't undo
                    // them before the file's text arrives.
                    initializeUsbPrinter(printDialog.PrinterSettings);
                    setFontAlignmentUsbPrinter(printDialog.PrinterSettings);
                    setFontEffectsUsbPrinter(printDialog.PrinterSettings);
                    RawPrinterHelper.SendFileToPrinter(printDialog.PrinterSettings.PrinterName, openFileDialog.FileName);
                    printLineFeedUsbPrinter(printDialog.PrinterSettings, 1);
                    cutPaperUsbPrinter(printDialog.PrinterSettings,chxCutPapper.Checked);
                }
            }
        }

        /// <summary>
        /// Reads a text file whose lines mix hexadecimal byte codes and plain words, turns each
        /// line into one string and sends it to a USB printer picked in the print dialog. Tokens
        /// are split on spaces and commas. A token of one or two characters that parses as hex
        /// becomes the char with that code; any other token is copied as is. Unlike
        /// printFromFileUsbPrinter, it sends no initialize, alignment or effects first, so the file
        /// supplies its own commands. It ends with one line feed and the optional cut.
        /// </summary>
        private void printCommandsFromFileUsbPrinter()
        {
            string stringToPrint = string.Empty;
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "Archivo Txt |*txt";
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                PrintDialog printDialog = new PrintDialog();
                printDialog.PrinterSettings = new PrinterSettings();

                if (printDialog.ShowDialog() == DialogResult.OK)
                {

                    StreamReader file = new StreamReader(openFileDialog.FileName);
                    // Peek returns -1 at end of file, so the loop runs until every line is
                    // consumed. An empty file sends nothing before the final line feed.
                    while (file.Peek() != -1)
                    {

                        stringToPrint = file.ReadLine();

                        // Separators are dropped and not replaced, so "Hola mundo" becomes
                        // "Holamundo"; a space has to be written as the hex token 20. Example: "1B
                        // 40,Hola" gives the tokens "1B", "40" and "Hola", and the string sent is
                        // 0x1B, 0x40, then "Hola".
                        string[] val = stringToPrint.Split(' ', ',');
                        string texto = string.Empty;

                        foreach (string item in val)
                        {
                            // Two separators in a row, or one at either end of the line, produce
                            // empty tokens, which are skipped here.
                            if (item.Length == 0)
                            {
                                continue;
                            }
                            // A short token that is not hex, such as "zz", is copied as text too.
                            if (item.Length < 3 && int.TryParse(item, System.Globalization.NumberStyles.HexNumber, null, out int hexValue))
                            {
                                // Short words are read as hex too when all their letters are 0-9
                                // or A-F in either case. For example, "a" gives 0x0A and "de"
                                // gives 0xDE, while "ABC" has three characters and is copied as
                                // text. Two hex digits range from 0x00 to 0xFF, so Convert.ToChar
                                // always gets a value it accepts.
                                texto += Convert.ToChar(hexValue);
                            }
                            else
                            {
                                texto += item;
                            }
                        }
                        // A line whose tokens are all empty, such as a blank line, leads to no
                        // send call. The file's own line breaks are not sent either, so lines run
                        // together unless they carry a "0A" token.
                        if (texto.Length > 0)
                        {
                            // Each non-empty line is a separate SendStringToPrinter call.
                            RawPrinterHelper.SendStringToPrinter(printDialog.PrinterSettings.PrinterName, texto);
                        }
                    }
                    file.Close();
                    // The single line feed and the cut come once after the whole file, not after
                    // each line.
                    printLineFeedUsbPrinter(printDialog.PrinterSettings, 1);
                    cutPaperUsbPrinter(printDialog.PrinterSettings,chxCutPapper.Checked);
                }
            }
        }

        /// <summary>
        /// Toggles the Ethernet connection. When no client exists or it is not connected, it
        /// connects to the IP and port shown on the form; otherwise it closes the client. The
        /// connect button caption follows the state: "Desconectar" while connected and "Conectar"
        /// after closing. Any exception while connecting, including a port text that is not a
        /// number, is shown in a message box and the caption stays unchanged.
        /// </summary>
        private void OpenTCPIpPort()
        {
            // Connected reflects the socket state as of the last I/O operation, so a link dropped
            // by the printer can still read as connected until a write fails.
            if (tcpClient == null || !tcpClient.Connected)
            {
                if (!(String.IsNullOrEmpty(txbEthernetIp.Text)) && !(String.IsNullOrEmpty(cbxTcpPorts.Text)))
                {
                    try
                    {
                        // A new client is built for every attempt because a closed TcpClient can't
                        // be reused. If Connect throws, tcpClient holds an unconnected client
                        // whose Connected is false, so the next click tries again.
                        tcpClient = new TcpClient();
                        tcpClient.Connect(txbEthernetIp.Text, Convert.ToInt32(cbxTcpPorts.SelectedItem.ToString()));
                        // The writer buffers its output. Nothing reaches the printer until Flush
                        // is called, which is why every print path ends with Flush. Latin-1 sends
                        // each char 0 to 255 as that one byte.
                        ethernetStreamWriter = new StreamWriter(tcpClient.GetStream(), Encoding.GetEncoding(28591));
                        btnConnect.Text = "Desconectar";
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message);
                    }
                }
                else
                {

                    // Reached when either the IP text box or the port box is empty.
                    MessageBox.Show("Debe seleccionar un puerto antes de continuar.");
                }
            }
            else
            {
                // After Close, Connected is false, so the next call takes the connect branch and
                // builds a new client and writer.
                tcpClient.Close();
                btnConnect.Text = "Conectar";
            }
        }

        /// <summary>
        /// Writes the two-byte sequence 0x1B 0x40 and flushes at once. Because Flush empties the
        /// whole writer buffer, anything buffered before this call is sent together with it.
        /// </summary>
        private void initializeEthernetPrinter()
        {
            ethernetStreamWriter.Write(Convert.ToChar(0x1b).ToString() + Convert.ToChar(0x40).ToString());
            ethernetStreamWriter.Flush();
        }

        /// <summary>
        /// Writes 0x1B 0x61 followed by one parameter byte: 0 when left is checked, 1 when center
        /// is checked, and 2 in every other case. Right alignment is therefore the fallback even
        /// when no alignment button is checked. It only buffers; the caller must flush.
        /// </summary>
        private void setFontAlignmentEthernetPrinter()
        {
            if (rbtAlignLeft.Checked)
            {
                ethernetStreamWriter.Write(Convert.ToChar(0x1b).ToString() + Convert.ToChar(0x61).ToString() + Convert.ToChar(0x00).ToString());
            }
            else if (rbtAlignCenter.Checked)
            {
                ethernetStreamWriter.Write(Convert.ToChar(0x1b).ToString() + Convert.ToChar(0x61).ToString() + Convert.ToChar(0x01).ToString());
            }
            else
            {
                ethernetStreamWriter.Write(Convert.ToChar(0x1b).ToString() + Convert.ToChar(0x61).ToString() + Convert.ToChar(0x02).ToString());
            }
        }

        /// <summary>
        /// Copies four form choices into the shared bFontEffects array at indices 0, 3, 4 and 5,
        /// and clears index 7. The other indices keep whatever they held. This array is separate
        /// from fontEffects, which the test pages drive.
        /// </summary>
        private void getFontEffectsFromControlsToEthernet()
        {

            bFontEffects[0] = rbtFontTypeB.Checked;
            bFontEffects[3] = chxEmphasis.Checked;
            bFontEffects[4] = chxDoubleHeigth.Checked;
            bFontEffects[5] = chxDoubleWidth.Checked;
            bFontEffects[7] = false;
        }

        /// <summary>
        /// Refreshes bFontEffects from the form, then writes 0x1B 0x21 followed by the single byte
        /// toByte builds from that array. After that it writes 0x1B 0x2D with 1 when underline is
        /// checked or 0 when not. Underline travels as its own command, not inside the toByte
        /// value. Nothing is flushed here.
        /// </summary>
        private void setFontEffectsEthernetPrinter()
        {
            getFontEffectsFromControlsToEthernet();
            ethernetStreamWriter.Write(Convert.ToChar(0x1b).ToString() + Convert.ToChar(0x21).ToString() + Convert.ToChar(toByte(bFontEffects)).ToString());
            if (chxUnderLine.Checked)
            {
                // Convert.ToChar(0x01) joins the string as a char, giving the same three chars as
                // the writes that call ToString on every part.
                ethernetStreamWriter.Write(Convert.ToChar(0x1b).ToString() + Convert.ToChar(0x2d).ToString() + Convert.ToChar(0x01));
            }
            else
            {
                ethernetStreamWriter.Write(Convert.ToChar(0x1b).ToString() + Convert.ToChar(0x2d).ToString() + Convert.ToChar(0x00));
            }
        }

        /// <summary>
        /// Ends a ticket when cutPaper is true. For CYTAVIA80 it writes the four-byte sequence
        /// starting 0x1D 0x56; for CYTAVIA57 it only feeds three lines; with neither model checked
        /// it writes nothing. The output stays buffered for the caller's Flush.
        /// </summary>
        private void cutPaperEthernetPrinter(bool cutPaper)
        {
            if (cutPaper)
            {
                if (rbtCYTAVIA80.Checked)
                {
                    ethernetStreamWriter.Write(Convert.ToChar(0x1d).ToString() + Convert.ToChar(0x56).ToString() + Convert.ToChar(0x42).ToString() + Convert.ToChar(0x00).ToString());
                }
                else if (rbtCYTAVIA57.Checked)
                {
                    printLineFeedEthernetPrinter(3);
                }
            }
        }

        /// <summary>
        /// Prints the text box contents over Ethernet: alignment and effects from the form, the
        /// text, three line feeds and the optional cut. A single Flush then sends the whole batch.
        /// btnPrintText_Click calls it only after checking that the client is connected.
        /// </summary>
        private void printViaEthernetInterface(string stringFromTextboxToPrint)
        {
            setFontAlignmentEthernetPrinter();
            setFontEffectsEthernetPrinter();
            ethernetStreamWriter.Write(stringFromTextboxToPrint);
            printLineFeedEthernetPrinter(3);
            cutPaperEthernetPrinter(chxCutPapper.Checked);
            ethernetStreamWriter.Flush();
        }

        /// <summary>
        /// Writes one 0x0A char per requested line; zero or a negative count writes nothing. Like
        /// the other helpers it only buffers.
        /// </summary>
        private void printLineFeedEthernetPrinter(int numberOfLines)
        {
            for (int i = 0; i < numberOfLines; i++)
            {
                ethernetStreamWriter.Write(Convert.ToChar(0x0a).ToString());
            }
        }

        /// <summary>
        /// Prints a chosen text file over Ethernet line by line. It sends initialize, then
        /// alignment and effects from the form, then each line followed by one line feed, then the
        /// optional cut and a single Flush. ReadLine drops the file's own line endings, so the line
        /// feed written after each line replaces them, and an empty line prints as a blank line.
        /// Cancelling the dialog sends nothing.
        /// </summary>
        private void printFromFileEthernetPrinter()
        {
            string stringToPrint = string.Empty;
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "Archivo Txt |*txt";
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The initialize sequence is flushed on its own at once, while the rest of the job
                // waits for the final Flush.
                initializeEthernetPrinter();
                setFontAlignmentEthernetPrinter();
                setFontEffectsEthernetPrinter();
                StreamReader file = new StreamReader(openFileDialog.FileName);

                while (file.Peek() != -1)
                {
                    stringToPrint = file.ReadLine();
                    // Both branches write one line feed; the length check only avoids writing an
                    // empty string.
                    if (stringToPrint.Length > 0)
                    {
                        ethernetStreamWriter.Write(stringToPrint);
                        printLineFeedEthernetPrinter(1);
                    }
                    else
                    {
                        printLineFeedEthernetPrinter(1);
                    }
                }
                file.Close();
                cutPaperEthernetPrinter(chxCutPapper.Checked);
                ethernetStreamWriter.Flush();
            }
        }

        /// <summary>
        /// Applies the same token rules as printCommandsFromFileUsbPrinter, but every line's string
        /// goes into the Ethernet writer. The whole file is sent by the Flush at the end, after one
        /// line feed and the optional cut. It sends no initialize, alignment or effects, and it
        /// does not check the connection, so ethernetStreamWriter must already be open.
        /// </summary>
        private void printCommandsFromFileEthernetPrinter()
        {
            string stringToPrint = string.Empty;
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "Archivo Txt |*txt";
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                StreamReader file = new StreamReader(openFileDialog.FileName);

                while (file.Peek() != -1)
                {
                    stringToPrint = file.ReadLine();

                    // "1B,61,01" becomes 0x1B, 0x61, 0x01 in one string; words are joined with no
                    // space between them.
                    string[] val = stringToPrint.Split(' ', ',');
                    string texto = string.Empty;

                    foreach (string item in val)
                    {
                        if (item.Length == 0)
                        {
                            continue;
                        }
                        // A hex-looking word of one or two characters, such as "be", becomes the
                        // single char 0xBE instead of the letters.
                        if (item.Length < 3 && int.TryParse(item, System.Globalization.NumberStyles.HexNumber, null, out int hexValue))
                        {
                            texto += Convert.ToChar(hexValue);
                        }
                        else
                        {
                            texto += item;
                        }
                    }
                    if (texto.Length > 0)
                    {
                        ethernetStreamWriter.Write(texto);
                    }
                }
                file.Close();
                printLineFeedEthernetPrinter(1);
                cutPaperEthernetPrinter(chxCutPapper.Checked);
                ethernetStreamWriter.Flush();
            }
        }

        /// <summary>
        /// Prints the text box contents on whichever interface is selected. Serial and parallel
        /// show "El puerto está cerrado" when their port is not open. USB asks for a printer every
        /// time. Ethernet prints only when connected and otherwise does nothing, with no message.
        /// With no interface selected nothing happens.
        /// </summary>
        private void btnPrintText_Click(object sender, EventArgs e)
        {
            string stringFromTextboxToPrint = txbTextToPrint.Text;
            if (rbtSerial.Checked)
            {
                if (serialPort.IsOpen)
                {
                    printViaSerialInterface(stringFromTextboxToPrint);
                }
                else
                {
                    MessageBox.Show("El puerto está cerrado");
                }
            }
            else if (rbtParallel.Checked)
            {
                // A null handle means the parallel port was never opened; IsClosed covers a handle
                // that was opened and then closed.
                if (paralellSafeFileHandle != null && !paralellSafeFileHandle.IsClosed)
                {
                    printViaParalellInterface(stringFromTextboxToPrint);
                }
                else
                {
                    MessageBox.Show("El puerto está cerrado");
                }
            }
            else if (rbtUsb.Checked)
            {
                PrintDialog printDialog = new PrintDialog();
                printDialog.PrinterSettings = new PrinterSettings();

                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    printViaUsbInterface(printDialog.PrinterSettings, stringFromTextboxToPrint);
                }
            }
            else if (rbtEthernet.Checked)
            {
                // tcpClient is null until a connection has been attempted.
                if (tcpClient != null && tcpClient.Connected)
                {
                    printViaEthernetInterface(stringFromTextboxToPrint);
                }
            }
        }

        /// <summary>
        /// Prints a chosen text file on the selected interface. Unlike btnPrintText_Click, the
        /// open-port test is part of each condition. A closed serial, parallel or Ethernet port
        /// therefore fails every test and the click ends silently. USB has no such test because
        /// each USB job picks its printer in a dialog.
        /// </summary>
        private void btnPrintTextFile_Click(object sender, EventArgs e)
        {
            if (rbtSerial.Checked && serialPort.IsOpen)
            {
                printFromFileSerialPrinter();
            }
            else if (rbtParallel.Checked && paralellSafeFileHandle != null && !paralellSafeFileHandle.IsClosed)
            {
                printFromFileParalellPrinter();
            }
            else if (rbtUsb.Checked)
            {
                printFromFileUsbPrinter();
            }
            else if (rbtEthernet.Checked && tcpClient != null && tcpClient.Connected)
            {
                printFromFileEthernetPrinter();
            }
        }

        /// <summary>
        /// Sets barcodeFontType when font A becomes checked: 0x00 when USB is the selected
        /// interface and 0x01 otherwise. The value depends on the interface at that moment, and
        /// changing the interface later does not recompute it here. The event also fires on
        /// unchecking, and the Checked test makes that call do nothing.
        /// </summary>
        private void rbtFontTypeA_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtFontTypeA.Checked)
            {
                if (rbtUsb.Checked)
                {
                    barcodeFontType = 0x00;
                }
                else
                {
                    barcodeFontType = 0x01;
                }
            }
        }

        /// <summary>
        /// Works like the font A handler, with 0x30 for USB and 0x31 for the other interfaces.
        /// </summary>
        private void rbtFontTypeB_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtFontTypeB.Checked)
            {
                if (rbtUsb.Checked)
                {
                    barcodeFontType = 0x30;
                }
                else
                {
                    barcodeFontType = 0x31;
                }
            }
        }

        /// <summary>
        /// Prints a font sample page for the CYTAVIA80 model. Five nested loops over font B, double
        /// width, double height, emphasis and underline give 2×2×2×2×2 = 32 lines, each reading
        /// "The Factory CYTAVIA". Before each line the printer gets a fresh initialize, then the
        /// byte from toByte(fontEffects) after 0x1B 0x21, then the underline command. After the
        /// loops come the optional cut and one more initialize.
        /// </summary>
        private void printFontEffectsTestPage80()
        {
            // Clears the five flags the loops drive; any other entries of fontEffects keep what
            // they held before.
            fontEffects[0x00] = false;
            fontEffects[0x03] = false;
            fontEffects[0x04] = false;
            fontEffects[0x05] = false;
            fontEffects[0x07] = false;

            if (rbtSerial.Checked && serialPort.IsOpen)
            {
                // Loop values run false then true. Font B is outermost, so the first 16 lines use
                // font A; underline is innermost, so lines alternate between plain and underlined.
                foreach (bool isFontB in new List<bool>() { false, true })
                {
                    fontEffects[0x00] = isFontB;

                    foreach (bool isDoubleWidth in new List<bool>() { false, true })
                    {
                        fontEffects[0x05] = isDoubleWidth;

                        foreach (bool isDoubleHeight in new List<bool>() { false, true })
                        {
                            fontEffects[0x04] = isDoubleHeight;

                            foreach (bool isEmphasized in new List<bool>() { false, true })
                            {
                                fontEffects[0x03] = isEmphasized;

                                foreach (bool isUnderlined in new List<bool>() { false, true })
                                {
                                    initializeSerialPrinter();
                                    // The count 3 matches the three-byte array; the same holds for
                                    // each underline write below.
                                    serialPort.Write(new Byte[] { 0x1B, 0x21, toByte(fontEffects) }, 0, 3);

                                    if (isUnderlined)
                                    {
                                        serialPort.Write(new Byte[] { 0x1B, 0x2D, 0x01 }, 0, 3);
                                    }
                                    else
                                    {
                                        serialPort.Write(new Byte[] { 0x1B, 0x2D, 0x00 }, 0, 3);
                                    }
                                    serialPort.Write("The Factory CYTAVIA");
                                    printLineFeedSerialPrinter(1);
                                }
                            }
                        }
                    }
                }
                cutPaperSerialPrinter(chxCutPapper.Checked);

                initializeSerialPrinter();
            }
            else if (rbtParallel.Checked && paralellSafeFileHandle != null && !paralellSafeFileHandle.IsClosed)
            {
                foreach (bool isFontB in new List<bool>() { false, true })
                {
                    fontEffects[0x00] = isFontB;

                    foreach (bool isDoubleWidth in new List<bool>() { false, true })
                    {
                        fontEffects[0x05] = isDoubleWidth;

                        foreach (bool isDoubleHeight in new List<bool>() { false, true })
                        {
                            fontEffects[0x04] = isDoubleHeight;

                            foreach (bool isEmphasized in new List<bool>() { false, true })
                            {
                                fontEffects[0x03] = isEmphasized;

                                foreach (bool isUnderlined in new List<bool>() { false, true })
                                {
                                    initializeParalellPrinter();
                                    paralellFileStream.Write(new Byte[] { 0x1B, 0x21, toByte(fontEffects) }, 0, 3);

                                    if (isUnderlined)
                                    {
                                        paralellFileStream.Write(new Byte[] { 0x1B, 0x2D, 0x01 }, 0, 3);
                                    }
                                    else
                                    {
                                        paralellFileStream.Write(new Byte[] { 0x1B, 0x2D, 0x00 }, 0, 3);
                                    }
                                    // The count is the string's char length, which equals its
                                    // UTF-8 byte count here because the text is plain ASCII.
                                    paralellFileStream.Write(Encoding.UTF8.GetBytes("The Factory CYTAVIA"), 0, ("The Factory CYTAVIA").Length);
                                    printLineFeedParalellPrinter(1);
                                }
                            }
                        }
                    }
                }
                cutPaperParalellPrinter(chxCutPapper.Checked);
                initializeParalellPrinter();
            }
            else if (rbtUsb.Checked)
            {
                // The printer is chosen once and its name is reused for all 32 lines. Each command
                // and each piece of text is a separate SendStringToPrinter call.
                PrintDialog printDialog = new PrintDialog();
                printDialog.PrinterSettings = new PrinterSettings();

                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    foreach (bool isFontB in new List<bool>() { false, true })
                    {
                        fontEffects[0x00] = isFontB;

                        foreach (bool isDoubleWidth in new List<bool>() { false, true })
                        {
                            fontEffects[0x05] = isDoubleWidth;

                            foreach (bool isDoubleHeight in new List<bool>() { false, true })
                            {
                                fontEffects[0x04] = isDoubleHeight;

                                foreach (bool isEmphasized in new List<bool>() { false, true })
                                {
                                    fontEffects[0x03] = isEmphasized;

                                    foreach (bool isUnderlined in new List<bool>() { false, true })
                                    {
                                        initializeUsbPrinter(printDialog.PrinterSettings);
                                        RawPrinterHelper.SendStringToPrinter(printDialog.PrinterSettings.PrinterName, Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x21).ToString() + Convert.ToChar(toByte(fontEffects)).ToString());
                                        if (isUnderlined)
                                        {
                                            RawPrinterHelper.SendStringToPrinter(printDialog.PrinterSettings.PrinterName, Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x2D).ToString() + Convert.ToChar(0x01).ToString());
                                        }
                                        else
                                        {
                                            RawPrinterHelper.SendStringToPrinter(printDialog.PrinterSettings.PrinterName, Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x2D).ToString() + Convert.ToChar(0x00).ToString());
                                        }
                                        RawPrinterHelper.SendStringToPrinter(printDialog.PrinterSettings.PrinterName, "The Factory CYTAVIA");
                                        printLineFeedUsbPrinter(printDialog.PrinterSettings, 1);
                                    }
                                }
                            }
                        }
                    }
                    cutPaperUsbPrinter(printDialog.PrinterSettings, chxCutPapper.Checked );
                    initializeUsbPrinter(printDialog.PrinterSettings);
                }
            }
            else if (rbtEthernet.Checked)
            {
                if (tcpClient != null && tcpClient.Connected)
                {
                    foreach (bool isFontB in new List<bool>() { false, true })
                    {
                        fontEffects[0x00] = isFontB;

                        foreach (bool isDoubleWidth in new List<bool>() { false, true })
                        {
                            fontEffects[0x05] = isDoubleWidth;

                            foreach (bool isDoubleHeight in new List<bool>() { false, true })
                            {
                                fontEffects[0x04] = isDoubleHeight;

                                foreach (bool isEmphasized in new List<bool>() { false, true })
                                {
                                    fontEffects[0x03] = isEmphasized;

                                    foreach (bool isUnderlined in new List<bool>() { false, true })
                                    {
                                        // Because initializeEthernetPrinter flushes, each call
                                        // here also sends the previous line's buffered output, so
                                        // the page goes out line by line and the last Flush sends
                                        // only the tail.
                                        initializeEthernetPrinter();
                                        ethernetStreamWriter.Write(Convert.ToChar(0x1b).ToString() + Convert.ToChar(0x21).ToString() + Convert.ToChar(toByte(fontEffects)).ToString());
                                        if (isUnderlined)
                                        {
                                            ethernetStreamWriter.Write(Convert.ToChar(0x1b).ToString() + Convert.ToChar(0x2d).ToString() + Convert.ToChar(0x01));
                                        }
                                        else
                                        {
                                            ethernetStreamWriter.Write(Convert.ToChar(0x1b).ToString() + Convert.ToChar(0x2d).ToString() + Convert.ToChar(0x00));
                                        }
                                        ethernetStreamWriter.Write("The Factory CYTAVIA");
                                        printLineFeedEthernetPrinter(1);
                                    }
                                }
                            }
                        }
                    }
                    cutPaperEthernetPrinter(chxCutPapper.Checked);
                    initializeEthernetPrinter();
                    ethernetStreamWriter.Flush();
                }
            }
        }

        /// <summary>
        /// Prints a font sample page for the CYTAVIA57 model with the same steps as the 80 variant,
        /// but font B stays off. Four loops over double width, double height, emphasis and
        /// underline print 2×2×2×2 = 16 lines, all in font A.
        /// </summary>
        private void printFontEffectsTestPage57()
        {

            fontEffects[0x00] = false;
            fontEffects[0x03] = false;
            fontEffects[0x04] = false;
            fontEffects[0x05] = false;
            fontEffects[0x07] = false;

            if (rbtSerial.Checked && serialPort.IsOpen)
            {
                // Repeats the reset above; index 0 stays false for the whole page on every
                // interface.
                fontEffects[0x00] = false;

                foreach (bool isDoubleWidth in new List<bool>() { false, true })
                {
                    fontEffects[0x05] = isDoubleWidth;

                    foreach (bool isDoubleHeight in new List<bool>() { false, true })
                    {
                        fontEffects[0x04] = isDoubleHeight;
                        foreach (bool isEmphasized in new List<bool>() { false, true })
                        {
                            fontEffects[0x03] = isEmphasized;
                            foreach (bool isUnderlined in new List<bool>() { false, true })
                            {
                                initializeSerialPrinter();
                                serialPort.Write(new Byte[] { 0x1B, 0x21, toByte(fontEffects) }, 0, 3);

                                if (isUnderlined)
                                {
                                    serialPort.Write(new Byte[] { 0x1B, 0x2D, 0x01 }, 0, 3);
                                }
                                else
                                {
                                    serialPort.Write(new Byte[] { 0x1B, 0x2D, 0x00 }, 0, 3);
                                }
                                serialPort.Write("The Factory CYTAVIA");
                                printLineFeedSerialPrinter(1);
                            }
                        }
                    }
                }
                cutPaperSerialPrinter(chxCutPapper.Checked);

                initializeSerialPrinter();
            }
            else if (rbtParallel.Checked && paralellSafeFileHandle != null && !paralellSafeFileHandle.IsClosed)
            {
                fontEffects[0x00] = false;

                foreach (bool isDoubleWidth in new List<bool>() { false, true })
                {
                    fontEffects[0x05] = isDoubleWidth;

                    foreach (bool isDoubleHeight in new List<bool>() { false, true })
                    {
                        fontEffects[0x04] = isDoubleHeight;

                        foreach (bool isEmphasized in new List<bool>() { false, true })
                        {
                            fontEffects[0x03] = isEmphasized;

                            foreach (bool isUnderlined in new List<bool>() { false, true })
                            {
                                initializeParalellPrinter();
                                paralellFileStream.Write(new Byte[] { 0x1B, 0x21, toByte(fontEffects) }, 0, 3);

                                if (isUnderlined)
                                {
                                    paralellFileStream.Write(new Byte[] { 0x1B, 0x2D, 0x01 }, 0, 3);
                                }
                                else
                                {
                                    paralellFileStream.Write(new Byte[] { 0x1B, 0x2D, 0x00 }, 0, 3);
                                }
                                paralellFileStream.Write(Encoding.UTF8.GetBytes("The Factory CYTAVIA"), 0, ("The Factory CYTAVIA").Length);
                                printLineFeedParalellPrinter(1);
                            }
                        }
                    }
                }
                cutPaperParalellPrinter(chxCutPapper.Checked);
                initializeParalellPrinter();
            }
            else if (rbtUsb.Checked)
            {
                PrintDialog printDialog = new PrintDialog();
                printDialog.PrinterSettings = new PrinterSettings();

                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    fontEffects[0x00] = false;

                    foreach (bool isDoubleWidth in new List<bool>() { false, true })
                    {
                        fontEffects[0x05] = isDoubleWidth;

                        foreach (bool isDoubleHeight in new List<bool>() { false, true })
                        {
                            fontEffects[0x04] = isDoubleHeight;

                            foreach (bool isEmphasized in new List<bool>() { false, true })
                            {
                                fontEffects[0x03] = isEmphasized;

                                foreach (bool isUnderlined in new List<bool>() { false, true })
                                {
                                    initializeUsbPrinter(printDialog.PrinterSettings);
                                    RawPrinterHelper.SendStringToPrinter(printDialog.PrinterSettings.PrinterName, Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x21).ToString() + Convert.ToChar(toByte(fontEffects)).ToString());
                                    
                                    if (isUnderlined)
                                    {
                                        RawPrinterHelper.SendStringToPrinter(printDialog.PrinterSettings.PrinterName, Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x2D).ToString() + Convert.ToChar(0x01).ToString());
                                    }
                                    else
                                    {
                                        RawPrinterHelper.SendStringToPrinter(printDialog.PrinterSettings.PrinterName, Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x2D).ToString() + Convert.ToChar(0x00).ToString());
                                    }
                                    RawPrinterHelper.SendStringToPrinter(printDialog.PrinterSettings.PrinterName, "The Factory CYTAVIA");
                                    printLineFeedUsbPrinter(printDialog.PrinterSettings, 1);
                                }
                            }
                        }
                    }
                    cutPaperUsbPrinter(printDialog.PrinterSettings,chxCutPapper.Checked);
                    initializeUsbPrinter(printDialog.PrinterSettings);
                }
            }
            else if (rbtEthernet.Checked && tcpClient != null && tcpClient.Connected)
            {
                fontEffects[0x00] = false;

                foreach (bool isDoubleWidth in new List<bool>() { false, true })
                {
                    fontEffects[0x05] = isDoubleWidth;

                    foreach (bool isDoubleHeight in new List<bool>() { false, true })
                    {
                        fontEffects[0x04] = isDoubleHeight;

                        foreach (bool isEmphasized in new List<bool>() { false, true })
                        {
                            fontEffects[0x03] = isEmphasized;

                            foreach (bool isUnderlined in new List<bool>() { false, true })
                            {
                                initializeEthernetPrinter();
                                ethernetStreamWriter.Write(Convert.ToChar(0x1B).ToString() + Convert.ToChar(0x21).ToString() + Convert.ToChar(toByte(fontEffects)).ToString());

                                if (isUnderlined)
                                {
                                    ethernetStreamWriter.Write(Convert.ToChar(0x1b).ToString() + Convert.ToChar(0x2d).ToString() + Convert.ToChar(0x01));
                                }
                                else
                                {
                                    ethernetStreamWriter.Write(Convert.ToChar(0x1b).ToString() + Convert.ToChar(0x2d).ToString() + Convert.ToChar(0x00));
                                }
                                ethernetStreamWriter.Write("The Factory CYTAVIA");
                                printLineFeedEthernetPrinter(1);
                            }
                        }
                    }
                }
                cutPaperEthernetPrinter(chxCutPapper.Checked);

                initializeEthernetPrinter();
                ethernetStreamWriter.Flush();
            }
        }

        /// <summary>
        /// Prints the test page for the selected model, 57 or 80; with neither checked nothing is
        /// printed. Afterwards it always resets the alignment and font controls to left, font A and
        /// no effects, so the next text print starts from those defaults.
        /// </summary>
        private void btnFontEffectsTestPage_Click(object sender, EventArgs e)
        {
            if (rbtCYTAVIA57.Checked)
            {
                printFontEffectsTestPage57();
            }
            else if (rbtCYTAVIA80.Checked)
            {
                printFontEffectsTestPage80();
            }
            rbtAlignLeft.Checked = true;
            rbtAlignRight.Checked = false;
            rbtAlignCenter.Checked = false;
            // When this changes the button's state, it raises rbtFontTypeA_CheckedChanged, which
            // sets barcodeFontType for the current interface.
            rbtFontTypeA.Checked = true;
            rbtFontTypeB.Checked = false;
            chxEmphasis.Checked = false;
            chxUnderLine.Checked = false;
            chxDoubleHeigth.Checked = false;
            chxDoubleWidth.Checked = false;
        }

        /// <summary>
        /// Sets up the barcode controls for UPCA. The position, height and width lists are enabled;
        /// the character, size, columns, rows, error correction and PDF417 type controls are
        /// disabled. It clears the barcode text, sets m to 65 and limits input to 12 characters. It
        /// does not test Checked, so it runs both when the button is checked and when it is
        /// unchecked.
        /// </summary>
        private void rbtBarcodeUPCA_CheckedChanged(object sender, EventArgs e)
        {
            cbxCharA.Enabled = false;
            cbxCharB.Enabled = false;
            lblPosition.Enabled = true;
            cbxPosition.Enabled = true;
            lblHeight.Enabled = true;
            cbxHeight.Enabled = true;
            lblWidth.Enabled = true;
            cbxWidth.Enabled = true;
            lblSize.Enabled = false;
            cbxBarCodeSize.Enabled = false;
            lblNumberOfColumns.Enabled = false;
            cbxColumnsNumber.Enabled = false;
            lblNumberOfRows.Enabled = false;
            cbxRowsNumber.Enabled = false;
            lblCorrection.Enabled = false;
            cbxErrorCorrection.Enabled = false;
            lblType.Enabled = false;
            cbxPDF417Type.Enabled = false;
            // The text is cleared along with the new limit because MaxLength only restricts new
            // input and would leave a longer existing text in place.
            txbBarcodeText.Text = string.Empty;
            m = 65;
            txbBarcodeText.MaxLength = 12;
        }

        /// <summary>
        /// Uses the same control layout as the UPCA handler, with m set to 66 and input limited to
        /// 4 characters; it also runs on both checking and unchecking.
        /// </summary>
        private void rbtBarcodeUPCE_CheckedChanged(object sender, EventArgs e)
        {
            cbxCharA.Enabled = false;
            cbxCharB.Enabled = false;
            lblPosition.Enabled = true;
            cbxPosition.Enabled = true;
            lblHeight.Enabled = true;
            cbxHeight.Enabled = true;
            lblWidth.Enabled = true;
            cbxWidth.Enabled = true;
            lblSize.Enabled = false;
            cbxBarCodeSize.Enabled = false;
            lblNumberOfColumns.Enabled = false;
            cbxColumnsNumber.Enabled = false;
            lblNumberOfRows.Enabled = false;
            cbxRowsNumber.Enabled = false;
            lblCorrection.Enabled = false;
            cbxErrorCorrection.Enabled = false;
            lblType.Enabled = false;
            cbxPDF417Type.Enabled = false;
            txbBarcodeText.Text = string.Empty;
            m = 66;
            txbBarcodeText.MaxLength = 4;
        }


    }
}

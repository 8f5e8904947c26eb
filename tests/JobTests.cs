/*
 * Runs each job of the window once, on one link or more, and compares the bytes the printer side
 * received. The bytes are written out by Hex as dash-joined pairs, so a mismatch shows the whole
 * sequence. Every test goes through Demo.Run, which owns the window and its UI thread. The On…
 * helpers connect the chosen link, run the click and disconnect, so each job is checked on a fresh
 * capture. Tests that open files set FileToOpen first, and the dialog timer types it in.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static priroVel.Tests.Demo;

namespace priroVel.Tests
{
    /// <summary>One test for each job of the window, on the bytes the printer receives.</summary>
    public class JobTests
    {
        [Fact]
        public void WindowOpensWithItsListsFilled()
        {
            Demo.Run(demo =>
            {
                Assert.Contains(Demo.SerialPortName, demo.Get<ComboBox>("cbxCOMPorts").Items.Cast<string>());
                // These three lists must hold the enum names in the order Enum.GetNames returns
                // them, since Assert.Equal compares sequences item by item.
                Assert.Equal(Enum.GetNames(typeof(Parity)), demo.Get<ComboBox>("cbxParity").Items.Cast<string>());
                Assert.Equal(Enum.GetNames(typeof(StopBits)), demo.Get<ComboBox>("cbxStopBits").Items.Cast<string>());
                Assert.Equal(Enum.GetNames(typeof(Handshake)), demo.Get<ComboBox>("cbxHandShake").Items.Cast<string>());
                Assert.Equal("115200", demo.Get<ComboBox>("cbxBaudrate").Text);
                Assert.Equal("One", demo.Get<ComboBox>("cbxStopBits").Text);
                Assert.Equal(4, demo.Get<ComboBox>("cbxPosition").Items.Count);
                Assert.Equal("Abajo", demo.Get<ComboBox>("cbxPosition").Text);
                Assert.Equal(255, demo.Get<ComboBox>("cbxHeight").Items.Count);
                // The width items are boxed ints 2 to 6; string items such as "2" would not
                // compare equal here.
                Assert.Equal(new object[] { 2, 3, 4, 5, 6 }, demo.Get<ComboBox>("cbxWidth").Items.Cast<object>());
                Assert.Equal(0, demo.Get<ComboBox>("cbxPapperSize").SelectedIndex);
            });
        }

        [Fact]
        public void ModelSetsBaudRateCodesAndTestPage()
        {
            Demo.Run(demo =>
            {
                // QR is chosen before the 57, so the test shows that switching to the 57 clears
                // that choice as well as disabling it.
                demo.Check("rbtBarcodeQRCODE");
                demo.Check("rbtCYTAVIA57");
                Assert.Equal(0, demo.Get<ComboBox>("cbxBaudrate").SelectedIndex);
                Assert.False(demo.Get<RadioButton>("rbtBarcodeQRCODE").Checked);
                Assert.False(demo.Get<RadioButton>("rbtBarcodeQRCODE").Enabled);
                Assert.False(demo.Get<RadioButton>("rbtBarcodePDF417").Enabled);
                Assert.False(demo.Get<ToolStripMenuItem>("imprimirPáginaDePruebaToolStripMenuItem").Enabled);

                demo.Check("rbtCYTAVIA80");
                Assert.Equal(4, demo.Get<ComboBox>("cbxBaudrate").SelectedIndex);
                Assert.True(demo.Get<RadioButton>("rbtBarcodeQRCODE").Enabled);
                Assert.True(demo.Get<RadioButton>("rbtBarcodePDF417").Enabled);
                Assert.True(demo.Get<ToolStripMenuItem>("imprimirPáginaDePruebaToolStripMenuItem").Enabled);
            });
        }

        [Fact]
        public void ConnectAndDisconnectTheLink()
        {
            Demo.Run(demo =>
            {
                // The check runs while connected, when the web group is enabled. OnLan has already
                // asserted that the listener saw the connection close, so an empty capture shows
                // that connecting and disconnecting send no bytes.
                byte[] sent = demo.OnLan(() => Assert.True(demo.Get<GroupBox>("gbxWeb").Enabled));
                Assert.Empty(sent);
                Assert.Equal("Conectar", demo.Get<Button>("btnConnect").Text);
            });
        }

        [Theory]
        [InlineData("LAN")]
        [InlineData("Serial")]
        [InlineData("Parallel")]
        [InlineData("USB")]
        public void PrintTextWithAlignmentEffectsAndCut(string link)
        {
            Demo.Run(demo =>
            {
                demo.Get<TextBox>("txbTextToPrint").Text = "Hola";
                demo.Check("rbtAlignCenter");
                demo.Get<CheckBox>("chxEmphasis").Checked = true;
                demo.Get<CheckBox>("chxCutPapper").Checked = true;
                Action job = () => demo.Click("btnPrintText");
                // Emphasis alone gives mode byte 8, and centring gives 1, on every link. LAN and
                // USB also send ESC - 0 for the unchecked underline and end the text with three
                // LFs. Serial and parallel send neither the ESC - command nor the two extra LFs.
                // All four links cut with GS V 66 0.
                switch (link)
                {
                    case "LAN":
                        Assert.Equal(Hex(ESC, 'a', 1, ESC, '!', 8, ESC, '-', 0, "Hola", LF, LF, LF, GS, 'V', 66, 0), Hex(demo.OnLan(job)));
                        break;
                    case "Serial":
                        Assert.Equal(Hex(ESC, 'a', 1, ESC, '!', 8, "Hola", LF, GS, 'V', 66, 0), Hex(demo.OnSerial(job)));
                        break;
                    case "Parallel":
                        Assert.Equal(Hex(ESC, 'a', 1, ESC, '!', 8, "Hola", LF, GS, 'V', 66, 0), Hex(demo.OnParallel(job)));
                        break;
                    case "USB":
                        Assert.Equal(Hex(ESC, 'a', 1, ESC, '!', 8, ESC, '-', 0, "Hola", LF, LF, LF, GS, 'V', 66, 0), Hex(demo.OnUsb(job)));
                        break;
                }
            });
        }

        [Fact]
        public void FontEffectsTestPagePrints32LinesThenResetsTheControls()
        {
            Demo.Run(demo =>
            {
                demo.Check("rbtAlignRight");
                demo.Get<CheckBox>("chxUnderLine").Checked = true;
                string sent = Hex(demo.OnLan(() => demo.Click("btnFontEffectsTestPage")));
                string line = Hex("The Factory CYTAVIA", LF);
                // Each byte takes three characters in the Hex string, so every match starts on a
                // byte boundary. The removed length divided by the line's length counts the lines:
                // 32 here.
                Assert.Equal(32, (sent.Length - sent.Replace(line, "").Length) / line.Length);
                // Pieces of Hex output are joined by hand with "-" to match its separators. The
                // first line has every effect off, even though underline was checked before the
                // click.
                Assert.StartsWith(Hex(ESC, '@', ESC, '!', 0, ESC, '-', 0) + "-" + line, sent);
                // The last line has every effect on: font B, emphasis, double height and width.
                Assert.EndsWith(Hex(ESC, '@', ESC, '!', 0x39, ESC, '-', 1) + "-" + line + "-" + Hex(ESC, '@'), sent);
                // After the page, the alignment and the underline box are back at their defaults.
                Assert.True(demo.Get<RadioButton>("rbtAlignLeft").Checked);
                Assert.False(demo.Get<CheckBox>("chxUnderLine").Checked);
            });
        }

        [Fact]
        public void ApplyPaperSize()
        {
            Demo.Run(demo =>
            {
                // With the second paper size, LAN sends GS W with 0x96 and 2, low byte first: 0x96
                // + 2 × 256 = 662. The text box narrows to 203 pixels.
                demo.Get<ComboBox>("cbxPapperSize").SelectedIndex = 1;
                Assert.Equal(Hex(GS, 'W', 0x96, 2), Hex(demo.OnLan(() => demo.Click("btnApplyPapperSize"))));
                Assert.Equal(203, demo.Get<TextBox>("txbTextToPrint").Width);
            });
        }

        [Fact]
        public void SendHexCommands()
        {
            Demo.Run(demo =>
            {
                // A space and a comma both separate hex bytes.
                demo.Get<TextBox>("txbHexCommands").Text = "1B 40,0A";
                Assert.Equal(Hex(ESC, '@', LF), Hex(demo.OnLan(() => demo.Click("btnSendCommand"))));
            });
        }

        [Fact]
        public void PrintBarcode()
        {
            Demo.Run(demo =>
            {
                demo.Check("rbtBarcodeEAN13");
                // Choosing EAN-13 limits the text box to 13 characters.
                Assert.Equal(13, demo.Get<TextBox>("txbBarcodeText").MaxLength);
                demo.Get<TextBox>("txbBarcodeText").Text = "4006381333931";
                Assert.Equal(
                    Hex(ESC, '@', GS, 'H', 2, GS, 'f', 0, GS, 'h', 5, GS, 'w', 3, GS, 'k', 67, 13, "4006381333931", LF, LF),
                    Hex(demo.OnLan(() => demo.Click("btnPrintCodeBar"))));
                // No position chosen (as after typing over it) prints below, as on serial. The bound
                // box keeps -1 only when it is set twice.
                demo.Get<ComboBox>("cbxPosition").SelectedIndex = -1;
                demo.Get<ComboBox>("cbxPosition").SelectedIndex = -1;
                // USB and LAN both fall back to 2 when no position is selected.
                Assert.Contains(Hex(GS, 'H', 2), Hex(demo.OnUsb(() => demo.Click("btnPrintCodeBar"))));
                Assert.Contains(Hex(GS, 'H', 2), Hex(demo.OnLan(() => demo.Click("btnPrintCodeBar"))));
            });
        }

        [Fact]
        public void InitializePrinterResetsPrinterAndControls()
        {
            Demo.Run(demo =>
            {
                demo.Check("rbtAlignRight");
                demo.Check("rbtFontTypeB");
                demo.Get<CheckBox>("chxDoubleWidth").Checked = true;
                // Initializing sends ESC @ and nothing else, and it resets the alignment, font and
                // double-width controls.
                Assert.Equal(Hex(ESC, '@'), Hex(demo.OnLan(() => demo.Click("inicializarImpresoraToolStripMenuItem"))));
                Assert.True(demo.Get<RadioButton>("rbtAlignLeft").Checked);
                Assert.True(demo.Get<RadioButton>("rbtFontTypeA").Checked);
                Assert.False(demo.Get<CheckBox>("chxDoubleWidth").Checked);
            });
        }

        [Fact]
        public void PrintTextFile()
        {
            Demo.Run(demo =>
            {
                // Each line of the file becomes its text and one LF. The empty middle line gives a
                // lone LF, and the final newline adds no line. Alignment, mode and underline are
                // reset before the text.
                demo.FileToOpen = TempFile(".txt", "Hola\n\nMundo\n");
                Assert.Equal(
                    Hex(ESC, '@', ESC, 'a', 0, ESC, '!', 0, ESC, '-', 0, "Hola", LF, LF, "Mundo", LF),
                    Hex(demo.OnLan(() => demo.Click("imprimirArchivoDeTextoToolStripMenuItem"))));
            });
        }

        [Fact]
        public void PrintImageAsBitImageOverUsb()
        {
            Demo.Run(demo =>
            {
                // TempFile with null text only names the file; the bitmap is saved there below.
                demo.FileToOpen = TempFile(".bmp", null);
                using (var bitmap = new Bitmap(3, 2))
                {
                    // Every pixel is set white first, so only the two black pixels become dots.
                    for (int x = 0; x < 3; x++)
                        for (int y = 0; y < 2; y++)
                            bitmap.SetPixel(x, y, Color.White);
                    // Pixel (0,0) is the top of column 0, so that column's first byte is 0x80.
                    // Pixel (2,1) is the second row of column 2, so its first byte is 0x40. With
                    // width 3, ESC * carries 3 and 0 and then nine data bytes, three per column.
                    bitmap.SetPixel(0, 0, Color.Black);
                    bitmap.SetPixel(2, 1, Color.Black);
                    bitmap.Save(demo.FileToOpen, ImageFormat.Bmp);
                }
                // One 24-dot band, three bytes a column, the top row in the high bit.
                Assert.Equal(
                    Hex(ESC, '@', ESC, '3', 24, ESC, '*', 33, 3, 0, 0x80, 0, 0, 0, 0, 0, 0x40, 0, 0, LF, ESC, '3', 30, GS, 'V', 66, 3),
                    Hex(demo.OnUsb(() => demo.Click("imprimirImagenToolStripMenuItem"))));
            });
        }

        [Fact]
        public void SendCommandFile()
        {
            Demo.Run(demo =>
            {
                // On LAN the hex lines become their bytes, and the text line loses its space and
                // its line break. The blank line sends nothing, and one LF ends the file.
                // Lowercase hex and comma separators are read too.
                demo.FileToOpen = TempFile(".txt", "1B 40\nHola mundo\n\n1b,61 01\n");
                Assert.Equal(
                    Hex(ESC, '@', "Holamundo", ESC, 'a', 1, LF),
                    Hex(demo.OnLan(() => demo.Click("enviarArchivoDeComandosToolStripMenuItem"))));
            });
        }

        [Fact]
        public void PrintSelfTestPage()
        {
            Demo.Run(demo =>
            {
                // The self-test page is a single GS ( A command, with nothing before or after it.
                Assert.Equal(Hex(GS, '(', 'A', 2, 0, 0, 2), Hex(demo.OnLan(() => demo.Click("imprimirPáginaDePruebaToolStripMenuItem"))));
            });
        }

        [Fact]
        public void PrintSampleInvoice()
        {
            Demo.Run(demo =>
            {
                // LAN's invoice starts with centring rather than ESC @, and ends with two LFs and
                // a GS V 0x41 0 cut.
                string sent = Hex(demo.OnLan(() => demo.Click("imprimirFacturaDeEjemploToolStripMenuItem")));
                Assert.StartsWith(Hex(ESC, 'a', 1, "1ERA LINEA DE NOMBRE DEL ESTABLECIMIENTO", LF), sent);
                // UPC-A with the barcode height of 255 in one byte.
                Assert.Contains(Hex(GS, 'h', 0xFF, GS, 'f', 0x30, GS, 'H', 2, GS, 'w', 3, GS, 'k', 0x41, 12, "123456789012", LF, LF), sent);
                Assert.EndsWith(Hex("www.Pagina.com.pe/encuesta.html ", LF, LF, GS, 'V', 0x41, 0), sent);
            });
        }

        [Fact]
        public void PrintAllBarcodes()
        {
            Demo.Run(demo =>
            {
                string sent = Hex(demo.OnLan(() => demo.Click("imprimirTodosLosCódigosDeBarraToolStripMenuItem")));
                Assert.StartsWith(Hex(ESC, '@', GS, 'H', 2, GS, 'h', 80, GS, 'w', 2, "UPC-A", LF, GS, 'k', 65, 12, "123456789012", LF), sent);
                // Each symbology's name and an LF come right before GS k with its own m, from 67
                // for EAN13 to 73 for CODE128.
                foreach (var symbology in new[] { Tuple.Create("EAN13", 67), Tuple.Create("EAN8", 68), Tuple.Create("CODE39", 69), Tuple.Create("CODE93", 72), Tuple.Create("ITF", 70), Tuple.Create("CODABAR", 71), Tuple.Create("CODE128", 73) })
                    Assert.Contains(Hex(symbology.Item1, LF, GS, 'k', symbology.Item2), sent);
                // The store commands' first length byte is the text plus three: 13 + 3 = 16 for
                // the QR text and 17 + 3 = 20 for PDF417. The byte 49 marks QR and 48 marks
                // PDF417.
                Assert.Contains(Hex("QR Code", LF, GS, '(', 'k', 16, 0, 49, 80, 48, "QR 0123456789"), sent);
                Assert.Contains(Hex("PDF417", LF, GS, '(', 'k', 20, 0, 48, 80, 48, "PDF417 0123456789"), sent);
                // The page ends by printing the PDF417 symbol (function 81 under 48) and two LFs.
                Assert.EndsWith(Hex(GS, '(', 'k', 3, 0, 48, 81, 48, LF, LF), sent);
            });
        }

        [Fact]
        public void PrintBlocks()
        {
            Demo.Run(demo =>
            {
                // Four lines of 48 0xDB bytes sit between ESC @ and one closing LF, with no line
                // breaks between them.
                Assert.Equal(
                    Hex(ESC, '@', Enumerable.Repeat((byte)0xDB, 4 * 48).ToArray(), LF),
                    Hex(demo.OnLan(() => demo.Click("imprimirBloquesToolStripMenuItem"))));
            });
        }

        [Fact]
        public void PrintRollingAscii()
        {
            Demo.Run(demo =>
            {
                byte[] sent = demo.OnLan(() => demo.Click("imprimirRolloASCIIToolStripMenuItem"));
                // Two bytes come before the lines, then 95 lines of 48 characters, then one byte
                // after.
                Assert.Equal(2 + 95 * 48 + 1, sent.Length);
                Assert.Equal(" !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNO", Encoding.ASCII.GetString(sent, 2, 48));
                Assert.Equal("!\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOP", Encoding.ASCII.GetString(sent, 2 + 48, 48));
                // The last line starts at '~' and wraps back to space after it.
                Assert.Equal("~ !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMN", Encoding.ASCII.GetString(sent, 2 + 94 * 48, 48));
            });
        }

        [Fact]
        public void AboutShowsTitleAndVersion()
        {
            Demo.Run(demo =>
            {
                demo.Click("aboutToolStripMenuItem");
                // Assert.Single also proves that just one dialog was shown; Demo read its text
                // from the message box before accepting it.
                Assert.Equal(demo.Form.Text + "\nVersión 1.0.0.0", Assert.Single(demo.Messages));
            });
        }
    }
}

/*
 * Checks the rules the jobs keep rather than one job's whole output. It covers how the same
 * settings turn into different bytes on each link and model, how barcode text is limited, padded
 * and packed, and what the window says when a port is missing or closed. As in JobTests, each case
 * runs in its own Demo window. Several compare two links in one test, so their differences stay
 * side by side. Handlers for key presses and focus loss are called through Demo.Call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static priroVel.Tests.Demo;

namespace priroVel.Tests
{
    /// <summary>The rules and error paths the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void EffectBoxesAndAlignmentMakeTheModeBytes()
        {
            Demo.Run(demo =>
            {
                // Right alignment sends 2 on both links.
                demo.Get<TextBox>("txbTextToPrint").Text = "x";
                demo.Check("rbtAlignRight");
                demo.Check("rbtFontTypeB");
                foreach (string box in new[] { "chxEmphasis", "chxDoubleHeigth", "chxDoubleWidth", "chxUnderLine" })
                    demo.Get<CheckBox>(box).Checked = true;
                // Serial packs underline into ESC ! (bit 7); LAN sends it as ESC - 1.
                Assert.Equal(Hex(ESC, 'a', 2, ESC, '!', 0xB9, "x", LF), Hex(demo.OnSerial(() => demo.Click("btnPrintText"))));
                // 0xB9 is 0x39 plus 0x80 for underline. With every box checked, LAN still ends the
                // text with three LFs against serial's one.
                Assert.Equal(Hex(ESC, 'a', 2, ESC, '!', 0x39, ESC, '-', 1, "x", LF, LF, LF), Hex(demo.OnLan(() => demo.Click("btnPrintText"))));
            });
        }

        [Theory]
        [InlineData("rbtAlignLeft", 0)]
        [InlineData("rbtAlignRight", 2)]
        public void UsbSendsLiteralAlignmentValues(string alignment, int value)
        {
            Demo.Run(demo =>
            {
                demo.Get<TextBox>("txbTextToPrint").Text = "x";
                demo.Check(alignment);
                // USB sends 0 for left and 2 for right in ESC a, the same values the other links
                // send.
                Assert.Equal(Hex(ESC, 'a', value, ESC, '!', 0, ESC, '-', 0, "x", LF, LF, LF), Hex(demo.OnUsb(() => demo.Click("btnPrintText"))));
            });
        }

        [Fact]
        public void The57CutsWithThreeFeeds()
        {
            Demo.Run(demo =>
            {
                demo.Check("rbtCYTAVIA57");
                demo.Get<TextBox>("txbTextToPrint").Text = "x";
                demo.Get<CheckBox>("chxCutPapper").Checked = true;
                // With cut checked, the 57 sends six LFs after the text and no GS V bytes, where
                // the 80 sends three LFs and then GS V 66 0.
                Assert.Equal(Hex(ESC, 'a', 0, ESC, '!', 0, ESC, '-', 0, "x", LF, LF, LF, LF, LF, LF), Hex(demo.OnLan(() => demo.Click("btnPrintText"))));
            });
        }

        [Fact]
        public void The57PrintsSixteenEffectLinesNoTwoDimensionalCodesAndNarrowerLines()
        {
            Demo.Run(demo =>
            {
                demo.Check("rbtCYTAVIA57");
                string page = Hex(demo.OnLan(() => demo.Click("btnFontEffectsTestPage")));
                string line = Hex("The Factory CYTAVIA", LF);
                // The 57 prints 16 effect lines, half of the 80's 32, counted the same way.
                Assert.Equal(16, (page.Length - page.Replace(line, "").Length) / line.Length);
                // The 57's last line carries mode byte 0x38, where the 80's last line carries
                // 0x39.
                Assert.EndsWith(Hex(ESC, '@', ESC, '!', 0x38, ESC, '-', 1) + "-" + line + "-" + Hex(ESC, '@'), page);

                string barcodes = Hex(demo.OnLan(() => demo.Click("imprimirTodosLosCódigosDeBarraToolStripMenuItem")));
                // The 57's barcode page leaves out QR and ends right after Code 128, so no PDF417
                // follows. Its count 10 is the eight characters of Code-128 plus {B.
                Assert.DoesNotContain(Hex("QR Code"), barcodes);
                Assert.EndsWith(Hex("CODE128", LF, GS, 'k', 73, 10, "{BCode-128", LF, LF), barcodes);

                // Block lines shrink from 48 to 32 bytes: 2 + 4 × 32 + 1 = 131 bytes in all.
                Assert.Equal(2 + 4 * 32 + 1, demo.OnLan(() => demo.Click("imprimirBloquesToolStripMenuItem")).Length);
            });
        }

        /// <summary>Serial sends its own selector for each symbology; LAN the m that the
        /// symbology's radio button sets. Codabar and Code128 count two more bytes.</summary>
        [Theory]
        [InlineData("rbtBarcodeUPCA", "123456789012", new[] { 0 }, new[] { 65, 12 })]
        [InlineData("rbtBarcodeEAN8", "96385074", new[] { 3 }, new[] { 68, 8 })]
        [InlineData("rbtBarcodeEAN13", "4006381333931", new[] { 2 }, new[] { 67, 13 })]
        [InlineData("rbtBarcodeCODE39", "AB-1", new[] { 69, 4 }, new[] { 69, 4 })]
        [InlineData("rbtBarcodeCODE93", "AB-1", new[] { 72, 4 }, new[] { 72, 4 })]
        [InlineData("rbtBarcodeITF", "1234", new[] { 70, 4 }, new[] { 70, 4 })]
        [InlineData("rbtBarcodeCODABAR", "1234", new[] { 71, 6, 'A' }, new[] { 71, 6, 'A' })]
        [InlineData("rbtBarcodeCODE128", "AB1", new[] { 73, 5, '{', 'B' }, new[] { 73, 5, '{', 'B' })]
        public void EachSymbologyHasItsSelector(string radio, string text, int[] serialCommand, int[] lanCommand)
        {
            Demo.Run(demo =>
            {
                demo.Check(radio);
                // Code 128 takes its set from cbxCharA, where index 1 gives {B. Codabar takes its
                // start from cbxCharA (index 0, A) and its stop from cbxCharB (index 1, B). The
                // stop is sent after the text, so tail holds it.
                string tail = "";
                if (radio == "rbtBarcodeCODE128")
                    demo.Get<ComboBox>("cbxCharA").SelectedIndex = 1;
                if (radio == "rbtBarcodeCODABAR")
                {
                    demo.Get<ComboBox>("cbxCharA").SelectedIndex = 0;
                    demo.Get<ComboBox>("cbxCharB").SelectedIndex = 1;
                    tail = "B";
                }
                demo.Get<TextBox>("txbBarcodeText").Text = text;

                // Serial orders the header differently from LAN, with height first, and sends 48
                // after GS f where LAN sends 0. It ends with one LF. For UPC-A, EAN-8 and EAN-13
                // it sends only a selector byte before the text, with no count.
                Assert.Equal(
                    Hex(ESC, '@', GS, 'h', 5, GS, 'f', 48, GS, 'H', 2, GS, 'w', 3, GS, 'k', serialCommand.Select(b => (byte)b).ToArray(), text, tail, LF),
                    Hex(demo.OnSerial(() => demo.Click("btnPrintCodeBar"))));
                // LAN gives every symbology an m and a count. Codabar's 6 counts A, the four
                // digits and B; Code 128's 5 counts {B and the three characters.
                Assert.Equal(
                    Hex(ESC, '@', GS, 'H', 2, GS, 'f', 0, GS, 'h', 5, GS, 'w', 3, GS, 'k', lanCommand.Select(b => (byte)b).ToArray(), text, tail, LF, LF),
                    Hex(demo.OnLan(() => demo.Click("btnPrintCodeBar"))));
            });
        }

        [Fact]
        public void Code128SetCClearsTheTextThenPacksDigitPairsAfterPaddingToEven()
        {
            Demo.Run(demo =>
            {
                demo.Check("rbtBarcodeCODE128");
                demo.Get<TextBox>("txbBarcodeText").Text = "AB";
                // Choosing set C empties the text typed before it.
                demo.Get<ComboBox>("cbxCharA").SelectedIndex = 2;
                Assert.Equal("", demo.Get<TextBox>("txbBarcodeText").Text);
                // Serial pads "12345" to "012345" and sends each digit pair as one byte whose hex
                // digits are that pair, so "23" becomes 0x23. The count 5 is {C plus three bytes.
                demo.Get<TextBox>("txbBarcodeText").Text = "12345";
                Assert.Equal(
                    Hex(ESC, '@', GS, 'h', 5, GS, 'f', 48, GS, 'H', 2, GS, 'w', 3, GS, 'k', 73, 5, '{', 'C', 0x01, 0x23, 0x45, LF),
                    Hex(demo.OnSerial(() => demo.Click("btnPrintCodeBar"))));
                // The padding is written back into the box, so each later step sets the text
                // again.
                Assert.Equal("012345", demo.Get<TextBox>("txbBarcodeText").Text);
                demo.Get<TextBox>("txbBarcodeText").Text = "123";
                // Parallel packs "123" the same way: padded to "0123", two bytes, count 4.
                Assert.Contains(Hex(GS, 'k', 73, 4, '{', 'C', 0x01, 0x23, LF), Hex(demo.OnParallel(() => demo.Click("btnPrintCodeBar"))));
                // USB and LAN send the padded digits as text: the count 6 covers "{C0123".
                demo.Get<TextBox>("txbBarcodeText").Text = "123";
                Assert.Contains(Hex(GS, 'k', 73, 6, "{C0123", LF), Hex(demo.OnUsb(() => demo.Click("btnPrintCodeBar"))));
                demo.Get<TextBox>("txbBarcodeText").Text = "123";
                Assert.Contains(Hex(GS, 'k', 73, 6, "{C0123", LF), Hex(demo.OnLan(() => demo.Click("btnPrintCodeBar"))));
                // Only Code 128 types upper case.
                demo.Check("rbtBarcodeQRCODE");
                Assert.Equal(CharacterCasing.Normal, demo.Get<TextBox>("txbBarcodeText").CharacterCasing);
            });
        }

        [Fact]
        public void QrStoresItsLengthInTwoBytes()
        {
            Demo.Run(demo =>
            {
                demo.Check("rbtBarcodeQRCODE");
                // Error correction index 3 comes out as 51 in the 49 69 command, and the 49 67
                // command sends 9.
                demo.Get<ComboBox>("cbxErrorCorrection").SelectedIndex = 3;
                string text = new string('A', 300);
                demo.Get<TextBox>("txbBarcodeText").Text = text;
                // 300 + 3 = 303: pL 0x2F, pH 1.
                Assert.Equal(
                    Hex(ESC, '@', GS, '(', 'k', 0x2F, 1, 49, 80, 48, text,
                        GS, '(', 'k', 3, 0, 49, 69, 51, GS, '(', 'k', 3, 0, 49, 67, 9, GS, '(', 'k', 3, 0, 49, 81, 48, LF, LF),
                    Hex(demo.OnSerial(() => demo.Click("btnPrintCodeBar"))));
                // LAN stores the same two-byte length; only the start is compared.
                Assert.StartsWith(Hex(GS, '(', 'k', 0x2F, 1, 49, 80, 48, text, GS),
                    Hex(demo.OnLan(() => demo.Click("btnPrintCodeBar"))));
            });
        }

        [Fact]
        public void Pdf417SendsItsStoreAndSettings()
        {
            Demo.Run(demo =>
            {
                demo.Check("rbtBarcodePDF417");
                // The store length is 0x2F and 1, low byte first, for 303 = 300 + 3 as in the QR
                // test, and 48 in place of 49 selects PDF417. With the three boxes at index 1, the
                // settings commands follow the store in function order 65 to 70, before the print
                // command 81.
                demo.Get<ComboBox>("cbxHeight").SelectedIndex = 1;
                demo.Get<ComboBox>("cbxWidth").SelectedIndex = 1;
                demo.Get<ComboBox>("cbxErrorCorrection").SelectedIndex = 1;
                string text = new string('P', 300);
                demo.Get<TextBox>("txbBarcodeText").Text = text;
                Assert.Equal(
                    Hex(GS, '(', 'k', 0x2F, 1, 48, 80, 48, text,
                        GS, '(', 'k', 3, 0, 48, 65, 20, GS, '(', 'k', 3, 0, 48, 66, 45,
                        GS, '(', 'k', 3, 0, 48, 67, 2, GS, '(', 'k', 3, 0, 48, 68, 3,
                        GS, '(', 'k', 4, 0, 48, 69, 48, 49, GS, '(', 'k', 3, 0, 48, 70, 1,
                        GS, '(', 'k', 3, 0, 48, 81, 48, LF, LF),
                    Hex(demo.OnLan(() => demo.Click("btnPrintCodeBar"))));
                // The error level command carries four bytes after its length on every link.
                Assert.Contains(Hex(GS, '(', 'k', 4, 0, 48, 69, 48, 49), Hex(demo.OnSerial(() => demo.Click("btnPrintCodeBar"))));
                Assert.Contains(Hex(GS, '(', 'k', 4, 0, 48, 69, 48, 49), Hex(demo.OnParallel(() => demo.Click("btnPrintCodeBar"))));
            });
        }

        [Theory]
        [InlineData("rbtBarcodeUPCA", 0, '7', false)]
        [InlineData("rbtBarcodeUPCA", 0, 'a', true)]
        [InlineData("rbtBarcodeUPCA", 0, '\b', false)]
        [InlineData("rbtBarcodeCODE128", 0, '#', true)]
        [InlineData("rbtBarcodeCODE128", 2, 'A', true)]
        [InlineData("rbtBarcodeCODE128", 2, '5', false)]
        [InlineData("rbtBarcodeCODE39", 0, '/', false)]
        [InlineData("rbtBarcodeCODE39", 0, '%', true)]
        public void EachBarcodeTypeAcceptsItsKeys(string radio, int codeSet, char key, bool rejected)
        {
            Demo.Run(demo =>
            {
                demo.Check(radio);
                if (radio == "rbtBarcodeCODE128")
                    demo.Get<ComboBox>("cbxCharA").SelectedIndex = codeSet;
                var press = new KeyPressEventArgs(key);
                // Handled set to true means the handler rejected the key. UPC-A takes digits and
                // backspace; Code 128 set A rejects # and set C takes only digits; Code 39 takes /
                // but not %.
                demo.Call("txbBarcodeText_KeyPress", press);
                Assert.Equal(rejected, press.Handled);
            });
        }

        [Fact]
        public void LeavingTheBarcodeBoxPadsUpcAndEanWithZeros()
        {
            Demo.Run(demo =>
            {
                var box = demo.Get<TextBox>("txbBarcodeText");
                box.Text = "123";
                // With the type the window starts with, losing focus pads "123" with nine leading
                // zeros to twelve digits.
                demo.Call("txbBarcodeText_Leave");
                Assert.Equal("000000000123", box.Text);

                demo.Check("rbtBarcodeCODE39");
                box.Text = "123";
                demo.Call("txbBarcodeText_Leave");
                // Code 39 keeps its text as typed.
                Assert.Equal("123", box.Text);
            });
        }

        [Fact]
        public void EmptyHexBoxAndBarcodeTextAreMarkedAndSendNothing()
        {
            Demo.Run(demo =>
            {
                // OnLan still connects and disconnects, so the empty capture shows that both
                // buttons stop before writing.
                Assert.Empty(demo.OnLan(() =>
                {
                    demo.Click("btnSendCommand");
                    demo.Click("btnPrintCodeBar");
                }));
                // Both boxes get the same ErrorProvider text.
                Assert.Equal("Este campo es requerido.", demo.Error("txbHexCommands"));
                Assert.Equal("Este campo es requerido.", demo.Error("txbBarcodeText"));
            });
        }

        [Fact]
        public void SerialAndParallelParseHexAndCommandFiles()
        {
            Demo.Run(demo =>
            {
                // The trailing space after 0A sends no byte.
                demo.Get<TextBox>("txbHexCommands").Text = "1B,40 0A ";
                // Repeated spaces separate as one; a line with a token that is not a hex byte is text.
                demo.FileToOpen = TempFile(".txt", "1B 40\nHola mundo\n\n1b  61 01\n100 pesos\n");
                // The expected bytes are the hex box first, then ESC a 0 and ESC ! 0, then each
                // non-blank line followed by one LF. The blank line sends nothing, and 100 has
                // three digits, so its line goes out as text with its spaces.
                string expected = Hex(ESC, '@', LF, ESC, 'a', 0, ESC, '!', 0, ESC, '@', LF, "Hola mundo", LF, ESC, 'a', 1, LF, "100 pesos", LF);
                Action send = () =>
                {
                    demo.Click("btnSendCommand");
                    demo.Click("enviarArchivoDeComandosToolStripMenuItem");
                };
                Assert.Equal(expected, Hex(demo.OnSerial(send)));
                Assert.Equal(expected, Hex(demo.OnParallel(send)));
                // USB is checked on the hex box only.
                Assert.StartsWith(Hex(ESC, '@', LF), Hex(demo.OnUsb(() => demo.Click("btnSendCommand"))));
            });
        }

        [Theory]
        [InlineData("Serial")]
        [InlineData("USB")]
        public void PaperSizeCommandsDifferByLink(string link)
        {
            Demo.Run(demo =>
            {
                demo.Get<ComboBox>("cbxPapperSize").SelectedIndex = 1;
                // Serial sends three GS ( E commands for this paper size, where USB sends the same
                // single GS W as LAN. The text box narrows to 203 on both.
                if (link == "Serial")
                    Assert.Equal(
                        Hex(GS, '(', 'E', 3, 0, 1, 'I', 'N', GS, '(', 'E', 4, 0, 5, 3, 2, 0, GS, '(', 'E', 4, 0, 2, 'O', 'U', 'T'),
                        Hex(demo.OnSerial(() => demo.Click("btnApplyPapperSize"))));
                else
                    Assert.Equal(Hex(GS, 'W', 0x96, 2), Hex(demo.OnUsb(() => demo.Click("btnApplyPapperSize"))));
                Assert.Equal(203, demo.Get<TextBox>("txbTextToPrint").Width);
            });
        }

        [Fact]
        public void ParallelInvoiceResetsTheParallelPrinterAndCuts()
        {
            Demo.Run(demo =>
            {
                // Parallel starts the invoice with ESC @ and ends it with one LF and GS V 66 0,
                // where LAN has no ESC @, two LFs and GS V 0x41 0.
                string sent = Hex(demo.OnParallel(() => demo.Click("imprimirFacturaDeEjemploToolStripMenuItem")));
                Assert.StartsWith(Hex(ESC, '@', ESC, 'a', 1, "1ERA LINEA DE NOMBRE DEL ESTABLECIMIENTO", LF), sent);
                Assert.EndsWith(Hex("www.Pagina.com.pe/encuesta.html ", LF, GS, 'V', 66, 0), sent);
            });
        }

        [Fact]
        public void ClosedOrMissingPortsSayWhy()
        {
            Demo.Run(demo =>
            {
                // Before any link is chosen, the connect handler answers with the first message
                // below: no port has to be opened.
                demo.Call("btnConnect_Click");
                demo.Check("rbtSerial");
                // Printing on serial before connecting says the port is closed.
                demo.Click("btnPrintText");
                // With no port selected, Conectar asks for one.
                demo.Get<ComboBox>("cbxCOMPorts").SelectedIndex = -1;
                demo.Click("btnConnect");
                // Parallel and LAN before their first Conectar.
                foreach (string link in new[] { "rbtParallel", "rbtEthernet" })
                {
                    // Six clicks across parallel and LAN add only one more message, the fourth
                    // below.
                    demo.Check(link);
                    demo.Click("btnPrintText");
                    demo.Click("btnFontEffectsTestPage");
                    demo.Click("inicializarImpresoraToolStripMenuItem");
                }
                Assert.Equal(new[]
                {
                    "No necesita aperurar puerto, seleccione la impresora cuando se le indique.",
                    "El puerto está cerrado",
                    "Debe seleccionar un puerto antes de continuar.",
                    "El puerto está cerrado"
                }, demo.Messages);
                // None of these attempts leaves the link connected.
                Assert.Equal("Conectar", demo.Get<Button>("btnConnect").Text);
            });
        }

        [Fact]
        public void ParallelStaysConnectableWhenTheOpenFails()
        {
            Demo.Run(demo =>
            {
                // STANDIN_OUT is pointed at a missing folder so the parallel open fails. The
                // finally restores it, so later captures find their files.
                string output = Environment.GetEnvironmentVariable("STANDIN_OUT");
                Environment.SetEnvironmentVariable("STANDIN_OUT", System.IO.Path.Combine(output, "missing"));
                try
                {
                    demo.Check("rbtParallel");
                    demo.Click("btnConnect");
                }
                finally
                {
                    Environment.SetEnvironmentVariable("STANDIN_OUT", output);
                }
                // The failed open shows one message and leaves the button at Conectar, so a second
                // click can still connect.
                Assert.Single(demo.Messages);
                Assert.Equal("Conectar", demo.Get<Button>("btnConnect").Text);
                demo.Click("btnConnect");
                Assert.Equal("Desconectar", demo.Get<Button>("btnConnect").Text);
                demo.Click("btnConnect");
            });
        }

        [Fact]
        public void SerialHasNoImagesAndThe57NoSelfTest()
        {
            Demo.Run(demo =>
            {
                // Neither job writes anything on serial.
                Assert.Empty(demo.OnSerial(() =>
                {
                    demo.Click("imprimirImagenToolStripMenuItem");
                    demo.Check("rbtCYTAVIA57");
                    // The 57 disables this menu item, so the handler is called directly to reach
                    // its message.
                    demo.Call("imprimirPáginaDePruebaToolStripMenuItem_Click");
                }));
                Assert.Equal(new[]
                {
                    "Actualmente este demo no dispone del método para imprimir imágenes mediante conexión Serial.",
                    "Función no disponible para este modelo. Esta se incluye en la prueba de códigos de barra."
                }, demo.Messages);
            });
        }
    }
}

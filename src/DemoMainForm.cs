/*
 * Main form logic for a receipt-printer demo. The constructor and Load fill the combo boxes. The
 * model and interface radio buttons switch which settings groups are enabled, and the Connect
 * button opens or closes the serial or parallel port. For serial, parallel and USB there is a
 * matching set of methods that send the initialize, alignment, effects, line-feed and cut
 * commands. Each print routine sends alignment, then effects, then the text, then feeds, then an
 * optional cut. Serial and parallel write bytes to the port objects held in fields; USB sends
 * strings to a printer picked in a PrintDialog; Ethernet writes to a StreamWriter. Handlers check
 * that the connection field is open before writing, and the shared bFontEffects array is refilled
 * from the checkboxes before each effects command.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Microsoft.Win32.SafeHandles;
using System.IO.Ports;

namespace priroVel
{
    public partial class DemoMainForm : Form
    {
        #region INTERNAL VARIABLES

        public int m = 65;
        public int n = 12;

        public int barcodeFontType = 0;

        /// <summary>
        /// Character count of the barcode text, set by btnPrintCodeBar_Click and used as the
        /// length byte of the barcode commands.
        /// </summary>
        public int codeLength = 0;

        /// <summary>
        /// Scratch array shared by every interface. The getFontEffectsFromControlsTo* methods write
        /// slots 0, 3, 4, 5 and 7, and the set*Effects methods then pass the whole array to toByte.
        /// Slots 1, 2 and 6 are not written in this class, so they keep their default false.
        /// </summary>
        public bool[] bFontEffects = new bool[8];
        public bool[] fontEffects = new bool[8];

        /// <summary>
        /// Filled by DemoMainForm_Load with the keys "0" to "3" and bound to cbxPosition. A second
        /// Add of the same key would throw ArgumentException, so the filling relies on Load running
        /// once per form.
        /// </summary>
        public Dictionary<string, string> possiblePositions = new Dictionary<string, string>();
        public Dictionary<string, Byte> hexConvertions = new Dictionary<string, Byte>();

        /// <summary>
        /// One SerialPort instance lives for the whole form. OpenComPort applies the combo settings
        /// and opens it, or closes it if it is already open. Other handlers write to it only after
        /// checking IsOpen.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort = new System.IO.Ports.SerialPort();

        /// <summary>
        /// Null until the first parallel connect. Handlers treat "not null and not IsClosed" as
        /// connected, which is also the test OpenLPTPort uses to decide between opening and
        /// closing.
        /// </summary>
        private SafeFileHandle paralellSafeFileHandle = null;
        /// <summary>
        /// Wraps paralellSafeFileHandle. All parallel writes go through it, so it must be open
        /// whenever the handle is.
        /// </summary>
        private FileStream paralellFileStream = null;

        /// <summary>
        /// Null until an Ethernet connection is made. The paper-size and initialize handlers check
        /// both tcpClient != null and Connected before using ethernetStreamWriter.
        /// </summary>
        private System.Net.Sockets.TcpClient tcpClient = null;
        private StreamWriter ethernetStreamWriter = null;

        public bool isEthernetIpValid = false;

        /// <summary>
        /// A single ToolTip instance; DemoMainForm_Load attaches the text-box tips to it.
        /// </summary>
        public ToolTip toolTip = new ToolTip();

        #endregion

        #region PUBLIC METHODS
                
        /// <summary>
        /// Runs InitializeComponent first so the combo boxes exist, then replaces the designer's
        /// height and width items with generated numbers. The designer's Text values "5" and "3"
        /// stay as the displayed text.
        /// </summary>
        public DemoMainForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            // Llenas los números para altura y ancho del código de barras.
            cbxHeight.Items.Clear();
            // Adds 255 int items, 1 to 255. They are boxed ints, not strings, unlike the
            // designer-filled combos.
            for (int i = 1; i <= 255; i++)
            {
                cbxHeight.Items.Add(i);
            }

            cbxWidth.Items.Clear();
            // Gives five width choices, 2 to 6.
            for (int j = 2; j <= 6; j++)
            {
                cbxWidth.Items.Add(j);
            }
        }

        #endregion

        #region EVENT HANDLERS

        /// <summary>
        /// Fills the position, serial-port, parity, stop-bit and handshake combos, then picks their
        /// defaults. The defaults are chosen by index, so they depend on the order the items were
        /// added.
        /// </summary>
        void DemoMainForm_Load(object sender, EventArgs e)
        {
            // Cargo las posiciones posibles del código de barras.
            possiblePositions.Add("0", "No imprimir");
            possiblePositions.Add("1", "Arriba");
            possiblePositions.Add("2", "Abajo");
            possiblePositions.Add("3", "Ambos");
            
            // KeyValuePair exposes Key and Value properties. Value is shown to the user and Key
            // becomes SelectedValue, so a selection yields "0" to "3".
            cbxPosition.DataSource = new BindingSource(possiblePositions, null);
            cbxPosition.DisplayMember = "Value";
            cbxPosition.ValueMember = "Key";
            // Index 2 picks the third entry, "Abajo" with key "2", given the dictionary enumerates
            // its entries in the order they were added.
            cbxPosition.SelectedIndex = 2;

            // Elementos para los ToolTips
            toolTip.SetToolTip(this.txbTextToPrint, "Texto a imprimir.");
            toolTip.SetToolTip(this.txbBarcodeText, "Se requiere un texto para el código de barras.");

            // Carga los puertos dsponibles.
            string[] ports = SerialPort.GetPortNames();

            // GetPortNames may return nothing. cbxCOMPorts then stays empty, and OpenComPort
            // answers with its "select a port" message.
            foreach (string s in ports)
            {
                cbxCOMPorts.Items.Add(s);
            }


            // Cargar la paridad.
            System.IO.Ports.Parity[] parityValues = (System.IO.Ports.Parity[])System.Enum.GetValues(typeof(System.IO.Ports.Parity));

            foreach (var item in parityValues)
            {
                // Items follow the enum's declared order, so a combo index doubles as an index
                // into Enum.GetValues. OpenComPort relies on that mapping.
                cbxParity.Items.Add(item.ToString());
            }

            // Cargar los StopBits.
            System.IO.Ports.StopBits[] stopBitsValues = (System.IO.Ports.StopBits[])System.Enum.GetValues(typeof(System.IO.Ports.StopBits));

            // GetValues returns the StopBits members sorted by value: None, One, Two,
            // OnePointFive. The combo index therefore maps back to the same member in OpenComPort.
            foreach (var item in stopBitsValues)
            {
                cbxStopBits.Items.Add(item.ToString());
            }

            // Cargar los Handshake.
            System.IO.Ports.Handshake[] handShakeValues = (System.IO.Ports.Handshake[])System.Enum.GetValues(typeof(System.IO.Ports.Handshake));

            foreach (var item in handShakeValues)
            {
                cbxHandShake.Items.Add(item.ToString());
            }

            //Configurar los valores de serial por defecto.
            try
            {
                //Cargando los baudrates.
                cbxBaudrate.SelectedIndex = 4;
                // Worked defaults: baud index 4 is "115200", parity index 0 is Parity.None,
                // stop-bits index 1 is StopBits.One, and handshake index 0 is Handshake.None. Any
                // index beyond a combo's item count throws, and the catch below reports it.
                cbxParity.SelectedIndex = 0;
                cbxStopBits.SelectedIndex = 1;
                cbxHandShake.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al intentar colocar valores por defecto.\n" + ex.Message);
            }


            // Selects the first paper entry, "58mm (360puntos)", so btnApplyPapperSize_Click has a
            // valid case from the start.
            cbxPapperSize.SelectedIndex = 0;
        }
                
        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, and this handler does not read
        /// Checked. Switching between the two models therefore runs both model handlers. The baud
        /// rate is set by index: 0 is "9600".
        /// </summary>
        void rbtCYTAVIA57_CheckedChanged(object sender, EventArgs e)
        {
            // Colocar el BR por defecto.
            this.cbxBaudrate.SelectedIndex = 0;

            // No se puede imprimir página de prueba.
            this.imprimirPáginaDePruebaToolStripMenuItem.Enabled = false;

            // Desmarcar los rbt de QRCODE y PDF417.
            this.rbtBarcodeQRCODE.Checked = false;
            this.rbtBarcodePDF417.Checked = false;

            // Deshabilitar los codigos de barra.
            this.rbtBarcodeQRCODE.Enabled = false;
            this.rbtBarcodePDF417.Enabled = false;
            // The 80 handler never touches UPC-A, so the Enabled state set here stays after a
            // switch back to the 80 model.
            this.rbtBarcodeUPCA.Enabled = true;
        }

        /// <summary>
        /// Index 4 restores "115200". QR and PDF417 are only re-enabled here, not re-checked, so
        /// the barcode type picked under the 57 model stays selected.
        /// </summary>
        void rbtCYTAVIA80_CheckedChanged(object sender, EventArgs e)
        {
            // Colocar el BR por defecto.
            this.cbxBaudrate.SelectedIndex = 4;

            // Página de prueba se puede imprimir.
            imprimirPáginaDePruebaToolStripMenuItem.Enabled = true;

            // Habilitar codigos de barra QRCODE y PDF417
            this.rbtBarcodeQRCODE.Enabled = true;
            this.rbtBarcodePDF417.Enabled = true;
        }

        /// <summary>
        /// Each interface handler sets all three settings groups and the Connect button outright.
        /// Whichever handler runs for the selected button therefore leaves a complete layout. At
        /// start-up USB is checked in the designer before its handler is attached, which matches
        /// the disabled Connect button.
        /// </summary>
        void rbtSerial_CheckedChanged(object sender, EventArgs e)
        {
            gbxSerial.Enabled = true;
            gbxParalell.Enabled = false;
            gbxWeb.Enabled = false;
            btnConnect.Enabled = true;
        }

        void rbtParallel_CheckedChanged(object sender, EventArgs e)
        {
            gbxSerial.Enabled = false;
            gbxParalell.Enabled = true;
            gbxWeb.Enabled = false;
            btnConnect.Enabled = true;
        }

        /// <summary>
        /// USB needs no Connect step, because the USB paths ask for a printer through a PrintDialog
        /// on each action.
        /// </summary>
        void rbtUsb_CheckedChanged(object sender, EventArgs e)
        {
            gbxSerial.Enabled = false;
            gbxParalell.Enabled = false;
            gbxWeb.Enabled = false;
            btnConnect.Enabled = false;
        }

        void rbtEthernet_CheckedChanged(object sender, EventArgs e)
        {
            gbxSerial.Enabled = false;
            gbxParalell.Enabled = false;
            gbxWeb.Enabled = true;
            btnConnect.Enabled = true;
        }

        /// <summary>
        /// Same layout as the Ethernet handler, except Connect stays disabled.
        /// </summary>
        void rbtWiFi_CheckedChanged(object sender, EventArgs e)
        {
            gbxSerial.Enabled = false;
            gbxParalell.Enabled = false;
            gbxWeb.Enabled = true;
            btnConnect.Enabled = false;
        }

        /// <summary>
        /// Dispatches to the open/close routine of the checked interface. Requiring Enabled as well
        /// as Checked means a disabled radio button is never acted on.
        /// </summary>
        void btnConnect_Click(object sender, EventArgs e)
        {
            // Si el radio button se encuentra habilitado es porque tengo seleccinada esa interface.

            if (rbtSerial.Enabled && rbtSerial.Checked)
            {
                OpenComPort();
            }
            else if (rbtParallel.Enabled && rbtParallel.Checked)
            {
                OpenLPTPort();
            }
            else if (rbtUsb.Enabled && rbtUsb.Checked)
            {
                // In the shown wiring Connect is disabled while USB is checked, so this message
                // appears only if the button is enabled by some other path.
                MessageBox.Show("No necesita aperurar puerto, seleccione la impresora cuando se le indique.");
            }
            else if (rbtEthernet.Enabled && rbtEthernet.Checked)
            {
                OpenTCPIpPort();
            }
        }

        /// <summary>
        /// Sends ESC @ over the active interface, but only if that interface is connected;
        /// otherwise nothing happens. Each branch then resets the alignment and effect controls to
        /// left, type A and no effects, so the form agrees with a freshly initialized printer.
        /// </summary>
        void inicializarImpresoraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (rbtSerial.Checked && serialPort.IsOpen)
            {
                // The reset below is done only after ESC @ has been written. If that write throws,
                // the controls keep their old values.
                initializeSerialPrinter();

                //Colocando sus valores por defecto.
                rbtAlignLeft.Checked = true;
                rbtAlignRight.Checked = false;
                rbtAlignCenter.Checked = false;

                rbtFontTypeA.Checked = true;
                rbtFontTypeB.Checked = false;

                chxEmphasis.Checked = false;
                chxUnderLine.Checked = false;

                chxDoubleHeigth.Checked = false;
                chxDoubleWidth.Checked = false;
            }
            else if (rbtParallel.Checked && paralellSafeFileHandle != null && (!paralellSafeFileHandle.IsClosed))
            {
                initializeParalellPrinter();

                //Colocando sus valores por defecto.
                rbtAlignLeft.Checked = true;
                rbtAlignRight.Checked = false;
                rbtAlignCenter.Checked = false;

                rbtFontTypeA.Checked = true;
                rbtFontTypeB.Checked = false;

                chxEmphasis.Checked = false;
                chxUnderLine.Checked = false;

                chxDoubleHeigth.Checked = false;
                chxDoubleWidth.Checked = false;
            }
            else if (rbtUsb.Checked)
            {
                // A new PrintDialog opens on every call. Cancelling sends nothing and leaves the
                // controls as they were.
                PrintDialog pd = new PrintDialog();
                pd.PrinterSettings = new PrinterSettings();

                if (DialogResult.OK == pd.ShowDialog())
                {
                    initializeUsbPrinter(pd.PrinterSettings);

                    //Colocando sus valores por defecto.
                    rbtAlignLeft.Checked = true;
                    rbtAlignRight.Checked = false;
                    rbtAlignCenter.Checked = false;

                    rbtFontTypeA.Checked = true;
                    rbtFontTypeB.Checked = false;

                    chxEmphasis.Checked = false;
                    chxUnderLine.Checked = false;

                    chxDoubleHeigth.Checked = false;
                    chxDoubleWidth.Checked = false;
                }
            }
            else if (rbtEthernet.Checked && tcpClient != null && tcpClient.Connected)
            {
                // Requires a live TcpClient; a dropped or never-opened connection skips the whole
                // branch silently.
                initializeEthernetPrinter();

                //Colocando sus valores por defecto.
                rbtAlignLeft.Checked = true;
                rbtAlignRight.Checked = false;
                rbtAlignCenter.Checked = false;

                rbtFontTypeA.Checked = true;
                rbtFontTypeB.Checked = false;

                chxEmphasis.Checked = false;
                chxUnderLine.Checked = false;

                chxDoubleHeigth.Checked = false;
                chxDoubleWidth.Checked = false;
            }
        }

        /// <summary>
        /// Sends the command for the selected cbxPapperSize entry over the active interface, then
        /// resizes txbTextToPrint to match. Index -1 matches no case, so nothing is sent and the
        /// width is kept. The widths for indices 0 to 4 grow 191, 203, 215, 263, 294; the last
        /// equals the designer width.
        /// </summary>
        void btnApplyPapperSize_Click(object sender, EventArgs e)
        {
            if (rbtSerial.Checked && serialPort.IsOpen)
            {
                // Serial and parallel send the same 26-byte arrays. USB and Ethernet send
                // 4-character strings instead.
                switch (cbxPapperSize.SelectedIndex)
                {
                    case 0:
                        // Enviando comando del CYTAVIA80
                        byte[] papperSize80mm = new byte[] { 29, 40, 69, 3, 0, 1, 73, 78, 29, 40, 69, 4, 0, 5, 3, 1, 0, 29, 40, 69, 4, 0, 2, 79, 85, 84 };
                        // The five serial/parallel arrays are identical except at position 15,
                        // which holds 1, 2, 3, 5 or 6 for combo index 0 to 4. Each array is three
                        // runs, and each run starts with 29, 40, 69.
                        serialPort.Write(papperSize80mm, 0, papperSize80mm.Length);

                        // Validando espacio en pantalla editable.
                        txbTextToPrint.Width = 191;
                        break;

                    case 1:
                        // Enviando comando del CYTAVIA80
                        byte[] papperSize60mm = new byte[] { 29, 40, 69, 3, 0, 1, 73, 78, 29, 40, 69, 4, 0, 5, 3, 2, 0, 29, 40, 69, 4, 0, 2, 79, 85, 84 };
                        serialPort.Write(papperSize60mm, 0, papperSize60mm.Length);

                        // Validando espacio en pantalla editable.
                        txbTextToPrint.Width = 203;
                        break;

                    case 2:
                        // Enviando comando del CYTAVIA80
                        byte[] papperSize50mm = new byte[] { 29, 40, 69, 3, 0, 1, 73, 78, 29, 40, 69, 4, 0, 5, 3, 3, 0, 29, 40, 69, 4, 0, 2, 79, 85, 84 };
                        serialPort.Write(papperSize50mm, 0, papperSize50mm.Length);

                        // Validando espacio en pantalla editable.
                        txbTextToPrint.Width = 215;
                        break;

                    case 3:
                        // Enviando comando del CYTAVIA80
                        byte[] papperSize40mm = new byte[] { 29, 40, 69, 3, 0, 1, 73, 78, 29, 40, 69, 4, 0, 5, 3, 5, 0, 29, 40, 69, 4, 0, 2, 79, 85, 84 };
                        serialPort.Write(papperSize40mm, 0, papperSize40mm.Length);

                        // Validando espacio en pantalla editable.
                        txbTextToPrint.Width = 263;
                        break;

                    case 4:
                        // Enviando comando del CYTAVIA80
                        byte[] papperSize30mm = new byte[] { 29, 40, 69, 3, 0, 1, 73, 78, 29, 40, 69, 4, 0, 5, 3, 6, 0, 29, 40, 69, 4, 0, 2, 79, 85, 84 };
                        serialPort.Write(papperSize30mm, 0, papperSize30mm.Length);

                        // Validando espacio en pantalla editable.
                        txbTextToPrint.Width = 294;
                        break;
                }
            }
            else if (rbtParallel.Checked && paralellSafeFileHandle != null && !paralellSafeFileHandle.IsClosed)
            {
                // Same arrays as the serial branch, written through paralellFileStream instead.
                switch (cbxPapperSize.SelectedIndex)
                {
                    case 0:
                        // Enviando comando del CYTAVIA80
                        byte[] papperSize80mm = new byte[] { 29, 40, 69, 3, 0, 1, 73, 78, 29, 40, 69, 4, 0, 5, 3, 1, 0, 29, 40, 69, 4, 0, 2, 79, 85, 84 };
                        paralellFileStream.Write(papperSize80mm, 0, papperSize80mm.Length);

                        // Validando espacio en pantalla editable.
                        txbTextToPrint.Width = 191;
                        break;

                    case 1:
                        // Enviando comando del CYTAVIA80
                        byte[] papperSize60mm = new byte[] { 29, 40, 69, 3, 0, 1, 73, 78, 29, 40, 69, 4, 0, 5, 3, 2, 0, 29, 40, 69, 4, 0, 2, 79, 85, 84 };
                        paralellFileStream.Write(papperSize60mm, 0, papperSize60mm.Length);

                        // Validando espacio en pantalla editable.
                        txbTextToPrint.Width = 203;
                        break;

                    case 2:
                        // Enviando comando del CYTAVIA80
                        byte[] papperSize50mm = new byte[] { 29, 40, 69, 3, 0, 1, 73, 78, 29, 40, 69, 4, 0, 5, 3, 3, 0, 29, 40, 69, 4, 0, 2, 79, 85, 84 };
                        paralellFileStream.Write(papperSize50mm, 0, papperSize50mm.Length);

                        // Validando espacio en pantalla editable.
                        txbTextToPrint.Width = 215;
                        break;

                    case 3:
                        // Enviando comando del CYTAVIA80
                        byte[] papperSize40mm = new byte[] { 29, 40, 69, 3, 0, 1, 73, 78, 29, 40, 69, 4, 0, 5, 3, 5, 0, 29, 40, 69, 4, 0, 2, 79, 85, 84 };
                        paralellFileStream.Write(papperSize40mm, 0, papperSize40mm.Length);

                        // Validando espacio en pantalla editable.
                        txbTextToPrint.Width = 263;
                        break;

                    case 4:
                        // Enviando comando del CYTAVIA80
                        byte[] papperSize30mm = new byte[] { 29, 40, 69, 3, 0, 1, 73, 78, 29, 40, 69, 4, 0, 5, 3, 6, 0, 29, 40, 69, 4, 0, 2, 79, 85, 84 };
                        paralellFileStream.Write(papperSize30mm, 0, papperSize30mm.Length);

                        // Validando espacio en pantalla editable.
                        txbTextToPrint.Width = 294;
                        break;
                }
            }
            else if(rbtUsb.Checked)
            {
                // USB asks for the printer here, before the switch. Cancelling skips both the
                // command and the width change.
                PrintDialog pd = new PrintDialog();
                pd.PrinterSettings = new PrinterSettings();

                if (DialogResult.OK == pd.ShowDialog())
                {
                    // Each string is four chars: 29, 87, a third char, and then 1, 2, 3, 5 or 6.
                    // The third char is 64 for index 0 and 150 for the others; for example, index
                    // 0 sends 29, 87, 64, 1.
                    switch (cbxPapperSize.SelectedIndex)
                    {
                        case 0:
                            // Enviando comando del CYTAVIA80
                            RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, Convert.ToChar(29).ToString() + Convert.ToChar(87).ToString() + Convert.ToChar(64).ToString() + Convert.ToChar(1).ToString());

                            // Validando espacio en pantalla editable.
                            txbTextToPrint.Width = 191;
                            break;

                        case 1:
                            // Enviando comando del CYTAVIA80L
                            RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, Convert.ToChar(29).ToString() + Convert.ToChar(87).ToString() + Convert.ToChar(150).ToString() + Convert.ToChar(2).ToString());

                            // Validando espacio en pantalla editable.
                            txbTextToPrint.Width = 203;
                            break;

                        case 2:
                            // Enviando comando del CYTAVIA80M
                            RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, Convert.ToChar(29).ToString() + Convert.ToChar(87).ToString() + Convert.ToChar(150).ToString() + Convert.ToChar(3).ToString());

                            // Validando espacio en pantalla editable.
                            txbTextToPrint.Width = 215;
                            break;

                        case 3:
                            // Enviando comando del CYTAVIA80S
                            RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, Convert.ToChar(29).ToString() + Convert.ToChar(87).ToString() + Convert.ToChar(150).ToString() + Convert.ToChar(5).ToString());

                            // Validando espacio en pantalla editable.
                            txbTextToPrint.Width = 263;
                            break;

                        case 4:
                            // Enviando comando del CYTAVIA80XS
                            RawPrinterHelper.SendStringToPrinter(pd.PrinterSettings.PrinterName, Convert.ToChar(29).ToString() + Convert.ToChar(87).ToString() + Convert.ToChar(150).ToString() + Convert.ToChar(6).ToString());

                            // Validando espacio en pantalla editable.
                            txbTextToPrint.Width = 294;
                            break;
                    }
                }
            }
            else if(rbtEthernet.Checked && tcpClient != null && tcpClient.Connected)
            {
                // Same 4-character strings as the USB branch, written to ethernetStreamWriter.
                switch (cbxPapperSize.SelectedIndex)
                {
                    case 0:
                        // Enviando comando del CYTAVIA80
                        ethernetStreamWriter.Write(Convert.ToChar(29).ToString() + Convert.ToChar(87).ToString() + Convert.ToChar(64).ToString() + Convert.ToChar(1).ToString());

                        // Validando espacio en pantalla editable.
                        txbTextToPrint.Width = 191;
                        break;

                    case 1:
                        // Enviando comando del CYTAVIA80L
                        ethernetStreamWriter.Write(Convert.ToChar(29).ToString() + Convert.ToChar(87).ToString() + Convert.ToChar(150).ToString() + Convert.ToChar(2).ToString());

                        // Validando espacio en pantalla editable.
                        txbTextToPrint.Width = 203;
                        break;

                    case 2:
                        // Enviando comando del CYTAVIA80M
                        ethernetStreamWriter.Write(Convert.ToChar(29).ToString() + Convert.ToChar(87).ToString() + Convert.ToChar(150).ToString() + Convert.ToChar(3).ToString());

                        // Validando espacio en pantalla editable.
                        txbTextToPrint.Width = 215;
                        break;

                    case 3:
                        // Enviando comando del CYTAVIA80S
                        ethernetStreamWriter.Write(Convert.ToChar(29).ToString() + Convert.ToChar(87).ToString() + Convert.ToChar(150).ToString() + Convert.ToChar(5).ToString());

                        // Validando espacio en pantalla editable.
                        txbTextToPrint.Width = 263;
                        break;

                    case 4:
                        // Enviando comando del CYTAVIA80XS
                        ethernetStreamWriter.Write(Convert.ToChar(29).ToString() + Convert.ToChar(87).ToString() + Convert.ToChar(150).ToString() + Convert.ToChar(6).ToString());

                        // Validando espacio en pantalla editable.
                        txbTextToPrint.Width = 294;
                        break;
                }

                // The StreamWriter buffers, so without Flush the command could stay in memory and
                // never reach the printer.
                ethernetStreamWriter.Flush();
            }
        }
        #endregion

        #region SERIAL INTERFACE

        /// <summary>
        /// Toggles the serial connection: if closed, it applies the combo settings and opens the
        /// port; if open, it closes it. The button text follows the state, "Desconectar" while open
        /// and "Conectar" while closed.
        /// </summary>
        void OpenComPort()
        {
            if (!serialPort.IsOpen)
            {
                // Only the text is tested here. A name typed by hand rather than picked from the
                // list leaves SelectedItem null, and the exception from the next line is caught
                // and shown.
                if (!string.IsNullOrEmpty(cbxCOMPorts.Text))
                {
                    try
                    {
                        // Properties are set while the port is closed, before Open, so they apply
                        // to the new session.
                        serialPort.PortName = cbxCOMPorts.SelectedItem.ToString();
                        serialPort.BaudRate = Convert.ToInt32(cbxBaudrate.SelectedItem.ToString());
                        // Parity, stop bits and handshake are taken from their combos, mapped by
                        // index through the same enum order used to fill them.
                        serialPort.Parity = ((System.IO.Ports.Parity[])System.Enum.GetValues(typeof(System.IO.Ports.Parity)))[cbxParity.SelectedIndex];
                        // An index of -1 throws IndexOutOfRangeException, caught below. Choosing
                        // StopBits.None, index 0, makes the SerialPort setter throw, and the catch
                        // shows that message too.
                        serialPort.StopBits = ((System.IO.Ports.StopBits[])System.Enum.GetValues(typeof(System.IO.Ports.StopBits)))[cbxStopBits.SelectedIndex];
                        serialPort.Handshake = ((System.IO.Ports.Handshake[])System.Enum.GetValues(typeof(System.IO.Ports.Handshake)))[cbxHandShake.SelectedIndex];
                        // One second, in milliseconds. This affects reads only; the writes in this
                        // class are not bound by it.
                        serialPort.ReadTimeout = 1000;
                        serialPort.Open();

                        btnConnect.Text = "Desconectar";
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    MessageBox.Show("Debe seleccionar un puerto antes de continuar.");
                }
            }
            else
            {
                // Closing needs no combo values; Connect clicked again afterwards reapplies them.
                serialPort.Close();
                btnConnect.Text = "Conectar";
            }
        }

        /// <summary>
        /// Called only after inicializarImpresoraToolStripMenuItem_Click or
        /// printFromFileSerialPrinter has the port open.
        /// </summary>
        void initializeSerialPrinter()
        {
            // ESC @
            serialPort.Write(new byte[] { 27, 64 }, 0, 2);
        }

        /// <summary>
        /// Builds ESC a n, where n comes from toByte over the center and right states. The USB path
        /// sends 0, 1 or 2 explicitly for left, center and right.
        /// </summary>
        void setFontAlignmentSerialPrinter()
        {
            // ESC a n
            byte[] alignmentCommand = new byte[] { 27, 97, 0 };
            // Element order matters: center first, then right. Left alone leaves both entries
            // false.
            alignmentCommand[2] = toByte(new bool[] { rbtAlignCenter.Checked, rbtAlignRight.Checked });
            serialPort.Write(alignmentCommand, 0, 3);
        }

        /// <summary>
        /// Copies type B, bold, double height, double width and underline into fixed slots of
        /// bFontEffects. The slot positions are what toByte turns into the ESC ! n value.
        /// </summary>
        void getFontEffectsFromControlsToSerial()
        {
            bFontEffects[0] = rbtFontTypeB.Checked;
            bFontEffects[3] = chxEmphasis.Checked;
            bFontEffects[4] = chxDoubleHeigth.Checked;
            bFontEffects[5] = chxDoubleWidth.Checked;
            bFontEffects[7] = chxUnderLine.Checked;
        }

        /// <summary>
        /// The array is refreshed immediately before conversion, so the byte always reflects the
        /// checkboxes at send time.
        /// </summary>
        void setFontEffectsSerialPrinter()
        {
            getFontEffectsFromControlsToSerial();

            // ESC ! n
            byte[] effectsCommand = new byte[] { 27, 33, 0 };
            effectsCommand[2] = toByte(bFontEffects);
            serialPort.Write(effectsCommand, 0, 3);
        }

        /// <summary>
        /// Does nothing when cutPaper is false or when neither model button is checked.
        /// </summary>
        void cutPaperSerialPrinter(bool cutPaper)
        {
            if (cutPaper)
            {
                if (rbtCYTAVIA80.Checked)
                {
                    // The 80 model gets a four-byte cut command: 29, 86, 66, 0.
                    serialPort.Write(new byte[] { 29, 86, 66, 0 }, 0, 4);
                }
                else if (rbtCYTAVIA57.Checked)
                {
                    // The 57 model gets three line feeds in place of a cut.
                    printLineFeedSerialPrinter(3);
                }
            }
        }

        /// <summary>
        /// The order matters: alignment and effects must reach the printer before the text they
        /// apply to. One line feed follows the text, and a cut is added last if the box is checked.
        /// </summary>
        void printViaSerialInterface(string stringFromTextboxToPrint)
        {
            setFontAlignmentSerialPrinter();
            setFontEffectsSerialPrinter();
            // Write(string) encodes with serialPort.Encoding, which is ASCII unless changed, so
            // letters such as "ñ" go out as '?'.
            serialPort.Write(stringFromTextboxToPrint);
            printLineFeedSerialPrinter(1);
            cutPaperSerialPrinter(chxCutPapper.Checked);
        }

        /// <summary>
        /// Sends one byte 10 per line. Zero or a negative count sends nothing.
        /// </summary>
        void printLineFeedSerialPrinter(int numberOfLines)
        {
            for (int i = 0; i < numberOfLines; i++)
            {
                serialPort.Write(new byte[] { 10 }, 0, 1);
            }
        }

        /// <summary>
        /// Prints a text file line by line over serial. It begins with ESC @ and then sends
        /// alignment and effects, so the file starts from a clean state carrying the form's current
        /// settings.
        /// </summary>
        void printFromFileSerialPrinter()
        {
            string line = string.Empty;

            OpenFileDialog ofd = new OpenFileDialog();
            // The pattern "*txt" matches any name ending in "txt", with or without a dot.
            ofd.Filter = "Archivo Txt |*txt";
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (DialogResult.OK == ofd.ShowDialog())
            {
                // ESC @ is sent first because it would reset the alignment and effects that
                // follow.
                initializeSerialPrinter();
                setFontAlignmentSerialPrinter();
                setFontEffectsSerialPrinter();

                StreamReader reader = new StreamReader(ofd.FileName);

                // Peek returns -1 only at end of file. ReadLine drops the line terminators, so
                // each line gets its own feed below.
                while (reader.Peek() != -1)
                {
                    line = reader.ReadLine();

                    // Empty lines still produce one feed, so blank lines in the file stay blank on
                    // paper.
                    if (line.Length > 0)
                    {
                        serialPort.Write(line);
                        printLineFeedSerialPrinter(1);
                    }
                    else
                    {
                        printLineFeedSerialPrinter(1);
                    }
                }

                // The cut, if wanted, comes once after the last line, not after each line.
                reader.Close();
                cutPaperSerialPrinter(chxCutPapper.Checked);
            }
        }

        /// <summary>
        /// Sends a file in which each line is either space-separated hex bytes or plain text. It
        /// skips ESC @ and starts with the current alignment and effects, so commands in the file
        /// can change them.
        /// </summary>
        void printCommandsFromFileSerialPrinter()
        {
            string line = string.Empty;

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Archivo Txt |*txt";
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (DialogResult.OK == ofd.ShowDialog())
            {
                // No ESC @ here, unlike printFromFileSerialPrinter.
                setFontAlignmentSerialPrinter();
                setFontEffectsSerialPrinter();

                StreamReader reader = new StreamReader(ofd.FileName);

                // Empty lines are skipped with no feed, unlike printFromFileSerialPrinter.
                while (reader.Peek() != -1)
                {
                    line = reader.ReadLine();

                    if (line.Length > 0)
                    {
                        List<byte> commandBytes = new List<byte>();

                        // Tokens are separated by spaces; two spaces in a row count as one.
                        foreach (string token in line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            // Si no es un byte hexadecimal se envía la línea como texto.
                            if (token.Length > 3 || !byte.TryParse(token, System.Globalization.NumberStyles.HexNumber, null, out byte commandByte))
                            {
                                // Only the text goes out: the bytes parsed before it are dropped.
                                commandBytes.Clear();
                                serialPort.Write(line);
                                break;
                            }

                            // Example: "1B 40" yields bytes 27 and 64. "0FF" passes as 255, "100"
                            // fails because 256 overflows a byte, and "1B40" fails for being four
                            // characters; a failure sends the whole line as text.
                            commandBytes.Add(commandByte);
                        }

                        // A line of spaces only splits into no tokens, so nothing is written here,
                        // but the feed below still goes out.
                        if (commandBytes.Count > 0)
                        {
                            serialPort.Write(commandBytes.ToArray(), 0, commandBytes.Count);
                        }

                        // Every non-empty line ends with one feed, whether it was sent as bytes or
                        // as text.
                        printLineFeedSerialPrinter(1);
                    }
                }

                reader.Close();
                cutPaperSerialPrinter(chxCutPapper.Checked);
            }
        }

        #endregion

        #region PARALELL INTERFACE

        /// <summary>
        /// Toggles the parallel connection. A null or closed handle opens the port named in
        /// cbxLPTPorts; an open one flushes and closes the stream and then the handle.
        /// </summary>
        void OpenLPTPort()
        {
            if (paralellSafeFileHandle == null || paralellSafeFileHandle.IsClosed)
            {
                try
                {
                    // Appending ":" turns "LPT1" into the device name "LPT1:". cbxLPTPorts is
                    // editable, so any typed text is used as is.
                    paralellSafeFileHandle = CreateFile(cbxLPTPorts.Text + ":", FileAccess.Write, 0, IntPtr.Zero, FileMode.OpenOrCreate, 0, IntPtr.Zero);
                    // The stream is opened for ReadWrite over a handle created for write access. Its
                    // one-byte buffer sends each write to the port at once.
                    paralellFileStream = new FileStream(paralellSafeFileHandle, FileAccess.ReadWrite, 1);
                    btnConnect.Text = "Desconectar";
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    // The handle of a failed open is closed, so the next click opens again.
                    if (paralellSafeFileHandle != null)
                        paralellSafeFileHandle.Close();
                }
            }
            else
            {
                // Flush runs before Close so buffered bytes reach the port, and the stream is
                // closed before the handle it wraps.
                paralellFileStream.Flush();
                paralellFileStream.Close();
                btnConnect.Text = "Conectar";
                paralellSafeFileHandle.Close();
            }
        }

        /// <summary>
        /// Precondition: paralellFileStream is open; the only shown callers check the handle first.
        /// </summary>
        void initializeParalellPrinter()
        {
            // ESC @
            paralellFileStream.Write(new byte[] { 27, 64 }, 0, 2);
        }

        /// <summary>
        /// Same ESC a n construction as setFontAlignmentSerialPrinter, written to the parallel
        /// stream.
        /// </summary>
        void setFontAlignmentParalellPrinter()
        {
            // ESC a n
            byte[] alignmentCommand = new byte[] { 27, 97, 0 };
            alignmentCommand[2] = toByte(new bool[] { rbtAlignCenter.Checked, rbtAlignRight.Checked });
            paralellFileStream.Write(alignmentCommand, 0, 3);
        }

        /// <summary>
        /// Same ESC ! n construction as the serial path. bFontEffects is refilled first.
        /// </summary>
        void setFontEffectsParalellPrinter()
        {
            getFontEffectsFromControlsToParalell();

            // ESC ! n
            byte[] effectsCommand = new byte[] { 27, 33, 0 };
            effectsCommand[2] = toByte(bFontEffects);
            paralellFileStream.Write(effectsCommand, 0, 3);
        }

        /// <summary>
        /// Same cut rules as the serial path: a four-byte cut for the 80 model, three feeds for the
        /// 57.
        /// </summary>
        void cutPaperParalellPrinter(bool cutPaper)
        {
            if (cutPaper)
            {
                if (rbtCYTAVIA80.Checked)
                {
                    paralellFileStream.Write(new byte[] { 29, 86, 66, 0 }, 0, 4);
                }
                else if (rbtCYTAVIA57.Checked)
                {
                    printLineFeedParalellPrinter(3);
                }
            }
        }

        /// <summary>
        /// Same order as the serial print: alignment, effects, text, one feed, optional cut.
        /// </summary>
        void printViaParalellInterface(string stringFromTextboxToPrint)
        {
            setFontAlignmentParalellPrinter();
            setFontEffectsParalellPrinter();
            // Unlike the serial path, text is encoded as UTF-8. "ñ" becomes the two bytes 0xC3
            // 0xB1, while ASCII characters stay one byte each.
            byte[] textBytes = Encoding.UTF8.GetBytes(stringFromTextboxToPrint);
            paralellFileStream.Write(textBytes, 0, textBytes.Length);
            printLineFeedParalellPrinter(1);
            cutPaperParalellPrinter(chxCutPapper.Checked);
        }

        /// <summary>
        /// One byte 10 per line; zero lines sends nothing.
        /// </summary>
        void printLineFeedParalellPrinter(int numberOfLines)
        {
            for (int i = 0; i < numberOfLines; i++)
            {
                paralellFileStream.Write(new byte[] { 10 }, 0, 1);
            }
        }

        /// <summary>
        /// Mirrors printFromFileSerialPrinter, but encodes each line as UTF-8 for the parallel
        /// stream.
        /// </summary>
        void printFromFileParalellPrinter()
        {
            string line = string.Empty;

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Archivo Txt |*txt";
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (DialogResult.OK == ofd.ShowDialog())
            {
                // ESC @ precedes alignment and effects so it does not wipe them.
                initializeParalellPrinter();
                setFontAlignmentParalellPrinter();
                setFontEffectsParalellPrinter();

                StreamReader reader = new StreamReader(ofd.FileName);

                while (reader.Peek() != -1)
                {
                    line = reader.ReadLine();

                    if (line.Length > 0)
                    {
                        // A feed follows each line, and empty lines get a feed alone.
                        byte[] lineBytes = Encoding.UTF8.GetBytes(line);
                        paralellFileStream.Write(lineBytes, 0, lineBytes.Length);
                        printLineFeedParalellPrinter(1);
                    }
                    else
                    {
                        printLineFeedParalellPrinter(1);
                    }
                }

                reader.Close();
                cutPaperParalellPrinter(chxCutPapper.Checked);
            }
        }

        /// <summary>
        /// Same slot mapping as getFontEffectsFromControlsToSerial, underline included.
        /// </summary>
        void getFontEffectsFromControlsToParalell()
        {
            bFontEffects[0] = rbtFontTypeB.Checked;
            bFontEffects[3] = chxEmphasis.Checked;
            bFontEffects[4] = chxDoubleHeigth.Checked;
            bFontEffects[5] = chxDoubleWidth.Checked;
            bFontEffects[7] = chxUnderLine.Checked;
        }

        /// <summary>
        /// Parallel counterpart of printCommandsFromFileSerialPrinter.
        /// </summary>
        void printCommandsFromFileParalellPrinter()
        {
            string line = string.Empty;

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Archivo Txt |*txt";
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (DialogResult.OK == ofd.ShowDialog())
            {
                setFontAlignmentParalellPrinter();
                setFontEffectsParalellPrinter();

                // Follows the same token rules as the serial command file. A token that is not a
                // hex byte sends the line as UTF-8 text, and empty lines get no feed.
                StreamReader reader = new StreamReader(ofd.FileName);

                while (reader.Peek() != -1)
                {
                    line = reader.ReadLine();

                    if (line.Length > 0)
                    {
                        List<byte> commandBytes = new List<byte>();

                        // Example: "1D 56 42 00" becomes four bytes, while "1B hola" fails at
                        // "hola" and goes out as the UTF-8 text of the whole line.
                        foreach (string token in line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            // Si no es un byte hexadecimal se envía la línea como texto.
                            if (token.Length > 3 || !byte.TryParse(token, System.Globalization.NumberStyles.HexNumber, null, out byte commandByte))
                            {
                                commandBytes.Clear();
                                byte[] lineBytes = Encoding.UTF8.GetBytes(line);
                                paralellFileStream.Write(lineBytes, 0, lineBytes.Length);
                                break;
                            }

                            commandBytes.Add(commandByte);
                        }

                        // Skipped both when the line became text and when a line of spaces
                        // produced no tokens.
                        if (commandBytes.Count > 0)
                        {
                            paralellFileStream.Write(commandBytes.ToArray(), 0, commandBytes.Count);
                        }

                        // One feed per non-empty line, the same as the serial version.
                        printLineFeedParalellPrinter(1);
                    }
                }

                reader.Close();
                cutPaperParalellPrinter(chxCutPapper.Checked);
            }
        }

        #endregion

        #region USB INTERFACE

        /// <summary>
        /// Sends ESC @ as a two-character string to the printer chosen in the dialog, identified by
        /// PrinterName.
        /// </summary>
        void initializeUsbPrinter(PrinterSettings printerSettings)
        {
            // ESC @
            RawPrinterHelper.SendStringToPrinter(printerSettings.PrinterName, Convert.ToChar(27).ToString() + Convert.ToChar(64).ToString());
        }

        /// <summary>
        /// Chooses n explicitly: 0 for left, 1 for center, 2 otherwise.
        /// </summary>
        void setFontAlignmentUsbPrinter(PrinterSettings printerSettings)
        {
            if (rbtAlignLeft.Checked)
            {
                RawPrinterHelper.SendStringToPrinter(printerSettings.PrinterName, Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(0).ToString());
            }
            else if (rbtAlignCenter.Checked)
            {
                RawPrinterHelper.SendStringToPrinter(printerSettings.PrinterName, Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(1).ToString());
            }
            else
            {
                // Reached when neither left nor center is checked, so right alignment is the
                // fallback.
                RawPrinterHelper.SendStringToPrinter(printerSettings.PrinterName, Convert.ToChar(27).ToString() + Convert.ToChar(97).ToString() + Convert.ToChar(2).ToString());
            }
        }

        /// <summary>
        /// Slot 7 is forced false here instead of taking the underline box. Underline is sent
        /// through its own command in setFontEffectsUsbPrinter.
        /// </summary>
        void getFontEffectsFromControlsToUsb()
        {
            bFontEffects[0] = rbtFontTypeB.Checked;
            bFontEffects[3] = chxEmphasis.Checked;
            bFontEffects[4] = chxDoubleHeigth.Checked;
            bFontEffects[5] = chxDoubleWidth.Checked;
            bFontEffects[7] = false;
        }

        /// <summary>
        /// Sends ESC ! n from bFontEffects, then ESC - with 1 or 0. The ESC - command runs on every
        /// call, so an earlier underline is switched off when the box is clear.
        /// </summary>
        void setFontEffectsUsbPrinter(PrinterSettings printerSettings)
        {
            getFontEffectsFromControlsToUsb();

            // The byte from toByte is turned into a char so the command can be built as a string.
            RawPrinterHelper.SendStringToPrinter(printerSettings.PrinterName, Convert.ToChar(27).ToString() + Convert.ToChar(33).ToString() + Convert.ToChar(toByte(bFontEffects)).ToString());

            // El subrayado se envía con su propio comando.
            if (chxUnderLine.Checked)
            {
                RawPrinterHelper.SendStringToPrinter(printerSettings.PrinterName, Convert.ToChar(27).ToString() + Convert.ToChar(45).ToString() + Convert.ToChar(1).ToString());
            }
            else
            {
                RawPrinterHelper.SendStringToPrinter(printerSettings.PrinterName, Convert.ToChar(27).ToString() + Convert.ToChar(45).ToString() + Convert.ToChar(0).ToString());
            }
        }

        /// <summary>
        /// Same cut rules as the other interfaces, using USB sends.
        /// </summary>
        void cutPaperUsbPrinter(PrinterSettings printerSettings, bool cutPaper)
        {
            if (cutPaper)
            {
                if (rbtCYTAVIA80.Checked)
                {
                    RawPrinterHelper.SendStringToPrinter(printerSettings.PrinterName, Convert.ToChar(29).ToString() + Convert.ToChar(86).ToString() + Convert.ToChar(66).ToString() + Convert.ToChar(0).ToString());
                }
                else if (rbtCYTAVIA57.Checked)
                {
                    printLineFeedUsbPrinter(printerSettings, 3);
                }
            }
        }

        /// <summary>
        /// The order matches the other interfaces, except that three feeds follow the text instead
        /// of one.
        /// </summary>
        void printViaUsbInterface(PrinterSettings printerSettings, string stringFromTextboxToPrint)
        {
            setFontAlignmentUsbPrinter(printerSettings);
            setFontEffectsUsbPrinter(printerSettings);
            RawPrinterHelper.SendStringToPrinter(printerSettings.PrinterName, stringFromTextboxToPrint);
            // Three feeds here against one for serial and parallel.
            printLineFeedUsbPrinter(printerSettings, 3);
            cutPaperUsbPrinter(printerSettings, chxCutPapper.Checked);
        }

        /// <summary>
        /// One SendStringToPrinter call per line feed, each carrying a single char 10.
        /// </summary>
        void printLineFeedUsbPrinter(PrinterSettings printerSettings, int numberOfLines)
        {
            for (int i = 0; i < numberOfLines; i++)
            {
                RawPrinterHelper.SendStringToPrinter(printerSettings.PrinterName, Convert.ToChar(10).ToString());
            }
        }

        #endregion
    }
}

/*
 * Holds the control fields of the printer demo form, covering interface choice (USB, serial,
 * parallel, Ethernet), serial port settings, text printing with alignment and font effects,
 * barcode type and parameter selection, raw hex commands, paper size, model choice and the menus.
 * It also declares a native file-open import and the form's disposal override. Disposal releases
 * the `components` container first and then hands off to the base form.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Net.Sockets;
using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;
using priroVel.Properties;
using System.Security.Principal;

namespace priroVel
{
    public partial class DemoMainForm : Form
    {
        /// <summary>
        /// These four radio buttons pick the connection type; the serial, parallel and Ethernet
        /// group boxes below hold each type's own settings.
        /// </summary>
        private GroupBox gbxInterfaceType;
        private RadioButton rbtUsb;
        private RadioButton rbtSerial;
        private GroupBox gbxSerial;
        private Label lblCOMPort;
        private ComboBox cbxHandShake;
        private ComboBox cbxStopBits;
        private ComboBox cbxParity;
        private ComboBox cbxBaudrate;
        private ComboBox cbxCOMPorts;
        private Label lblBaudRate;
        private Label lblParity;
        private Label lblHandShake;
        private Label lblStopBits;
        private Button btnConnect;
        private TextBox txbTextToPrint;
        private GroupBox gbxPrinting;
        private Button btnPrintText;
        private GroupBox gbxAlign;
        private RadioButton rbtAlignCenter;
        private RadioButton rbtAlignRight;
        private RadioButton rbtAlignLeft;
        private CheckBox chxUnderLine;
        private CheckBox chxEmphasis;
        private CheckBox chxDoubleWidth;
        private CheckBox chxDoubleHeigth;
        private GroupBox gbxFontEffects;
        private RadioButton rbtFontTypeB;
        private RadioButton rbtFontTypeA;
        private CheckBox chxCutPapper;
        private RadioButton rbtBarcodePDF417;
        private RadioButton rbtBarcodeQRCODE;
        private RadioButton rbtBarcodeCODE128;
        private RadioButton rbtBarcodeITF;
        private RadioButton rbtBarcodeCODE93;
        private RadioButton rbtBarcodeCODE39;
        private RadioButton rbtBarcodeCODABAR;
        private RadioButton rbtBarcodeEAN8;
        private RadioButton rbtBarcodeEAN13;
        private RadioButton rbtBarcodeUPCE;
        private RadioButton rbtBarcodeUPCA;
        private GroupBox grbBarcodes;
        private Button btnFontEffectsTestPage;
        private ComboBox cbxPapperSize;
        private Button btnApplyPapperSize;
        private Label lblUnit;
        private GroupBox gbxHexCommands;
        private TextBox txbHexCommands;
        private Label lblHexCommands;
        private Button btnSendCommand;
        private GroupBox gbxModelo;
        private RadioButton rbtCYTAVIA80;
        private RadioButton rbtCYTAVIA57;
        private PictureBox ptbCytaviaPrint;
        private PictureBox ptbCYTAVIA;
        private MenuStrip mstMain;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ErrorProvider errorProvider1;
        private Label lblPaperSizeSelection;
        private PictureBox pictureBox1;
        private ToolStripMenuItem manualDeProgramaciónCYTAVIA57ToolStripMenuItem;
        private ToolStripMenuItem manualDeProgramaciónCYTAVIA80ToolStripMenuItem;
        private GroupBox gbxBarCodeParams;
        private ComboBox cbxCharA;
        private TextBox txbBarcodeText;
        private Label lblPosition;
        /// <summary>
        /// This field and the other public combo boxes in the barcode parameter group can be read
        /// and set from code outside the form, unlike the private controls.
        /// </summary>
        public ComboBox cbxPosition;
        private Label lblSize;
        private Label lblWidth;
        private Label lblHeight;
        private Label lblType;
        private Button btnPrintCodeBar;
        public ComboBox cbxPDF417Type;
        public ComboBox cbxBarCodeSize;
        private Label lblCorrection;
        public ComboBox cbxHeight;
        public ComboBox cbxWidth;
        private Label lblNumberOfRows;
        public ComboBox cbxErrorCorrection;
        public ComboBox cbxRowsNumber;
        public ComboBox cbxColumnsNumber;
        private Label lblNumberOfColumns;
        private ComboBox cbxCharB;
        private Label lblBarcodeTextLength;
        private RadioButton rbtEthernet;
        private RadioButton rbtParallel;
        /// <summary>
        /// The masked text box limits the IP address input to the pattern set by its mask.
        /// </summary>
        private MaskedTextBox txbEthernetIp;
        private GroupBox gbxWeb;
        private Label lblIp;
        private GroupBox gbxParalell;
        private Label lblLPTPort;
        private ComboBox cbxLPTPorts;
        private Label lblTcpPorts;
        private ComboBox cbxTcpPorts;
        private ToolStripMenuItem archivoToolStripMenuItem;
        private ToolStripMenuItem imprimirArchivoDeTextoToolStripMenuItem;
        private ToolStripMenuItem imprimirImagenToolStripMenuItem;
        private ToolStripMenuItem ejemplosToolStripMenuItem;
        private ToolStripMenuItem imprimirPáginaDePruebaToolStripMenuItem;
        private ToolStripMenuItem imprimirFacturaDeEjemploToolStripMenuItem;
        private ToolStripMenuItem imprimirTodosLosCódigosDeBarraToolStripMenuItem;
        private ToolStripMenuItem imprimirBloquesToolStripMenuItem;
        private ToolStripMenuItem imprimirRolloASCIIToolStripMenuItem;
        private ToolStripMenuItem inicializarImpresoraToolStripMenuItem;
        private ToolStripMenuItem enviarArchivoDeComandosToolStripMenuItem;

        /// <summary>
        /// The native Win32 file-open function is declared here. With `SetLastError = true`, the
        /// Win32 error code from a failed call can be read afterwards through
        /// `Marshal.GetLastWin32Error`. The result comes back as a `SafeFileHandle`, so the handle
        /// is closed when that object is disposed or finalized rather than leaking as a raw
        /// `IntPtr`.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CreateFile", SetLastError = true)]
        private static extern SafeFileHandle CreateFile(string lpFileName, FileAccess dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, FileMode dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);

        /// <summary>
        /// Stays null unless components are added to the container, which is why `Dispose` checks
        /// it before use.
        /// </summary>
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit `Dispose` (`disposing` true). On
            // the finalizer path they may already have been finalized, so touching them there
            // could fail.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always runs, whatever the branch above did, so the base form still releases its
            // window handle and child controls.
            base.Dispose(disposing);
        }
    }
}
